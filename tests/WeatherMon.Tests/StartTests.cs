/*
 * Checks that a fresh start reads the shipped config, fetches the local feed, and fills each
 * weather box and the image. An empty Seen list proves the start raised no message box.
 */
using System;
using System.Windows.Forms;
using NUnit.Framework;
using WeatherService;

namespace WeatherMon.Tests
{
	[TestFixture]
	public class StartTests
	{
		[SetUp]
		public void SetUp() { App.NewDir(); }

		[Test]
		public void StartFillsTheBoxesFromTheFeed()
		{
			MainForm form = App.Start();
			Assert.AreEqual(" 4°C", App.Text(form, "textBoxMinTemp"));
			Assert.AreEqual(" 12°C", App.Text(form, "textBoxMaxTemp"));
			Assert.AreEqual(" sunny", App.Text(form, "textBoxWeatherType"));
			Assert.AreEqual(" 16 mph", App.Text(form, "textBoxWindSpeed"));
			Assert.AreEqual(" 08:05 am", App.Text(form, "textBoxSunrise"));
			Assert.IsNotNull(App.Get<PictureBox>(form, "pictureBoxImage").Image);
			CollectionAssert.IsEmpty(Dialogs.Seen);
			form.Dispose();
		}
	}
}
