using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mirovia;
using Xunit;

namespace Mirovia.Tests
{
	public class MainFormTests
	{
		const string Port = "/dev/ttyUSB0";
		static readonly byte[] Device = Ui.Aaf(1, 1, 2, 2024, 3, 5, opcje: 0x06, blocks: 3);
		static readonly byte[] Newer = Ui.Aaf(1, 1, 3, 2025, 4, 6, opcje: 0x06, blocks: 4);

		static Control C(MainForm f, string name)
		{
			// Controls are private fields of the form, so they are read by field name.
			return Ui.Get<Control>(f, name);
		}

		static string Text(TextID id)
		{
			return Translator.GetText(id);
		}

		//Start, a local file and detection of the device's stand-in: the device screen
		static MainForm Detected(params byte[][] local)
		{
			MainForm f = Ui.Start();
			foreach (byte[] b in local)
				Ui.AddFile(f, b, true, Ui.Temp(b));
			Ui.Call(f, "GoConnect");
			Ui.Click(f, "BtnConnectClick");
			return f;
		}

		/// <summary>
		/// Start shows the update screen; with no firmware in the program's folder the No button
		/// stays disabled.
		/// </summary>
		[Fact]
		public void StartReadsLocalFilesAndWarnsOfBadOnes()
		{
			MainForm f = Ui.Start();
			int build = Ui.Get<Version>(f, "ver").Build;
			Assert.Equal("Mirovia Manager (build " + build + ")", f.Text);
			Assert.True(C(f, "tlpUpdate").Visible);
			Assert.False(C(f, "btnUpdateNo").Enabled);

			byte[] good = Ui.Aaf(1, 1, 0, 2024, 1, 1);
			byte[] signature = (byte[])good.Clone();
			// Changing the fourth byte breaks the signature, while the length and program info
			// stay valid.
			signature[3] = (byte)'B';
			byte[][] files = { good, Ui.Aaf(1, 1, 0, 2024, 1, 1, min_build: build + 1), signature, good.Take(good.Length - 1).ToArray() };
			string[] expect = { "None", "Version", "Signature", "Length" };
			for (int i = 0; i < files.Length; i++)
				using (FileStream fs = new FileStream(Ui.Temp(files[i]), FileMode.Open))
				{
					// a[1] receives GetPI's out parameter through reflection, and it is filled
					// only when the result is None.
					object[] a = { fs, null };
					Assert.Equal(expect[i], Ui.Call(f, "GetPI", a).ToString());
					Assert.Equal(i == 0, a[1] != null);
				}

			// The files go next to the program so that the next Start scans them.
			string[] names = files.Select((b, i) => Path.Combine(Application.StartupPath, "t" + i + ".aaf")).ToArray();
			try
			{
				for (int i = 0; i < files.Length; i++)
					File.WriteAllBytes(names[i], files[i]);
				// Three bad files give two messages: NEWVER for the min_build one, and a single
				// READERR shared by the signature and length failures.
				Assert.Equal(new[] { Text(TextID.NEWVER), Text(TextID.READERR) }, Ui.Answering(() => f = Ui.Start()));
				Assert.True(C(f, "btnUpdateNo").Enabled);
				Assert.True(Ui.Files(f).Single().info.SameAs(Ui.Info(good)));
			}
			finally
			{
				foreach (string n in names)
					File.Delete(n);
			}
		}

		[Fact]
		public void LanguageButtonsSwitchCaptionsAndHints()
		{
			MainForm f = Ui.Start();
			Ui.Click(f, "BtnPlClick");
			Assert.Equal("Wykryj urządzenie", C(f, "btnConnect").Text);
			Assert.StartsWith("Wszystkie", Ui.Get<ToolTip>(f, "ttHintStd").GetToolTip(C(f, "lblChan")));
			Ui.Click(f, "BtnEnClick");
			Assert.Equal("Detect device", C(f, "btnConnect").Text);
			Assert.StartsWith("All devices", Ui.Get<ToolTip>(f, "ttHintStd").GetToolTip(C(f, "lblChan")));
		}

		[Fact]
		public void GetNewVersionsListsTheServersFirmware()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			File.WriteAllBytes(Path.Combine(dir, "a.aaf"), Device);
			File.WriteAllBytes(Path.Combine(dir, "serwer.aaf"), Ui.Aaf(4, 2, 0, 2025, 1, 1, opis: "Serwer"));
			MainForm f = Ui.Start();
			using (Stub.Server(dir))
				Assert.Empty(Ui.Answering(() => Ui.Click(f, "BtnUpdateYesClick")));
			Assert.Equal(new[] { "a.aaf", "serwer.aaf" }, Ui.Files(f).Select(x => x.name));
			Assert.True(Ui.Files(f)[0].info.SameAs(Ui.Info(Device)));
			Assert.Equal("Serwer version 2.0 (on the Net)", Ui.Files(f)[1].ToString());
			Assert.True(C(f, "tlpConnect").Visible);

