/*
 * Test helpers: answers the program's modal dialogs from a timer on the UI thread, starts
 * MainForm in a fresh working folder with the shipped config.xml (pointing at the stub feed),
 * and, run as an exe with switches, starts the program itself for the switch tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WeatherService;

namespace WeatherMon.Tests
{
	public static class Dialogs
	{
		/// <summary>"caption: text" of each message box, in order.</summary>
		public static List<string> Seen = new List<string>();
		public static DialogResult Reply = DialogResult.Yes;
		/// <summary>Called with each other modal form, such as the Channel dialog.</summary>
		public static Action<Form> OnDialog;
		public static bool Print;
		static ArrayList handled = new ArrayList();
		static Timer timer;

		public static void Start()
		{
			Seen.Clear();
			Reply = DialogResult.Yes;
			OnDialog = null;
			if (timer != null) return;
			timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (!f.Modal || !f.Visible || handled.Contains(f)) continue;
					handled.Add(f);
					FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if (text == null) { if (OnDialog != null) OnDialog(f); continue; }
					Seen.Add(f.Text + ": " + text.GetValue(f));
					if (Print) Console.WriteLine("box: " + Seen[Seen.Count - 1]);
					f.DialogResult = Reply;
				}
			};
			timer.Start();
		}

		/// <summary>Runs the program as its Main does, with this exe's switches, and prints
		/// what it showed before it quits.</summary>
		public static void Main(string[] args)
		{
			Print = true;
			Start();
			Timer quit = new Timer();
			quit.Interval = 4000;
			quit.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					Console.WriteLine("form: " + f.Name + " visible=" + f.Visible + " taskbar=" + f.ShowInTaskbar);
				Console.WriteLine("debug: " + MainForm.intDebugMode + " url: " + MainForm.strRSSURL);
				Environment.Exit(0);
			};
			quit.Start();
			typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
		}
	}

	public static class App
	{
		public static string Root = FindRoot();
		public static string Dir;

		static string FindRoot()
		{
			string d = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
			return d;
		}

		/// <summary>A fresh working folder holding the shipped config.xml and channels.xml.</summary>
		public static void NewDir()
		{
			Dir = Path.Combine(Path.GetTempPath(), "weathermon-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
			foreach (string f in new string[] { "config.xml", "channels.xml" })
				File.Copy(Path.Combine(Root, "src/WeatherMon/" + f), Path.Combine(Dir, f));
			Environment.CurrentDirectory = Dir;
			Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Dir, "events"));
		}

		/// <summary>Starts MainForm as Program.Main does, with the settings a new process has.</summary>
		public static MainForm Start()
		{
			if (Dir == null) NewDir();
			Dialogs.Start();
			if (MainForm.Clock != null) MainForm.Clock.Dispose();
			MainForm.Clock = null;
			MainForm.bTimerRunning = false;
			MainForm.strConfFName = "config.xml";
			MainForm.bApplySettings = false;
			OverView.iDay = 0;
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>Writes a copy of a stub feed into Dir and returns its path.</summary>
		public static string Feed(string name)
		{
			string path = Path.Combine(Dir, "feed.xml");
			File.Copy(Path.Combine(Root, "stubs/feed/" + name), path, true);
			return path;
		}

		/// <summary>Changes one element's value in a config file in Dir.</summary>
		public static void Configure(string element, string value, string file = "config.xml")
		{
			string path = Path.Combine(Dir, file);
			File.WriteAllText(path, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(path),
				"(<" + element + " [^>]*>)[^<]*", "${1}" + value));
		}

		public static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		public static string Text(object o, string name)
		{
			return Get<Control>(o, name).Text;
		}

		/// <summary>Calls a handler or a protected On... method, as a click or key would.</summary>
		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
		}

		public static T Open<T>() where T : Form
		{
			Application.DoEvents();
			foreach (Form f in Application.OpenForms) if (f is T && !f.IsDisposed) return (T)f;
			return null;
		}

		/// <summary>Runs this test exe as the program with the given switches in Dir.</summary>
		public static string Run(string switches)
		{
			ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + typeof(App).Assembly.Location + "\" " + switches);
			psi.WorkingDirectory = Dir;
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			Process p = Process.Start(psi);
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output;
		}
	}
}
