using System;

namespace TORRELIO.Common
{
	/// <summary>
	/// Handles the errors of a task, such as one passed to <see cref="TaskExtensions.FireAndForgetWithExceptionHandling(System.Threading.Tasks.Task, IErrorHandler)"/>.
	/// </summary>
	public interface IErrorHandler
	{
		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <returns>True if the exception was handled, false if it is to be rethrown.</returns>
		bool HandleError(Exception exception);
	}
}
