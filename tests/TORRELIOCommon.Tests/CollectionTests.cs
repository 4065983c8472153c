/*
 * Tests the collection helpers of TORRELIO.Common. These are ListSegment as a writable window onto
 * a list and its non-generic IList face, the range checks of the segment types, and read-only
 * segments from two namespaces. The tests also cover the enumerable and dictionary extensions and
 * the Equality comparer factories.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TORRELIO.Common;
using Xunit;
using ReadOnlySegment = TORRELIO.Common.Collections.ReadOnlyListSegment<int>;

namespace TORRELIOCommon.Tests
{
    public class CollectionTests
    {
        [Fact]
        public void ListSegmentIsAWindowThatWritesThrough()
        {
            var list = new List<int> { 0, 1, 2, 3, 4, 5 };
            // The window starts at index 2 with count 3, so it covers list items 2, 3 and 4.
            var segment = new ListSegment<int>(list, 2, 3);

            // Segment index 1 maps to list index 2 + 1 = 3, so the write lands in the list.
            segment[1] = 30;

            Assert.Equal(new[] { 2, 30, 4 }, segment);
            Assert.Equal(30, list[3]);
            Assert.Contains(4, segment);
            // 5 is in the list, but at index 5, outside the window.
            Assert.DoesNotContain(5, segment);
            var copy = new int[4];
            // Copying starts at array index 1, so copy[0] keeps its default of 0.
            segment.CopyTo(copy, 1);
            Assert.Equal(new[] { 0, 2, 30, 4 }, copy);
        }

        [Fact]
        public void ListSegmentAsNonGenericListFollowsTheSameRules()
        {
            // The window covers "b" and "c".
            IList segment = new ListSegment<string>(new List<string> { "a", "b", "c" }, 1, 2);

            segment[0] = "x";
            Assert.Equal("x", segment[0]);
            Assert.True(segment.Contains("c"));
            // An int in a string segment is reported as absent, without throwing.
            Assert.False(segment.Contains(3));
            Assert.True(segment.IsFixedSize);
            var copy = new object[2];
            segment.CopyTo(copy, 0);
            Assert.Equal(new object[] { "x", "c" }, copy);
            Assert.Throws<NotSupportedException>(() => segment.Add("d"));
            // Through IList, the size-changing members throw, and so does IndexOf.
            Assert.Throws<NotSupportedException>(() => segment.IndexOf("c"));
            Assert.Throws<NotSupportedException>(() => segment.Insert(0, "d"));
            Assert.Throws<NotSupportedException>(() => segment.Remove("c"));
            Assert.Throws<NotSupportedException>(() => segment.RemoveAt(0));
            Assert.Throws<NotSupportedException>(() => segment.Clear());
        }

        [Fact]
        public void SegmentsRejectWindowsOutsideTheList()
        {
            var list = new List<int> { 0, 1, 2 };
            Assert.Throws<ArgumentNullException>(() => new ListSegment<int>(null, 0, 0));
            // A start equal to the list's count with count 0 is allowed, since 3 + 0 does not pass
            // the end.
            Assert.Empty(new ListSegment<int>(list, 3, 0));
            Assert.Empty(new TORRELIO.Common.ReadOnlyListSegment<int>(new List<int>(), 0, 0));
            Assert.Empty(new ReadOnlySegment(new List<int>(), 0, 0));
            Assert.Throws<ArgumentOutOfRangeException>(() => new ListSegment<int>(list, 4, 0));
            // 1 + 3 = 4 runs past the three items, as does 2 + 2 below.
            Assert.Throws<ArgumentOutOfRangeException>(() => new ListSegment<int>(list, 1, 3));
            Assert.Throws<ArgumentOutOfRangeException>(() => new TORRELIO.Common.ReadOnlyListSegment<int>(list, -1, 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new ReadOnlySegment(list, 2, 2));
        }

        [Fact]
        public void ReadOnlySegmentsShowTheUnderlyingList()
        {
            var list = new List<int> { 0, 1, 2, 3 };
            var oldSegment = new TORRELIO.Common.ReadOnlyListSegment<int>(list, 1, 2);
            var segment = new ReadOnlySegment(list, 2, 2);

            // Both segments show the change, so neither holds a copy: the first covers indexes 1
            // and 2, giving 1 and 20, and the second covers 2 and 3, giving 20 and 3.
            list[2] = 20;

            Assert.Equal(new[] { 1, 20 }, oldSegment);
            Assert.Equal(new[] { 20, 3 }, segment);
            Assert.Equal(2, segment.Count);
            Assert.Equal(3, segment[1]);
        }

        [Fact]
        public void EnumerableExtensionsCountLookUpAndWrap()
        {
            // The sequence starts at 0 and steps by one; the call returns true once more than two
            // items are seen.
            Assert.True(Generator.GenerateSequence(0, item => item + 1).HasMoreThan(2));
            Assert.False(Enumerable.Range(0, 2).HasMoreThan(2));
            Assert.True(new List<int> { 1, 2, 3 }.HasMoreThan(2));
            // An empty array has more than -1 items, because 0 > -1.
            Assert.True(new int[0].HasMoreThan(-1));

            var dictionary = new Dictionary<string, int> { ["a"] = 1 };
            Assert.Equal(1, dictionary.GetValueOrDefault("a", 5));
            Assert.Equal(5, dictionary.GetValueOrDefault("b", 5));
            // The overload without a default gives the type's default, 0 for int.
            Assert.Equal(0, EnumerableExtensions.GetValueOrDefault(dictionary, "b"));
            // The default can also come from a factory.
            Assert.Equal(7, dictionary.GetValueOrDefault("b", () => 7));

            // Safe turns a null sequence into an empty one.
            Assert.Empty(((IEnumerable<int>)null).Safe());
            Assert.Equal(2, new[] { 1, 1, 2 }.ToSet().Count);
            var list = new List<int> { 1 };
            // AsReadOnly gives a live view, so the item added later is counted.
            var view = list.AsReadOnly();
            list.Add(2);
            Assert.Equal(2, view.Count);
            var seen = new List<int>();
            new[] { 3, 4 }.ForEach(seen.Add);
            Assert.Equal(new[] { 3, 4 }, seen);
        }

        [Fact]
        public void EqualityComparersDecideWhatIsEqual()
        {
            var byLength = Equality<string>.CreateComparer(item => item.Length);
            // Strings of equal length count as equal, and Distinct keeps the first of each length:
            // "cd" is dropped after "ab".
            Assert.Equal(new[] { "ab", "c" }, new[] { "ab", "cd", "c" }.Distinct(byLength));
            Assert.Equal(byLength.GetHashCode("ab"), byLength.GetHashCode("xy"));

            var ignoringCase = Equality<string>.CreateComparer((x, y) => string.Compare(x, y, StringComparison.OrdinalIgnoreCase));
            Assert.True(ignoringCase.Equals("ABC", "abc"));
            // With only a compare function, the test expects a hash of 0 for "ABC".
            Assert.Equal(0, ignoringCase.GetHashCode("ABC"));

            // 11 matches 1 on its last digit, and both hash to 1.
            var hashed = Equality<int>.CreateComparer((x, y) => x % 10 == y % 10, item => item % 10);
            Assert.Equal(new[] { 1, 2 }, new[] { 1, 11, 2 }.Distinct(hashed));
            // The cast picks the predicate overload, which rejects null.
            Assert.Throws<ArgumentNullException>(() => Equality<int>.CreateComparer((Func<int, int, bool>)null));
        }
    }
}
