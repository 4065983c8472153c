/*
 * Shows an exception to the user as a modal error message over an owner window, captioned with
 * the name of the program.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace TORRELIO.Common.WinForms
{
	/// <summary>
	/// Provides Windows Forms extension methods for exceptions.
	/// </summary>
	public static class ExceptionExtensions
	{
		/// <summary>
		/// Shows the user a modal error message over <paramref name="owner"/>: <paramref name="message"/> if given, else the exception's message.
		/// </summary>
		public static void BasicDisplayToUser(this Exception exception, IWin32Window owner, string message = null)
		{
			if (exception == null)
			{
				throw new ArgumentNullException(nameof(exception));
			}

			MessageBox.Show(owner, message ?? exception.Message, Assembly.GetEntryAssembly()?.GetName().Name ?? Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
