/*
 * Checks text and reflection helpers: exception descriptions, string formatting, sequence
 * generators, spreadsheet cell names, enum descriptions, small utility functions, property
 * ordering, detection of async void methods, an event-raising trace listener and an enable-gated
 * command. Each test calls the helper with known input and compares exact output, including the
 * argument exceptions expected for bad input.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Numerics;
using System.Reflection;
using System.Threading.Tasks;
using TORRELIO.Common;
using TORRELIO.Common.Testing;
using Xunit;

namespace TORRELIOCommon.Tests
{
    public class TextAndReflectionTests
    {
        [Fact]
        public void FullDescriptionListsEveryNestedExceptionWithItsPath()
        {
            Exception thrown;
            // The exception is actually thrown so that it gets a stack trace to look for in the
            // description.
            try
            {
                throw new AggregateException(
                    new InvalidOperationException("first", new SocketException((int)SocketError.TimedOut)),
                    new Win32Exception(1234, "second"));
            }
            catch (Exception exc)
            {
                thrown = exc;
            }

            var description = thrown.FullDescription();

            Assert.Contains(typeof(AggregateException).FullName, description);
            // Nested exceptions are numbered by path: "1:" and "2:" for the aggregate's members
            // and "1.1:" for the inner exception of the first.
            Assert.Contains("1:", description);
            Assert.Contains("first", description);
            Assert.Contains("1.1:", description);
            Assert.Contains(SocketError.TimedOut.ToString(), description);
            Assert.Contains("2:", description);
            Assert.Contains("Native error code: 1234", description);
            Assert.Contains(thrown.StackTrace, description);
            // Passing false leaves the stack trace out.
            Assert.DoesNotContain(thrown.StackTrace, thrown.FullDescription(false));
            Assert.Throws<ArgumentNullException>(() => ((Exception)null).FullDescription());
        }

        [Fact]
        public void FormatFillsThePlaceholders()
        {
            Assert.Equal("1 and two", "{0} and {1}".Format(1, "two"));
            Assert.Throws<ArgumentNullException>(() => ((string)null).Format(1));
        }

        [Fact]
        public void GeneratorsProduceTheirSequences()
        {
            // The Fibonacci sequence starts 1, 1 and uses BigInteger, so it does not overflow.
            Assert.Equal(new BigInteger[] { 1, 1, 2, 3, 5, 8 }, Generator.FibonacciSequence().Take(6));
            // The seed comes first, then each item is the function applied to the one before: 1,
            // 2, 4, 8.
            Assert.Equal(new[] { 1, 2, 4, 8 }, Generator.GenerateSequence(1, item => item * 2).Take(4));
            Assert.Throws<ArgumentNullException>(() => Generator.GenerateSequence<int>(1, null).First());
        }

        [Fact]
        public void SpreadsheetNamesAndIndicesConvertBothWays()
        {
            // Letters are case-insensitive and indices are zero-based: row 12 becomes 11, and AB
            // is 26 + 2 = 28, so column 27.
            Spreadsheet.IdentifierToIndices("ab12", out var row, out var column);
            Assert.Equal(11, row);
            Assert.Equal(27, column);
            Assert.Equal("AB12", Spreadsheet.IndicesToIdentifier(11, 27));
            // A to Z and AA to ZZ make 26 + 676 = 702 columns, indices 0 to 701, so 702 is the
            // first three-letter column.
            Assert.Equal("ZZ", Spreadsheet.ColumnIndexToIdentifier(701));
            Assert.Equal("AAA", Spreadsheet.ColumnIndexToIdentifier(702));
            Assert.Equal(Tuple.Create("A1", "C10"), Spreadsheet.SplitRange("A1:C10"));
        }

        [Fact]
        public void SpreadsheetRejectsInvalidNames()
        {
            Assert.Throws<ArgumentException>(() => Spreadsheet.SplitRange("A1:B2:C3"));
            // Absolute references marked with $ are not accepted.
            Assert.Throws<ArgumentException>(() => Spreadsheet.IdentifierToIndices("$A$1", out _, out _));
            Assert.Throws<ArgumentException>(() => Spreadsheet.IndicesToIdentifier(-1, 0));
            Assert.Throws<ArgumentNullException>(() => Spreadsheet.SplitRange(null));
        }

        private enum Color
        {
            [Description("Light red")]
            Red,
            Blue
        }

        [Fact]
        public void EnumDescriptionsAndValuesMapBothWays()
        {
            // A Description attribute is used when present; otherwise the member name is returned.
            Assert.Equal("Light red", Color.Red.GetEnumDescription());
            Assert.Equal("Blue", Utility.GetEnumDescription(Color.Blue));
            Assert.Equal(Color.Red, Utility.GetEnumValueFromDescription<Color>("Light red"));
            Assert.Equal(Color.Blue, Utility.GetEnumValueFromDescription<Color>("Blue"));
            // Red has a description, so only "Light red" finds it and its bare name fails.
            Assert.Throws<ArgumentException>(() => Utility.GetEnumValueFromDescription<Color>("Red"));
            // int is not an enum type, so the lookup is rejected.
            Assert.Throws<ArgumentException>(() => Utility.GetEnumValueFromDescription<int>("1"));
            Assert.True(Utility.TryGetEnumValueFromDescription<Color>("Light red", out var found));
            Assert.Equal(Color.Red, found);
            Assert.False(Utility.TryGetEnumValueFromDescription<Color>("Green", out _));
            Assert.Equal(Color.Blue, 1.ToEnum<Color>());
        }

        [Fact]
        public void UtilityHelpers()
        {
            // Pairs with a null value are dropped, a space is encoded as +, and the string starts
            // with ?.
            Assert.Equal("?a=1&b=x+y", new[] { new System.Collections.Generic.KeyValuePair<string, string>("a", "1"), new System.Collections.Generic.KeyValuePair<string, string>("skipped", null), new System.Collections.Generic.KeyValuePair<string, string>("b", "x y") }.AsHttpGetQueryString());
            // Items are counted and listed in the order they first appear.
            Assert.Equal(new[] { Tuple.Create("a", 2), Tuple.Create("b", 1) }, Utility.CountDistinct(new[] { "a", "b", "a" }));
            Assert.IsType<System.Collections.Generic.List<string>>(Utility.CreateGenericListOfType(typeof(string)));
            Assert.Equal("Length", Utility.GetPropertyName<string>(item => item.Length));
            // Null means the file was deleted; a failure such as an empty path gives a non-null
            // result.
            Assert.Null(Utility.TryDeleteFile(System.IO.Path.GetTempFileName()));
            Assert.NotNull(Utility.TryDeleteFile(string.Empty));
        }

        /// <summary>
        /// Two properties carry PropertyOrder and two do not, so both parts of the ordering are
        /// tested.
        /// </summary>
        public class Sorted
        {
            public int Zeta { get; set; }
            [PropertyOrder(2)]
            public int Beta { get; set; }
            [PropertyOrder(1)]
            public int Gamma { get; set; }
            public int Alpha { get; set; }
        }

        [Fact]
        public void PropertySorterOrdersByAttributeThenByName()
        {
            var properties = new PropertySorter().GetProperties(null, new Sorted(), null);

            // Properties with PropertyOrder come first by their number, then the rest by name.
            Assert.Equal(new[] { "Gamma", "Beta", "Alpha", "Zeta" }, properties.Cast<PropertyDescriptor>().Select(item => item.Name));
        }

        public class AsyncVoids
        {
            public async void Unmarked()
            {
                await Task.Yield();
            }

            /// <summary>
            /// The attribute excludes this method from the async void search.
            /// </summary>
            [IntentionalAsyncVoid("test")]
            public async void Marked()
            {
                await Task.Yield();
            }
        }

        [Fact]
        public void AsyncVoidMethodsAreFoundUnlessMarked()
        {
            var names = Assembly.GetExecutingAssembly().GetAsyncVoidMethods().Select(item => item.Name).ToList();
            Assert.Contains("Unmarked", names);
            Assert.DoesNotContain("Marked", names);
            Assert.False(Assembly.GetExecutingAssembly().AssertNoAsyncVoidMethods(out var message));
            // The message names the type and method, so a failure points to the method.
            Assert.Contains("AsyncVoids.Unmarked", message);
            // The library's own assembly has no unmarked async void methods, so the check passes
            // and the message is null.
            Assert.True(typeof(Utility).Assembly.AssertNoAsyncVoidMethods(out message));
            Assert.Null(message);
            Assert.Contains(typeof(AsyncVoids), Assembly.GetExecutingAssembly().GetLoadableTypes());
            Assert.True(typeof(AsyncVoids).GetMethod(nameof(AsyncVoids.Marked)).HasAttribute<IntentionalAsyncVoidAttribute>());
        }

        [Fact]
        public void TraceListenerRaisesAnEventForEachMessage()
        {
            var listener = new EventRaisingTraceListener();
            var received = new System.Collections.Generic.List<TraceMessageEventArgs>();
            listener.TraceMessageReceived += (sender, e) => received.Add(e);
            Trace.Listeners.Add(listener);
            try
            {
                Trace.Write("part");
                Trace.WriteLine("line");
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            // Write reports a message that does not end a line, and WriteLine one that does.
            Assert.Equal(new[] { ("part", false), ("line", true) }, received.Select(item => (item.Message, item.TerminatesLine)));
        }

        [Fact]
        public void ActionCommandRunsOnlyWhenEnabled()
        {
            var runs = 0;
            var changes = 0;
            var command = new ActionCommand(() => runs++);
            command.CanExecuteChanged += (sender, e) => changes++;

            // A new command starts disabled, so executing it throws.
            Assert.Throws<InvalidOperationException>(() => command.Execute(null));
            command.IsEnabled = true;
            command.IsEnabled = true;
            command.Execute(null);

            Assert.True(command.CanExecute(null));
            Assert.Equal(1, runs);
            // Setting IsEnabled to the same value twice raises CanExecuteChanged only once.
            Assert.Equal(1, changes);
        }
    }
}
