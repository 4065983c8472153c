/*
 * Runs the create-account dialog for one module. It shows the module's address and type and
 * revalidates after each change to username, password or repeated password. Continue is enabled
 * only while the input is valid. Show displays the view and returns whether it was closed by
 * acceptance. Username and Password pass straight through to the view.
 */
using System;
using TORRELIO.Common;

namespace CertificateGenerator
{
	public class CreateAccountPresenter : IUsernameAndPasswordPresenter
	{
		private readonly ICreateAccountView createAccountView;
		private bool result;

		public string Username
		{
			get => createAccountView.Username;
			set => createAccountView.Username = value;
		}

		public string Password
		{
			get => createAccountView.Password;
			set => createAccountView.Password = value;
		}

		public CreateAccountPresenter(ICreateAccountView createAccountView, ProjectedModule targetModule)
		{
			this.createAccountView = createAccountView ?? throw new ArgumentNullException(nameof(createAccountView));
			ProjectedModule module = targetModule ?? throw new ArgumentNullException(nameof(targetModule));

			this.createAccountView.ModuleDescription = string.Format(Properties.Resources.ModuleDescription, module.IpAddress, module.Type);

			this.createAccountView.UsernameChanged += OnUsernameChanged;

			this.createAccountView.PasswordChanged += OnPasswordChanged;

			this.createAccountView.RepeatPasswordChanged += OnRepeatPasswordChanged;

			this.createAccountView.CloseViewRequested += OnCloseViewRequested;
		}

		public bool Show()
		{
			createAccountView.ShowView();
			return result;
		}

		private bool ValidateInput()
		{
			// string.Equals compares ordinally and case-sensitively, so "abc" and "abC" mismatch;
			// two empty fields match and clear the error.
			bool passwordsMatch = string.Equals(createAccountView.Password, createAccountView.RepeatPassword);
			if (passwordsMatch)
			{
				createAccountView.ClearPasswordMismatchError();
			}
			else
			{
				createAccountView.SetPasswordMismatchError();
			}
			
			// The mismatch error is set or cleared before these emptiness checks, so it can show
			// while a field is still empty.
			return !string.IsNullOrEmpty(createAccountView.Username) && !string.IsNullOrEmpty(createAccountView.Password) && !string.IsNullOrEmpty(createAccountView.RepeatPassword) && passwordsMatch;
		}

		private void OnUsernameChanged(object sender, System.EventArgs e)
		{
			createAccountView.ContinueEnabled = ValidateInput();
		}

		private void OnPasswordChanged(object sender, System.EventArgs e)
		{
			createAccountView.ContinueEnabled = ValidateInput();
		}

		private void OnRepeatPasswordChanged(object sender, System.EventArgs e)
		{
			createAccountView.ContinueEnabled = ValidateInput();
		}

		private void OnCloseViewRequested(object sender, ViewCloseEventArgs e)
		{
			// Any close reason other than Acceptance yields false.
			result = e.ViewCloseReason == ViewCloseReason.Acceptance;
			createAccountView.CloseView();
		}
	}
}