			// with no server the program goes on with local files
			f = Ui.Start();
			Assert.Equal(new[] { Text(TextID.U_CNTCON) }, Ui.Answering(() => Ui.Click(f, "BtnUpdateYesClick")));
			Assert.Empty(Ui.Files(f));
			Assert.Equal(Text(TextID.NOFILES), C(f, "lblConnectProblem").Text);
		}

		[Fact]
		public void ConnectScreenNeedsFirmwareAndPicksTheUsbPort()
		{
			// first start: no port remembered yet
			Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\miroVia", false);
			MainForm f = Ui.Start();
			using (Stub.Device(Device))
			{
				Ui.AddFile(f, Device, true, "x.aaf");
				Ui.Call(f, "GoConnect");
			}
			Assert.Equal("ttyUSB0", Ui.Get<ComboBox>(f, "cboPort").SelectedItem.ToString());
			Assert.Equal("", C(f, "lblConnectProblem").Text);
			Assert.True(C(f, "btnConnect").Enabled);

			f = Ui.Start();
			Ui.Call(f, "GoConnect");
			Assert.Equal(Text(TextID.NOFILES), C(f, "lblConnectProblem").Text);
			Assert.False(C(f, "btnConnect").Enabled);
		}

		[Fact]
		public void DetectionReadsTheDevice()
		{
			using (Stub d = Stub.Device(Device, 0x12))
			{
				MainForm f = Detected(Device);
				Assert.True(Ui.Get<MainForm.TProgramInfo>(f, "PlikDevice").SameAs(Ui.Info(Device)));
				Assert.Equal(0x12, Ui.Get<byte>(f, "eeprom"));
				Assert.True(C(f, "tlpDetect").Visible);
				Assert.Equal("Klient", C(f, "lblName").Text);
				// Detection alone writes nothing: no EEPROM write and 0 blocks.
				d.Line("session: eeprom -; blocks taken 0");
			}
		}

		[Fact]
		public void DetectionErrorsAndStop()
		{
			MainForm f = Ui.Start();
			Ui.AddFile(f, Device, true, "x.aaf");
			using (Stub.Mute())
			{
				Ui.Call(f, "GoConnect");
				Ui.Click(f, "BtnConnectClick");
				Assert.Equal(Text(TextID.DeviceNotFound), C(f, "lblConnectProblem").Text);

				// Stop: a second click ends the search at once
				Stopwatch sw = Stopwatch.StartNew();
				// This WinForms timer ticks only while messages are pumped, so the second click
				// reaches the form only if the running search keeps pumping them.
				Timer t = new Timer();
				t.Interval = 300;
				t.Tick += delegate { t.Stop(); Ui.Click(f, "BtnConnectClick"); };
				t.Start();
				Ui.Click(f, "BtnConnectClick");
				Assert.True(sw.ElapsedMilliseconds < 2500, sw.ElapsedMilliseconds + " ms");
				Assert.Equal(Text(TextID.DeviceNotFound), C(f, "lblConnectProblem").Text);
			}
			ComboBox cbo = Ui.Get<ComboBox>(f, "cboPort");
			// A port entry whose path does not exist makes opening fail with CNTOPEN, and the
			// device screen is never shown.
			cbo.SelectedIndex = cbo.Items.Add(Activator.CreateInstance(typeof(MainForm).GetNestedType("SerialDescr", System.Reflection.BindingFlags.NonPublic), "none", "/dev/none"));
			Ui.Click(f, "BtnConnectClick");
			Assert.Equal(Text(TextID.CNTOPEN), C(f, "lblConnectProblem").Text);
			Assert.False(C(f, "tlpDetect").Visible);
		}

