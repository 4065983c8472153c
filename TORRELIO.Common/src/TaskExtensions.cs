/*
 * Adds helpers for waiting on and observing tasks. TimeoutAfter races a task against a delay and
 * throws TimeoutException if the delay wins. The async void helpers await a task only to filter
 * its exception, swallowing the chosen kinds and letting the others escape. Callers cannot await
 * them, so anything they throw, including their own argument errors, is raised on the
 * synchronization context captured when they started, or on the thread pool if there was none.
 * Both FireAndForgetWithExceptionHandling overloads share one private routine that lets a handler
 * decide whether to rethrow.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TORRELIO.Common.Testing;

namespace TORRELIO.Common
{
	/// <summary>
	/// Provides a set of extension methods to the Task, Task{T} etc. types in the System.Threading.Tasks namespace.
	/// </summary>
	public static class TaskExtensions
	{
		/// <summary>
		/// Returns a template that will timeout after the timeout is over.
		/// </summary>
		/// <typeparam name="TResult">The promised return type.</typeparam>
		/// <param name="task">The Task instance that will timeout.</param>
		/// <param name="timeout">The timeout time.</param>
		/// <returns>A Task instance that will timeout.</returns>
		[SuppressMessage("Microsoft.Usage", "CA2202:DoNotDisposeObjectsMultipleTimes",
			Justification = @"The Dispose method is designed for multiple calls.")]
		public static async Task<TResult> TimeoutAfter<TResult>(this Task<TResult> task, TimeSpan timeout)
		{
			// Because this is an async method, this argument error surfaces through the returned
			// task rather than as an immediate throw.
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}

			using (var timeoutCancellationTokenSource = new CancellationTokenSource())
			{
				// WhenAny completes with whichever task finishes first; comparing against task
				// tells a real completion (success, fault or cancellation) apart from the delay
				// expiring.
				if (await Task.WhenAny(task, Task.Delay(timeout, timeoutCancellationTokenSource.Token)) == task)
				{
					// Cancelling the delay releases its timer early instead of leaving it running
					// for the rest of the timeout.
					timeoutCancellationTokenSource.Cancel();
					// Awaiting the already finished task yields its result, or rethrows its own
					// exception or cancellation.
					return await task;
				}
				else
				{
					// The original task is not cancelled and keeps running; its result or any
					// later exception is no longer observed here.
					throw new TimeoutException(@"The task has timed out.");
				}
			}
		}

		/// <summary>
		/// Asynchronously ignores all exceptions of the given types that may be thrown by this task.
		/// </summary>
		/// <param name="task">The task whose exceptions are to be ignored if they are the given types.</param>
		/// <param name="acceptableExceptions">The types of the exceptions that are to be ignored.</param>
		/// <exception cref="T:System.ArgumentNullException">Thrown if task is null.</exception>
		/// <exception cref="T:System.ArgumentException">Thrown if acceptableExceptions holds a type that does not derive from System.Exception.</exception>
		[SuppressMessage("Microsoft.Reliability", "CA2008:DoNotCreateTasksWithoutPassingATaskScheduler",
			Justification = @"The default task scheduler is fine.")]
		[IntentionalAsyncVoid(@"Method is intended to hide specified exceptions and forward other exceptions to a SynchronizationContext.")]
		public static async void IgnoreExceptionsOfTypes(this Task task, params Type[] acceptableExceptions)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			// Every entry must be Exception or a subclass. A null array makes All throw
			// ArgumentNullException, which, like the throws above, reaches the synchronization
			// context rather than the caller.
			if (!acceptableExceptions.All(item => typeof(Exception).IsAssignableFrom(item)))
			{
				throw new ArgumentException("acceptableExceptions must only contain Exception types.", "acceptableExceptions");
			}

			try
			{
				// ConfigureAwait(false) means the catch block and any rethrow run without
				// returning to the caller's context.
				await task.ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception exc)
			{
				// IsInstanceOfType also matches subclasses, so listing IOException also hides
				// FileNotFoundException; with an empty list nothing is hidden.
				if (!acceptableExceptions.Any(item => item.IsInstanceOfType(exc)))
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Asynchronously ignores <see cref="System.OperationCanceledException"/> exceptions that may be thrown by 
		/// the specified task.
		/// </summary>
		/// <param name="task">The task whose <see cref="System.OperationCanceledException"/> exceptions are ignored to be ignored.</param>
		/// <exception cref="T:System.ArgumentNullException">Thrown if task is null.</exception>
		[IntentionalAsyncVoid(@"Method is intended to hide cancellation exceptions and forward other exceptions to a SynchronizationContext.")]
		public static async void IgnoreCancellationException(this Task task)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}

			try
			{
				await task.ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception exc)
			{
				// TaskCanceledException derives from OperationCanceledException, so cancelled
				// tasks are hidden as well.
				if (!(exc is OperationCanceledException))
				{
					throw;
				}
			}
		}

		/// <summary>
		/// Asynchronously (without using this object's <a href="http://msdn.microsoft.com/en-us/library/system.threading.synchronizationcontext.aspx">synchronization context</a>) ignores exceptions of any type that may be thrown by the specified task.
		/// </summary>
		/// <param name="task">The task whose exceptions it to be ignored.</param>
		/// <exception cref="T:System.ArgumentNullException">Thrown if task is null.</exception>
		[IntentionalAsyncVoid(@"Method is intended to hide any exception a task may throw.")]
		public static async void IgnoreAnyException(this Task task)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}

			try
			{
				// Every failure, cancellation included, ends here and leaves no trace.
				await task.ConfigureAwait(continueOnCapturedContext: false);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Asynchronously handles exceptions with an error handler that might or might not throw it. 
		/// This is mostly useful for fire and forget tasks with an internal error handler.
		/// </summary>
		/// <param name="task">The task for which exception handling is wanted.</param>
		/// <param name="errorHandler">An error handler used to handle exceptions that are thrown by the task. If it reports the exception as not handled, the exception is rethrown.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2008:DoNotCreateTasksWithoutPassingATaskScheduler",
			Justification = @"The default task scheduler is fine.")]
		[IntentionalAsyncVoid(@"Method is intended to be used with fire and forget tasks that needs error handling.")]
		public static async void FireAndForgetWithExceptionHandling(this Task task, IErrorHandler errorHandler)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (errorHandler == null)
			{
				throw new ArgumentNullException("errorHandler");
			}

			// Adapts the handler interface to the function form, so both overloads share one
			// routine.
			await PrivateFireAndForgetWithExceptionHandling(task, exc => errorHandler.HandleError(exc));
		}

		/// <summary>
		/// Asynchronously handles exceptions with an error handler function that might or might not rethrow it. 
		/// This is mostly useful for fire and forget tasks with an internal error handler.
		/// </summary>
		/// <param name="task">The task for which exception handling is wanted.</param>
		/// <param name="errorHandler">An error handling function used to handle exceptions that are thrown by the task. If it returns false, the exception is rethrown.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2008:DoNotCreateTasksWithoutPassingATaskScheduler",
			Justification = @"The default task scheduler is fine.")]
		[IntentionalAsyncVoid(@"Method is intended to be used with fire and forget tasks that needs error handling.")]
		public static async void FireAndForgetWithExceptionHandling(this Task task, Func<Exception, bool> errorHandler)
		{
			if (task == null)
			{
				throw new ArgumentNullException("task");
			}
			if (errorHandler == null)
			{
				throw new ArgumentNullException("errorHandler");
			}

			await PrivateFireAndForgetWithExceptionHandling(task, errorHandler);
		}


		/// <summary>
		/// Unlike the Ignore helpers, this awaits without ConfigureAwait(false), so the handler
		/// runs on the caller's synchronization context when one was present.
		/// </summary>
		private static async Task PrivateFireAndForgetWithExceptionHandling(Task task, Func<Exception, bool> errorHandlerFunction)
		{
			try
			{
				await task;
			}
			catch (Exception exc)
			{
				// A handler that returns true marks the exception handled. One that returns false
				// has it rethrown, and because the public callers are async void it is raised on
				// the captured context.
				if (!errorHandlerFunction(exc))
				{
					throw;
				}
			}
		}
	}
}
