/*
 * NUnit tests for the About and Channel dialogs, each in a fresh working folder made by
 * App.NewDir. A modal Channel dialog is answered through Dialogs.OnDialog, which the helper timer
 * calls once the dialog shows. Each handler is therefore set before the button that opens the
 * dialog is clicked.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;
using WeatherService;

namespace WeatherMon.Tests
{
	[TestFixture]
	public class DialogTests
	{
		/// <summary>
		/// The second channel in the shipped channels.xml, whose name the Browse test expects to be
		/// "Local feed 2".
		/// </summary>
		const string Feed2 = "http://127.0.0.1:8765/feed2.xml";

		[SetUp]
		public void SetUp() { App.NewDir(); }

		[Test]
		public void AboutShowsTheVersionAndOkClosesIt()
		{
			MainForm form = App.Start();
			App.Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();
			AboutBox about = App.Open<AboutBox>();
			Assert.AreEqual("Version 1.0.0.0", App.Text(about, "labelVersion"));
			App.Get<Button>(about, "buttonOK").PerformClick();
			// Open returns null once the AboutBox has closed, so this proves OK closed it.
			Assert.IsNull(App.Open<AboutBox>());
			form.Dispose();
		}

		[Test]
		public void AboutSwitchOpensTheDialogAtStart()
		{
			// Run starts the program in its own process; its output lists each open form after
			// four seconds.
			StringAssert.Contains("form: AboutBox visible=True", App.Run("-about"));
		}

		[Test]
		public void BrowsePicksAChannelThatUpdateThenShows()
		{
			MainForm form = App.Start();
			App.Get<Button>(form, "buttonConfig").PerformClick();
			Config config = App.Open<Config>();
			Dialogs.OnDialog = delegate(Form channel)
			{
				App.Get<ListBox>(channel, "listBoxChannels").SelectedIndex = 1;
				App.Get<Button>(channel, "buttonOK").PerformClick();
			};
			App.Get<Button>(config, "buttonBrowse").PerformClick();
			// The chosen URL reaches the URL box, Config OK stores it in MainForm.strRSSURL, and
			// Update then reads the second feed.
			Assert.AreEqual(Feed2, App.Text(config, "textBoxRSSURL"));
			Assert.AreEqual("Local feed 2", Config.SelChannel);
			App.Get<Button>(config, "buttonOK").PerformClick();
			Assert.AreEqual(Feed2, MainForm.strRSSURL);
			App.Get<Button>(form, "buttonUpdate").PerformClick();
			Assert.AreEqual(" heavy snow", App.Text(form, "textBoxWeatherType"));
			form.Dispose();
		}

		[Test]
		public void BrowseWithNothingChosenOrCancelKeepsTheUrl()
		{
			MainForm form = App.Start();
			// Reset so a URL chosen in an earlier test is not left in the static field.
			Channel.strMyURL = null;
			Config config = new Config();
			config.Show();
			string url = App.Text(config, "textBoxRSSURL");
			foreach (string button in new string[] { "buttonOK", "buttonCancel" })
			{
				// The first pass presses OK with nothing selected, the second presses Cancel;
				// neither may change the box.
				Dialogs.OnDialog = delegate(Form channel) { App.Get<Button>(channel, button).PerformClick(); };
				App.Get<Button>(config, "buttonBrowse").PerformClick();
				Assert.AreEqual(url, App.Text(config, "textBoxRSSURL"));
			}
			config.Close();
			form.Dispose();
		}
	}
}
