using System;
using System.Net;
using System.Windows.Forms;

namespace Mirovia
{
	//Downloads one file from the update server, result holds its bytes
	public partial class frmUpdate : Form
	{
		public byte[] result;
		private string url;
		private WebClient client;

		public frmUpdate(string url, bool alternative)
		{
			InitializeComponent();
			Translator.TranslateGUI(this);
			this.url = url;
		}

		//Start download once window is visible
		private void FrmUpdateShown(object sender, EventArgs e)
		{
			client = new WebClient();
			client.DownloadDataCompleted += new DownloadDataCompletedEventHandler(ClientDownloadDataCompleted);
			client.DownloadDataAsync(new Uri(url));
		}

		private void ClientDownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
		{
			if (e.Cancelled)
				return;
			if (e.Error != null)
			{
				MessageBox.Show(Translator.GetText(TextID.U_CNTCON), Translator.GetText(TextID.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				DialogResult = DialogResult.Cancel;
				return;
			}
			result = e.Result;
			DialogResult = DialogResult.OK;
		}

		//Cancel button or closing window stops download
		private void FrmUpdateFormClosed(object sender, FormClosedEventArgs e)
		{
			if (client != null)
				client.CancelAsync();
		}
	}
}