		[Fact]
		public void DeviceScreenListsItsFirmwareBestFirst()
		{
			MainForm f = Ui.Start();
			byte[] oldLocal = Ui.Aaf(1, 1, 0, 2023, 1, 1);
			byte[] newest = Ui.Aaf(1, 1, 3, 2025, 4, 6);
			byte[] otherVariant = Ui.Aaf(1, 2, 0, 2026, 1, 1, wariant: 1);
			Ui.AddFile(f, oldLocal, true, "a");
			Ui.AddFile(f, newest, false, "b");
			Ui.AddFile(f, otherVariant, true, "c");
			Ui.AddFile(f, Ui.Aaf(4, 3, 0, 2026, 1, 1), true, "d");
			Ui.AddFile(f, newest, true, "e");
			Ui.Set(f, "PlikDevice", Ui.Info(Device));
			Ui.Set(f, "eeprom", (byte)0x12);
			Ui.Call(f, "GoDetect");
			ListBox lst = Ui.Get<ListBox>(f, "lstSoft");
			// Expected order is local newest first (e), then the same file from the net (b), then
			// the older one (a), then the other variant (c) last despite its later date. The other
			// device type (d) is dropped, and the settings-only entry follows at index 4.
			Assert.Equal(new object[] { "e", "b", "a", "c" }, lst.Items.OfType<MainForm.TFileInfo>().Select(x => x.name));
			Assert.Equal(Text(TextID.ACTONLY), lst.Items[4]);
			Assert.Equal("version 1.2", C(f, "lblVer").Text);
			// 0x12 holds address field 2 in bits 0-2 and channel field 1 in bits 4-5, and the
			// labels show each plus one: channel "2", address "3".
			Assert.Equal("2", C(f, "lblChan").Text);
			Assert.Equal("3", C(f, "lblAddr").Text);
			// opcje 0x06 sets none of the bits 0x01, 0x08 or 0x10 that the advanced boxes need.
			Assert.False(C(f, "btnAdvanced").Visible);
			Assert.True(C(f, "btnDetProgram").Enabled);

			Ui.Set(f, "PlikDevice", Ui.Info(Ui.Aaf(9, 1, 0, 2024, 1, 1)));
			Ui.Call(f, "GoDetect");
			Assert.Equal(Text(TextID.UNKDEV), C(f, "lblName").Text);
			Assert.False(C(f, "btnDetProgram").Enabled);

			// Every program info field is set to 0xFF, with year -1 written as 0xFFFFFFFF, and the
			// device is then reported as not programmed with nothing offered.
			Ui.Set(f, "PlikDevice", Ui.Info(Ui.Aaf(255, 255, 255, -1, 255, 255, 255, opis: "")));
			Ui.Call(f, "GoDetect");
			Assert.Equal(Text(TextID.NotProgrammedDevice), C(f, "lblName").Text);
			Assert.Empty(lst.Items);
			Assert.False(C(f, "btnDetProgram").Enabled);
		}

		[Fact]
		public void AdvancedOptionsChangeTheSettingsByteOnApplyOnly()
		{
			MainForm f = Ui.Start();
			Ui.Set(f, "PlikDevice", Ui.Info(Ui.Aaf(4, 2, 0, 2025, 1, 1, opcje: 0x19)));
			Ui.Set(f, "eeprom", (byte)0x41);
			Ui.Answering(() => Ui.Click(f, "BtnAdvancedClick"), d =>
			{
				// opcje 0x19 shows all five boxes, and eeprom 0x41 checks cbBlocker1 (0x01) and
				// cbAriva (0x40).
				Assert.Equal(new[] { true, false, false, true, false }, new[] { "cbBlocker1", "cbBlocker2", "cbLight", "cbAriva", "cbCascade" }.Select(n => Ui.Get<CheckBox>(d, n).Checked));
				Ui.Get<CheckBox>(d, "cbBlocker1").Checked = false;
				Ui.Get<CheckBox>(d, "cbCascade").Checked = true;
				Ui.Get<Button>(d, "btnAccept").PerformClick();
			});
			// 0x41 with 0x01 cleared and 0x80 set gives 0xC0.
			Assert.Equal(0xC0, Ui.Get<byte>(f, "eeprom"));

			// a box the device lacks is hidden and its bit kept
			Ui.Set(f, "PlikDevice", Ui.Info(Ui.Aaf(4, 2, 0, 2025, 1, 1, opcje: 0x08)));
			// With opcje 0x08 only cbLight is shown. Unchecking the hidden cbBlocker1 has no
			// effect, so 0x01 plus 0x08 gives 0x09.
			Ui.Set(f, "eeprom", (byte)0x01);
			Ui.Answering(() => Ui.Click(f, "BtnAdvancedClick"), d =>
			{
				Assert.False(Ui.Get<CheckBox>(d, "cbBlocker1").Visible);
				Assert.True(Ui.Get<CheckBox>(d, "cbLight").Visible);
				Ui.Get<CheckBox>(d, "cbBlocker1").Checked = false;
				Ui.Get<CheckBox>(d, "cbLight").Checked = true;
				Ui.Get<Button>(d, "btnAccept").PerformClick();
			});
			Assert.Equal(0x09, Ui.Get<byte>(f, "eeprom"));

			Ui.Answering(() => Ui.Click(f, "BtnAdvancedClick"), d =>
			{
				Ui.Get<CheckBox>(d, "cbLight").Checked = false;
				Ui.Get<Button>(d, "btnCancel").PerformClick();
			});
			// Cancel leaves the byte as it was.
			Assert.Equal(0x09, Ui.Get<byte>(f, "eeprom"));
		}

