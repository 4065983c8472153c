/*
 * Dialog form that hosts the certificate parameters view and passes closing decisions to its
 * presenter. A user's close is cancelled and reported as CloseViewRequested: Acceptance when the
 * dialog result is OK, otherwise Cancellation. CloseView then sets closeView and posts Close
 * through BeginInvoke, so the queued close runs after the cancelled one and is allowed through.
 */
using System;
using System.Windows.Forms;

namespace CertificateGenerator
{
	public partial class ConfigureCertificateView : Form, IConfigureCertificateView
	{
		private bool closeView;

		public ICertificateParametersView CertificateParametersView => certificateParametersView;

		public int SetViewWidth
		{
			set => Width = value;
		}

		public bool ContinueIsEnabled
		{
			get => continueButton.Enabled;
			set => continueButton.Enabled = value;
		}

		public event EventHandler<ViewCloseEventArgs> CloseViewRequested;

		public ConfigureCertificateView()
		{
			InitializeComponent();
		}

		public void ShowView()
		{
			ShowDialog();
		}

		public void CloseView()
		{
			closeView = true;
			BeginInvoke(new Action(Close));
		}

		private void ConfigureCertificateView_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!closeView)
			{
				var viewCloseEventArgs = new ViewCloseEventArgs(DialogResult == DialogResult.OK ? ViewCloseReason.Acceptance : ViewCloseReason.Cancellation);
				CloseViewRequested?.Invoke(this, viewCloseEventArgs);

				e.Cancel = true;
			}
		}
	}
}
