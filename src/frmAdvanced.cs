using System;
using System.Windows.Forms;

namespace Mirovia
{
	//Advanced options kept in device settings byte (EEPROM 0)
	//| checkbox   | shown when opcje has | bit of eeprom |
	//|------------|----------------------|---------------|
	//| cbBlocker1 | 0x01                 | 0x01          |
	//| cbBlocker2 | 0x01                 | 0x02          |
	//| cbLight    | 0x08                 | 0x08          |
	//| cbAriva    | 0x10                 | 0x40          |
	//| cbCascade  | 0x10                 | 0x80          |
	//Address (bits 0-2) and channel (bits 4-5) are set in the main window
	public partial class frmAdvanced : Form
	{
		public byte eeprom;
		private byte opcje;
		private CheckBox[] boxes;
		private static readonly byte[] shown_when = { 0x01, 0x01, 0x08, 0x10, 0x10 };
		private static readonly byte[] bits = { 0x01, 0x02, 0x08, 0x40, 0x80 };

		public frmAdvanced(byte opcje, byte eeprom)
		{
			InitializeComponent();
			Translator.TranslateGUI(this);
			this.opcje = opcje;
			this.eeprom = eeprom;
			boxes = new CheckBox[] { cbBlocker1, cbBlocker2, cbLight, cbAriva, cbCascade };
			for (int i = 0; i < boxes.Length; i++)
			{
				boxes[i].Visible = (opcje & shown_when[i]) != 0;
				boxes[i].Checked = (eeprom & bits[i]) != 0;
			}
		}

		//Store shown options in settings byte
		private void BtnAcceptClick(object sender, EventArgs e)
		{
			for (int i = 0; i < boxes.Length; i++)
				if ((opcje & shown_when[i]) != 0)
				{
					if (boxes[i].Checked)
						eeprom = (byte)(eeprom | bits[i]);
					else
						eeprom = (byte)(eeprom & ~bits[i]);
				}
			DialogResult = DialogResult.OK;
		}
	}
}
