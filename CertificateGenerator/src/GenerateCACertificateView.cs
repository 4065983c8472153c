/*
 * A modal dialog around a certificate parameters view. A close by Generate or Cancel is cancelled
 * and reported through CloseViewRequested as acceptance or cancellation. The dialog only closes
 * after CloseView sets closeView and queues Close.
 */
using System;
using System.Windows.Forms;

namespace CertificateGenerator
{
	public partial class GenerateCACertificateView : Form, IGenerateCACertificateView
	{
		private bool closeView;

		public ICertificateParametersView CertificateParametersView => certificateParametersView;

		public bool GenerateCertificateEnable
		{
			set => generateButton.Enabled = value;
		}

		public event EventHandler<ViewCloseEventArgs> CloseViewRequested;

		public GenerateCACertificateView()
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

		private void GenerateCACertificateView_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!closeView)
			{
				var viewCloseEventArgs = new ViewCloseEventArgs(DialogResult == DialogResult.OK ? ViewCloseReason.Acceptance : ViewCloseReason.Cancellation);
				CloseViewRequested?.Invoke(this, viewCloseEventArgs);

				// The form stays open until a handler calls CloseView.
				e.Cancel = true;
			}
		}
	}
}
