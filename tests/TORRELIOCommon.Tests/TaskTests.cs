/*
 * Covers the task extensions and timing helpers: timeouts, exception filtering, fire-and-forget
 * error handling, task-aware context, wait-or-break, spin-or-sleep delays and timed operations.
 * Exceptions that escape fire-and-forget calls are caught by a recording synchronization context
 * that RunUnderContext installs for the duration of an action and then restores. Timing tests use
 * short delays with a margin, so they check lower bounds rather than exact durations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using TORRELIO.Common;
using Xunit;

namespace TORRELIOCommon.Tests
{
    public class TaskTests
    {
        /// <summary>Runs what async void methods post to it and keeps what they throw.</summary>
        private sealed class RecordingContext : SynchronizationContext
        {
            /// <summary>
            /// Locked when added to, since Post may be called from several threads.
            /// </summary>
            public List<Exception> Thrown { get; } = new List<Exception>();

            public override void Post(SendOrPostCallback d, object state)
            {
                try
                {
                    // Runs the callback inline on the posting thread, so an exception it throws is
                    // recorded rather than lost.
                    d(state);
                }
                catch (Exception exc)
                {
                    lock (Thrown)
                    {
                        Thrown.Add(exc);
                    }
                }
            }
        }

        /// <summary>
        /// Installs a recording context for the action and restores the previous one even if the
        /// action throws, then waits 200 ms so that continuations posted after the action returns
        /// can still record their exceptions.
        /// </summary>
        private static List<Exception> RunUnderContext(Action action)
        {
            var previous = SynchronizationContext.Current;
            var context = new RecordingContext();
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                action();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            Thread.Sleep(200);
            return context.Thrown;
        }

        [Fact]
        public async Task TimeoutAfterReturnsTheResultOrTimesOut()
        {
            // A task that is already complete passes its result through.
            Assert.Equal(5, await Task.FromResult(5).TimeoutAfter(TimeSpan.FromSeconds(5)));
            // A task that never completes fails with TimeoutException after 50 ms.
            await Assert.ThrowsAsync<TimeoutException>(() => new TaskCompletionSource<int>().Task.TimeoutAfter(TimeSpan.FromMilliseconds(50)));
            // A faulted task rethrows its own exception type, not a wrapper.
            await Assert.ThrowsAsync<InvalidOperationException>(() => Task.FromException<int>(new InvalidOperationException()).TimeoutAfter(TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void IgnoreHelpersHideOnlyTheChosenExceptions()
        {
            var thrown = RunUnderContext(() =>
            {
                // FileNotFoundException derives from IOException, so it is swallowed.
                Task.FromException(new FileNotFoundException()).IgnoreExceptionsOfTypes(typeof(IOException));
                // InvalidOperationException is not an IOException, so it reaches the context.
                Task.FromException(new InvalidOperationException("escapes")).IgnoreExceptionsOfTypes(typeof(IOException));
                Task.FromCanceled(new CancellationToken(true)).IgnoreCancellationException();
                // Only cancellation is ignored here, so this fault reaches the context.
                Task.FromException(new InvalidOperationException("escapes too")).IgnoreCancellationException();
                Task.FromException(new InvalidOperationException()).IgnoreAnyException();
                // string is not an exception type; the resulting ArgumentException is expected to
                // reach the recording context, since the action would otherwise throw out of
                // RunUnderContext.
                Task.CompletedTask.IgnoreExceptionsOfTypes(typeof(string));
            });

            // Three escapes: the two InvalidOperationExceptions that were not filtered and the
            // ArgumentException for the bad type.
            Assert.Equal(3, thrown.Count);
            Assert.Contains(thrown, item => item.Message == "escapes");
            Assert.Contains(thrown, item => item.Message == "escapes too");
            Assert.Contains(thrown, item => item is ArgumentException);
        }

        /// <summary>
        /// Records every exception it is given and returns Handles to say whether it dealt with it.
        /// </summary>
        private sealed class Handler : IErrorHandler
        {
            public List<Exception> Handled { get; } = new List<Exception>();

            public bool Handles { get; set; }

            public bool HandleError(Exception exception)
            {
                Handled.Add(exception);
                return Handles;
            }
        }

        [Fact]
        public void FireAndForgetHandsErrorsToTheHandler()
        {
            var handling = new Handler { Handles = true };
            var refusing = new Handler();
            var thrown = RunUnderContext(() =>
            {
                Task.FromException(new InvalidOperationException("handled")).FireAndForgetWithExceptionHandling(handling);
                // This handler returns false, so the exception is seen by the handler and then
                // still reaches the context.
                Task.FromException(new InvalidOperationException("unhandled")).FireAndForgetWithExceptionHandling(refusing);
                // The function returns true for this message, so the exception is swallowed.
                Task.FromException(new InvalidOperationException("by function")).FireAndForgetWithExceptionHandling(exc => exc.Message == "by function");
            });

            Assert.Equal("handled", Assert.Single(handling.Handled).Message);
            Assert.Equal("unhandled", Assert.Single(refusing.Handled).Message);
            // Only the refused exception escaped.
            Assert.Equal("unhandled", Assert.Single(thrown).Message);
        }

        [Fact]
        public async Task TasksStartedWithContextKnowThemselves()
        {
            Task seen = null;
            // Inside the delegate, TaskContext.Current.Task must be the same task that
            // StartNewWithContext returned.
            var task = Task.Factory.StartNewWithContext(() => { seen = TaskContext.Current.Task; });
            await task;
            Assert.Same(task, seen);

            Task seenAfterAwait = null;
            // With an async delegate the returned task must be the one that finishes after the
            // await, and the context must still be in place after resuming.
            var asyncTask = Task.Factory.StartNewWithContext(async () =>
            {
                await Task.Delay(10);
                seenAfterAwait = TaskContext.Current.Task;
            });
            await asyncTask;
            Assert.Same(asyncTask, seenAfterAwait);
            // Outside a started task there is no context.
            Assert.Null(TaskContext.Current);
        }

        [Fact]
        public void WaitOrBreakAllStopsForTheChosenStates()
        {
            var never = new TaskCompletionSource<int>().Task;
            var faulted = Task.FromException(new InvalidOperationException());

            Assert.True(Utility.WaitOrBreakAll(new[] { Task.CompletedTask }, 1000, CancellationToken.None, WaitOrBreakOptions.None));
            // A task that never completes makes the call return false when the 50 ms run out.
            Assert.False(Utility.WaitOrBreakAll(new[] { never }, 50, CancellationToken.None, WaitOrBreakOptions.BreakForFault));
            // A faulted task with BreakForFault ends the wait early with
            // OperationCanceledException instead of waiting the full 5 seconds.
            Assert.Throws<OperationCanceledException>(() => Utility.WaitOrBreakAll(new[] { never, faulted }, 5000, CancellationToken.None, WaitOrBreakOptions.BreakForFault));
            // A cancelled task breaks the wait too when BreakForCancellation is set.
            Assert.Throws<OperationCanceledException>(() => Utility.WaitOrBreakAll(new[] { never, Task.FromCanceled(new CancellationToken(true)) }, 5000, CancellationToken.None, WaitOrBreakOptions.BreakForFault | WaitOrBreakOptions.BreakForCancellation));
            // A timeout of -2 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => Utility.WaitOrBreakAll(new Task[0], -2, CancellationToken.None, WaitOrBreakOptions.None));
        }

        [Fact]
        public async Task SpinOrSleepWaitsOrCancels()
        {
            // Short waits are expected to be finished by the time the task is returned.
            Assert.True(Threading.SpinOrSleep(5, CancellationToken.None).IsCompleted);
            Assert.True(Threading.BusySpinOrSleep(TimeSpan.FromMilliseconds(5), CancellationToken.None).IsCompleted);
            // A token that is already cancelled gives a cancelled task.
            Assert.True(Threading.SpinOrSleep(1, new CancellationToken(true)).IsCanceled);
            Assert.True(Threading.BusySpinOrSleep(100, new CancellationToken(true)).IsCanceled);

            var watch = System.Diagnostics.Stopwatch.StartNew();
            await Threading.SpinOrSleep(TimeSpan.FromMilliseconds(60), CancellationToken.None);
            // 50 rather than 60 leaves a margin for timer resolution.
            Assert.True(watch.ElapsedMilliseconds >= 50);

            Assert.Throws<ArgumentOutOfRangeException>(new Action(() => Threading.SpinOrSleep(-2, CancellationToken.None)));
            // 30 days in milliseconds exceeds int.MaxValue, which is about 24.8 days.
            Assert.Throws<ArgumentOutOfRangeException>(new Action(() => Threading.SpinOrSleep(TimeSpan.FromDays(30), CancellationToken.None)));
            Assert.Throws<ArgumentOutOfRangeException>(new Action(() => Threading.BusySpinOrSleep(TimeSpan.FromMilliseconds(-1.5), CancellationToken.None)));
        }

        [Fact]
        public void TimedOperationMeasuresAndTimesOut()
        {
            using (var operation = new TimedOperation(50))
            using (var timedOut = new ManualResetEventSlim())
            {
                operation.OperationTimedOut += (sender, e) => timedOut.Set();

                operation.Start();
                Assert.True(timedOut.Wait(5000));
                Assert.True(operation.TimedOut);
                operation.Stop();
                // Stopping twice must count only one run.
                operation.Stop();
                Assert.Equal(1UL, operation.Count);
                // 40 rather than 50 leaves a margin for timer resolution.
                Assert.True(operation.ElapsedMilliseconds >= 40);

                // Reset clears both the timed-out flag and the elapsed time.
                operation.Reset();
                Assert.False(operation.TimedOut);
                Assert.Equal(0, operation.ElapsedMilliseconds);
            }

            var disposed = new TimedOperation();
            disposed.Dispose();
            // After disposal the operation cannot be started again.
            Assert.Throws<ObjectDisposedException>(() => disposed.Start());
        }
    }
}
