using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mirovia;
using Xunit;

// the serial port, the registry and the program's folder are shared: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mirovia.Tests
{
	public static class Ui
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		//The main window as Program.Main starts it, shown on the update screen
		public static MainForm Start(params string[] args)
		{
			typeof(MainForm).Assembly.GetType("Mirovia.Program").GetField("args").SetValue(null, args);
			Translator.enforceEn();
			MainForm f = new MainForm();
			f.Show();
			Application.DoEvents();
			return f;
		}

		public static object Call(object o, string name, params object[] args)
		{
			try
			{
				return o.GetType().GetMethod(name, Any).Invoke(o, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public static object Click(MainForm f, string handler)
		{
			return Call(f, handler, null, EventArgs.Empty);
		}

		//a firmware entry in the main window's list, as ScanFiles or ScanWebStd adds it
		public static void AddFile(MainForm f, byte[] aaf, bool local, string name)
		{
			Files(f).Add(new MainForm.TFileInfo(Info(aaf), local, name, false));
		}

		public static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, Any).GetValue(o);
		}

		public static void Set(object o, string name, object value)
		{
			o.GetType().GetField(name, Any).SetValue(o, value);
		}

		public static List<MainForm.TFileInfo> Files(MainForm f)
		{
			return Get<List<MainForm.TFileInfo>>(f, "firmwareFiles");
		}

		//Runs act while a timer answers each dialog it opens: a message box is closed and its text
		//kept, any other modal form goes to answer
		public static List<string> Answering(Action act, Action<Form> answer = null)
		{
			List<string> said = new List<string>();
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Interval = 50;
			t.Tick += delegate
			{
				foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
					if (d.GetType().Name == "MessageBoxForm")
					{
						said.Add(Get<string>(d, "msgbox_text"));
						d.Close();
					}
					else if (d.Modal && answer != null)
						answer(d);
			};
			t.Start();
			try
			{
				act();
			}
			finally
			{
				t.Dispose();
			}
			return said;
		}

		//A firmware file: header, blocks of 70 bytes, then 64 bytes of program info
		public static byte[] Aaf(byte device, byte v1, byte v2, int year, byte month, byte day, byte opcje = 0, int blocks = 2, int min_build = 0, string opis = "Klient", byte wariant = 0)
		{
			MemoryStream ms = new MemoryStream();
			ms.Write(new byte[] { (byte)'A', (byte)'L', (byte)'F', (byte)'A', 1, (byte)blocks, (byte)(blocks >> 8) }, 0, 7);
			Random r = new Random(year * 100 + v1 * 10 + v2);
			byte[] data = new byte[blocks * 70];
			r.NextBytes(data);
			ms.Write(data, 0, data.Length);
			byte[] pi = new byte[64];
			pi[0] = v1; pi[1] = v2; pi[2] = day; pi[3] = month;
			BitConverter.GetBytes((uint)year).CopyTo(pi, 4);
			pi[8] = device; pi[9] = opcje; pi[10] = 1; pi[11] = wariant;
			BitConverter.GetBytes((ushort)min_build).CopyTo(pi, 12);
			for (int i = 0; i < opis.Length; i++)
				pi[14 + i] = (byte)opis[i];
			ms.Write(pi, 0, 64);
			return ms.ToArray();
		}

		public static MainForm.TProgramInfo Info(byte[] aaf)
		{
			return new MainForm.TProgramInfo(aaf, aaf.Length - 64);
		}

		public static string Temp(byte[] content, string name = null)
		{
			string path = Path.Combine(Path.GetTempPath(), name ?? Path.GetRandomFileName() + ".aaf");
			File.WriteAllBytes(path, content);
			return path;
		}

		public static string Stubs
		{
			get
			{
				string d = Environment.CurrentDirectory;
				while (!File.Exists(Path.Combine(d, "stubs", "device.py")))
					d = Path.GetDirectoryName(d);
				return Path.Combine(d, "stubs");
			}
		}
	}

	//A python stand-in from stubs/, stopped on Dispose; its output lines are kept
	public class Stub : IDisposable
	{
		Process p;
		List<string> lines = new List<string>();

		public Stub(string args)
		{
			ProcessStartInfo si = new ProcessStartInfo("python3", "-u " + args);
			si.UseShellExecute = false;
			si.RedirectStandardOutput = true;
			p = Process.Start(si);
			p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
			p.BeginOutputReadLine();
			Line("");
		}

		//the device's stand-in on /dev/ttyUSB0
		public static Stub Device(byte[] aaf = null, int settings = 0xFF)
		{
			return new Stub(Path.Combine(Ui.Stubs, "device.py") + (aaf != null ? " --aaf " + Ui.Temp(aaf) : "") + " --settings " + settings);
		}

		//a pty at /dev/ttyUSB0 with nothing answering
		public static Stub Mute()
		{
			return new Stub("-c \"import os,pty,signal,time; m,s=pty.openpty(); os.path.lexists('/dev/ttyUSB0') and os.remove('/dev/ttyUSB0'); os.symlink(os.ttyname(s),'/dev/ttyUSB0'); signal.signal(15, lambda *a: os.remove('/dev/ttyUSB0') or os._exit(0)); print('mute'); time.sleep(120)\"");
		}

		//the update server's stand-in serving folder on port 8731, reached as the program's proxy
		public static Stub Server(string folder)
		{
			System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:8731");
			return new Stub(Path.Combine(Ui.Stubs, "update_server.py") + " --port 8731 " + folder);
		}

		//the session line the device printed for these EEPROM writes and the blocks of aaf
		public static string Session(string eeprom, byte[] aaf, int blocks)
		{
			byte[] md5 = System.Security.Cryptography.MD5.Create().ComputeHash(aaf, 7, 70 * blocks);
			return "session: eeprom " + eeprom + "; blocks taken " + blocks + ", refused 0; md5 " + BitConverter.ToString(md5).Replace("-", "").ToLower();
		}

		//waits for the next output line that starts with prefix
		public string Line(string prefix)
		{
			for (int i = 0; i < 400; i++)
			{
				lock (lines)
				{
					string l = lines.FirstOrDefault(x => x.StartsWith(prefix));
					if (l != null)
					{
						lines.Remove(l);
						return l;
					}
				}
				Application.DoEvents();
				Thread.Sleep(25);
			}
			throw new TimeoutException(prefix);
		}

		public void Dispose()
		{
			Process.Start("kill", p.Id.ToString()).WaitForExit();
			p.WaitForExit();
		}
	}
}
