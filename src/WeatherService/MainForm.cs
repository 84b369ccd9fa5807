/*
 * Runs a tray-resident window that downloads an RSS forecast, pulls today's figures out of it and
 * shows them in read-only text boxes. Its settings live in static fields that are loaded from and
 * saved to a small XML file. The constructor reads command-line switches, builds the controls,
 * loads the config and then calls RefreshRSS. RefreshRSS calls GetRss to turn the feed into a
 * two-table DataSet, then PopulateFields to split the first item's text into the displayed fields.
 * A Windows Forms timer, created at most once, repeats RefreshRSS every few minutes on the UI
 * thread. Most steps report failures in message boxes and, when logging is on, through WriteEvent
 * into the Windows event log.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Xml;

namespace WeatherService
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Vars

		private System.Windows.Forms.Button buttonDone;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TextBox textBoxMinTemp;
		private System.Windows.Forms.Label labelCurrent;
		private System.Windows.Forms.Label labelToday;
		private System.Windows.Forms.Button buttonUpdate;
		private System.Windows.Forms.TextBox textBoxMaxTemp;
		private System.Windows.Forms.Label labelLocation;
		private System.Windows.Forms.TextBox textBoxLocation;
		private System.Windows.Forms.TextBox textBoxWindDirection;
		private System.Windows.Forms.TextBox textBoxWeatherType;
		private System.Windows.Forms.TextBox textBoxWindSpeed;
		private System.Windows.Forms.Button buttonOverView;
		private System.Windows.Forms.TextBox textBoxVisibility;
		private System.Windows.Forms.Button buttonConfig;
		private System.Windows.Forms.TextBox textBoxHumidity;
		private System.Windows.Forms.TextBox textBoxPressure;
		private System.Windows.Forms.TextBox textBoxSunrise;
		private System.Windows.Forms.TextBox textBoxSunset;
		private System.Windows.Forms.TextBox textBoxLat;
		private System.Windows.Forms.TextBox textBoxLong;
		private System.Windows.Forms.Label labelLatLong;
		private System.Windows.Forms.Label labelViewOnline;
		private System.Windows.Forms.LinkLabel linkLabelHyperlink;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mainToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fullOverviewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem visitMelsalinNetToolStripMenuItem;
		private System.Windows.Forms.Label labelForecastDays;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoad;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem supportForumToolStripMenuItem;
		private System.Windows.Forms.NotifyIcon notifyIconWeatherMon;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripSystray;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSystrayExit;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSystrayRestore;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSystrayVisit;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSystrayUpdate;
		private System.Windows.Forms.PictureBox pictureBoxImage;
		private System.Windows.Forms.Label labelImage;
		private System.Windows.Forms.Timer timerLoop;

		//My Vars
		public static string strRSSURL = "http://newsrss.bbc.co.uk/weather/forecast/2258/Next3DaysRSS.xml";
		/// <summary>
		/// Static document that each GetRss call loads the feed into and then searches for the rss
		/// element.
		/// </summary>
		public static XmlDocument xmlReturn = new XmlDocument();
		public static Boolean bGotRSSFeed = false;
		public static XmlTextReader rssReader;
		public XmlDocument rssDoc;
		/// <summary>
		/// Kept between calls: the search loops only assign when they find the element, so a later
		/// feed without rss or channel leaves the earlier node in place.
		/// </summary>
		public XmlNode nodeRss;
		public XmlNode nodeChannel;
		public XmlNode nodeItem;
		public DataRow drRow;
		public DataRow drRow2;
		/// <summary>
		/// Rebuilt by every GetRss call, with ChannelInfo as table 0 and RssItems as table 1;
		/// PopulateFields and the link click both read from it.
		/// </summary>
		public DataSet dsWeatherData = new DataSet();
		/// <summary>
		/// Number of item rows in the last parse, shown in the forecast label and in its click
		/// message.
		/// </summary>
		public static int iForeCastDays = 0;
		/// <summary>
		/// Config file read at startup; the -config= switch and Load Config replace it. A relative
		/// name resolves against the process working directory.
		/// </summary>
		public static String strConfFName = "config.xml";
		/// <summary>
		/// Set when RefreshLoop creates the timer; every caller checks it, so only one timer is
		/// ever built.
		/// </summary>
		public static bool bTimerRunning = false;
		/// <summary>
		/// 0 is quiet and above 0 shows detail message boxes. Exactly 2 also shows each event log
		/// result. The _debug_*.xml dumps need more than 1, except the config dump, which needs
		/// exactly 2.
		/// </summary>
		public static int intDebugMode = 0;
		public static XmlDocument xmlConfigDoc = new XmlDocument();
		/// <summary>
		/// ReadXml infers the schema from the file; loadConfig clears it before each read.
		/// </summary>
		public static System.Data.DataSet dsConfigFile = new DataSet();
		/// <summary>
		/// When true, RefreshRSS copies the URL into the link label and applies dOpacity.
		/// </summary>
		public static bool bApplySettings = false;
		/// <summary>
		/// Last file chosen in Save Config, kept apart from strConfFName, so saving does not change
		/// the file that is loaded or named in config error messages.
		/// </summary>
		public static string strConfWName = "config.xml";
		public static Boolean bOnTop = false;
		/// <summary>
		/// Refresh interval in minutes; 0 means no timer is started.
		/// </summary>
		public static int iUpdFreq = 0;
		/// <summary>
		/// Only applied to the form by loadConfig, or by RefreshRSS when bApplySettings is true.
		/// </summary>
		public static double dOpacity = 0.5;
		/// <summary>
		/// When true the window is kept off the taskbar; set by -hide or by the config's
		/// hideminimized value.
		/// </summary>
		public static Boolean bHideMinimized = false;
		/// <summary>
		/// Gates most WriteEvent calls; the startup entry in the constructor is written whether or
		/// not this is set.
		/// </summary>
		public static Boolean bLogEvents = false;
		/// <summary>
		/// Source name and log name passed to WriteEvent; the source is registered in that log the
		/// first time it is missing.
		/// </summary>
		public static String strLogAppName = "WeatherMon";
		public static String strLogEventLog = "WeatherMon";
		/// <summary>
		/// Created by RefreshLoop and separate from the designer's timerLoop.
		/// </summary>
		public static System.Windows.Forms.Timer Clock;

		#endregion

		#region Init

		/// <summary>
		/// Order matters. Switches are read before InitializeComponent, then the config is loaded,
		/// the first refresh runs and the timer may start, so config values can override switches
		/// such as -debug.
		/// </summary>
		public MainForm()
		{
			//evaluate any command parameters
			String[] parameters = Environment.GetCommandLineArgs();
			bool bShowForecast = false;
			// Environment.GetCommandLineArgs includes the program path as its first element; it,
			// like any unknown switch, falls to the default branch.
			foreach (String parameter in parameters)
			{
				switch(parameter)
				{
					case "-help":
						System.Windows.Forms.MessageBox.Show(Environment.NewLine+"Command line syntaxes:"+Environment.NewLine+Environment.NewLine+
							"-help   =   display this help."+Environment.NewLine+
							"-hide   =   Hides the program in the systray."+Environment.NewLine+
							"-debug   =   Starts the application in debug mode (2)."+Environment.NewLine+
							"                   NOTE: this parameter will be overridden by a config file."+Environment.NewLine+
							"-forecast   =   Displays the forecast as soon as the app starts."+Environment.NewLine+
							"-about   =   Displays version info as soon as the app starts."+Environment.NewLine+
							"-config=x.xml   =   Loads the specified XML file instead of 'config.xml'"+Environment.NewLine+Environment.NewLine,"Arguments",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						break;
					// Only the flag and window state take effect here; MainForm_Load hides a
					// minimized form, and RefreshRSS keeps it off the taskbar because
					// bHideMinimized is true.
					case "-hide":
							bHideMinimized = true;
							this.WindowState = FormWindowState.Minimized;
							this.Hide();
						break;
					case "-debug":
						// loadConfig replaces this with the config's debug value whenever that
						// value is exactly one character long.
						intDebugMode = 2;
						break;
					// Leaves this form minimized; the other window opens once the config has
					// set the feed URL.
					case "-forecast":
						bShowForecast = true;
						this.WindowState = FormWindowState.Minimized;
						break;
					case "-about":
						Form frmAbout = new AboutBox();
						frmAbout.Show();
						this.WindowState = FormWindowState.Minimized;
						break;
					default:
						//parse any -arguments
						try 
						{  
							// Substring(0,8) throws for any argument shorter than eight
							// characters; the catch below swallows that, so such arguments are
							// simply ignored.
							if (parameter.Substring(0,8) == "-config=") 
							{
								// Takes everything after the prefix, so -config=my.xml gives
								// my.xml; a path with spaces has to be quoted to arrive as one
								// argument.
								String strRight = parameter.Substring(8);

								if (intDebugMode > 0) { MessageBox.Show(strRight); }

								strConfFName = strRight;
							}
						}
						catch (Exception ex)
						{
							if (intDebugMode > 0) { MessageBox.Show("Error in syntax: "+ex.ToString(),"Syntax error",MessageBoxButtons.OK, MessageBoxIcon.Error); }
						}
						break;
				}
			}
			InitializeComponent();

			// Placeholder that stays if the first refresh fails before PopulateFields reaches the
			// temperature step.
			textBoxMinTemp.Text = "Loading";

			//Write some event viewer info
			try
			{
				// Written without checking bLogEvents, which is still false here because the
				// config has not been loaded yet.
				bool bLog = WriteEvent("The application has started successfully."+Environment.NewLine+"Debug mode: "+intDebugMode.ToString()+Environment.NewLine,strLogAppName,EventLogEntryType.Information,strLogEventLog,0);
				if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
			}
			catch(Exception ex)
			{
				if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
			}
			//Load config
			loadConfig(strConfFName);

			if (bShowForecast) { buttonOverView_Click(this, new EventArgs()); }

			//Start the app!
			RefreshRSS();

			//start the 'loop'
			if (iUpdFreq > 0)
			{
				if (bTimerRunning == false)	{ RefreshLoop(iUpdFreq); }//but only if we're not already running!
			}
		}

		/// <summary>
		/// Called at startup, by the timer and by both Update entries. Everything runs on the UI
		/// thread, so the window does not respond while the feed and image download, and the wait
		/// cursor is the only sign of work.
		/// </summary>
		public void RefreshRSS()
		{
			Console.WriteLine("REFRESHRSS - CALLED");
			DataSet ds;
			
			// When the flag is set, the URL text and opacity are reapplied before the download
			// starts.
			if (bApplySettings)
			{
				linkLabelHyperlink.Text = strRSSURL;
				Opacity = dOpacity;
			}

			TopMost = bOnTop; //Even if the settings form doesn't apply the settings (canceled) we ahve to update this!

			// Reapplied on each refresh, so a changed bHideMinimized takes effect at the next
			// refresh.
			if (bHideMinimized)	{ ShowInTaskbar = false; }
			else { ShowInTaskbar = true; }

			//Change the mouse cursor to a waiting cursor
			this.Cursor = Cursors.WaitCursor;

			//And the textboxes to allow editing!
			textBoxHumidity.ReadOnly = false;
			textBoxLat.ReadOnly = false;
			textBoxLocation.ReadOnly = false;
			textBoxLong.ReadOnly = false;
			textBoxMaxTemp.ReadOnly = false;
			textBoxMinTemp.ReadOnly = false;
			textBoxPressure.ReadOnly = false;
			textBoxSunrise.ReadOnly = false;
			textBoxSunset.ReadOnly = false;
			textBoxVisibility.ReadOnly = false;
			textBoxWeatherType.ReadOnly = false;
			textBoxWindDirection.ReadOnly = false;
			textBoxWindSpeed.ReadOnly = false;

			// Uses the local machine's date, not the feed's publish date.
			this.labelToday.Text = DateTime.Today.ToLongDateString();

			//Do the intensive stuff
			ds = GetRss(strRSSURL); //GOTO 'GetRSS'

			// Set after GetRss returns; PopulateFields later replaces it with the URL, so
			// 'Loading...' stays only if PopulateFields fails before that step.
			linkLabelHyperlink.Text = "Loading...";

			PopulateFields(ds); //GOTO 'PopulateFields'

			//Revert the cursor back to normal
			this.Cursor = Cursors.Arrow;

			//And the textboxes back to read-only
			textBoxHumidity.ReadOnly = true;
			textBoxLat.ReadOnly = true;
			textBoxLocation.ReadOnly = true;
			textBoxLong.ReadOnly = true;
			textBoxMaxTemp.ReadOnly = true;
			textBoxMinTemp.ReadOnly = true;
			textBoxPressure.ReadOnly = true;
			textBoxSunrise.ReadOnly = true;
			textBoxSunset.ReadOnly = true;
			textBoxVisibility.ReadOnly = true;
			textBoxWeatherType.ReadOnly = true;
			textBoxWindDirection.ReadOnly = true;
			textBoxWindSpeed.ReadOnly = true;
		}

		/// <summary>
		/// Download and parse sit in separate try blocks, so a download error still runs the parse
		/// on whatever xmlReturn and the node fields hold. Either failure shows a message box and
		/// can log event 6. It returns the dsWeatherData field itself, which callers share.
		/// </summary>
		public DataSet GetRss(string strURL)
		{
			Console.WriteLine("GETRSS - CALLED");
			try 
			{  
				rssReader = new XmlTextReader (strRSSURL) ; 
				// Skips any DOCTYPE in the feed instead of processing it.
				rssReader.DtdProcessing = DtdProcessing.Ignore;
				xmlReturn.Load(rssReader) ; 
				rssReader.Close();
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show("An error has occured while retrieving the RSS Feed.","RSS Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (bLogEvents)
				{
					try
					{
						bool bLog = WriteEvent("An error has occured while retrieving the RSS Feed "+strRSSURL+"."+Environment.NewLine,strLogAppName,EventLogEntryType.Error,strLogEventLog,6);
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
					}
					catch(Exception ex)
					{
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
					}
				}
			}

			try
			{
				//Iterate to the 'Rss' node 
				for (int i = 0; i < xmlReturn.ChildNodes.Count; i++) 
				{ 
					// Only top-level children are searched, and the last element named rss wins.
					// If none is found nodeRss keeps its earlier value, which is null on the first
					// call and ends in an exception caught below.
					if (xmlReturn.ChildNodes[i].Name == "rss") 
					{ 
						nodeRss = xmlReturn.ChildNodes[i]; 
					} 
				} 

				//Then to the channel node 
				for (int i = 0; i < nodeRss.ChildNodes.Count; i++) 
				{ 
					if (nodeRss.ChildNodes[i].Name == "channel") 
					{ 
						nodeChannel = nodeRss.ChildNodes[i]; 
					} 
				}

				if (intDebugMode > 0)
				{
					// The element indexer returns null for a missing element, so a channel without
					// title, description or pubDate throws here and skips the whole parse.
					System.Windows.Forms.MessageBox.Show("Title: "+nodeChannel["title"].InnerText+Environment.NewLine
						+"Description: "+nodeChannel["description"].InnerText+Environment.NewLine
						+"PubDate: "+nodeChannel["pubDate"].InnerText+Environment.NewLine,"RSS Updated",MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				//Set up arrays so that data can be accessed later
				dsWeatherData.Reset(); //Reset previous tables if others were working with the dataset...
				// Reset drops every table, so both tables and their columns are recreated on each
				// call in this order; PopulateFields looks them up by name.
				dsWeatherData.Tables.Add("ChannelInfo");
				dsWeatherData.Tables.Add("RssItems");
				DataTable dtChannelInfo = dsWeatherData.Tables[0];
				DataTable dtRssItems = dsWeatherData.Tables[1];
				dtChannelInfo.Columns.Add("w_title");
				dtChannelInfo.Columns.Add("w_description");
				dtChannelInfo.Columns.Add("w_pubDate");
				dtChannelInfo.Columns.Add("w_link");
				dtChannelInfo.Columns.Add("w_image");
				dtRssItems.Columns.Add("w_title");
				dtRssItems.Columns.Add("w_pubDate");
				dtRssItems.Columns.Add("w_description");
				dtRssItems.Columns.Add("w_geolong");
				dtRssItems.Columns.Add("w_geolat");
				dtRssItems.Columns.Add("w_link");

				drRow = dtChannelInfo.NewRow();
				drRow["w_title"] = nodeChannel["title"].InnerText;
				drRow["w_description"] = nodeChannel["description"].InnerText;
				drRow["w_pubDate"] = nodeChannel["pubDate"].InnerText;
				drRow["w_link"] = nodeChannel["link"].InnerText;
				// Stores the third child of the image element, which PopulateFields later
				// downloads as the picture; an image element with fewer than three children throws
				// and aborts the parse.
				drRow["w_image"] = nodeChannel["image"].ChildNodes[2].InnerText;

				dtChannelInfo.Rows.Add(drRow);
				dtChannelInfo.AcceptChanges();

				//Iterate the item nodes 
				for (int i = 0; i < nodeChannel.ChildNodes.Count; i++) 
				{ 
					// Each item element becomes one row in document order, so row 0 is the first
					// item, which PopulateFields treats as today.
					if (nodeChannel.ChildNodes[i].Name == "item") 
					{ 
						//For each Item node inside output information 
						nodeItem = nodeChannel.ChildNodes[i]; 

						drRow2 = dtRssItems.NewRow();
						drRow2["w_title"] = nodeItem["title"].InnerText;
						drRow2["w_description"] = nodeItem["description"].InnerText;
						drRow2["w_pubDate"] = nodeItem["pubDate"].InnerText;
						// geo:lat goes into w_geolong and geo:long into w_geolat. PopulateFields
						// swaps them again when filling the boxes, so textBoxLat ends up with
						// geo:lat. Changing only one side would swap what is displayed.
						drRow2["w_geolong"] = nodeItem["geo:lat"].InnerText;
						drRow2["w_geolat"] = nodeItem["geo:long"].InnerText;
						drRow2["w_link"] = nodeItem["link"].InnerText;
						dtRssItems.Rows.Add(drRow2); dtRssItems.AcceptChanges();
					}						 
				}
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show("An error has occured while parsing the RSS Feed.\n\n"+e.ToString()+"\n\n","RSS Parse Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (bLogEvents)
				{
					try
					{
						bool bLog = WriteEvent("An error has occured while retrieving the RSS Feed "+strRSSURL+"."+Environment.NewLine,strLogAppName,EventLogEntryType.Error,strLogEventLog,6);
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
					}
					catch(Exception ex)
					{
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
					}
				}
			}

			//Return nodes
			if (intDebugMode > 1) //DUMP DEBUG INFO
			{
				// Relative file name, written to the working directory on every refresh while
				// debug mode is above 1.
				try { dsWeatherData.WriteXml("_debug_get_rss.xml"); }
				catch (Exception e) { MessageBox.Show("Error dumping debug information","Debug error",MessageBoxButtons.OK,MessageBoxIcon.Error); }
			}
			return dsWeatherData;
			
		}

		/// <summary>
		/// Fills the boxes from the first RssItems row and the ChannelInfo row by splitting their
		/// text on commas and colons and taking pieces at fixed positions, so it depends on the
		/// feed's exact wording. A missing row or a short split throws into the outer catch. That
		/// catch leaves the boxes already filled, shows one message and resets the tray tooltip.
		/// </summary>
		public void PopulateFields(DataSet dsPopulate)
		{
			Console.WriteLine("POPULATEFIELDS - CALLED");
			try
			{
				// The item count; dsWeatherData is the same object GetRss returned.
				iForeCastDays = dsWeatherData.Tables["RssItems"].Rows.Count;
				labelForecastDays.Text = "Days in Forecast: "+iForeCastDays.ToString();

				//pubDate
				String strPubDate = (dsPopulate.Tables["ChannelInfo"].Rows[0]["w_title"].ToString());
				// Removes the fixed title prefix and appends ', ' plus the pubDate; a title
				// without that prefix is kept whole.
				strPubDate = strPubDate.Replace("BBC - Weather Centre - Forecast for ","")+", ";

				strPubDate += (dsPopulate.Tables["ChannelInfo"].Rows[0]["w_pubDate"].ToString());
				// Replaces each ' - ' with ',', for example 'A - B, C' becomes 'A,B, C'.
				textBoxLocation.Text = strPubDate.Replace(" - ",","); //update the textbox RE  LOCATION & PUBDATE

				//hyperlink; ensure length not greater than 55 as it screws up the textbox otherwise
				if (strRSSURL.Length > 55)
				{
					// URLs over 55 characters become the first 54 characters plus '...', 57 in
					// all; one of exactly 55 is shown unchanged.
					linkLabelHyperlink.Text = strRSSURL.Substring(0,54)+"...";
				} 
				else { linkLabelHyperlink.Text = strRSSURL; }

				String strTitle = (dsPopulate.Tables["RssItems"].Rows[0]["w_title"].ToString()); //All in the title!
				String strSeps = ",:";
				
				// Splitting on both ',' and ':' keeps spaces and empty pieces, so 'a: b, c' gives
				// 'a', ' b' and ' c'. The indexes below count these pieces, so an extra colon or
				// comma in the text shifts every field.
				String[] strSepsTitle = strTitle.Split(strSeps.ToCharArray());

				//MIN AND MAX TEMP
				String strMinTemp = strSepsTitle[5];
				// Piece 5 goes to the min box and piece 3 to the max box; a title with fewer than
				// six pieces throws here.
				textBoxMinTemp.Text = strMinTemp;
				String strMaxTemp = strSepsTitle[3];
				textBoxMaxTemp.Text = strMaxTemp;
				// Rebuilt on every refresh; the outer catch resets it to the bare title.
				notifyIconWeatherMon.Text = "@Melsalin.Net WeatherMon"
					+Environment.NewLine+"Min: "+strMinTemp+"/ Max: "+strMaxTemp;
				//LATITUDE AND LONGITUDE
				String strGeoLong = (dsPopulate.Tables["RssItems"].Rows[0]["w_geolong"].ToString());
				String strGeoLat = (dsPopulate.Tables["RssItems"].Rows[0]["w_geolat"].ToString());
				textBoxLong.Text = " "+strGeoLat;
				textBoxLat.Text = " "+strGeoLong;
				//OVERALL WEATHER
				String strOverall = strSepsTitle[1];
				textBoxWeatherType.Text = strOverall;

				//DESCRIPTION
				String strDescription = (dsPopulate.Tables["RssItems"].Rows[0]["w_description"].ToString());
				
				// Split with the same separators. Pieces 5 to 19 are read below, so the
				// description needs at least 20 pieces.
				String[] strSepsDescription = strDescription.Split(strSeps.ToCharArray());

				//WIND DIRECTION
				String strWindDirection = strSepsDescription[5];
				textBoxWindDirection.Text = strWindDirection;

				//WIND SPEED
				String strWindSpeed = strSepsDescription[7];
				// Inserts a space before the last three characters, so 'abcde' becomes 'ab cde'; a
				// piece shorter than three characters makes Insert throw.
				strWindSpeed = strWindSpeed.Insert(strWindSpeed.Length-3," ");
				textBoxWindSpeed.Text = strWindSpeed;

				//VISIBILITY
				String strVisibility = strSepsDescription[9];
				textBoxVisibility.Text = strVisibility;

				//HUMIDITY
				String strHumidity = strSepsDescription[13];
				textBoxHumidity.Text = strHumidity;

				//PRESSURE
				String strPressure = strSepsDescription[11];
				// Same step with the last two characters: 'abcd' becomes 'ab cd'.
				strPressure = strPressure.Insert(strPressure.Length-2," ");
				textBoxPressure.Text = strPressure;

				//SUNRISE
				String strSunRise = strSepsDescription[15];
				// The colon split also cut the time in two, so pieces 15 and 16 are rejoined with
				// ':'. A space then goes in at position 6, so ' a' and 'bcdef' give ' a:bcd ef'. A
				// result shorter than six characters throws.
				strSunRise = strSunRise+":"+strSepsDescription[16];
				strSunRise = strSunRise.Insert(6," ");
				textBoxSunrise.Text = strSunRise;

				//SUNSET
				String strSunset = strSepsDescription[18];
				// Sunset rejoins pieces 18 and 19 and inserts its space the same way.
				strSunset = strSunset+":"+strSepsDescription[19];
				strSunset = strSunset.Insert(6," ");
				textBoxSunset.Text = strSunset;

				String strImage = (dsPopulate.Tables["ChannelInfo"].Rows[0]["w_image"].ToString());
				//debug info
				if (intDebugMode > 0) { System.Windows.Forms.MessageBox.Show(strImage,"Image URL",MessageBoxButtons.OK,MessageBoxIcon.Information); }

				try
				{
					// This inner try keeps an image failure from skipping the event log entry and
					// debug dump that follow.
					System.Net.WebRequest wreq = System.Net.WebRequest.Create(strImage);
					System.Net.WebResponse wresp = wreq.GetResponse();
					// Copied off the stream, so the response can be closed: an open one holds
					// one of the two connections to the host and the third refresh would wait.
					System.Drawing.Bitmap objImage = new Bitmap(new Bitmap(wresp.GetResponseStream())); 
					wresp.Close();
					// Samples pixel (1,1) so the background around the zoomed picture matches the
					// image's edge.
					pictureBoxImage.BackColor = objImage.GetPixel(1,1); 
					pictureBoxImage.Image = objImage;
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show("An error occured while loading the image","Image error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				// Logged as event 1 with every displayed value.
				if (bLogEvents)
				{
					try
					{
						bool bLog = WriteEvent("Updated feed from "+strRSSURL
							+Environment.NewLine
							+Environment.NewLine
							+"Min/Max Temp: "+textBoxMinTemp.Text+"/"+textBoxMaxTemp.Text
							+Environment.NewLine
							+"Lat/Longitude: "+textBoxLat.Text+"/"+textBoxLong.Text
							+Environment.NewLine
							+"Wind Direction: "+textBoxWindDirection.Text
							+Environment.NewLine
							+"Overall Weather: "+textBoxWeatherType.Text
							+Environment.NewLine
							+"Windspeed: "+textBoxWindSpeed.Text
							+Environment.NewLine
							+"Visibility: "+textBoxVisibility.Text
							+Environment.NewLine
							+"Pressure: "+textBoxPressure.Text
							+Environment.NewLine
							+"Humidity: "+textBoxHumidity.Text
							+Environment.NewLine
							+"Sunrise: "+textBoxSunrise .Text
							+Environment.NewLine
							+"Sunset: "+textBoxSunset.Text
							+Environment.NewLine
							+Environment.NewLine
							+"Data for: "+textBoxLocation.Text

							,strLogAppName,EventLogEntryType.Information,strLogEventLog,1);
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
					}
					catch(Exception ex)
					{
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
					}
				}

				//dump debug file if enabled
				if (intDebugMode > 1) 
				{
					// Written to the working directory, next to the GetRss dump.
					try { dsPopulate.WriteXml("_debug_populate_gui.xml"); }
					catch (Exception e) { MessageBox.Show("Error dumping debug information","Debug error",MessageBoxButtons.OK,MessageBoxIcon.Error); }
				}
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show("An error has occured while updating the GUI.","GUI Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.notifyIconWeatherMon.Text = "@Melsalin.Net WeatherMon";
			}
		}

		#endregion

		#region Load and Save Functions

		/// <summary>
		/// Reads the file into dsConfigFile, copies each setting into the static fields and applies
		/// on-top, opacity, taskbar and timer at once. Opening and parsing are handled apart: an
		/// unreadable file skips the parse. A missing element or bad value jumps to the error
		/// branch and leaves every later setting unchanged.
		/// </summary>
		public void loadConfig(String strReadFileName)
		{
			xmlConfigDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
	
			// Clear empties the rows of an earlier load but keeps the tables, so each Rows[0]
			// below comes from the new file.
			dsConfigFile.Clear();

			//let's pass on whether to do to exception handling after the sub ends
			bool bGoOnParse = true;

			try
			{ dsConfigFile.ReadXml(strReadFileName); }
			catch (Exception e)
			{
				bGoOnParse = false;
				MessageBox.Show("Unable to open service configuration file!","Config error",MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (bLogEvents)
				{
					try
					{
						bool bLog = WriteEvent("Unable to open service XML configuration file"+Environment.NewLine,strLogAppName,EventLogEntryType.Error,strLogEventLog,5);
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
					}
					catch(Exception ex)
					{
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
					}
				}
			}

			if (bGoOnParse)
			{
				try
				{
					// Each setting is the second column of the first row in the table ReadXml
					// infers for that element; SaveConfig writes the same element names. A missing
					// element makes the table lookup return null and throws.
					String strXml_RSSURL = dsConfigFile.Tables["rssurl"].Rows[0][1].ToString();
					String strXml_DebugMode = dsConfigFile.Tables["debug"].Rows[0][1].ToString();
					String strXml_OnTop = dsConfigFile.Tables["ontop"].Rows[0][1].ToString();
					String strXml_UpdFreq = dsConfigFile.Tables["updfreq"].Rows[0][1].ToString();
					String strXml_Opacity = dsConfigFile.Tables["opacity"].Rows[0][1].ToString();
					String strXml_HideMinimized = dsConfigFile.Tables["hideminimized"].Rows[0][1].ToString();
					String strXml_LogEvents = dsConfigFile.Tables["logevents"].Rows[0][1].ToString();

					//debug info
					if (intDebugMode > 0) 
					{ 
						System.Windows.Forms.MessageBox.Show("RSS URL : "+strXml_RSSURL+Environment.NewLine
						+"Debug   : "+strXml_DebugMode+Environment.NewLine
						+"On Top  : "+strXml_OnTop+Environment.NewLine
						+"Refresh : "+strXml_UpdFreq+Environment.NewLine
						+"Opacity : "+strXml_Opacity+Environment.NewLine
						+"Hide App: "+strXml_HideMinimized+Environment.NewLine
						+"LogEvent: "+strXml_LogEvents

							,"Config loaded",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}

					//Validation Stage - Boolean
					if (strXml_RSSURL.Length > 10 ) //Uses >> 10 << to assume it's a valid RSS URL
					{ strRSSURL = strXml_RSSURL; }

					// Accepts only one-character values, so '2' sets debug mode 2, while '10' or
					// an empty value keeps the current mode; a single non-digit such as 'x' throws
					// into the error branch.
					if (strXml_DebugMode.Length > 0 & strXml_DebugMode.Length < 2)
					{ intDebugMode = int.Parse(strXml_DebugMode); }

					// Boolean.Parse accepts only true or false in any letter case; anything else
					// throws into the error branch.
					if (Boolean.Parse(strXml_OnTop))
					{ 
						bOnTop = Boolean.Parse(strXml_OnTop);
						this.TopMost = bOnTop;
					}
					else
					{ 
						bOnTop = false; 
						this.TopMost = bOnTop;
					}

					// Minutes. An empty value keeps the current frequency, and a positive one
					// starts the timer unless one already runs, so a later load with a new updfreq
					// does not change a running timer's interval.
					if (strXml_UpdFreq.Length > 0)
					{
						iUpdFreq = int.Parse(strXml_UpdFreq);
						if (iUpdFreq > 0)
						{
							if (bTimerRunning == false) { RefreshLoop(iUpdFreq); }//but only if we're not already running!
						}
					}

					// Only values one to three characters long are parsed here, such as '0.5'.
					// '0.75' is skipped here but still applied below, and a short unparsable value
					// like 'abc' throws into the error branch.
					if (strXml_Opacity.Length > 0 & strXml_Opacity.Length < 4)
					{ dOpacity = double.Parse(strXml_Opacity); }

					//Small validation - check it can convert to a string here
					try
					{
						// Parses again and applies the value to the form, only writing to the
						// console on failure, so a longer valid value still takes effect.
						strXml_Opacity = double.Parse(strXml_Opacity).ToString();
						dOpacity = double.Parse(strXml_Opacity);
						Opacity = dOpacity;
					}
					catch(Exception ex)
					{ Console.WriteLine("Invalid opacity setting"); }

					// Compared with the exact lowercase 'true', which is what SaveConfig's
					// WriteValue produces for a bool; 'True' counts as false here.
					if (strXml_HideMinimized =="true")
					{
						bHideMinimized = true;
						ShowInTaskbar = false;
					}
					else
					{
						bHideMinimized = false;
						ShowInTaskbar = true;
					}

					// Only ever turns logging on; any other value leaves bLogEvents as it was.
					if (strXml_LogEvents =="true") { bLogEvents = true; }

					//Write some event viewer info
					if (bLogEvents)
					{
						try
						{
							// Logged as event 2; the error branch below uses event 5.
							bool bLog = WriteEvent("XML configuration file "+strReadFileName+" loaded."
								+Environment.NewLine
								+Environment.NewLine
								+"Settings:"
								+Environment.NewLine
								+"Debug mode: "+intDebugMode.ToString()
								+Environment.NewLine
								+"RSS Feed URL: "+strRSSURL
								+Environment.NewLine
								+"Always on top: "+bOnTop.ToString()
								+Environment.NewLine
								+"Update Frequency: "+iUpdFreq.ToString()
								+Environment.NewLine
								+"Opacity: "+dOpacity.ToString()
								+Environment.NewLine
								+"Hide when minimized: "+bHideMinimized.ToString()
								+Environment.NewLine
								+"Log Events: "+bLogEvents.ToString()
								+Environment.NewLine
								+Environment.NewLine

								,strLogAppName,EventLogEntryType.Information,strLogEventLog,2);
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
						}
						catch(Exception ex)
						{
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
						}
					}
				}
				catch(Exception e)
				{
					// Settings read before the failing one stay applied, and the logged values
					// show that mix.
					MessageBox.Show("Error in config file: \""+strConfFName+"\" !","Config error",MessageBoxButtons.OK, MessageBoxIcon.Error);
					//Write some event viewer info
					if (bLogEvents)
					{
						try
						{
							bool bLog = WriteEvent("Error in XML configuration file "+strReadFileName+"."
								+Environment.NewLine
								+Environment.NewLine
								+"Settings:"
								+Environment.NewLine
								+"Debug mode: "+intDebugMode.ToString()
								+Environment.NewLine
								+"RSS Feed URL: "+strRSSURL
								+Environment.NewLine
								+"Always on top: "+bOnTop.ToString()
								+Environment.NewLine
								+"Update Frequency: "+iUpdFreq.ToString()
								+Environment.NewLine
								+"Opacity: "+dOpacity.ToString()
								+Environment.NewLine
								+"Hide when minimized: "+bHideMinimized.ToString()
								+Environment.NewLine
								+"Log Events: "+bLogEvents.ToString()
								+Environment.NewLine
								+Environment.NewLine

								,strLogAppName,EventLogEntryType.Error,strLogEventLog,5);
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
						}
						catch(Exception ex)
						{
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
						}
					}
				}
			}

			// Needs exactly 2, unlike the above-1 checks in GetRss and PopulateFields.
			if (intDebugMode == 2) //DUMP DEBUG INFO
			{
				try
				{
					dsConfigFile.WriteXml("_debug_read_config.xml"); 
				}
				catch (Exception e)
				{
					MessageBox.Show("Error dumping debug information","Debug error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Writes the static fields, not the text boxes, as elements under configuration, each with
		/// a type attribute, in the shape loadConfig reads back. Any failure shows the exception
		/// and can log event 5; success logs event 3.
		/// </summary>
		public void SaveConfig(String strWriteFileName)
		{
			Console.WriteLine("SAVECONFIG - CALLED");
			try
			{
				//Create the XML doc
				// XmlTextWriter creates or overwrites the file as soon as it is constructed.
				XmlTextWriter xmlCustomConfig = new XmlTextWriter(strWriteFileName,System.Text.Encoding.UTF8);
				// true adds standalone="yes" to the declaration.
				xmlCustomConfig.WriteStartDocument(true);
				xmlCustomConfig.WriteWhitespace("\n");
				xmlCustomConfig.WriteComment(" This is an autogenerated WeatherService config file ");
				xmlCustomConfig.WriteWhitespace("\n");

				xmlCustomConfig.WriteStartElement("configuration","");
				xmlCustomConfig.WriteAttributeString("type","s:complextype");
				xmlCustomConfig.WriteWhitespace("\n");

				xmlCustomConfig.WriteStartElement("debug","");
				xmlCustomConfig.WriteAttributeString("type","s:integer");
				// WriteValue uses XML formatting, so bools come out as lowercase 'true' or
				// 'false', which loadConfig's checks expect.
				xmlCustomConfig.WriteValue(intDebugMode);
				xmlCustomConfig.WriteEndElement();
				xmlCustomConfig.WriteWhitespace("\n");

				xmlCustomConfig.WriteStartElement("rssurl","");
				xmlCustomConfig.WriteAttributeString("type","s:string");
				xmlCustomConfig.WriteValue(strRSSURL);
				xmlCustomConfig.WriteEndElement();
				xmlCustomConfig.WriteWhitespace("\n");

				xmlCustomConfig.WriteStartElement("ontop","");
				xmlCustomConfig.WriteAttributeString("type","s:boolean");
				xmlCustomConfig.WriteValue(bOnTop);
				xmlCustomConfig.WriteEndElement();
				xmlCustomConfig.WriteWhitespace("\n");

				xmlCustomConfig.WriteStartElement("updfreq","");
				xmlCustomConfig.WriteAttributeString("type","s:integer");
				xmlCustomConfig.WriteValue(iUpdFreq);
				xmlCustomConfig.WriteEndElement();
				xmlCustomConfig.WriteWhitespace("\n");

				xmlCustomConfig.WriteStartElement("opacity","");
				xmlCustomConfig.WriteAttributeString("type","s:double");
				xmlCustomConfig.WriteValue(dOpacity);
				xmlCustomConfig.WriteEndElement();
				xmlCustomConfig.WriteWhitespace("\n");

				xmlCustomConfig.WriteStartElement("hideminimized","");
				xmlCustomConfig.WriteAttributeString("type","s:boolean");
				xmlCustomConfig.WriteValue(bHideMinimized);
				xmlCustomConfig.WriteEndElement();
				xmlCustomConfig.WriteWhitespace("\n");

				xmlCustomConfig.WriteStartElement("logevents","");
				xmlCustomConfig.WriteAttributeString("type","s:boolean");
				xmlCustomConfig.WriteValue(bLogEvents);
				xmlCustomConfig.WriteEndElement();
				xmlCustomConfig.WriteWhitespace("\n");

				xmlCustomConfig.WriteEndElement();
				xmlCustomConfig.WriteEndDocument();

				xmlCustomConfig.Close();

				//Write some event viewer info
				if (bLogEvents)
				{
					try
					{
						bool bLog = WriteEvent("XML configuration file "+strWriteFileName+" saved."
							+Environment.NewLine
							+Environment.NewLine
							+"Settings:"
							+Environment.NewLine
							+"Debug mode: "+intDebugMode.ToString()
							+Environment.NewLine
							+"RSS Feed URL: "+strRSSURL
							+Environment.NewLine
							+"Always on top: "+bOnTop.ToString()
							+Environment.NewLine
							+"Update Frequency: "+iUpdFreq.ToString()
							+Environment.NewLine
							+"Opacity: "+dOpacity.ToString()
							+Environment.NewLine
							+"Hide when minimized: "+bHideMinimized.ToString()
							+Environment.NewLine
							+"Log Events: "+bLogEvents.ToString()
							+Environment.NewLine
							+Environment.NewLine

							,strLogAppName,EventLogEntryType.Information,strLogEventLog,3);
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
					}
					catch(Exception ex)
					{
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show("An error occured while writing to the config file\n\n"+e,"Save Config",MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (bLogEvents)
				{
					try
					{
						bool bLog = WriteEvent("An error has occured when writing to the file "+strWriteFileName+Environment.NewLine+Environment.NewLine
							,strLogAppName,EventLogEntryType.Error,strLogEventLog,5);
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
					}
					catch(Exception ex)
					{
						if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
					}
				}
			}			
		}

		#endregion

		#region Functions

		/// <summary>
		/// Once bTimerRunning is true this method does nothing, so the first frequency passed in
		/// stays in effect for the rest of the run.
		/// </summary>
		public void RefreshLoop(int iFreq)
		{
			if (bTimerRunning == false)
			{
				switch(iFreq)
				{
					// A frequency of 0 returns before any timer is built.
					case 0: bTimerRunning = false; if (intDebugMode == 2) { MessageBox.Show("TIMER STOPPED"); } return; //turn if off
					default: bTimerRunning = true; if (intDebugMode == 2) { MessageBox.Show("TIMER RUNNING"); } break; //turn it on
				}
				Clock = new System.Windows.Forms.Timer();
				Clock.Enabled = true; //start the timer
				// Minutes to milliseconds: 5 becomes 5 × 60 × 1000 = 300000. Above 35791 minutes
				// the product passes int.MaxValue and wraps negative, and Timer.Interval then
				// throws because it needs a value of at least 1.
				iFreq *= 60; //convert to seconds
				iFreq *= 1000; //convert to milliseconds
				Clock.Interval = iFreq;

				Clock.Start();

				// Attaching after Start still catches every tick, since the first Tick only comes
				// after a full interval.
				Clock.Tick += new System.EventHandler(Timer_Tick);
				
			}
		}

		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so each tick blocks the window for the
		/// whole refresh.
		/// </summary>
		public void Timer_Tick(System.Object sender, System.EventArgs e)
		{
			if (intDebugMode == 2) { MessageBox.Show("GOT TIMER"); }
			RefreshRSS();
		}
		
		/// <summary>
		/// Registers strLAppName as a source in strLName when it is missing, then writes the entry.
		/// Any failure inside the try, such as lacking rights to check or create a source, returns
		/// false instead of throwing. The callers' own catch blocks therefore only see errors from
		/// building the EventLog object.
		/// </summary>
		public bool WriteEvent(String strLEntry, String strLAppName, EventLogEntryType eEventType, String strLName, int iEventID)
		{
			System.Diagnostics.EventLog eventLog1 = new System.Diagnostics.EventLog();

			try 
			{
				if (!System.Diagnostics.EventLog.SourceExists(strLAppName))
				{
					System.Diagnostics.EventLog.CreateEventSource(strLAppName,strLName);
				}
				eventLog1.Source = strLAppName;
				eventLog1.WriteEntry(strLEntry,eEventType,iEventID);
				return true;
			}
			catch
			{
				if (intDebugMode > 0) { MessageBox.Show("Error writing to event log","Log error",MessageBoxButtons.OK, MessageBoxIcon.Error); }
				return false;
			}
			finally
			{
				eventLog1.Dispose();
			}
		}

		#endregion

		#region Control Buttons

		/// <summary>
		/// Also the form's AcceptButton, so Enter asks the same question; Yes hides the window and
		/// leaves the tray icon as the way back.
		/// </summary>
		private void buttonDone_Click(object sender, System.EventArgs e)
		{
			DialogResult msgBoxResult = MessageBox.Show("Minimize to system tray?","Background WeatherMon",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			
			switch (msgBoxResult)
			{
				case DialogResult.Yes:
					this.Hide();
					break;
				default:
					Console.WriteLine("Aborted");
					break;
			}	
		}

		/// <summary>
		/// Also the form's CancelButton, so Escape asks to close. Yes logs event 4 when logging is
		/// on, then closes.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult msgBoxResult = MessageBox.Show("Are you sure you want to close the Weather Service?","Close Weather Service",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			
			switch (msgBoxResult)
			{
				case DialogResult.Yes:
					if (bLogEvents)
					{
						try
						{
							bool bLog = WriteEvent("Application shutting down."+Environment.NewLine,strLogAppName,EventLogEntryType.Information,strLogEventLog,4);
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
						}
						catch(Exception ex)
						{
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
						}
					}
					Close();
					break;
				default:
					//Don't close the service
					break;
			}		
		}

		private void buttonUpdate_Click(object sender, System.EventArgs e)
		{
			RefreshRSS();
		}

		/// <summary>
		/// Opens the feed's own link from ChannelInfo, not the possibly shortened label text.
		/// </summary>
		private void linkLabelHyperlink_LinkClicked (object sender, LinkLabelLinkClickedEventArgs e) 
		{
			try
			{
				// A link of 20 characters or fewer, including an empty one, sends the user to a
				// fixed weather home page instead.
				if (dsWeatherData.Tables["ChannelInfo"].Rows[0]["w_link"].ToString().Length <= 20)
				{
					MessageBox.Show("Redirecting to the main weather page","Redirect",MessageBoxButtons.OK,MessageBoxIcon.Information);
					String strURL = "http://www.bbc.co.uk/weather";
					System.Diagnostics.Process.Start(strURL);
				}
				else
				{
					String strURL = dsWeatherData.Tables["ChannelInfo"].Rows[0]["w_link"].ToString();
					Uri uriLink;
					// Only absolute http or https addresses reach Process.Start, which opens them
					// with the default handler.
					if (Uri.TryCreate(strURL, UriKind.Absolute, out uriLink)
						&& (uriLink.Scheme == Uri.UriSchemeHttp || uriLink.Scheme == Uri.UriSchemeHttps))
					{
						System.Diagnostics.Process.Start(uriLink.AbsoluteUri);
					}
					else
					{
						MessageBox.Show("Invalid URL specifed in configuration","Config error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			catch(Exception ex)
			{
				// Also reached before any successful parse: ChannelInfo does not exist yet, Tables
				// returns null and the lookup throws.
				MessageBox.Show("Invalid URL specifed in configuration","Config error",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		#endregion

		#region Menu Control

		/// <summary>
		/// Lists the function keys that mainForm_KeyDown handles.
		/// </summary>
		private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			String strStatusBar;
			strStatusBar = "--== @Melsalin.Net Win32 Software Dept ==-- \n ----------------------- \n"+
				"@Melsalin.Net WeatherMon "+
				"\n\nThis program will attempt to retrieve the weather from"+
				"\nthe specified location (URL). Please note that the user,"+
				"\nagent string which the application uses by default may"+
				"\nbe denied access to the service online. "+
				"\n\nFor more info on search syntaxing and general usage "+
				"\nvisit the Online Help"+
				"\n\n <F1>     =   WeatherMon Help"+Environment.NewLine+
				" <F2>     =   About WeatherMon"+Environment.NewLine+
				" <F3>     =   Configuration Dialog"+Environment.NewLine+
				" <F5>     =   Refresh Data"+Environment.NewLine+
				" <F6>     =   Extended Forecast"+Environment.NewLine+
				"<F11>    =   Minimize Window"+Environment.NewLine+
				"<F12>    =   Quit Application\n\nIf you click on a link label within the program, your "+
				"\ndefault app associated with 'http://' will be launched."+"\n";
			System.Windows.Forms.MessageBox.Show(strStatusBar,"WeatherMon Help",MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Same confirmation and event 4 shutdown entry as buttonCancel_Click.
		/// </summary>
		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DialogResult msgBoxResult = MessageBox.Show("Are you sure you want to close the Weather Service?","Close Weather Service",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			
			switch (msgBoxResult)
			{
				case DialogResult.Yes:
					if (bLogEvents)
					{
						try
						{
							bool bLog = WriteEvent("Application shutting down."+Environment.NewLine,strLogAppName,EventLogEntryType.Information,strLogEventLog,4);
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
						}
						catch(Exception ex)
						{
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
						}
					}
					Close();
					break;
				default:
					//Don't close the service
					break;
			}	
		}

		private void visitMelsalinNetToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			String strURL = "http://weathermon-site.example/";
			System.Diagnostics.Process.Start(strURL);
		}

		private void supportForumToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			String strURL = "http://weathermon-site.example/support/topic.asp?TOPIC_ID=192";
			System.Diagnostics.Process.Start(strURL);
		}

		#endregion

		#region Events

		/// <summary>
		/// The designer attaches this to the KeyDown of individual controls, so keys act only while
		/// one of those controls has focus. F12 closes without the event 4 entry that the Exit
		/// handlers write.
		/// </summary>
		private void mainForm_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.F1:
					helpToolStripMenuItem_Click(this, new EventArgs());
					break;
				case System.Windows.Forms.Keys.F2:
					aboutToolStripMenuItem_Click(this, new EventArgs());
					break;
				case System.Windows.Forms.Keys.F3:
					preferencesToolStripMenuItem_Click(this, new EventArgs());
					break;
				case System.Windows.Forms.Keys.F5:
					updateToolStripMenuItem_Click(this, new EventArgs());
					break;
				case System.Windows.Forms.Keys.F6:
					fullOverviewToolStripMenuItem_Click(this, new EventArgs());
					break;
				case System.Windows.Forms.Keys.F11:
					// Hides rather than minimizes; the tray icon's double-click or Restore brings
					// the window back.
					this.Hide();
					break;
				case System.Windows.Forms.Keys.F12:
					DialogResult msgBoxResult = MessageBox.Show("Are you sure you want to close the Weather Service?","Close Weather Service",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					switch (msgBoxResult)
					{
						case DialogResult.Yes:
							Close();
							break;
					}
					break;
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Form frmAbout = new AboutBox();
			frmAbout.Show();
		}

		private void updateToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			buttonUpdate_Click(this, new EventArgs());
		}

		private void buttonOverView_Click(object sender, System.EventArgs e)
		{
			Form frmFullOverview = new OverView();
			frmFullOverview.Show();
		}

		private void fullOverviewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			buttonOverView_Click(this, new EventArgs());
		}

		private void labelToday_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("Today is "+DateTime.Now.ToLongDateString()+"\nThe time is "+DateTime.Now.ToLongTimeString(),"Current Time",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		
		private void labelForecastDays_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.MessageBox.Show("There are "+iForeCastDays.ToString()+" days in the RSS feed \nthat you selected","Days in Forecast",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}		

		/// <summary>
		/// Wired to the Load Config menu entry. The chosen file becomes strConfFName and its
		/// settings apply at once; a new RSS URL is used from the next refresh on.
		/// </summary>
		private void toolStripMenuItemLoad_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fdlg = new OpenFileDialog();
    
			fdlg.Filter = "XML Files (*.xml)|*.xml";
			if (fdlg.ShowDialog() == DialogResult.OK)
			{
				strConfFName = fdlg.FileName;
				loadConfig(strConfFName);
			}
		}

		/// <summary>
		/// Wired to Save Config; writes the current static settings to the chosen file.
		/// </summary>
		private void toolStripMenuItemSave_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog fdlg = new SaveFileDialog();

			fdlg.Filter = "XML Files (*.xml)|*.xml";
			if (fdlg.ShowDialog() == DialogResult.OK)
			{
				strConfWName = fdlg.FileName;
				SaveConfig(strConfWName);
			}
		}
		#endregion
		
		/// <summary>
		/// Hiding a minimized form removes it from the taskbar, leaving only the tray icon.
		/// </summary>
		private void MainForm_Resize(object sender, System.EventArgs e)
		{
			if(System.Windows.Forms.FormWindowState.Minimized == this.WindowState) 
				this.Hide();
		}

		private void buttonConfig_Click(object sender, System.EventArgs e)
		{
			Form frmConfig = new Config();
			frmConfig.Show();
		}

		private void preferencesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			buttonConfig_Click(this, new EventArgs());
		}

		/// <summary>
		/// Hides the window at startup when the constructor already set it to Minimized, as -hide
		/// does.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			if(System.Windows.Forms.FormWindowState.Minimized == this.WindowState) 
				this.Hide();
		}

		/// <summary>
		/// Shows the form first, because a hidden form stays hidden whatever its WindowState, then
		/// toggles between Normal and Minimized.
		/// </summary>
		private void notifyIconWeatherMon_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Show(); //make sure we're shown

			//Switch between full window and minimized
			if (WindowState == FormWindowState.Normal)
			{
				WindowState = FormWindowState.Minimized;
			}
			else
			{
				WindowState = FormWindowState.Normal;
			}
		}

		private void toolStripMenuItemSystrayVisit_Click(object sender, System.EventArgs e)
		{
			visitMelsalinNetToolStripMenuItem_Click(this, new EventArgs());
		}

		private void toolStripMenuItemSystrayRestore_Click(object sender, System.EventArgs e)
		{
			this.Show();
			WindowState = FormWindowState.Normal;
		}

		/// <summary>
		/// Exit entry of the tray menu; same confirmation and event 4 shutdown entry as the other
		/// Exit paths.
		/// </summary>
		private void toolStripMenuItemSystrayExit_Click(object sender, System.EventArgs e)
		{
			DialogResult msgBoxResult = MessageBox.Show("Are you sure you want to close the Weather Service?","Close Weather Service",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			
			switch (msgBoxResult)
			{
				case DialogResult.Yes:
					if (bLogEvents)
					{
						try
						{
							bool bLog = WriteEvent("Application shutting down."+Environment.NewLine,strLogAppName,EventLogEntryType.Information,strLogEventLog,4);
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+bLog.ToString(),"Debug info",MessageBoxButtons.OK, MessageBoxIcon.Information); }
						}
						catch(Exception ex)
						{
							if (intDebugMode == 2) { MessageBox.Show("Logged to event log: "+"false","Debug info",MessageBoxButtons.OK, MessageBoxIcon.Error); }
						}
					}
					Close();
					break;
				default:
					//Don't close the service
					break;
			}		
		}

		private void toolStripMenuItemSystrayUpdate_Click(object sender, System.EventArgs e)
		{
			RefreshRSS();
		}

	}
}