		[Fact]
		public void ProgramALocalFirmware()
		{
			using (Stub d = Stub.Device(Device, 0x12))
			{
				MainForm f = Detected(Device, Newer);
				d.Line("session:");
				// From 0x12 the channel field goes 1 to 2 and the address field 2 to 1, which
				// gives 0x21 in the session line.
				Ui.Click(f, "BtnChanIncClick");
				Ui.Click(f, "BtnAddrDecClick");
				Assert.Equal(new[] { Text(TextID.FirmwareUpgraded) }, Ui.Answering(() => Ui.Click(f, "BtnDetProgramClick")));
				Assert.Equal(Stub.Session("0=0x21", Newer, 4), d.Line("session:"));
				Assert.True(C(f, "tlpConnect").Visible);
			}
		}

		[Fact]
		public void ProgramRefusesChangedFileOrDeviceAndMissingDevice()
		{
			string path = Ui.Temp(Device);
			MainForm.TFileInfo other = new MainForm.TFileInfo(Ui.Info(Newer), true, path, false);
			MainForm f = Ui.Start();
			Func<string, MainForm.TFileInfo, string> run = (file, fi) =>
			{
				using (FileStream fs = new FileStream(file, FileMode.Open))
					return Ui.Call(f, "Program", fs, fi, Port).ToString();
			};
			using (Stub d = Stub.Device(Device))
			{
				// 100 zero bytes are not a firmware file, so FileLoad is returned before any port
				// is opened.
				Assert.Equal("FileLoad", run(Ui.Temp(new byte[100]), null));
				// The entry's info is Newer's but the file holds Device, so the file counts as
				// changed.
				Assert.Equal("FileChanged", run(path, other));
				Ui.Set(f, "OriginalPlikDevice", Ui.Info(Newer));
				Assert.Equal("DevChanged", run(path, null));
				Ui.Set(f, "OriginalPlikDevice", Ui.Info(Device));
				// No detection ran, so the form's eeprom field is still 0, and that value is what
				// gets written.
				Assert.Equal("None", run(path, null));
				Assert.Equal(Stub.Session("0=0x00", Device, 3), d.Line("session: eeprom 0"));
			}
			using (Stub.Mute())
				Assert.Equal("NotFound", run(path, null));

			// a listed file that is gone by the time Program is pressed
			Ui.Set(f, "PlikDevice", Ui.Info(Device));
			// The entry is listed and selected, then its file is removed, so the load fails only
			// when Program is clicked.
			Ui.AddFile(f, Device, true, path);
			Ui.Call(f, "GoDetect");
			File.Delete(path);
			Assert.Equal(new[] { Text(TextID.E_LOAD) }, Ui.Answering(() => Ui.Click(f, "BtnDetProgramClick")));
		}

