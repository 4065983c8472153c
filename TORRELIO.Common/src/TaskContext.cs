/*
 * Keeps a reference to the running task in the logical call context, so code inside a task started
 * by StartNewWithContext can reach that task through Current, including after awaits.
 */
using System;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;

namespace TORRELIO.Common {
	/// <summary>
	/// Represents a task and its context.
	/// </summary>
	public sealed class TaskContext {

		/// <summary>
		/// A new Guid on each load keeps this slot name from colliding with other call-context
		/// data.
		/// </summary>
		readonly static string contextKey = string.Concat("TaskContext_", Guid.NewGuid());


		/// <summary>
		/// Gets or sets the task context for the current task.
		/// </summary>
		public static TaskContext Current {
			get { return (TaskContext)CallContext.LogicalGetData(contextKey); }
			internal set {
				if (value == null) {
					// Null frees the slot instead of storing null; later reads then return null.
					CallContext.FreeNamedDataSlot(contextKey);
				}
				else {
					CallContext.LogicalSetData(contextKey, value);
				}
			}
		}


		/// <summary>
		/// The current task.
		/// </summary>
		public Task Task { get; private set; }


		internal TaskContext(Task task) {
			Task = task;
		}
	}
}
