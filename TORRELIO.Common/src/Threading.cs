/*
 * For requests under SpinOrSleepLimit (15 ms), waits on the calling thread by spinning and then
 * returns an already finished task; longer or infinite (-1) requests return Task.Delay.
 * SpinOrSleep uses SpinWait.SpinUntil, which may yield or sleep the thread between checks.
 * BusySpinOrSleep restarts a SpinWait before it would yield, so it never reaches the yielding
 * phase. In both, a token that is already cancelled or is cancelled during the spin produces a
 * cancelled task rather than a thrown exception.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace TORRELIO.Common
{
	/// <summary>
	/// Provides a combination of spinning and sleeping.
	/// </summary>
	public static class Threading
    {
        /// <summary>
        /// The maximum number of milliseconds to only spin instead of sleeping.
        /// </summary>
        private const Int32 spinOrSleepLimitInMilliseconds = 15;

		/// <summary>
		/// Gets the maximum number of milliseconds to only spin instead of sleeping.
		/// </summary>
		public static TimeSpan SpinOrSleepLimit { get; } = TimeSpan.FromMilliseconds(spinOrSleepLimitInMilliseconds);


		/// <summary>
		/// Asynchronously delays the task based on a diffuse technique involving busy spinning and sleeping.
		/// </summary>
		/// <param name="delayTime">The amount of time to spin or sleep. -1 means infinite.</param>
		/// <param name="cancellationToken">A token to check if the spin or sleep should be canceled.</param>
		/// <returns></returns>
		public static Task SpinOrSleep(TimeSpan delayTime, CancellationToken cancellationToken)
		{
			// Since delayTime can exceed the range of a 32 bit int, we must first check if the delay value is greater than the maximum value
			// of a 32 bit int - then we'll know that we can't compare the delayTime to -1 again below.
			var delayTimeInMilliseconds = (Int64)delayTime.TotalMilliseconds; // Truncate since TimeSpan is much more precise already.
			// TotalMilliseconds is truncated to Int64 first, so a huge TimeSpan is rejected here
			// instead of wrapping when cast to Int32; for example, 30 days is 2,592,000,000 ms,
			// above Int32.MaxValue.
			if (delayTimeInMilliseconds > Int32.MaxValue)
			{
				throw new ArgumentOutOfRangeException("delayTime", String.Format("A finite timeout must not exceed {0} milliseconds.", Int32.MaxValue));
			}
			// Only exactly -1 ms passes as the infinite marker; because of truncation, -0.5 ms
			// becomes 0 and is accepted as no delay.
			if (delayTimeInMilliseconds < 0 && delayTime != Timeout.InfiniteTimeSpan)
			{
				throw new ArgumentOutOfRangeException("delayTime", "A finite timeout must not be negative.");
			}

			return SpinOrSleep((Int32)delayTimeInMilliseconds, cancellationToken);
		}

		/// <summary>
		/// Asynchronously delays the task based on a diffuse technique involving busy spinning and sleeping.
		/// </summary>
		/// <param name="delayTimeInMilliSeconds">The amount of time to spin or sleep. -1 means infinite.</param>
		/// <param name="cancellationToken">A token to check if the spin or sleep should be canceled.</param>
		/// <returns></returns>
		public static Task SpinOrSleep(Int32 delayTimeInMilliSeconds, CancellationToken cancellationToken)
		{
			if (delayTimeInMilliSeconds < 0 && delayTimeInMilliSeconds != Timeout.Infinite)
			{
				throw new ArgumentOutOfRangeException("delayTimeInMilliSeconds", "A finite timeout must not be negative.");
			}

			// A cancelled token, or a finite delay under 15 ms, takes the spinning path: 10 ms
			// spins on this thread, while 15 ms or -1 goes to Task.Delay.
			if (cancellationToken.IsCancellationRequested ||
				delayTimeInMilliSeconds < spinOrSleepLimitInMilliseconds && delayTimeInMilliSeconds != Timeout.Infinite)
			{
				if (!cancellationToken.IsCancellationRequested)
				{
					// SpinUntil returns early once cancellation is seen, otherwise after the
					// delay; with 0 ms it returns after one check.
					SpinWait.SpinUntil(() => cancellationToken.IsCancellationRequested, delayTimeInMilliSeconds);
				}
				if (cancellationToken.IsCancellationRequested)
				{
					// A cancelled task is returned instead of throwing, so awaiting it raises
					// TaskCanceledException as Task.Delay would.
					var tcs = new TaskCompletionSource<Boolean>();
					tcs.SetCanceled();
					return tcs.Task;
				}
				else
				{
					// WhenAll with no tasks returns an already completed task; the waiting time
					// has already been spent on this thread.
					return Task.WhenAll(); // No-op.
				}
			}
			else
			{
				// -1 waits until the token is cancelled; otherwise the wait is timer based, and
				// cancellation ends it early as cancelled.
				return Task.Delay(delayTimeInMilliSeconds, cancellationToken);
			}
		}
		
		/// <summary>
		/// Asynchronously delays the task based on a diffuse technique involving busy spinning and sleeping.
		/// </summary>
		/// <param name="delayTime">The amount of time to spin or sleep. -1 means infinite.</param>
		/// <param name="cancellationToken">A token to check if the spin or sleep should be canceled.</param>
		/// <returns></returns>
		public static Task BusySpinOrSleep(TimeSpan delayTime, CancellationToken cancellationToken)
		{
			if (delayTime > TimeSpan.MaxValue)
			{
				throw new ArgumentOutOfRangeException("delayTime", String.Format("The delay must not exceed {0}.", TimeSpan.MaxValue));
			}
			// The -1 check compares TotalMilliseconds exactly, so -1.5 ms is rejected while -1 ms
			// means infinite.
			if (delayTime < TimeSpan.Zero && delayTime.TotalMilliseconds != Timeout.Infinite)
			{
				throw new ArgumentOutOfRangeException("delayTime", "A finite delay must not be negative.");
			}

			if (cancellationToken.IsCancellationRequested ||
				delayTime.TotalMilliseconds < spinOrSleepLimitInMilliseconds && delayTime.TotalMilliseconds != Timeout.Infinite)
			{
				if (!cancellationToken.IsCancellationRequested)
				{
					var stopwatch = new Stopwatch();
					stopwatch.Start();
					do
					{
						// A new SpinWait is created each time the current one would start
						// yielding, so the thread runs only the short non-yielding spins until the
						// delay ends or cancellation is seen.
						var spinner = new SpinWait();
						while (!spinner.NextSpinWillYield && stopwatch.Elapsed < delayTime && !cancellationToken.IsCancellationRequested)
						{
							spinner.SpinOnce();
						}
					} while (stopwatch.Elapsed < delayTime && !cancellationToken.IsCancellationRequested);
				}
				if (cancellationToken.IsCancellationRequested)
				{
					var tcs = new TaskCompletionSource<Boolean>();
					tcs.SetCanceled();
					return tcs.Task;
				}
				else
				{
					return Task.WhenAll(); // No-op.
				}
			}
			else
			{
				return Task.Delay(delayTime, cancellationToken);
			}
		}

		/// <summary>
		/// Asynchronously delays the task based on a diffuse technique involving busy spinning and sleeping.
		/// </summary>
		/// <param name="delayTimeInMilliSeconds">The amount of time to spin or sleep. -1 means infinite.</param>
		/// <param name="cancellationToken">A token to check if the spin or sleep should be canceled.</param>
		/// <returns></returns>
		public static Task BusySpinOrSleep(Int32 delayTimeInMilliSeconds, CancellationToken cancellationToken)
		{
			if (delayTimeInMilliSeconds < 0 && delayTimeInMilliSeconds != Timeout.Infinite)
			{
				throw new ArgumentOutOfRangeException("delayTimeInMilliSeconds", "A finite delay must not be negative.");
			}

			// TimeSpan.FromMilliseconds(-1) keeps the -1 marker, which the TimeSpan overload
			// treats as infinite.
			return BusySpinOrSleep(TimeSpan.FromMilliseconds(delayTimeInMilliSeconds), cancellationToken);
		}
	}
}
