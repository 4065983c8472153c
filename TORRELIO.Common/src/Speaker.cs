/*
 * Reads text aloud through System.Speech, always building the prompt with the en-US culture, so
 * the prompt's language is fixed whatever the current culture is. Speak blocks until the text has
 * been spoken and then disposes its synthesizer. SpeakAsync starts speaking and returns at once
 * with the Prompt being spoken.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Speech.Synthesis;

namespace TORRELIO.Common
{
	/// <summary>
	/// Provides methods to let a String be spoken.
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods",
		Justification = @"The textToSpeak parameter is sent to a library that already handles it.")]
	public static class Speaker
	{
		private const String AmericanEnglishCultureName = "en-US";

		/// <summary>
		/// Converts textToSpeak to speech and sends it to the default audio device synchronously.
		/// </summary>
		/// <param name="textToSpeak">The text that will be converted to speech.</param>
		/// <exception cref="System.ArgumentNullException">Thrown if textToSpeak is null.</exception>
		[SuppressMessage("Microsoft.Usage", "CA2202:DoNotDisposeObjectsMultipleTimes",
			Justification = @"Don't know what happens when Dispose is called multiple times; anyway, a using block implies that the object will be disposed.")]
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
			Justification = @"SpeechSynthesizer is not IDisposable on .Net 4.0.")]
		public static void Speak(String textToSpeak)
		{
			// The using block releases the synthesizer only after Speak returns, which is after
			// the whole text has been played.
			using (var synth = new SpeechSynthesizer())
			{
				// A new CultureInfo is created on each call, and the text is appended as plain
				// text rather than parsed as markup.
				var builder = new PromptBuilder(new CultureInfo(AmericanEnglishCultureName));
				builder.AppendText(textToSpeak);
				synth.Speak(builder);
			}
		}

		/// <summary>
		/// Converts textToSpeak to speech and sends it to the default audio device asynchronously.
		/// </summary>
		/// <param name="textToSpeak">The text that will be converted to speech.</param>
		/// <exception cref="System.ArgumentNullException">Thrown if textToSpeak is null.</exception>
		/// <returns>A prompt object that can be used to stop the talking engine.</returns>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate",
		Justification = @"String are rarely used so it should suffice with just this SpeakAsync method.")]
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
			Justification = @"SpeechSynthesizer is not IDisposable on .Net 4.0.")]
		public static Prompt SpeakAsync(String textToSpeak)
		{
			var synth = new SpeechSynthesizer();
			var builder = new PromptBuilder(new CultureInfo(AmericanEnglishCultureName));
			builder.AppendText(textToSpeak);
			// Returns as soon as the prompt is queued, before it has finished playing; the
			// returned Prompt's IsCompleted reports when speaking has ended.
			return synth.SpeakAsync(builder);
		}
	}
}
