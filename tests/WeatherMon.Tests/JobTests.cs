using System;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using WeatherService;

namespace WeatherMon.Tests
{
	[TestFixture]
	public class JobTests
	{
		MainForm form;

		[SetUp]
		public void SetUp() { App.NewDir(); }

		[TearDown]
		public void TearDown() { if (form != null) form.Dispose(); form = null; }

		void Key(Keys key) { App.Call(form, "mainForm_KeyDown", form, new KeyEventArgs(key)); }

		void Click(string name) { App.Get<ToolStripItem>(form, name).PerformClick(); }

		[Test]
		public void EveryUpdateEntryShowsTheChangedFeed()
		{
			form = App.Start();
			MainForm.strRSSURL = App.Feed("feed2.xml");
			App.Get<Button>(form, "buttonUpdate").PerformClick();
			Assert.AreEqual(" heavy snow", App.Text(form, "textBoxWeatherType"));
			App.Feed("feed.xml");
			Key(Keys.F5);
			Assert.AreEqual(" sunny", App.Text(form, "textBoxWeatherType"));
			App.Feed("feed2.xml");
			Click("updateToolStripMenuItem");
			Assert.AreEqual(" -5°C", App.Text(form, "textBoxMinTemp"));
			App.Feed("feed.xml");
			Click("toolStripMenuItem4");
			Assert.AreEqual(" 4°C", App.Text(form, "textBoxMinTemp"));
		}

		[Test]
		public void OverviewStepsThroughTheDaysWithinTheForecast()
		{
			form = App.Start();
			App.Get<Button>(form, "buttonOverView").PerformClick();
			OverView overview = App.Open<OverView>();
			Assert.AreEqual("Thursday", App.Text(overview, "textBoxForeDate"));
			Assert.AreEqual("Days in Forecast: 3", App.Text(overview, "labelForecastDays"));
			App.Get<Button>(overview, "buttonBack").PerformClick();
			Assert.AreEqual("Date Error: Selected day is in the past", Dialogs.Seen[0]);
			App.Get<Button>(overview, "buttonForward").PerformClick();
			App.Get<Button>(overview, "buttonForward").PerformClick();
			Assert.AreEqual("Saturday", App.Text(overview, "textBoxForeDate"));
			Assert.AreEqual(" 1020 mb", App.Text(overview, "textBoxPressure"));
			App.Get<Button>(overview, "buttonForward").PerformClick();
			Assert.AreEqual("Date Error: Selected day does not exist in this forecast", Dialogs.Seen[1]);
			overview.Close();
			Click("fullOverviewToolStripMenuItem");
			Key(Keys.F6);
			int opened = 0;
			foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) if (f is OverView) { opened++; f.Close(); }
			Assert.AreEqual(2, opened);
		}

		[Test]
		public void PreferencesStoreValidValuesAndKeepTheRest()
		{
			form = App.Start();
			Key(Keys.F3);
			Config config = App.Open<Config>();
			Assert.AreEqual(MainForm.strRSSURL, App.Text(config, "textBoxRSSURL"));
			App.Get<TextBox>(config, "textBoxRSSURL").Text = "http://x";
			App.Get<TextBox>(config, "textBoxdOpacity").Text = "0.8";
			App.Get<Button>(config, "buttonOK").PerformClick();
			Assert.AreEqual("Config error: Invalid URL", Dialogs.Seen[0]);
			Assert.AreEqual("http://127.0.0.1:8765/feed.xml", MainForm.strRSSURL);
			Assert.AreEqual(0.8, MainForm.dOpacity);
			Assert.IsNull(App.Open<Config>());

			Click("preferencesToolStripMenuItem");
			config = App.Open<Config>();
			App.Get<TextBox>(config, "textBoxRSSURL").Text = "http://127.0.0.1:8765/feed2.xml";
			App.Get<Button>(config, "buttonApply").PerformClick();
			Assert.IsTrue(MainForm.bApplySettings);
			Assert.AreEqual("http://127.0.0.1:8765/feed2.xml", MainForm.strRSSURL);
			App.Get<Button>(form, "buttonUpdate").PerformClick();
			Assert.AreEqual("http://127.0.0.1:8765/feed2.xml", App.Text(form, "linkLabelHyperlink"));
			Assert.AreEqual(0.8, form.Opacity, 0.01);

			App.Get<TextBox>(config, "textBoxdOpacity").Text = "0.3";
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
			form.SaveConfig(path);
			MainForm.strRSSURL = "http://127.0.0.1:8765/feed.xml";
			MainForm.intDebugMode = 0; MainForm.bOnTop = false; MainForm.iUpdFreq = 0;
			MainForm.dOpacity = 1.0; MainForm.bHideMinimized = false; MainForm.bLogEvents = false;
			form.loadConfig(path);
			Assert.AreEqual("http://127.0.0.1:8765/feed2.xml", MainForm.strRSSURL);
			Assert.AreEqual(1, MainForm.intDebugMode);
			Assert.IsTrue(MainForm.bOnTop && form.TopMost);
			Assert.AreEqual(7, MainForm.iUpdFreq);
			Assert.AreEqual(420000, MainForm.Clock.Interval);
			Assert.AreEqual(0.6, MainForm.dOpacity);
			Assert.IsTrue(MainForm.bHideMinimized && !form.ShowInTaskbar);
			Assert.IsTrue(MainForm.bLogEvents);
			MainForm.intDebugMode = 0;
		}

		[Test]
		public void MissingOrBrokenConfigIsReported()
		{
			form = App.Start();
			form.loadConfig("missing.xml");
			Assert.AreEqual("Config error: Unable to open service configuration file!", Dialogs.Seen[0]);
			App.Configure("ontop", "yes");
			form.loadConfig("config.xml");
			Assert.AreEqual("Config error: Error in config file: \"config.xml\" !", Dialogs.Seen[1]);
		}

		[Test]
		public void SwitchesAtStart()
		{
			File.Copy("config.xml", "other.xml");
			App.Configure("rssurl", "http://127.0.0.1:8765/feed2.xml", "other.xml");
			StringAssert.Contains("url: http://127.0.0.1:8765/feed2.xml", App.Run("-config=other.xml"));
			StringAssert.Contains("box: Arguments: \r\nCommand line syntaxes:".Replace("\r\n", Environment.NewLine), App.Run("-help"));
			StringAssert.Contains("form: MainForm visible=False", App.Run("-hide"));
			StringAssert.Contains("form: OverView visible=True", App.Run("-forecast"));
			App.Configure("debug", "none");
			StringAssert.Contains("debug: 2", App.Run("-debug"));
			foreach (string dump in new string[] { "_debug_read_config.xml", "_debug_get_rss.xml", "_debug_populate_gui.xml" })
				Assert.IsTrue(File.Exists(dump), dump);
		}
	}
}
