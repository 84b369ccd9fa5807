/*
 * NUnit tests that drive MainForm through its buttons, menu items, keys, tray icon and timer, each
 * in a fresh folder whose config.xml points at the local test feed. Controls and private handlers
 * are reached by reflection through App. Message boxes are answered by the Dialogs timer, and its
 * Seen list records each box as "caption: text" in order. App.Start clears Seen and resets the
 * reply to Yes, so indexes count from that start. TearDown disposes the form a test leaves in the
 * field.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using WeatherService;

namespace WeatherMon.Tests
{
	[TestFixture]
	public class MainFormTests
	{
		/// <summary>
		/// Set by each test so TearDown can dispose it; tests that start several forms reassign it.
		/// </summary>
		MainForm form;

		[SetUp]
		public void SetUp() { App.NewDir(); }

		[TearDown]
		public void TearDown() { if (form != null) form.Dispose(); form = null; }

		/// <summary>
		/// Calls the private KeyDown handler directly with the form as sender, as a key press on
		/// the form would.
		/// </summary>
		void Key(Keys key) { App.Call(form, "mainForm_KeyDown", form, new KeyEventArgs(key)); }

		void Click(string name) { App.Get<ToolStripItem>(form, name).PerformClick(); }

		// The window manager minimizes and restores the window after the call returns.
		void WaitVisible(bool visible)
		{
			// Polls up to 40 times, 50 ms apart, about two seconds, pumping messages so the window
			// manager's change can arrive.
			for (int i = 0; i < 40 && form.Visible != visible; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
			Assert.AreEqual(visible, form.Visible);
		}

		[Test]
		public void EveryUpdateEntryShowsTheChangedFeed()
		{
			form = App.Start();
			// App.Feed always writes the same feed.xml, so each later call swaps its content and
			// each update entry must fetch it again to show the new values.
			MainForm.strRSSURL = App.Feed("feed2.xml");
			App.Get<Button>(form, "buttonUpdate").PerformClick();
			Assert.AreEqual(" heavy snow", App.Text(form, "textBoxWeatherType"));
			App.Feed("feed.xml");
			Key(Keys.F5);
			Assert.AreEqual(" sunny", App.Text(form, "textBoxWeatherType"));
			App.Feed("feed2.xml");
			Click("updateToolStripMenuItem");
			// Min temperatures are -5°C in feed2.xml and 4°C in feed.xml; the leading space is
			// part of the box text.
			Assert.AreEqual(" -5°C", App.Text(form, "textBoxMinTemp"));
			App.Feed("feed.xml");
			Click("toolStripMenuItemSystrayUpdate");
			Assert.AreEqual(" 4°C", App.Text(form, "textBoxMinTemp"));
		}

		[Test]
		public void OverviewStepsThroughTheDaysWithinTheForecast()
		{
			form = App.Start();
			App.Get<Button>(form, "buttonOverView").PerformClick();
			OverView overview = App.Open<OverView>();
			// The overview opens on the first of the forecast's three days.
			Assert.AreEqual("Thursday", App.Text(overview, "textBoxForeDate"));
			Assert.AreEqual("Days in Forecast: 3", App.Text(overview, "labelForecastDays"));
			App.Get<Button>(overview, "buttonBack").PerformClick();
			// Back from the first day is refused with a message instead of moving.
			Assert.AreEqual("Date Error: Selected day is in the past", Dialogs.Seen[0]);
			App.Get<Button>(overview, "buttonForward").PerformClick();
			App.Get<Button>(overview, "buttonForward").PerformClick();
			// Two steps forward from Thursday reach the last day, Saturday; one more step is
			// refused.
			Assert.AreEqual("Saturday", App.Text(overview, "textBoxForeDate"));
			Assert.AreEqual(" 1020 mb", App.Text(overview, "textBoxPressure"));
			App.Get<Button>(overview, "buttonForward").PerformClick();
			Assert.AreEqual("Date Error: Selected day does not exist in this forecast", Dialogs.Seen[1]);
			overview.Close();
			Click("fullOverviewToolStripMenuItem");
			Key(Keys.F6);
			int opened = 0;
			// Iterates a copy, since closing a form removes it from Application.OpenForms during
			// the loop; the menu entry and F6 each opened one.
			foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) if (f is OverView) { opened++; f.Close(); }
			Assert.AreEqual(2, opened);
		}

		[Test]
		public void PreferencesStoreValidValuesAndKeepTheRest()
		{
			form = App.Start();
			Key(Keys.F3);
			Config config = App.Open<Config>();
			// The dialog opens filled from the current settings.
			Assert.AreEqual(MainForm.strRSSURL, App.Text(config, "textBoxRSSURL"));
			App.Get<TextBox>(config, "textBoxRSSURL").Text = "http://x";
			App.Get<TextBox>(config, "textBoxdOpacity").Text = "0.8";
			App.Get<Button>(config, "buttonOK").PerformClick();
			// The invalid URL is reported and not stored, while the valid opacity is still saved
			// and the dialog closes, so each field is checked on its own.
			Assert.AreEqual("Config error: Invalid URL", Dialogs.Seen[0]);
			Assert.AreEqual("http://127.0.0.1:8765/feed.xml", MainForm.strRSSURL);
			Assert.AreEqual(0.8, MainForm.dOpacity);
			Assert.IsNull(App.Open<Config>());

			Click("preferencesToolStripMenuItem");
			config = App.Open<Config>();
			App.Get<TextBox>(config, "textBoxRSSURL").Text = "http://127.0.0.1:8765/feed2.xml";
			App.Get<Button>(config, "buttonApply").PerformClick();
			// Apply stores settings and keeps the dialog open; the new link and opacity show after
			// the next update.
			Assert.IsTrue(MainForm.bApplySettings);
			Assert.AreEqual("http://127.0.0.1:8765/feed2.xml", MainForm.strRSSURL);
			App.Get<Button>(form, "buttonUpdate").PerformClick();
			Assert.AreEqual("http://127.0.0.1:8765/feed2.xml", App.Text(form, "linkLabelHyperlink"));
			Assert.AreEqual(0.8, form.Opacity, 0.01);

			App.Get<TextBox>(config, "textBoxdOpacity").Text = "0.3";
			// Cancel discards the 0.3 typed after Apply, so the stored 0.8 stays.
			App.Get<Button>(config, "buttonCancel").PerformClick();
			Assert.AreEqual(0.8, MainForm.dOpacity);
		}

		[Test]
		public void SavedConfigLoadsBackEverySetting()
		{
			form = App.Start();
			string path = Path.Combine(App.Dir, "saved.xml");
			MainForm.strRSSURL = "http://127.0.0.1:8765/feed2.xml";
			MainForm.intDebugMode = 1; MainForm.bOnTop = true; MainForm.iUpdFreq = 7;
			MainForm.dOpacity = 0.6; MainForm.bHideMinimized = true; MainForm.bLogEvents = true;
			// Non-default values are saved, all overwritten, then loaded back, so each assert
			// proves the value came from the file.
			form.SaveConfig(path);
			MainForm.strRSSURL = "http://127.0.0.1:8765/feed.xml";
			MainForm.intDebugMode = 0; MainForm.bOnTop = false; MainForm.iUpdFreq = 0;
			MainForm.dOpacity = 1.0; MainForm.bHideMinimized = false; MainForm.bLogEvents = false;
			form.loadConfig(path);
			Assert.AreEqual("http://127.0.0.1:8765/feed2.xml", MainForm.strRSSURL);
			Assert.AreEqual(1, MainForm.intDebugMode);
			Assert.IsTrue(MainForm.bOnTop && form.TopMost);
			Assert.AreEqual(7, MainForm.iUpdFreq);
			// Seven minutes in milliseconds: 7 × 60 × 1000 = 420000, so loading also sets the
			// clock.
			Assert.AreEqual(420000, MainForm.Clock.Interval);
			Assert.AreEqual(0.6, MainForm.dOpacity);
			// Hiding when minimized also takes the form off the taskbar.
			Assert.IsTrue(MainForm.bHideMinimized && !form.ShowInTaskbar);
			Assert.IsTrue(MainForm.bLogEvents);
			// Reset because the static debug mode would carry into later tests.
			MainForm.intDebugMode = 0;
		}

		[Test]
		public void MissingOrBrokenConfigIsReported()
		{
			form = App.Start();
			form.loadConfig("missing.xml");
			Assert.AreEqual("Config error: Unable to open service configuration file!", Dialogs.Seen[0]);
			// Replaces the ontop value with "yes", which loadConfig rejects with the message
			// naming the file.
			App.Configure("ontop", "yes");
			form.loadConfig("config.xml");
			Assert.AreEqual("Config error: Error in config file: \"config.xml\" !", Dialogs.Seen[1]);
		}

		[Test]
		public void SwitchesAtStart()
		{
			// Relative paths name files in App.Dir, the current directory set by SetUp.
			File.Copy("config.xml", "other.xml");
			App.Configure("rssurl", "http://127.0.0.1:8765/feed2.xml", "other.xml");
			// Each Run is its own process; its printed forms, debug mode and URL show what the
			// switch did.
			StringAssert.Contains("url: http://127.0.0.1:8765/feed2.xml", App.Run("-config=other.xml"));
			// Help shows a box captioned Arguments whose text starts with the syntax list; Replace
			// matches the platform's line ending.
			StringAssert.Contains("box: Arguments: \r\nCommand line syntaxes:".Replace("\r\n", Environment.NewLine), App.Run("-help"));
			StringAssert.Contains("form: MainForm visible=False", App.Run("-hide"));
			string forecast = App.Run("-forecast");
			StringAssert.Contains("form: OverView visible=True", forecast);
			// The forecast switch must also load the feed without an RSS error box.
			StringAssert.DoesNotContain("RSS Error", forecast);
			App.Configure("debug", "none");
			// Even with the config's debug value set to none, the switch gives mode 2 and writes
			// three dump files into the folder.
			StringAssert.Contains("debug: 2", App.Run("-debug"));
			foreach (string dump in new string[] { "_debug_read_config.xml", "_debug_get_rss.xml", "_debug_populate_gui.xml" })
				Assert.IsTrue(File.Exists(dump), dump);
		}

		[Test]
		public void EventLogHoldsStartConfigUpdateAndShutdown()
		{
			form = App.Start();
			Click("exitToolStripMenuItem");
			string log = "";
			// NewDir points MONO_EVENTLOG_TYPE under Dir/events, so entries land as files in a
			// WeatherMon folder; all are joined and searched.
			foreach (string f in Directory.GetFiles(Path.Combine(App.Dir, "events/WeatherMon"))) log += File.ReadAllText(f);
			// The temperature entry carries the feed's values with their leading spaces.
			foreach (string entry in new string[] { "has started successfully", "config.xml loaded", "Min/Max Temp:  4°C/ 12°C", "shutting down" })
				StringAssert.Contains(entry, log);
		}

		[Test]
		public void TimerTickRefreshesTheFeed()
		{
			App.Configure("rssurl", App.Feed("feed.xml"));
			// Set before App.Start, so the form starts with a one-minute clock, 60000 ms, reading
			// a local feed file.
			App.Configure("updfreq", "1");
			form = App.Start();
			Assert.IsTrue(MainForm.Clock.Enabled);
			Assert.AreEqual(60000, MainForm.Clock.Interval);
			App.Feed("feed2.xml");
			// Invokes the timer's protected OnTick instead of waiting a minute; the tick must read
			// the swapped feed.
			App.Call(MainForm.Clock, "OnTick", EventArgs.Empty);
			Assert.AreEqual(" heavy snow", App.Text(form, "textBoxWeatherType"));
		}

		[Test]
		public void TrayTogglesRestoresAndDoneHides()
		{
			form = App.Start();
			Dialogs.Reply = DialogResult.No;
			App.Get<Button>(form, "buttonDone").PerformClick();
			Assert.IsTrue(form.Visible);
			Dialogs.Reply = DialogResult.Yes;
			// The first Done answered No and the form stayed; this one answers Yes and hides the
			// form to the tray.
			App.Get<Button>(form, "buttonDone").PerformClick();
			Assert.AreEqual("Background WeatherMon: Minimize to system tray?", Dialogs.Seen[1]);
			Assert.IsFalse(form.Visible);
			Click("toolStripMenuItemSystrayRestore");
			WaitVisible(true);
			// A double click on the tray icon while the form shows minimizes and hides it again,
			// so the icon toggles.
			App.Call(form, "notifyIconWeatherMon_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
			WaitVisible(false);
			Assert.AreEqual(FormWindowState.Minimized, form.WindowState);
		}

		[Test]
		public void LinkRedirectsShortLinksAndRefusesOtherSchemes()
		{
			// Mono 6.8's Process.Start(url) throws before it reaches xdg-open, so only the messages
			// of the branches are seen here.
			form = App.Start();
			LinkLabel link = App.Get<LinkLabel>(form, "linkLabelHyperlink");
			// Overrides the feed's link before clicking; a short http link gives a redirect
			// message.
			form.dsWeatherData.Tables["ChannelInfo"].Rows[0]["w_link"] = "http://a.b/";
			App.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
			Assert.AreEqual("Redirect: Redirecting to the main weather page", Dialogs.Seen[0]);
			Dialogs.Seen.Clear();
			// A file link gives only the invalid-URL message and no redirect.
			form.dsWeatherData.Tables["ChannelInfo"].Rows[0]["w_link"] = "file:///etc/passwd/forecast";
			App.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
			CollectionAssert.AreEqual(new string[] { "Config error: Invalid URL specifed in configuration" }, Dialogs.Seen);
		}

		[Test]
		public void MessagesAndEveryCloseAsk()
		{
			form = App.Start();
			Key(Keys.F1);
			StringAssert.StartsWith("WeatherMon Help: ", Dialogs.Seen[0]);
			App.Call(App.Get<Label>(form, "labelToday"), "OnClick", EventArgs.Empty);
			StringAssert.StartsWith("Current Time: Today is ", Dialogs.Seen[1]);
			App.Call(App.Get<Label>(form, "labelForecastDays"), "OnClick", EventArgs.Empty);
			// Each label click shows an information box; the forecast one counts the feed's three
			// days.
			StringAssert.StartsWith("Days in Forecast: There are 3 days", Dialogs.Seen[2]);
			Dialogs.Reply = DialogResult.No;
			Key(Keys.F12);
			// With No, F12 leaves the form open.
			Assert.IsFalse(form.IsDisposed);
			form.Dispose();
			// Each close route starts a new form and must ask once and, with the reset Yes reply,
			// dispose it.
			foreach (string close in new string[] { "buttonCancel", "exitToolStripMenuItem", "toolStripMenuItemSystrayExit", "F12" })
			{
				form = App.Start();
				if (close == "F12") Key(Keys.F12);
				else if (close == "buttonCancel") App.Get<Button>(form, close).PerformClick();
				else Click(close);
				Assert.AreEqual("Close Weather Service: Are you sure you want to close the Weather Service?", Dialogs.Seen[0], close);
				Assert.IsTrue(form.IsDisposed, close);
			}
		}
	}
}
