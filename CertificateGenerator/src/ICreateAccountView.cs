/*
 * Declares an account-creation window with username, password and repeat fields, each raising its
 * own change event so input can be rechecked.
 */
using System;

namespace CertificateGenerator
{
	public interface ICreateAccountView
	{
		string ModuleDescription { get; set; }
		string Username { get; set; }
		string Password { get; set; }
		string RepeatPassword { get; set; }
		bool ContinueEnabled { get; set; }

		void CloseView();
		void ShowView();
		event EventHandler<ViewCloseEventArgs> CloseViewRequested;

		event EventHandler UsernameChanged;
		event EventHandler PasswordChanged;
		event EventHandler RepeatPasswordChanged;

		/// <summary>
		/// Paired with ClearPasswordMismatchError to show or remove the mismatch warning.
		/// </summary>
		void SetPasswordMismatchError();
		
		void ClearPasswordMismatchError();
	}
}
