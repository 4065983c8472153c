/*
 * Dialog whose user-initiated closes are cancelled and reported through CloseViewRequested as
 * acceptance or cancellation; only CloseView really closes it.
 */
using System;
using System.Windows.Forms;

namespace CertificateGenerator
{
	public partial class CertificateSettingsView : Form, ICertificateSettingsView
	{
		private bool closeView;

		public ICertificateParametersView CertificateParametersView => certificateParametersView;

		public event EventHandler<ViewCloseEventArgs> CloseViewRequested;

		public CertificateSettingsView()
		{
			InitializeComponent();
		}

		public void CloseView()
		{
			closeView = true;
			// Close is posted rather than called, so it runs after the current handler returns.
			BeginInvoke(new Action(Close));
		}

		private void CertificateSettingsView_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!closeView)
			{
				var viewCloseEventArgs = new ViewCloseEventArgs(DialogResult == DialogResult.OK ? ViewCloseReason.Acceptance : ViewCloseReason.Cancellation);
				CloseViewRequested?.Invoke(this, viewCloseEventArgs);

				// Keeps the form open until the listener calls CloseView.
				e.Cancel = true;
			}
		}
	}
}
