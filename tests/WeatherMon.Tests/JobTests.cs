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
	}
}
