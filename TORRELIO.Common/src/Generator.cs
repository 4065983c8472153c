/*
 * Produces endless, lazily computed sequences. Each term is computed only when the caller asks for
 * it, so callers must bound the sequence with Take, a break or similar. Each enumeration starts
 * afresh, and nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Numerics;

namespace TORRELIO.Common
{
	/// <summary>
	/// Provides various generator methods.
	/// </summary>
	public static class Generator
	{
		/// <summary>
		/// Returns an <see cref="T:IEnumerable{BigInteger}"/> iterator for the <a href="http://en.wikipedia.org/wiki/Fibonacci_number">Fibonacci Sequence</a>.
		/// </summary>
		/// <returns>An iterator for the Fibonacci sequence.</returns>
		/// <example>
		/// <code>
		/// <![CDATA[
		/// foreach (var number in FibonacciSequence().Take(5))
		/// {
		///     Console.WriteLine(number);
		/// }
		/// ]]>
		/// </code>
		/// </example>
		public static IEnumerable<BigInteger> FibonacciSequence()
		{
			// The series starts 1, 1 rather than 0, 1, and both seeds are yielded before the loop,
			// so the first five terms are 1, 1, 2, 3, 5; BigInteger keeps later terms from
			// overflowing.
			var first = (BigInteger)1;
			var second = (BigInteger)1;

			yield return first;
			yield return second;

			while (true)
			{
				// Each new term is the sum of the previous two, then the pair slides by one: from
				// (2, 3) the next term is 5 and the pair becomes (3, 5).
				var current = first + second;
				yield return current;
				first = second;
				second = current;
			}
		}

		/// <summary>
		/// Generates a sequence using the given initial start value and step function.
		/// </summary>
		/// <remarks>
		/// To cancel an infinitely looping generated sequence, just break out of the outer foreach or 
		/// break out of the outer for loop.
		/// </remarks>
		/// <typeparam name="TSource">The element type.</typeparam>
		/// <param name="start">The start element.</param>
		/// <param name="step">The function that generates the next element given the current element.</param>
		/// <returns>An enumerable that generates a sequence.</returns>
		/// <exception cref="T:ArgumentNullException">Thrown if step is null.</exception>
		/// <example>
		/// <code>
		/// <![CDATA[
		/// //
		/// // Generates the Fibonacci Sequence.
		/// // Pulls from value tuple to illustrate the propagation of values along the sequence.
		/// //
		/// var fibonacci = GenerateSequence(Tuple.Create(1, 1), pair => Tuple.Create(pair.Item2, pair.Item1 + pair.Item2)).Take(12);
		/// foreach (var item in fibonacci)
		/// {
		///     Console.WriteLine(item.Item1);
		/// }
		/// ]]>
		/// </code>
		/// </example>
		public static IEnumerable<TSource> GenerateSequence<TSource>(TSource start, Func<TSource, TSource> step)
		{
			// Because this is an iterator method, the null check runs only when enumeration
			// begins, not at the call itself.
			if (step == null)
			{
				throw new ArgumentNullException("step");
			}

			var current = start;

			while (true)
			{
				// The start value is yielded unchanged, so step is first called only when the
				// second element is requested.
				yield return current;
				current = step(current);
			}
		}
	}
}
