using System;
using System.Windows.Forms;

namespace Mirovia
{
	//Lets user choose any known firmware by hand
	public partial class frmSelect : Form
	{
		public frmSelect()
		{
			InitializeComponent();
			Translator.TranslateGUI(this);
		}

		public void Add(MainForm.TProgramInfo pi)
		{
			lstFirmware.Items.Add(pi);
		}

		//returns null if nothing is selected
		public object GetSel()
		{
			return lstFirmware.SelectedItem;
		}
	}
}