		[Fact]
		public void ProgramAFirmwareFromTheServer()
		{
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			byte[] air = Ui.Aaf(1, 1, 4, 2026, 9, 7, opcje: 0x06, blocks: 5, opis: "Klient Air");
			File.WriteAllBytes(Path.Combine(dir, "air.aaf"), air);
			string saved = Path.Combine(Application.StartupPath, "Klient_Air_v1.4.aaf");
			try
			{
				using (Stub.Server(dir))
				using (Stub d = Stub.Device(Device, 0x12))
				{
					MainForm f = Ui.Start();
					Ui.Answering(() => Ui.Click(f, "BtnUpdateYesClick"));
					Ui.Click(f, "BtnConnectClick");
					d.Line("session:");
					// The server's 1.4 outranks the device's 1.2 and is preselected.
					Assert.Equal("Klient Air version 1.4 (on the Net)", Ui.Get<ListBox>(f, "lstSoft").SelectedItem.ToString());
					Assert.Equal(new[] { Text(TextID.FirmwareUpgraded) }, Ui.Answering(() => Ui.Click(f, "BtnDetProgramClick")));
					// The downloaded bytes are saved beside the program under a name built from
					// the description and version, and they are listed as a local file.
					Assert.Equal(air, File.ReadAllBytes(saved));
					Assert.Contains(Ui.Files(f), x => x.local && x.name == saved);
					Assert.Equal(Stub.Session("0=0x12", air, 5), d.Line("session:"));

					// a file that no longer matches its index entry
					File.Delete(saved);
					// The saved copy is gone, so the next start has only the server entry; the
					// server's file is then replaced, so the download no longer matches the listed
					// info and E_FILCHG is shown.
					f = Ui.Start();
					Ui.Answering(() => Ui.Click(f, "BtnUpdateYesClick"));
					File.WriteAllBytes(Path.Combine(dir, "air.aaf"), Ui.Aaf(1, 1, 5, 2026, 9, 8, opis: "Klient Air"));
					Ui.Click(f, "BtnConnectClick");
					Assert.Equal(new[] { Text(TextID.E_FILCHG) }, Ui.Answering(() => Ui.Click(f, "BtnDetProgramClick")));
				}
			}
			finally
			{
				File.Delete(saved);
			}
		}

		[Fact]
		public void ChangeSettingsOnly()
		{
			using (Stub d = Stub.Device(Device, 0x12))
			{
				MainForm f = Detected(Device);
				d.Line("session:");
				ListBox lst = Ui.Get<ListBox>(f, "lstSoft");
				// The last item is the settings-only entry.
				lst.SelectedIndex = lst.Items.Count - 1;
				Ui.Click(f, "BtnChanDecClick");
				Assert.Equal(new[] { Text(TextID.FirmwareUpgraded) }, Ui.Answering(() => Ui.Click(f, "BtnDetProgramClick")));
				// Channel field 1 goes to 0, giving 0x02. No blocks are sent, so the md5 is that
				// of empty data.
				Assert.Equal("session: eeprom 0=0x02; blocks taken 0, refused 0; md5 d41d8cd98f00b204e9800998ecf8427e", d.Line("session:"));
			}

			// a device never programmed offers nothing, and a double-click on its empty list writes nothing
			using (Stub d = Stub.Device())
			{
				MainForm f = Detected(Device);
				d.Line("session:");
				Assert.False(C(f, "btnDetProgram").Enabled);
				Assert.Empty(Ui.Answering(() => Ui.Click(f, "LstSoftDoubleClick")));
			}
		}

		[Fact]
		public void BackAndDetectAgain()
		{
			using (Stub d = Stub.Device(Device))
			{
				MainForm f = Detected(Device);
				d.Line("session:");
				// Retry runs detection again, which ends another session.
				Ui.Click(f, "BtnDetRetryClick");
				d.Line("session:");
				Assert.True(C(f, "tlpDetect").Visible);
				Ui.Click(f, "BtnDetBackClick");
				Assert.False(C(f, "tlpDetect").Visible);
				Assert.True(C(f, "tlpConnect").Visible);
				Ui.Click(f, "BtnConBackClick");
				Assert.True(C(f, "tlpUpdate").Visible);
			}
		}

		[Fact]
		public void CommandLineProgramsWithoutClicks()
		{
			using (Stub d = Stub.Device(Device))
			{
				// The program runs under mono with a file and a port as arguments, programming
				// with no window input and exiting with 0.
				Process p = Process.Start("mono", "\"" + new Uri(typeof(MainForm).Assembly.CodeBase).LocalPath + "\" " + Ui.Temp(Newer) + " " + Port);
				Assert.True(p.WaitForExit(60000));
				Assert.Equal(0, p.ExitCode);
				Assert.Equal(Stub.Session("0=0x00", Newer, 4), d.Line("session:"));
			}

			// a file that is missing or not a firmware: its message and a failure, no crash
			foreach (string file in new[] { Path.Combine(Path.GetTempPath(), "missing.aaf"), Ui.Temp(new byte[100]) })
			{
				MainForm f = Ui.Start(file, Port);
				// Timer1Tick starts the command-line run, and a bad file gives E_LOAD and leaves
				// Program.success false.
				Assert.Equal(new[] { Text(TextID.E_LOAD) }, Ui.Answering(() => Ui.Click(f, "Timer1Tick")));
				Assert.False((bool)typeof(MainForm).Assembly.GetType("Mirovia.Program").GetField("success").GetValue(null));
			}
		}
	}
}
