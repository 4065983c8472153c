/*
 * Stand-in for System.Speech where there is no Windows: only the members TORRELIO.Common.Speaker
 * calls. The text of a prompt is handed on to Debian's espeak-ng in the prompt's language. Where the
 * environment variable SPEECH_WAV_FILE names a file, espeak-ng writes the speech to that WAV file
 * instead of playing it.
 */
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;

namespace System.Speech.Synthesis
{
	/// <summary>
	/// Builds the text of a prompt in one language.
	/// </summary>
	public class PromptBuilder
	{
		internal StringBuilder Text { get; } = new StringBuilder();

		internal CultureInfo Culture { get; }

		public PromptBuilder(CultureInfo culture)
		{
			Culture = culture ?? throw new ArgumentNullException(nameof(culture));
		}

		public void AppendText(string textToSpeak)
		{
			if (textToSpeak == null)
			{
				throw new ArgumentNullException(nameof(textToSpeak));
			}

			Text.Append(textToSpeak);
		}
	}

	/// <summary>
	/// A prompt being spoken.
	/// </summary>
	public class Prompt
	{
		private readonly Task speech;

		internal Prompt(Task speech)
		{
			this.speech = speech;
		}

		public bool IsCompleted => speech.IsCompleted;
	}

	/// <summary>
	/// Speaks prompts through espeak-ng.
	/// </summary>
	public sealed class SpeechSynthesizer : IDisposable
	{
		public void Speak(PromptBuilder promptBuilder)
		{
			using (var process = Start(promptBuilder))
			{
				process.WaitForExit();
			}
		}

		public Prompt SpeakAsync(PromptBuilder promptBuilder)
		{
			var process = Start(promptBuilder);
			return new Prompt(Task.Run(() =>
			{
				process.WaitForExit();
				process.Dispose();
			}));
		}

		public void Dispose()
		{
		}

		private static Process Start(PromptBuilder promptBuilder)
		{
			if (promptBuilder == null)
			{
				throw new ArgumentNullException(nameof(promptBuilder));
			}

			var arguments = "-v " + promptBuilder.Culture.Name.ToLowerInvariant();
			var wavFile = Environment.GetEnvironmentVariable("SPEECH_WAV_FILE");
			if (!string.IsNullOrEmpty(wavFile))
			{
				arguments += " -w \"" + wavFile + "\"";
			}

			var process = Process.Start(new ProcessStartInfo("espeak-ng", arguments)
			{
				UseShellExecute = false,
				RedirectStandardInput = true
			});
			process.StandardInput.Write(promptBuilder.Text.ToString());
			process.StandardInput.Close();
			return process;
		}
	}
}
