/*
 * Starts work in a new task that can find itself through TaskContext.Current. A wrapper delegate
 * stores a TaskContext naming the task before calling the user code, and clears it in a finally
 * afterwards. The Action overloads wrap a plain Task. The Func<Task> overloads wrap an async
 * delegate in a Task<Task> and return its unwrapped proxy, which completes only when the
 * asynchronous work does. The overloads without a token pass default(CancellationToken), which is
 * never cancelled.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TORRELIO.Common
{
	/// <summary>
	/// Provides a set of extension methods for the <see cref="System.Threading.Tasks.TaskFactory"/> class.
	/// </summary>
	public static class TaskFactoryExtensions
	{
		/// <summary>
		///  Creates and starts a <see cref="System.Threading.Tasks.Task"/> that has a <see cref="TaskContext"/> instance accessible through the <see cref="TaskContext.Current"/> property.
		/// </summary>
		/// <param name="factory">The task factory that will be extended wit these extension methods.</param>
		/// <param name="action">The action to run on the thread.</param>
		/// <returns>The started task.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if action is null.</exception>
		public static Task StartNewWithContext(this TaskFactory factory, Action action)
		{
			if (factory == null)
			{
				throw new ArgumentNullException("factory");
			}
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			return StartNewWithContext(factory, action, default(CancellationToken));
		}

		/// <summary>
		/// Creates and starts a <see cref="System.Threading.Tasks.Task"/> that has a <see cref="TaskContext"/> instance accessible through the <see cref="TaskContext.Current"/> property.
		/// </summary>
		/// <param name="factory">The task factory that will be extended wit these extension methods.</param>
		/// <param name="action">The action to run on the thread.</param>
		/// <param name="cancellationToken">The cancellatation token.</param>
		/// <returns>The started task.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if action is null.</exception>
		public static Task StartNewWithContext(this TaskFactory factory, Action action, CancellationToken cancellationToken)
		{
			if (factory == null)
			{
				throw new ArgumentNullException("factory");
			}
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			//
			// Create task with context.
			//
			Task task = null;
			// The lambda captures the variable task, which is assigned before Start runs, so when
			// the body executes it refers to this same Task instance.
			task = new Task(() =>
			{
				TaskContext.Current = new TaskContext(task);
				try
				{
					action();
				}
				finally
				{
					// Clearing in finally removes the context even when the action throws; the
					// exception still faults the task.
					TaskContext.Current = null;
				}
			}, cancellationToken);

			//
			// Start task.
			//
			task.Start();

			//
			// Return started task.
			//
			return task;
		}

		/// <summary>
		///  Creates and starts a <see cref="System.Threading.Tasks.Task"/> that has a <see cref="TaskContext"/> instance accessible through the <see cref="TaskContext.Current"/> property.
		/// </summary>
		/// <param name="factory">The task factory that will be extended wit these extension methods.</param>
		/// <param name="function">The function to run on the thread.</param>
		/// <returns>The started task.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if function is null.</exception>
		public static Task StartNewWithContext(this TaskFactory factory, Func<Task> function)
		{
			if (factory == null)
			{
				throw new ArgumentNullException("factory");
			}
			if (function == null)
			{
				throw new ArgumentNullException("function");
			}

			return StartNewWithContext(factory, function, default(CancellationToken));
		}

		/// <summary>
		/// Creates and starts a <see cref="System.Threading.Tasks.Task"/> that has a <see cref="TaskContext"/> instance accessible through the <see cref="TaskContext.Current"/> property.
		/// </summary>
		/// <remarks>
		/// Should probably await the Task returned by StartNewWithContext to complete the action function.
		/// </remarks>
		/// <param name="factory">The task factory that will be extended wit these extension methods.</param>
		/// <param name="function">The function to run on the thread.</param>
		/// <param name="cancellationToken">The cancellation token.</param>
		/// <returns>The started task.</returns>
		/// <exception cref="System.ArgumentNullException">Thrown if function is null.</exception>
		/// <example>
		/// <code>
		/// <![CDATA[
		/// await Task.Factory.StartNewWithContext(async () => await DoStuffAsync(true, false));
		/// ]]>
		/// </code>
		/// </example>
		public static Task StartNewWithContext(this TaskFactory factory, Func<Task> function, CancellationToken cancellationToken)
		{
			if (factory == null)
			{
				throw new ArgumentNullException("factory");
			}
			if (function == null)
			{
				throw new ArgumentNullException("function");
			}

			//
			// Create task with context.
			//
			Task unwrappedTask = null;
			// An async lambda passed to new Task<Task> yields an outer task that finishes at the
			// first await; its result is the inner task that tracks the rest of the work.
			var task = new Task<Task>(async () =>
			{
				// unwrappedTask is assigned before Start, so the context names the proxy task that
				// callers receive, not the outer task.
				TaskContext.Current = new TaskContext(unwrappedTask);
				try
				{
					// Current stays readable across this await because logical call-context data
					// flows with the execution context to continuations.
					await function();
				}
				finally
				{
					TaskContext.Current = null;
				}
			}, cancellationToken);
			// Unwrap gives a proxy that completes, faults or cancels along with the inner task; if
			// the token is cancelled before the outer task starts, the proxy is cancelled too.
			unwrappedTask = task.Unwrap();

			//
			// Start task.
			//
			task.Start();
			return unwrappedTask;
		}
	}
}
