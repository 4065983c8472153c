/*
 * Exercises helpers that touch the host: speech written to a WAV file, an event logger whose
 * entries are described by enum attributes, and window placement stored as XML. Output goes
 * through environment variables into fresh temporary folders, and each test reads back what was
 * written instead of trusting return values. The window test sets and reads placement in sequence,
 * so a later read depends on the earlier writes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using TORRELIO.Common;
using TORRELIO.Common.InteropServices;
using Xunit;

namespace TORRELIOCommon.Tests
{
    public class HostTests
    {
        /// <summary>
        /// A GUID-named folder keeps each run's files apart from other runs.
        /// </summary>
        private static string NewTemporaryFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// A WAV file begins with the ASCII tag "RIFF", and more than 10000 bytes shows that audio
        /// was written, not only a header.
        /// </summary>
        private static void AssertIsSpeech(string wavFile)
        {
            var bytes = File.ReadAllBytes(wavFile);
            Assert.Equal("RIFF", Encoding.ASCII.GetString(bytes, 0, 4));
            Assert.True(bytes.Length > 10000);
        }

        [Fact]
        public void SpeakerSpeaksTheText()
        {
            var wavFile = Path.Combine(NewTemporaryFolder(), "speech.wav");
            // The speaker is expected to write its audio to the file named by this variable.
            Environment.SetEnvironmentVariable("SPEECH_WAV_FILE", wavFile);
            try
            {
                Speaker.Speak("Certificate generated.");
                AssertIsSpeech(wavFile);
                // Deleting the file makes the next check prove that the async call wrote a new
                // one.
                File.Delete(wavFile);

                var prompt = Speaker.SpeakAsync("Module found.");
                // SpinUntil returns false if the prompt has not finished within 10 seconds.
                Assert.True(SpinWait.SpinUntil(() => prompt.IsCompleted, 10000));
                AssertIsSpeech(wavFile);
            }
            finally
            {
                // Cleared in finally so later tests do not inherit the redirect.
                Environment.SetEnvironmentVariable("SPEECH_WAV_FILE", null);
            }
        }

        /// <summary>
        /// One member per case: described as a warning, described but disabled, and not described
        /// at all.
        /// </summary>
        private enum Events
        {
            [EventLogDescription(EntryType = EventLogEntryType.Warning, Description = "Disk almost full.")]
            DiskAlmostFull = 100,

            [EventLogDescription(Enabled = false, Description = "Not logged.")]
            Silent = 101,

            Undescribed = 102
        }

        [Fact]
        public void EventLoggerWritesItsEntriesToTheLog()
        {
            // A "local:" event log type keeps the log as files in the given folder instead of the
            // system log.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + NewTemporaryFolder());
            var source = "Source" + Guid.NewGuid().ToString("N");
            // The log name is "Log" plus 8 hex characters, so each run gets its own log.
            var logName = "Log" + Guid.NewGuid().ToString("N").Substring(0, 8);

            // The last argument, 7, is the category that is read back later as CategoryNumber.
            var logger = new EnumDescriptionEventLogger<Events>(source, logName, 7);
            Assert.True(logger.Initialized);
            logger.LogEvent(Events.DiskAlmostFull, rawData: new byte[] { 0xAB });
            // Silent is marked Enabled = false, so no entry is written for it.
            logger.LogEvent(Events.Silent);
            logger.Enabled = false;
            logger.LogEvent(Events.DiskAlmostFull, "not written while disabled");
            // An enum value with no EventLogDescription attribute has no entry to look up and
            // throws KeyNotFoundException.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => logger.LogEvent(Events.Undescribed));

            var entries = new EventLog(logName).Entries.Cast<EventLogEntry>().ToList();
            // Only three entries are expected: 1 written when the logger starts, 100 for
            // DiskAlmostFull, and 2 written when the logger is disabled; the disabled call adds
            // nothing.
            Assert.Equal(new long[] { 1, 100, 2 }, entries.Select(item => item.InstanceId));
            Assert.StartsWith("Event logger started.", entries[0].Message);
            var logged = entries[1];
            Assert.StartsWith("Disk almost full.", logged.Message);
            // The entry message is expected to name the method that logged it.
            Assert.Contains(nameof(EventLoggerWritesItsEntriesToTheLog), logged.Message);
            Assert.Equal(EventLogEntryType.Warning, logged.EntryType);
            Assert.Equal(7, logged.CategoryNumber);
            // The data is 15 bytes: a 14-byte prefix followed by the one raw byte 0xAB.
            Assert.Equal(15, logged.Data.Length);
            // The first two data bytes hold the current year, high byte first.
            Assert.Equal(DateTime.Now.Year, (logged.Data[0] << 8) | logged.Data[1]);
            Assert.Equal(0xAB, logged.Data[14]);
            // Only the first line of the message is compared, so text after the first carriage
            // return is ignored.
            Assert.Equal("Event logger stopped.", entries[2].Message.Split('\r')[0]);
        }

        /// <summary>
        /// Serializes a placement with the given show state and a 300 by 200 rectangle starting at
        /// the given left edge.
        /// </summary>
        private static string Placement(ShowWindowCommand showCommand, int left)
        {
            var placement = new WindowPlacement
            {
                ShowCmd = showCommand,
                NormalPosition = new WindowRectangle { Left = left, Top = 20, Right = left + 300, Bottom = 220 }
            };
            var stream = new MemoryStream();
            new XmlSerializer(typeof(WindowPlacement)).Serialize(stream, placement);
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        private static WindowPlacement Read(string xml)
        {
            return (WindowPlacement)new XmlSerializer(typeof(WindowPlacement)).Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
        }

        [Fact]
        public void WindowPlacementIsKeptAndComesBackRestored()
        {
            var window = new IntPtr(0x4711);

            Window.SetPlacement(window, Placement(ShowWindowCommand.ShowMaximized, 10));
            var maximized = Read(Window.GetPlacement(window));
            // The second placement starts at left 30, so its right edge is 30 + 300 = 330.
            Window.SetPlacement(window, Placement(ShowWindowCommand.ShowMinimized, 30));
            var restored = Read(Window.GetPlacement(window));
            // An empty string is passed once all the reads are done; the read below still gets
            // left 30, so it does not overwrite the stored placement.
            Window.SetPlacement(window, string.Empty);

            Assert.Equal(ShowWindowCommand.ShowMaximized, maximized.ShowCmd);
            Assert.Equal(10, maximized.NormalPosition.Left);
            // A placement saved as minimized comes back as Normal.
            Assert.Equal(ShowWindowCommand.Normal, restored.ShowCmd);
            Assert.Equal(330, restored.NormalPosition.Right);
            // Length must equal the marshalled size of the structure.
            Assert.Equal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(WindowPlacement)), restored.Length);
            Assert.Equal(30, Read(Window.GetPlacement(window)).NormalPosition.Left);
            // A zero window handle makes the read fail with a Win32Exception.
            Assert.Throws<Win32Exception>(() => Window.GetPlacement(IntPtr.Zero));
        }
    }
}
