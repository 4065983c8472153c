// A short tour of the TORRELIO.Common library: calls a few of its jobs and prints what they return.
using System;
using System.Diagnostics;
using System.Linq;
using TORRELIO.Common;
using TORRELIO.Common.InteropServices;

namespace LibraryExample
{
    internal enum ExampleEvents
    {
        [EventLogDescription(EntryType = EventLogEntryType.Information, Description = "The example ran.")]
        ExampleRan = 100
    }

    internal static class Program
    {
        private static void Main()
        {
            Console.WriteLine("Fibonacci: " + string.Join(", ", Generator.FibonacciSequence().Take(10)));
            Console.WriteLine("Spreadsheet cell of row 11, column 27: " + Spreadsheet.IndicesToIdentifier(11, 27));
            Console.WriteLine("ABCC bytes of 0x1234 (big endian): " + Utility.HexDump(AbccTypes.ConvertToBytes((short)0x1234, false)));

            var buffer = new byte[4];
            Converter.GetBytes(buffer, 0x01020304);
            Console.WriteLine("Little endian bytes of 0x01020304: " + buffer.ToHexString());

            try
            {
                throw new AggregateException(new InvalidOperationException("inner problem"));
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.FullDescription(false));
            }

            var handle = new IntPtr(1);
            Window.SetPlacement(handle, Window.GetPlacement(handle));
            Console.WriteLine("Window placement: " + Window.GetPlacement(handle));

            var logger = new EnumDescriptionEventLogger<ExampleEvents>("LibraryExample", "Example", 1);
            logger.LogEvent(ExampleEvents.ExampleRan);
            Console.WriteLine("Event log entries: " + string.Join(" | ", new EventLog("Example").Entries.Cast<EventLogEntry>().Select(item => item.InstanceId + " " + item.Message.Split('\r', '\n')[0])));

            Speaker.Speak("The example has run.");
            var wavFile = Environment.GetEnvironmentVariable("SPEECH_WAV_FILE");
            Console.WriteLine("Spoken: The example has run." + (string.IsNullOrEmpty(wavFile) ? string.Empty : " (written to " + wavFile + ")"));
        }
    }
}
