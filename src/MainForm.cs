/*
 * Drives a serial-port firmware flasher as three panels shown one at a time: firmware source
 * choice (tlpUpdate), port selection and device detection (tlpConnect), then device details and
 * programming (tlpDetect). GoUpdate collects .aaf files and optionally a downloaded catalogue into
 * firmwareFiles, GoConnect lists ports, DoDetection fills PlikDevice and eeprom through
 * ReadDevicePI, and GoDetect builds the choices from them. Program then streams the chosen file to
 * the device in 70-byte blocks after writing the configuration byte. The shared flag working
 * blocks closing, mutes port hints and lets a second Connect click stop detection. With
 * command-line arguments the panels are skipped and Timer1Tick programs a given file directly,
 * then exits.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Runtime;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using System.Timers;
using System.Resources;
using Microsoft.Win32;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

namespace Mirovia
{
	public partial class MainForm : Form
	{
		//Class for storing information about miroVia device
		public class TProgramInfo
		{
			/// <summary>
			/// Holds the exact 64 bytes the fields were parsed from; SameAs compares these bytes,
			/// not the parsed fields.
			/// </summary>
			private byte[] data;
			public byte wersja1, wersja2, dzien, miesiac, urzadzenie, opcje, obrazek, wariant;
			public uint rok;
			public UInt16 min_build;
			public string opis;
			/// <summary>
			/// Copies 64 bytes starting at offset and decodes them; b must hold at least offset +
			/// 64 bytes or the copy loop throws.
			/// </summary>
			public TProgramInfo(byte[] b, int offset)
			{
				if (b.Length + offset < 64)
					throw new ArgumentException();
				data = new byte[64];
				int y;
				for (y = 0; y < 64; y++)
					data[y] = b[y + offset];
				wersja1 = data[0];
				wersja2 = data[1];
				dzien = data[2];
				miesiac = data[3];
				// Bytes 4..7 form a little-endian number, e.g. 0x10, 0x01, 0, 0 gives 16 + 1*256 =
				// 272.
				rok = data[4] + (data[5] + (data[6] + data[7] * 256u) * 256u) * 256u;
				urzadzenie = data[8];
				opcje = data[9];
				obrazek = data[10];
				wariant = data[11];
				// Bytes 12..13 hold a little-endian build number; GetPI rejects a file whose value
				// exceeds this application's build.
				min_build = (UInt16)(data[12] + 256 * data[13]);
				// The description is read as one char per byte from offset 14 up to the first zero
				// byte, so it holds at most 50 characters.
				y = 14;
				opis = "";
				while (y < 64 && data[y] != 0)
					opis += (char)data[y++];
			}
			public override string ToString()
			{
				return opis + " " + Translator.GetText(TextID.Version) + " " + wersja1 + "." + wersja2;
			}

			public string SuggestFileName()
			{
				// Spaces become underscores, e.g. description "Klient Air" with version 2.5 gives
				// "Klient_Air_v2.5"; callers append ".aaf".
				return (opis.Replace(" ", "_") + "_v" + wersja1 + "." + wersja2);
			}
			/// <summary>
			/// Equality means all 64 raw bytes match, so any change in version, date, options or
			/// text counts as different.
			/// </summary>
			public bool SameAs(TProgramInfo pi)
			{
				if (pi == null)
					return false;
				for (int i = 0; i < 64; i++)
					if (pi.data[i] != data[i])
						return false;
				return true;
			}
		}
		//Class for storing information about file
		public class TFileInfo
		{
			/// <summary>
			/// For local entries this is a full file path; for remote entries it is the name
			/// appended to the download base address.
			/// </summary>
			public string name;
			public bool local;
			public bool alternative;
			public TProgramInfo info;
			public override string ToString()
			{
				return info.ToString() + " (" + (local ? Translator.GetText(TextID.F_LOCAL) : Translator.GetText(TextID.F_REMOTE)) + ")";
			}
			public TFileInfo(TProgramInfo pi, bool loc, string nam, bool alt)
			{
				info = pi; local = loc; name = nam; alternative = alt;
			}
		}

		/// <summary>
		/// True while ports are listed, detection polls or Program runs; it blocks closing,
		/// suppresses CboPortHint and is cleared by the Stop click to end the polling loops.
		/// </summary>
		private bool working;
		/// <summary>
		/// When set, Program writes four random bytes to EEPROM addresses 8..11; only SelectSoft
		/// sets it and GoDetect clears it.
		/// </summary>
		private bool reset_serial;
		/// <summary>
		/// Configuration byte read after the 64 info bytes and written to EEPROM address 0: bits
		/// 0..2 store address minus 1, bits 4..5 store channel minus 1.
		/// </summary>
		private byte eeprom;
		private byte chan;
		private byte addr;
		/// <summary>
		/// Mixes local files and catalogue entries; ScanFiles and ScanWebStd append to it, GoUpdate
		/// clears it, and GoDetect sorts it for the current device.
		/// </summary>
		private List<TFileInfo> firmwareFiles;
		/// <summary>
		/// Info of the device being configured; CompareSoft reads it, so it must be set before the
		/// list is sorted.
		/// </summary>
		private TProgramInfo PlikDevice;
		private System.Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
		/// <summary>
		/// Rebuilt by SetupGraphics whenever the client height changes so the gradient spans the
		/// full window.
		/// </summary>
		private LinearGradientBrush graBrush1;


		/// <summary>
		/// firmwareFiles must exist before InitializeComponent, because the designer wires events
		/// whose handlers read it.
		/// </summary>
		public MainForm()
		{
			firmwareFiles = new List<TFileInfo>();
			InitializeComponent();
			SetupGraphics();
			// size up panels
			tlpUpdate.Dock = DockStyle.Fill;
			tlpConnect.Dock = DockStyle.Fill;
			tlpDetect.Dock = DockStyle.Fill;
			//force colors on stuff
			lstSoft.ForeColor = Color.Black;
			//finalize
			TranslateMe();
			this.Text = this.Text + " (build " + ver.Build + ")";
			// ParityReplace is only set off Unix, and any failure in setting it is ignored.
			if (Environment.OSVersion.Platform != PlatformID.Unix)
				try
				{
					serialPort1.ParityReplace = 0;
				}
				catch
				{
				}
			// Without arguments the interactive flow starts here; with arguments MainFormLoad
			// starts the unattended flow instead.
			if (Mirovia.Program.args.Length == 0)
				GoUpdate();
		}

		//makes sure that all controls are translated
		private void TranslateMe()
		{
			// Tooltips are set here rather than in the designer so a language switch can refresh
			// them.
			ttHintStd.SetToolTip(lblChan, Translator.GetText(TextID.TTIP_LBLCHAN));
			ttHintStd.SetToolTip(lblAddr, Translator.GetText(TextID.TTIP_LBLADDR));
			ttHintStd.SetToolTip(lblChanDes, Translator.GetText(TextID.TTIP_LBLCHAN));
			ttHintStd.SetToolTip(lblAddrDes, Translator.GetText(TextID.TTIP_LBLADDR));
			ttHintStd.SetToolTip(lstSoft, Translator.GetText(TextID.TTIP_LSTSOFT));
			ttHintStd.ToolTipTitle = Translator.GetText(TextID.TTIP_TITLE);
			ttHintWarn.ToolTipTitle = Translator.GetText(TextID.TTIP_WARN);
			Translator.TranslateGUI(this);
		}

		//Show strings in English
		private void BtnEnClick(object sender, EventArgs e)
		{
			// The chosen language is applied by re-running TranslateMe over the whole form.
			Translator.enforceEn();
			TranslateMe();
		}

		//Show strings in Polish
		private void BtnPlClick(object sender, EventArgs e)
		{
			Translator.enforcePl();
			TranslateMe();
		}

		//Don't allow user to close form while working
		private void MainFormFormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing is refused while a port operation is in progress, since the polling loops
			// keep running through Application.DoEvents.
			if (working)
				e.Cancel = true;
		}

		//Prepare form background
		private void SetupGraphics()
		{
			// A zero-size client area, such as a minimized window, keeps the previous brush
			// instead of building an empty gradient.
			if (ClientSize.Width <= 0 || ClientSize.Height <= 0) return;
			if (graBrush1 != null) graBrush1.Dispose();
			// Vertical gradient from light grey at the top to darker grey at the bottom of the
			// current client area.
			graBrush1 = new LinearGradientBrush(new Point(0, 0), new Point(0, ClientSize.Height), Color.FromArgb(255, 208, 208, 208), Color.FromArgb(255, 128, 128, 128));
		}

		//Paint form background
		protected override void OnPaintBackground(PaintEventArgs pea)
		{
			Graphics g = pea.Graphics;
			// Painting the whole client area with the gradient replaces the default fill, which
			// together with DoubleBuffered avoids flicker.
			g.FillRectangle(graBrush1, 0, 0, ClientSize.Width, ClientSize.Height);
		}

		//Redo background image if window was resized
		private void MainFormResize(object sender, EventArgs e)
		{
			SetupGraphics();
		}

		//Exctract miroVia information from software file
		private enum PIError { None, Signature, Version, Length, Other };
		/// <summary>
		/// Validates a firmware file and reads its info trailer; on any result other than None, pi
		/// is left null.
		/// </summary>
		private PIError GetPI(FileStream fs, out TProgramInfo pi)
		{
			pi = null;
			try
			{
				// 70 bytes is the smallest accepted size: a 7-byte header plus one 70-byte block
				// with no trailer.
				if (fs.Length < 70)
					return PIError.Length;
				fs.Position = 0;
				// The first four bytes must spell ALFA, followed by format byte 1.
				if ('A' != fs.ReadByte())
					return PIError.Signature;
				if ('L' != fs.ReadByte())
					return PIError.Signature;
				if ('F' != fs.ReadByte())
					return PIError.Signature;
				if ('A' != fs.ReadByte())
					return PIError.Signature;
				if (1 != fs.ReadByte())
					return PIError.Version;
				int blk;
				// Bytes 5 and 6 hold the block count in little-endian order.
				blk = fs.ReadByte();
				blk += fs.ReadByte() * 256;
				// Expected size is 7 + 70 per block, optionally plus a 64-byte info trailer, e.g.
				// 100 blocks gives 7007 or 7071 bytes.
				blk = blk * 70 + 7;
				if (blk != fs.Length && blk + 64 != fs.Length)
					return PIError.Length;
				byte[] b;
				b = new byte[64];
				// Info is always taken from the last 64 bytes of the file, whether or not a
				// separate trailer was counted.
				fs.Position = fs.Length - 64;
				fs.Read(b, 0, 64);
				pi = new TProgramInfo(b, 0);
				// A file that needs a newer application build reports Version, which ScanFiles
				// shows as a "too new" warning.
				if (pi.min_build > ver.Build)
				{
					pi = null;
					return PIError.Version;
				}
				return PIError.None;
			}
			catch
			{
			}
			return PIError.Other;
		}

		/// <summary>
		/// Collects valid .aaf files from the application folder and shows at most one warning of
		/// each kind after the whole folder is scanned.
		/// </summary>
		private void ScanFiles()
		{
			bool file_too_new = false;
			bool file_open_error = false;
			string[] names;
			TProgramInfo pi;
			FileStream fs;
			names = Directory.GetFiles(Application.StartupPath, "*.aaf", SearchOption.TopDirectoryOnly);
			foreach (string name in names)
			{
				try
				{
					fs = new FileStream(name, FileMode.Open, FileAccess.Read);
				}
				catch
				{
					file_open_error = true;
					continue;
				}
				// None adds a local entry, Version marks the file as too new, and every other
				// result counts as a read error.
				switch (GetPI(fs, out pi))
				{
					case PIError.None:
						firmwareFiles.Add(new TFileInfo(pi, true, name, false));
						break;
					case PIError.Version:
						file_too_new = true;
						break;
					default:
						file_open_error = true;
						break;
				}
				fs.Close();
			}
			if (file_too_new)
				MessageBox.Show(Translator.GetText(TextID.NEWVER), Translator.GetText(TextID.WARN), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			if (file_open_error)
				MessageBox.Show(Translator.GetText(TextID.READERR), Translator.GetText(TextID.WARN), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Downloads the catalogue: a 51-byte header followed by 84-byte records, each a 20-byte
		/// zero-padded file name and a 64-byte info block.
		/// </summary>
		private void ScanWebStd()
		{
			frmUpdate frm = new frmUpdate("http://firmware.example/manager_data/update.dat", false);
			if (frm.ShowDialog() != DialogResult.OK)
				return;
			byte[] b = frm.result;
			if (b == null) return;
			// Requires at least one whole record, e.g. 219 bytes gives (219 - 51) / 84 = 2
			// records; any other length adds nothing.
			if ((((b.Length - 51) % 84) != 0) || (b.Length <= 51)) return;
			for (int i = 0; i < (b.Length - 51) / 84; i++)
			{
				int j;
				// The record for i = 1 starts at 51 + 84 = 135, with its info block at 155.
				j = i * 84 + 51;
				String s = "";
				while (b[j] != 0 && j < i * 84 + 51 + 20)
					s = s + (char)b[j++];
				// Catalogue entries are remote, so BtnDetProgramClick downloads them before
				// flashing.
				firmwareFiles.Add(new TFileInfo(new TProgramInfo(b, i * 84 + 51 + 20), false, s, false));
			}
		}

		private void ScanWebAlt()
		{
		}

		/// <summary>
		/// Rescans local files each time this panel opens; the no-update choice is allowed only if
		/// at least one usable local file exists.
		/// </summary>
		private void GoUpdate()
		{
			firmwareFiles.Clear();
			ScanFiles();
			btnUpdateNo.Enabled = firmwareFiles.Count > 0;
			tlpUpdate.Show();
		}

		/// <summary>
		/// The catalogue is added to the local files already found, then the port panel opens.
		/// </summary>
		private void BtnUpdateYesClick(object sender, EventArgs e)
		{
			ScanWebStd();
			ScanWebAlt();
			tlpUpdate.Hide();
			GoConnect();
		}

		private void BtnUpdateNoClick(object sender, EventArgs e)
		{
			tlpUpdate.Hide();
			GoConnect();
		}

		/// <summary>
		/// Resets the search bar, rebuilds the port list, preselects a port and recomputes whether
		/// Connect is allowed.
		/// </summary>
		private void GoConnect()
		{
			pbSearch.Value = 0;
			ListPorts();
			SelectLastUsedPort();
			BtnConnectEnable();
			tlpConnect.Show();
		}

		/// <summary>
		/// Fills cboPort through three fallbacks: Windows device enumeration, then /dev/ttyS* and
		/// /dev/ttyUSB*, then COM1..COM64, so the list is never left empty.
		/// </summary>
		private void ListPorts()
		{
			cboPort.Items.Clear();
			// Setting working mutes CboPortHint while items are cleared and re-added, which fires
			// SelectedIndexChanged.
			working = true;
			try
			{
				//Get list of serial ports by DeviceManager interface - Windows only
				Guid guid = new Guid("{4D36E978-E325-11CE-BFC1-08002BE10318}");
				IntPtr h = SetupDiGetClassDevs(ref guid, IntPtr.Zero, IntPtr.Zero, 10);
				SP_DEVINFO_DATA info;
				info = new SP_DEVINFO_DATA();
				info.cbSize = (uint)Marshal.SizeOf(info);
				uint i = 0;
				uint j;
				j = 0;
				uint reg_type;
				while (SetupDiEnumDeviceInfo(h, i, ref info))
				{
					// Each property is read twice: the first call with a null buffer only reports
					// the size needed, the second fills a buffer of that size.
					SetupDiGetCustomDeviceProperty(h, ref info, "PortName", 0, out reg_type, null, 0, out j);
					byte[] buf = new byte[j];
					SetupDiGetCustomDeviceProperty(h, ref info, "PortName", 0, out reg_type, buf, j, out j);
					SetupDiGetDeviceRegistryProperty(h, ref info, 12 /*SPDRP_FRIENDLYNAME*/, out reg_type, null, 0, out j);
					byte[] buf2 = new byte[j];
					SetupDiGetDeviceRegistryProperty(h, ref info, 12 /*SPDRP_FRIENDLYNAME*/, out reg_type, buf2, j, out j);
					// Both values are UTF-16 text; entries whose port name contains LPT are
					// skipped and trailing NULs are stripped.
					if (!System.Text.Encoding.Unicode.GetString(buf).Contains("LPT"))
						cboPort.Items.Add(new SerialDescr(System.Text.Encoding.Unicode.GetString(buf2).Replace("\0", ""), System.Text.Encoding.Unicode.GetString(buf).Replace("\0", "")));
					i++;
				}
				SetupDiDestroyDeviceInfoList(h);
			}
			catch
			{
			}
			if (cboPort.Items.Count == 0)
			{
				//No devices found, so try Linux way
				try
				{
					string[] names;
					names = Directory.GetFiles("/dev", "ttyS*", SearchOption.TopDirectoryOnly);
					foreach (string name in names)
						cboPort.Items.Add(new SerialDescr(Path.GetFileName(name), name));
					names = Directory.GetFiles("/dev", "ttyUSB*", SearchOption.TopDirectoryOnly);
					foreach (string name in names)
						cboPort.Items.Add(new SerialDescr(Path.GetFileName(name), name));
				}
				catch
				{
				}
			}
			if (cboPort.Items.Count == 0)
				//Now try bullet force
				for (int i = 1; i <= 64; i++)
					cboPort.Items.Add(new SerialDescr("COM" + i, "COM" + i));
			// Selecting the first item fires SelectedIndexChanged, which runs BtnConnectEnable;
			// the hint stays silent because working is still true.
			cboPort.SelectedIndex = 0;
			working = false;
		}

		//Looks for name of last used port stored in registry
		private void SelectLastUsedPort()
		{
			string name;
			RegistryKey k;
			try
			{
				// A missing key leaves k null, so the GetValue call throws and the saved name
				// falls back to null.
				k = Registry.CurrentUser;
				k = k.OpenSubKey("SOFTWARE\\miroVia\\Flash", false);
				name = (string)k.GetValue("Port");
				k.Close();
			}
			catch
			{
				name = null;
			}
			SerialDescr sd = null;
			foreach (SerialDescr sd2 in cboPort.Items)
				if (sd2.getName().Equals(name))
				{
					sd = sd2;
					break;
				}
			// Keeps the saved port only if its label contains "miroVia" and not "ttyUSB";
			// otherwise takes the first port labelled "miroVia" or "ttyUSB", and leaves the saved
			// one if none matches.
			if (sd == null || !sd.ToString().Contains("miroVia") || sd.ToString().Contains("ttyUSB"))
				foreach (SerialDescr sd2 in cboPort.Items)
					if (sd2.ToString().Contains("miroVia") || sd2.ToString().Contains("ttyUSB"))
					{
						sd = sd2;
						break;
					}
			if (sd != null)
				cboPort.SelectedItem = sd;
		}

		//Saves name of last used port to registry
		private void SaveLastUsedPort()
		{
			// The key is created when missing; any registry failure is ignored because the saved
			// port is only a convenience.
			RegistryKey k;
			try
			{
				k = Registry.CurrentUser;
				k = k.CreateSubKey("SOFTWARE\\miroVia\\Flash");
				k.SetValue("Port", ((SerialDescr)cboPort.SelectedItem).getName());
				k.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Enables Connect only with at least one firmware entry and a selected port; if both fail,
		/// the port message is the one shown.
		/// </summary>
		private void BtnConnectEnable()
		{
			bool en = true;
			lblConnectProblem.Text = "";
			if (firmwareFiles.Count == 0)
			{
				lblConnectProblem.Text = Translator.GetText(TextID.NOFILES);
				en = false;
			}
			if (cboPort.SelectedIndex < 0)
			{
				lblConnectProblem.Text = Translator.GetText(TextID.NOPORTS);
				en = false;
			}
			btnConnect.Enabled = en;
		}

		/// <summary>
		/// Warns when the chosen port's label mentions neither miroVia nor ttyUSB
		/// (case-insensitive), which suggests the device is not on it.
		/// </summary>
		private void CboPortHint()
		{
			if (working)
				return;
			SerialDescr sd = cboPort.SelectedItem as SerialDescr;
			if (sd == null) return;
			if (!sd.ToString().ToLower().Contains("mirovia") && !sd.ToString().ToLower().Contains("ttyusb"))
				ttHintWarn.Show(Translator.GetText(TextID.PORTWARN), cboPort, 3000);
		}

		private void CboPortSelectedIndexChanged(object sender, EventArgs e)
		{
			BtnConnectEnable();
			CboPortHint();
			// Saving only while the port panel is visible keeps automatic selection during list
			// building from overwriting the stored port.
			if (tlpConnect.Visible)
				SaveLastUsedPort();
		}

		private void BtnConnectClick(object sender, EventArgs e)
		{
			DoDetection();
		}

		private void BtnConBackClick(object sender, EventArgs e)
		{
			tlpConnect.Hide();
			GoUpdate();
		}

		//detects miroVia device present at selected port
		//if read_eeprom is true reads miroVia EEPROM as last thing (slow)
		//returns null if device not detected
		private TProgramInfo ReadDevicePI(bool read_eeprom)
		{
			// Handshake: send "o" and expect '+', send "123" and expect '+', send "r" and read 64
			// info bytes plus one configuration byte. Any timeout or wrong reply gives null.
			byte[] b;
			int y;
			y = 0;
			b = new byte[64];
			try
			{
				// The short 100 ms timeout makes each polling attempt fail quickly when nothing
				// answers.
				serialPort1.ReadTimeout = 100;
				serialPort1.DiscardInBuffer();
				serialPort1.Write("o");
				if (serialPort1.ReadByte() != '+') return null;
				serialPort1.Write("123");
				if (serialPort1.ReadByte() != '+') return null;
				// The timeout is raised once the device has acknowledged, because the 65-byte
				// reply may arrive in several chunks.
				serialPort1.ReadTimeout = 1000;
				serialPort1.Write("r");
				// Read may return fewer bytes than asked, so the loop keeps reading until all 64
				// have arrived.
				while (y < 64)
					y += serialPort1.Read(b, y, 64 - y);
				byte ed;
				// The byte after the info block is always read to empty it from the stream, but it
				// is stored only when read_eeprom is true.
				ed = (byte)serialPort1.ReadByte();
				if (read_eeprom)
					eeprom = ed;
				return new TProgramInfo(b, 0);
			}
			catch
			{
			}
			return null;
		}

		//Manually does PI detection, also processes abort button
		private void DoDetection()
		{
			// While detection runs, the Connect button shows Stop, so a click arriving through
			// DoEvents ends up here and clears working, which ends the loop below.
			if (working)
			{
				working = false;
				btnConnect.Enabled = false;
				return;
			}
			lblConnectProblem.Text = "";
			try
			{
				serialPort1.PortName = ((SerialDescr)cboPort.SelectedItem).getName();
				serialPort1.Open();
			}
			catch
			{
				lblConnectProblem.Text = Translator.GetText(TextID.CNTOPEN);
				return;
			}
			btnConBack.Enabled = false;
			btnConnect.Text = Translator.GetText(TextID.STOP);
			cboPort.Enabled = false;
			working = true;
			// Up to 51 handshake attempts (i = 0, 2, ..., 100), each of which also drives the
			// search bar.
			for (int i = 0; i <= 100; i += 2)
			{
				pbSearch.Value = i;
				Application.DoEvents();
				PlikDevice = ReadDevicePI(true);
				if (PlikDevice != null || !working) break;
			}
			working = false;
			pbSearch.Value = 0;
			// "z" is sent after every detection run, successful or not, before the port is closed.
			try
			{
				serialPort1.Write("z");
			}
			catch
			{
				lblConnectProblem.Text = Translator.GetText(TextID.PORTERR);
			}
			try
			{
				serialPort1.Close();
			}
			catch
			{
				lblConnectProblem.Text = Translator.GetText(TextID.PORTERR);
			}
			btnConBack.Enabled = true;
			cboPort.Enabled = true;
			btnConnect.Text = Translator.GetText(TextID.DEVFIND);
			btnConnect.Enabled = true;
			if (PlikDevice != null)
			{
				// The detected info is kept separately, because SelectSoft may replace PlikDevice,
				// and Program later checks that the same device is still attached.
				OriginalPlikDevice = PlikDevice;
				tlpConnect.Hide();
				GoDetect();
			}
			else
				lblConnectProblem.Text = Translator.GetText(TextID.DeviceNotFound);
		}

		//Go to dedetected device details screen
		private void GoDetect()
		{
			// Resets channel and address to 1 and hides every option control; only the option bits
			// of the device show them again below.
			chan = 1;
			addr = 1;
			pbUpload.Value = 0;
			reset_serial = false;
			lblChan.Visible = false;
			btnChanDec.Visible = false;
			btnChanInc.Visible = false;
			lblChanDes.Visible = false;
			lblAddr.Visible = false;
			btnAddrDec.Visible = false;
			btnAddrInc.Visible = false;
			lblAddrDes.Visible = false;
			btnAdvanced.Visible = false;
			lstSoft.Items.Clear();
			// An erased configuration byte (255) is replaced by 0x10, which decodes to address 1
			// and channel 2.
			if (eeprom == 255)
				eeprom = 0x10;
			SelectSoft();
			// Device type 255 is treated as an unprogrammed device: no file list is shown and
			// programming is disabled.
			if (PlikDevice.urzadzenie == 255)
			{
				lblName.Text = Translator.GetText(TextID.NotProgrammedDevice);
				lblVer.Text = "";
				picDevice.Image = imgList.Images[0];
				btnDetProgram.Enabled = false;
				tlpDetect.Show();
				return;
			}
			// Sorting puts entries for this device type first and newest first, so index 0 below
			// is the best match.
			firmwareFiles.Sort(CompareSoft);
			foreach (TFileInfo tf in firmwareFiles)
				if (tf.info.urzadzenie == PlikDevice.urzadzenie)
					lstSoft.Items.Add(tf);
			if (lstSoft.Items.Count == 0)
			{
				lblName.Text = Translator.GetText(TextID.UNKDEV);
				lblVer.Text = "";
				picDevice.Image = imgList.Images[0];
			}
			// A plain string entry is added when the device has options; BtnDetProgramClick sees
			// it as no file and writes only the configuration byte.
			if (PlikDevice.opcje != 0) lstSoft.Items.Add(Translator.GetText(TextID.ACTONLY));
			if (lstSoft.Items.Count == 0)
			{
				btnDetProgram.Enabled = false;
				tlpDetect.Show();
				return;
			}
			lstSoft.SelectedIndex = 0;
			btnDetProgram.Enabled = true;
			lblName.Text = PlikDevice.opis;
			lblVer.Text = String.Format(Translator.GetText(TextID.Version) + " {0}.{1}", PlikDevice.wersja1, PlikDevice.wersja2);
			// Image index 0 is reserved for the unknown picture, so only indexes 1 up to the list
			// size are used.
			if (PlikDevice.obrazek > 0 && PlikDevice.obrazek < imgList.Images.Count)
				picDevice.Image = imgList.Images[PlikDevice.obrazek];
			else
				picDevice.Image = null;
			// Mask 25 tests option bits 1, 8 and 16; any of them shows the Advanced button.
			if ((PlikDevice.opcje & 25) != 0) btnAdvanced.Visible = true;
			if ((PlikDevice.opcje & 2) != 0)
			{
				// Example: eeprom 0x23 gives address (0x23 & 7) + 1 = 4.
				addr = (byte)((eeprom & 0x7) + 1);
				lblAddr.Text = addr.ToString();
				lblAddr.Visible = true;
				lblAddrDes.Visible = true;
				btnAddrDec.Visible = true;
				btnAddrInc.Visible = true;
			}
			if ((PlikDevice.opcje & 4) != 0)
			{
				// Example: eeprom 0x23 gives channel ((0x23 >> 4) & 3) + 1 = 3.
				chan = (byte)(((eeprom >> 4) & 0x3) + 1);
				lblChan.Text = chan.ToString();
				lblChan.Visible = true;
				lblChanDes.Visible = true;
				btnChanDec.Visible = true;
				btnChanInc.Visible = true;
			}
			tlpDetect.Show();
		}

		//Selects software in case of direct machine to machine communication
		//Only in private build (not for public distribution)
		[Conditional("PRIVATE_BUILD")]
		private void SelectSoft()
		{
			// Calls to this method are removed by the compiler unless PRIVATE_BUILD is defined, so
			// in other builds GoDetect goes straight on.
			firmwareFiles.Sort(CompareSoft);
			frmSelect frm = new frmSelect();
			foreach (TFileInfo tf in firmwareFiles)
				frm.Add(tf.info);
			if (frm.ShowDialog() != DialogResult.OK)
				return;
			// A confirmed choice resets the configuration byte to 16 and asks Program to write new
			// random bytes at addresses 8..11.
			eeprom = 16;
			TProgramInfo pi = frm.GetSel() as TProgramInfo;
			if (pi != null)
				PlikDevice = pi;
			reset_serial = true;
		}

		//Compares software by device type, device variant, date and version
		private int CompareSoft(TFileInfo x, TFileInfo y)
		{
			// Each criterion decides only if the two entries differ on it; ties fall through to
			// the next one, and full ties return 0.
			if ((x.info.urzadzenie == PlikDevice.urzadzenie) && (y.info.urzadzenie != PlikDevice.urzadzenie)) return -1;
			if ((x.info.urzadzenie != PlikDevice.urzadzenie) && (y.info.urzadzenie == PlikDevice.urzadzenie)) return 1;
			if ((x.info.wariant == PlikDevice.wariant) && (y.info.wariant != PlikDevice.wariant)) return -1;
			if ((x.info.wariant != PlikDevice.wariant) && (y.info.wariant == PlikDevice.wariant)) return 1;
			if (x.info.rok > y.info.rok) return -1;
			if (x.info.rok < y.info.rok) return 1;
			if (x.info.miesiac > y.info.miesiac) return -1;
			if (x.info.miesiac < y.info.miesiac) return 1;
			if (x.info.dzien > y.info.dzien) return -1;
			if (x.info.dzien < y.info.dzien) return 1;
			if (x.info.wersja1 > y.info.wersja1) return -1;
			if (x.info.wersja1 < y.info.wersja1) return 1;
			if (x.info.wersja2 > y.info.wersja2) return -1;
			if (x.info.wersja2 < y.info.wersja2) return 1;
			// Among otherwise equal entries, local files come before remote ones, so no download
			// is needed.
			if (x.local && !y.local) return -1;
			if (!x.local && y.local) return 1;
			return 0;
		}

		//Go back to selection of another device
		private void BtnDetRetryClick(object sender, EventArgs e)
		{
			// Retry reopens the port panel and starts detection at once on the same port.
			tlpDetect.Hide();
			GoConnect();
			DoDetection();
		}

		//Go back to connection settings
		private void BtnDetBackClick(object sender, EventArgs e)
		{
			tlpDetect.Hide();
			GoConnect();
		}

		//Support double clicking
		private void LstSoftDoubleClick(object sender, EventArgs e)
		{
			if (btnDetProgram.Enabled)
				BtnDetProgramClick(sender, e);
		}

		//Overwrite device firmware with selected software
		private void BtnDetProgramClick(object sender, EventArgs e)
		{
			// Address 1..6 is stored back as 0..5 in bits 0..2, e.g. address 4 gives (eeprom &
			// 0xF8) | 3.
			if ((PlikDevice.opcje & 2) != 0)
				eeprom = (byte)((eeprom & 0xF8) | (addr - 1));
			// Channel 1..4 is stored as 0..3 in bits 4..5, e.g. channel 3 ORs in 0x20 after
			// clearing those bits with 0xCF.
			if ((PlikDevice.opcje & 4) != 0)
				eeprom = (byte)((eeprom & 0xCF) | ((chan - 1) << 4));
			string filename;
			FileStream fs;
			// A null here means the options-only entry is selected, so Program runs without a file
			// and writes only EEPROM.
			TFileInfo fi = lstSoft.SelectedItem as TFileInfo;
			if (fi == null)
			{
				// programming advanced options only
				ShowProgrammingResult(Program(null, null, ((SerialDescr)cboPort.SelectedItem).getName()));
				tlpDetect.Hide();
				GoConnect();
				return;
			}
			if (fi.local)
				filename = fi.name;
			else
			{
				frmUpdate frm = null;
				if (!fi.alternative)
					frm = new frmUpdate("http://firmware.example/manager_data/" + fi.name, false);
				if (frm.ShowDialog() != DialogResult.OK)
					return;
				// The download is saved next to the application under the suggested name, so later
				// runs find it as a local file.
				filename = Path.Combine(Application.StartupPath, fi.info.SuggestFileName() + ".aaf");
				try
				{
					fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
					fs.Write(frm.result, 0, frm.result.Length);
					fs.Close();
				}
				catch
				{
					MessageBox.Show(Translator.GetText(TextID.CNTSAVE), Translator.GetText(TextID.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// Local entries are dropped and rescanned so the saved file appears once; fi keeps
				// the remote info, which Program compares against the saved file.
				for (int i = firmwareFiles.Count - 1; i >= 0; i--)
					if (firmwareFiles[i].local)
						firmwareFiles.RemoveAt(i);
				ScanFiles();
			}
			try
			{
				fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
			}
			catch
			{
				ShowProgrammingResult(ProgrammingError.FileLoad);
				return;
			}
			// The details panel is disabled during flashing so no second click can start another
			// operation while DoEvents runs.
			tlpDetect.Enabled = false;
			ProgrammingError err = Program(fs, fi, ((SerialDescr)cboPort.SelectedItem).getName());
			tlpDetect.Enabled = true;
			fs.Close();
			ShowProgrammingResult(err);
			tlpDetect.Hide();
			GoConnect();
		}

		/// <summary>
		/// Sends "e" with a big-endian 16-bit address and a value, requires '+', then waits 10 ms
		/// before the next command.
		/// </summary>
		private void WriteEeprom(UInt16 address, byte val)
		{
			byte[] b;
			serialPort1.Write("e");
			b = new byte[3];
			// Example: address 258 is sent as bytes 1 and 2.
			b[0] = (byte)(address / 256);
			b[1] = (byte)(address & 0xFF);
			b[2] = val;
			serialPort1.Write(b, 0, 3);
			if (serialPort1.ReadByte() != '+')
				throw new ApplicationException("Zapis pamięci EEPROM");
			Thread.Sleep(10);
		}

		//List of possible errors encountered when programming
		private enum ProgrammingError { None, Serial, NotFound, DevChanged, Write, Unexpected, FileChanged, FileLoad };

		//Converts programming error to friendly message box
		private void ShowProgrammingResult(ProgrammingError err)
		{
			switch (err)
			{
				case ProgrammingError.None:
					MessageBox.Show(Translator.GetText(TextID.FirmwareUpgraded), Translator.GetText(TextID.CONFIRM), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					break;
				case ProgrammingError.FileLoad:
					MessageBox.Show(Translator.GetText(TextID.E_LOAD), Translator.GetText(TextID.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case ProgrammingError.FileChanged:
					MessageBox.Show(Translator.GetText(TextID.E_FILCHG), Translator.GetText(TextID.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case ProgrammingError.Serial:
					MessageBox.Show(Translator.GetText(TextID.E_PORT), Translator.GetText(TextID.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case ProgrammingError.DevChanged:
					MessageBox.Show(Translator.GetText(TextID.E_DEVCHG), Translator.GetText(TextID.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case ProgrammingError.NotFound:
					MessageBox.Show(Translator.GetText(TextID.NoDeviceOnPort), Translator.GetText(TextID.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					break;
				case ProgrammingError.Write:
					MessageBox.Show(Translator.GetText(TextID.E_WRITE), Translator.GetText(TextID.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					break;
				case ProgrammingError.Unexpected:
					MessageBox.Show(Translator.GetText(TextID.E_UNEXP), Translator.GetText(TextID.ERROR), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					break;
			}
		}

		/// <summary>
		/// Checks the file against the listed entry, reconnects, confirms the device still matches,
		/// writes the configuration byte, then sends each block as "p" plus 70 data bytes and an
		/// XOR checksum.
		/// </summary>
		private ProgrammingError Program(FileStream fs, TFileInfo fi, string port)
		{
			ProgrammingError err = ProgrammingError.None;
			UInt16 blk_cnt = 0;
			TProgramInfo pi;
			if (fs != null)
			{
				if (GetPI(fs, out pi) != PIError.None)
					return ProgrammingError.FileLoad;
				// A file whose 64 info bytes differ from the listed entry is refused before the
				// port is touched.
				if (fi != null && !pi.SameAs(fi.info))
					return ProgrammingError.FileChanged;
				// Position 5 is the block count; reading it leaves the stream at offset 7, where
				// the first block begins.
				fs.Position = 5;
				blk_cnt = (UInt16)((byte)fs.ReadByte() + ((byte)fs.ReadByte()) * 256);
			}

			try
			{
				serialPort1.PortName = port;
				serialPort1.Open();
			}
			catch
			{
				return ProgrammingError.Serial;
			}
			byte[] b;
			TProgramInfo nowy;
			nowy = null;
			working = true;
			int y;
			// Up to 11 attempts to find the device again; they fill the first 10 percent of the
			// progress bar.
			for (y = 0; y <= 10; y++)
			{
				pbUpload.Value = y;
				Application.DoEvents();
				nowy = ReadDevicePI(false);
				if (nowy != null || !working) break;
			}
			// OriginalPlikDevice is null in the command-line path, so there the device-changed
			// check is skipped.
			if (nowy == null)
				err = ProgrammingError.NotFound;
			else
				if (OriginalPlikDevice != null && !nowy.SameAs(OriginalPlikDevice))
				err = ProgrammingError.DevChanged;
			if (err == ProgrammingError.None)
				try
				{
				serialPort1.ReadTimeout = 1000;
				b = new byte[71];
				// The configuration byte is written even when no file is given; that write alone
				// is the options-only programming.
				WriteEeprom(0, eeprom);
				if (reset_serial)
				{
					Random r = new Random();
					WriteEeprom(8, (byte)(r.Next(0, 255)));
					WriteEeprom(9, (byte)(r.Next(0, 255)));
					WriteEeprom(10, (byte)(r.Next(0, 255)));
					WriteEeprom(11, (byte)(r.Next(0, 255)));
				}
				if (fs != null)
					for (y = 0; y < blk_cnt; y++)
					{
						Application.DoEvents();
						// The bar runs from 10 to 100, e.g. with 45 blocks the first block shows
						// 12 and the last shows 100.
						pbUpload.Value = 10 + ((y + 1) * 90) / blk_cnt;
						fs.Read(b, 0, 70);
						byte checksum;
						checksum = 0;
						// The checksum is the XOR of all 70 bytes and is sent as the 71st byte.
						for (int i = 0; i < 70; i++)
							checksum = (byte)(checksum ^ b[i]);
						b[70] = checksum;
						int retry_cnt;
						// A block is sent up to three times; a timeout or any reply other than '+'
						// counts as a failed try.
						for (retry_cnt = 3; retry_cnt > 0; retry_cnt--)
						{
							serialPort1.Write("p");
							serialPort1.Write(b, 0, 71);
							try
							{
								if (serialPort1.ReadByte() == '+')
									break;
							}
							catch
							{
							}
						}
						// The retry counter reaches 0 only when all three tries failed, which
						// stops the upload as a write error.
						if (retry_cnt == 0)
							throw new ApplicationException("Zapis pamięci FLASH " + y + "/" + blk_cnt);
					}
				}
				catch (ApplicationException)
				{
					err = ProgrammingError.Write;
				}
				catch
				{
					err = ProgrammingError.Unexpected;
				}
			// "z" and Close are attempted even after a failure; if either throws, the result
			// becomes Serial and the earlier error is replaced.
			try
			{
				serialPort1.Write("z");
			}
			catch
			{
				err = ProgrammingError.Serial;
			}
			try
			{
				serialPort1.Close();
			}
			catch
			{
				err = ProgrammingError.Serial;
			}
			working = false;
			return err;
		}

		private void BtnChanDecClick(object sender, EventArgs e)
		{
			// The channel stays within 1..4, the range that bits 4..5 can hold.
			if (chan > 1)
				chan--;
			lblChan.Text = chan.ToString();
		}

		private void BtnChanIncClick(object sender, EventArgs e)
		{
			if (chan < 4)
				chan++;
			lblChan.Text = chan.ToString();
		}

		private void BtnAddrDecClick(object sender, EventArgs e)
		{
			if (addr > 1)
				addr--;
			lblAddr.Text = addr.ToString();
		}

		private void BtnAddrIncClick(object sender, EventArgs e)
		{
			// The address is capped at 6 although bits 0..2 could hold up to 8.
			if (addr < 6)
				addr++;
			lblAddr.Text = addr.ToString();
		}

		private void PicDeviceClick(object sender, EventArgs e)
		{
			// Clicking the picture rebuilds the details panel, which resets channel and address to
			// the values from the configuration byte.
			if (PlikDevice.urzadzenie != 255)
				GoDetect();
		}

		/// <summary>
		/// Pairs the label shown in cboPort (ToString) with the name used to open the port
		/// (getName).
		/// </summary>
		private class SerialDescr
		{
			private string frname;
			private string sysname;
			public SerialDescr(string fn, string ufn)
			{
				frname = fn;
				sysname = ufn;
			}
			public override string ToString()
			{
				return frname;
			}
			public string getName()
			{
				return sysname;
			}
		}

		private void LstSoftSelectedIndexChanged(object sender, EventArgs e)
		{
			// Remote entries show a tooltip; the options-only string entry is not a TFileInfo and
			// is ignored.
			TFileInfo fi = lstSoft.SelectedItem as TFileInfo;
			if (fi == null) return;
			if (!fi.local) ttHintStd.Show(Translator.GetText(TextID.AUTO), lstSoft, 3000);
		}

		private void PanPictureResize(object sender, EventArgs e)
		{
			// Centers the fixed-size picture inside its panel; the offsets become negative when
			// the panel is smaller than the picture.
			picDevice.Left = (panPicture.Width - picDevice.Size.Width) / 2;
			picDevice.Top = (panPicture.Height - picDevice.Size.Height) / 2;
		}

		private void BtnAdvancedClick(object sender, EventArgs e)
		{
			// The dialog edits a copy of the configuration byte; the result is kept only when the
			// dialog returns OK.
			frmAdvanced frm = new frmAdvanced(PlikDevice.opcje, eeprom);
			if (frm.ShowDialog(this) == DialogResult.OK)
			{
				eeprom = frm.eeprom;
			}
		}

		private void MainFormLoad(object sender, EventArgs e)
		{
			// Command-line mode: success starts false and is set only after a clean programming
			// run.
			if (Mirovia.Program.args.Length > 0)
			{
				Mirovia.Program.success = false;
				ListPorts();
				SelectLastUsedPort();
				// The timer postpones programming until after Load, so the form can be shown
				// first.
				timer1.Enabled = true;
			}
		}

		private void Timer1Tick(object sender, EventArgs e)
		{
			timer1.Enabled = false;
			string name = Mirovia.Program.args[0];
			// The preselected port is the default, and a second argument overrides it.
			string port = ((SerialDescr)cboPort.SelectedItem).getName();
			if (Mirovia.Program.args.Length > 1)
				port = Mirovia.Program.args[1];
			FileStream fs;
			try
			{
				fs = new FileStream(name, FileMode.Open, FileAccess.Read);
			}
			catch
			{
				ShowProgrammingResult(ProgrammingError.FileLoad);
				Application.Exit();
				return;
			}
			// A valid file fills PlikDevice, and GoDetect shows its details; Program then checks
			// the file again on its own.
			if (GetPI(fs, out PlikDevice) == PIError.None)
				GoDetect();
			tlpDetect.Enabled = false;
			// No list entry is passed, so the file-changed check does not apply here.
			ProgrammingError err = Program(fs, null, port);
			fs.Close();
			tlpDetect.Enabled = true;
			if (err != ProgrammingError.None)
				ShowProgrammingResult(err);
			else
				Mirovia.Program.success = true;
			Application.Exit();
		}

		/// <summary>
		/// Windows SetupAPI imports used only by ListPorts; on other platforms the call throws and
		/// the catch moves on to the /dev scan.
		/// </summary>
		[DllImport("setupapi.dll", CharSet = CharSet.Auto)]
		private static extern IntPtr SetupDiGetClassDevs(
		   ref Guid ClassGuid,
		   IntPtr Enumerator,
		   IntPtr hwndParent,
		   int Flags
		   );

		[DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool SetupDiDestroyDeviceInfoList(IntPtr hDevInfo);

		[DllImport("setupapi.dll", SetLastError = true)]
		private static extern bool SetupDiEnumDeviceInfo
		(
		 IntPtr DeviceInfoSet,
		 uint MemberIndex,
		 ref SP_DEVINFO_DATA DeviceInfoData
		 );

		/// <summary>
		/// Sequential layout is required because SetupDiEnumDeviceInfo fills this structure
		/// directly, and cbSize must be set to its marshalled size first.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		private struct SP_DEVINFO_DATA
		{
			public uint cbSize;
			public Guid ClassGuid;
			public uint DevInst;
			public IntPtr Reserved;
		}

		[DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern bool SetupDiGetDeviceRegistryProperty(
		 IntPtr DeviceInfoSet,
		 ref SP_DEVINFO_DATA DeviceInfoData,
		 uint Property,
		 out UInt32 PropertyRegDataType,
		 byte[] PropertyBuffer,
		 uint PropertyBufferSize,
		 out UInt32 RequiredSize
		 );

		[DllImport("setupapi.dll", SetLastError = true, CharSet = CharSet.Auto)]
		private static extern bool SetupDiGetCustomDeviceProperty(
		 IntPtr DeviceInfoSet,
		 ref SP_DEVINFO_DATA DeviceInfoData,
		 [MarshalAs(UnmanagedType.LPTStr)] string Property,
		 uint Flags,
		 out UInt32 PropertyRegDataType,
		 byte[] PropertyBuffer,
		 uint PropertyBufferSize,
		 out UInt32 RequiredSize
		 );
	}
}
