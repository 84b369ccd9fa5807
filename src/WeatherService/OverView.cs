/*
 * Loads a weather RSS feed into a shared DataSet and shows one forecast item at a time in a
 * fixed-size dialog. The constructor calls GetRss, which reads the feed from MainForm's URL and
 * copies the channel header into a ChannelInfo table and each item element into an RssItems table.
 * It then calls GetDate, which splits the chosen item's title and description on commas and colons
 * and writes fixed positions into the text boxes. The back and forward buttons change the day
 * index and call GetDate again on the same DataSet without reloading the feed. The DataSet, XML
 * document and day index are static, so every instance of the dialog shares them.
 */
using System; 
using System.Drawing; 
using System.Xml; 
using System.Data; 
using System.ComponentModel; 
using System.Windows.Forms; 
using System.Data.SqlClient; 

namespace WeatherService 
{ 
	/// <summary> 
	/// Summary description for OverView. 
	/// </summary> 
	public class OverView : System.Windows.Forms.Form 
	{
		/// <summary>
		/// GetRss must run before GetDate, because GetDate reads the tables GetRss builds. iDay is
		/// static, so a newly opened dialog starts at the day the previous instance last showed.
		/// </summary>
		public OverView() 
		{ 
			// 
			// Required for Windows Form Designer support 
			// 
			InitializeComponent(); 
			 
			this.Cursor = Cursors.WaitCursor; 
			textBoxHumidity.ReadOnly = false; 
			textBoxLat.ReadOnly	= false; 
			textBoxLocation.ReadOnly = false; 
			textBoxLong.ReadOnly = false; 
			textBoxMaxTemp.ReadOnly	= false; 
			textBoxMinTemp.ReadOnly	= false; 
			textBoxPressure.ReadOnly = false; 
			textBoxSunrise.ReadOnly	= false; 
			textBoxSunset.ReadOnly	= false; 
			textBoxVisibility.ReadOnly = false; 
			textBoxWeatherType.ReadOnly	= false; 
			textBoxWindDirection.ReadOnly = false; 
			textBoxWindSpeed.ReadOnly = false; 
			textBoxForeDate.ReadOnly = false; 
			dsForeCast = GetRss(strRSSURL); 
		    GetDate(dsForeCast,iDay); 

			textBoxHumidity.ReadOnly = true; 
			textBoxLat.ReadOnly	= true; 
			textBoxLocation.ReadOnly = true; 
			textBoxLong.ReadOnly = true; 
			textBoxMaxTemp.ReadOnly	= true; 
			textBoxMinTemp.ReadOnly	= true; 
			textBoxPressure.ReadOnly = true; 
			textBoxSunrise.ReadOnly	= true; 
			textBoxSunset.ReadOnly	= true; 
			textBoxVisibility.ReadOnly = true; 
			textBoxWeatherType.ReadOnly	= true; 
			textBoxWindDirection.ReadOnly = true; 
			textBoxWindSpeed.ReadOnly = true; 
			textBoxForeDate.ReadOnly = true; 
			this.Cursor = Cursors.Arrow; 
		}
		/// <summary> 
		/// Clean up any resources being used. 
		/// </summary> 
		protected override void Dispose( bool disposing ) 
		{ 
			// Designer components are released only on an explicit dispose; the base call then
			// disposes the form itself.
			if( disposing ) 
			{ 
				if (components != null) 
				{ 
					components.Dispose(); 
				} 
			} 
			base.Dispose( disposing ); 
		} 
		#region Windows Form Designer generated code 
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor. 
		/// </summary> 
		private void InitializeComponent() 
		{ 
            System.Windows.Forms.Label labelSunset;
            System.Windows.Forms.Label labelSunrise;
            System.Windows.Forms.Label labelPressure;
            System.Windows.Forms.Label labelHumidity;
            System.Windows.Forms.Label labelVisibility;
            System.Windows.Forms.Label labelWindSpeed;
            System.Windows.Forms.Label labelWeatherType;
            System.Windows.Forms.Label labelWindDirection;
            System.Windows.Forms.Label labelMinTemp;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverView));
            this.labelLatLong = new System.Windows.Forms.Label();
            this.textBoxLong = new System.Windows.Forms.TextBox();
            this.textBoxLat = new System.Windows.Forms.TextBox();
            this.textBoxSunset = new System.Windows.Forms.TextBox();
            this.textBoxSunrise = new System.Windows.Forms.TextBox();
            this.textBoxPressure = new System.Windows.Forms.TextBox();
            this.textBoxHumidity = new System.Windows.Forms.TextBox();
            this.textBoxVisibility = new System.Windows.Forms.TextBox();
            this.textBoxWindSpeed = new System.Windows.Forms.TextBox();
            this.textBoxWeatherType = new System.Windows.Forms.TextBox();
            this.textBoxWindDirection = new System.Windows.Forms.TextBox();
            this.textBoxLocation = new System.Windows.Forms.TextBox();
            this.labelLocation = new System.Windows.Forms.Label();
            this.textBoxMaxTemp = new System.Windows.Forms.TextBox();
            this.textBoxMinTemp = new System.Windows.Forms.TextBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.buttonForward = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.textBoxForeDate = new System.Windows.Forms.TextBox();
            this.labelTimeDate = new System.Windows.Forms.Label();
            this.labelForecastDays = new System.Windows.Forms.Label();
            labelSunset = new System.Windows.Forms.Label();
            labelSunrise = new System.Windows.Forms.Label();
            labelPressure = new System.Windows.Forms.Label();
            labelHumidity = new System.Windows.Forms.Label();
            labelVisibility = new System.Windows.Forms.Label();
            labelWindSpeed = new System.Windows.Forms.Label();
            labelWeatherType = new System.Windows.Forms.Label();
            labelWindDirection = new System.Windows.Forms.Label();
            labelMinTemp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSunset
            // 
            labelSunset.AutoSize = true;
            labelSunset.Location = new System.Drawing.Point(233, 112);
            labelSunset.Name = "labelSunset";
            labelSunset.Size = new System.Drawing.Size(40, 13);
            labelSunset.TabIndex = 50;
            labelSunset.Text = "Sunset";
            // 
            // labelSunrise
            // 
            labelSunrise.AutoSize = true;
            labelSunrise.Location = new System.Drawing.Point(233, 86);
            labelSunrise.Name = "labelSunrise";
            labelSunrise.Size = new System.Drawing.Size(42, 13);
            labelSunrise.TabIndex = 49;
            labelSunrise.Text = "Sunrise";
            // 
            // labelPressure
            // 
            labelPressure.AutoSize = true;
            labelPressure.Location = new System.Drawing.Point(233, 60);
            labelPressure.Name = "labelPressure";
            labelPressure.Size = new System.Drawing.Size(48, 13);
            labelPressure.TabIndex = 48;
            labelPressure.Text = "Pressure";
            // 
            // labelHumidity
            // 
            labelHumidity.AutoSize = true;
            labelHumidity.Location = new System.Drawing.Point(233, 34);
            labelHumidity.Name = "labelHumidity";
            labelHumidity.Size = new System.Drawing.Size(47, 13);
            labelHumidity.TabIndex = 47;
            labelHumidity.Text = "Humidity";
            // 
            // labelVisibility
            // 
            labelVisibility.AutoSize = true;
            labelVisibility.Location = new System.Drawing.Point(233, 9);
            labelVisibility.Name = "labelVisibility";
            labelVisibility.Size = new System.Drawing.Size(43, 13);
            labelVisibility.TabIndex = 46;
            labelVisibility.Text = "Visibility";
            // 
            // labelWindSpeed
            // 
            labelWindSpeed.AutoSize = true;
            labelWindSpeed.Location = new System.Drawing.Point(7, 112);
            labelWindSpeed.Name = "labelWindSpeed";
            labelWindSpeed.Size = new System.Drawing.Size(66, 13);
            labelWindSpeed.TabIndex = 31;
            labelWindSpeed.Text = "Wind Speed";
            // 
            // labelWeatherType
            // 
            labelWeatherType.AutoSize = true;
            labelWeatherType.Location = new System.Drawing.Point(7, 86);
            labelWeatherType.Name = "labelWeatherType";
            labelWeatherType.Size = new System.Drawing.Size(84, 13);
            labelWeatherType.TabIndex = 29;
            labelWeatherType.Text = "Overall Weather";
            // 
            // labelWindDirection
            // 
            labelWindDirection.AutoSize = true;
            labelWindDirection.Location = new System.Drawing.Point(7, 60);
            labelWindDirection.Name = "labelWindDirection";
            labelWindDirection.Size = new System.Drawing.Size(77, 13);
            labelWindDirection.TabIndex = 32;
            labelWindDirection.Text = "Wind Direction";
            // 
            // labelMinTemp
            // 
            labelMinTemp.AutoSize = true;
            labelMinTemp.Location = new System.Drawing.Point(7, 9);
            labelMinTemp.Name = "labelMinTemp";
            labelMinTemp.Size = new System.Drawing.Size(79, 13);
            labelMinTemp.TabIndex = 33;
            labelMinTemp.Text = "Min/Max Temp";
            // 
            // labelLatLong
            // 
            this.labelLatLong.AutoSize = true;
            this.labelLatLong.Location = new System.Drawing.Point(7, 35);
            this.labelLatLong.Name = "labelLatLong";
            this.labelLatLong.Size = new System.Drawing.Size(77, 13);
            this.labelLatLong.TabIndex = 42;
            this.labelLatLong.Text = "Lat-/Longitude";
            // 
            // textBoxLong
            // 
            this.textBoxLong.Location = new System.Drawing.Point(169, 32);
            this.textBoxLong.Name = "textBoxLong";
            this.textBoxLong.Size = new System.Drawing.Size(48, 20);
            this.textBoxLong.TabIndex = 43;
            this.textBoxLong.TabStop = false;
            // 
            // textBoxLat
            // 
            this.textBoxLat.Location = new System.Drawing.Point(117, 32);
            this.textBoxLat.Name = "textBoxLat";
            this.textBoxLat.Size = new System.Drawing.Size(48, 20);
            this.textBoxLat.TabIndex = 41;
            this.textBoxLat.TabStop = false;
            // 
            // textBoxSunset
            // 
            this.textBoxSunset.Location = new System.Drawing.Point(316, 109);
            this.textBoxSunset.Name = "textBoxSunset";
            this.textBoxSunset.Size = new System.Drawing.Size(100, 20);
            this.textBoxSunset.TabIndex = 39;
            this.textBoxSunset.TabStop = false;
            // 
            // textBoxSunrise
            // 
            this.textBoxSunrise.Location = new System.Drawing.Point(316, 83);
            this.textBoxSunrise.Name = "textBoxSunrise";
            this.textBoxSunrise.Size = new System.Drawing.Size(100, 20);
            this.textBoxSunrise.TabIndex = 40;
            this.textBoxSunrise.TabStop = false;
            // 
            // textBoxPressure
            // 
            this.textBoxPressure.Location = new System.Drawing.Point(316, 57);
            this.textBoxPressure.Name = "textBoxPressure";
            this.textBoxPressure.Size = new System.Drawing.Size(100, 20);
            this.textBoxPressure.TabIndex = 44;
            this.textBoxPressure.TabStop = false;
            // 
            // textBoxHumidity
            // 
            this.textBoxHumidity.Location = new System.Drawing.Point(316, 32);
            this.textBoxHumidity.Name = "textBoxHumidity";
            this.textBoxHumidity.Size = new System.Drawing.Size(100, 20);
            this.textBoxHumidity.TabIndex = 45;
            this.textBoxHumidity.TabStop = false;
            // 
            // textBoxVisibility
            // 
            this.textBoxVisibility.Location = new System.Drawing.Point(315, 6);
            this.textBoxVisibility.Name = "textBoxVisibility";
            this.textBoxVisibility.Size = new System.Drawing.Size(100, 20);
            this.textBoxVisibility.TabIndex = 38;
            this.textBoxVisibility.TabStop = false;
            // 
            // textBoxWindSpeed
            // 
            this.textBoxWindSpeed.Location = new System.Drawing.Point(117, 109);
            this.textBoxWindSpeed.Name = "textBoxWindSpeed";
            this.textBoxWindSpeed.Size = new System.Drawing.Size(100, 20);
            this.textBoxWindSpeed.TabIndex = 30;
            this.textBoxWindSpeed.TabStop = false;
            // 
            // textBoxWeatherType
            // 
            this.textBoxWeatherType.Location = new System.Drawing.Point(117, 83);
            this.textBoxWeatherType.Name = "textBoxWeatherType";
            this.textBoxWeatherType.Size = new System.Drawing.Size(100, 20);
            this.textBoxWeatherType.TabIndex = 27;
            this.textBoxWeatherType.TabStop = false;
            // 
            // textBoxWindDirection
            // 
            this.textBoxWindDirection.Location = new System.Drawing.Point(117, 57);
            this.textBoxWindDirection.Name = "textBoxWindDirection";
            this.textBoxWindDirection.Size = new System.Drawing.Size(100, 20);
            this.textBoxWindDirection.TabIndex = 28;
            this.textBoxWindDirection.TabStop = false;
            // 
            // textBoxLocation
            // 
            this.textBoxLocation.Location = new System.Drawing.Point(117, 135);
            this.textBoxLocation.Multiline = true;
            this.textBoxLocation.Name = "textBoxLocation";
            this.textBoxLocation.Size = new System.Drawing.Size(298, 21);
            this.textBoxLocation.TabIndex = 36;
            this.textBoxLocation.TabStop = false;
            // 
            // labelLocation
            // 
            this.labelLocation.AutoSize = true;
            this.labelLocation.Location = new System.Drawing.Point(7, 138);
            this.labelLocation.Name = "labelLocation";
            this.labelLocation.Size = new System.Drawing.Size(99, 13);
            this.labelLocation.TabIndex = 37;
            this.labelLocation.Text = "Location/Published";
            // 
            // textBoxMaxTemp
            // 
            this.textBoxMaxTemp.Location = new System.Drawing.Point(169, 6);
            this.textBoxMaxTemp.Name = "textBoxMaxTemp";
            this.textBoxMaxTemp.Size = new System.Drawing.Size(48, 20);
            this.textBoxMaxTemp.TabIndex = 35;
            this.textBoxMaxTemp.TabStop = false;
            // 
            // textBoxMinTemp
            // 
            this.textBoxMinTemp.Location = new System.Drawing.Point(117, 6);
            this.textBoxMinTemp.Name = "textBoxMinTemp";
            this.textBoxMinTemp.Size = new System.Drawing.Size(48, 20);
            this.textBoxMinTemp.TabIndex = 34;
            this.textBoxMinTemp.TabStop = false;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(340, 195);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 51;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonForward
            // 
            this.buttonForward.Location = new System.Drawing.Point(206, 195);
            this.buttonForward.Name = "buttonForward";
            this.buttonForward.Size = new System.Drawing.Size(75, 23);
            this.buttonForward.TabIndex = 52;
            this.buttonForward.Text = "+ 1 Day";
            this.buttonForward.UseVisualStyleBackColor = true;
            this.buttonForward.Click += new System.EventHandler(this.buttonForward_Click);
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(117, 195);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(75, 23);
            this.buttonBack.TabIndex = 53;
            this.buttonBack.Text = "- 1 Day";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // textBoxForeDate
            // 
            this.textBoxForeDate.Location = new System.Drawing.Point(117, 161);
            this.textBoxForeDate.Name = "textBoxForeDate";
            this.textBoxForeDate.Size = new System.Drawing.Size(298, 20);
            this.textBoxForeDate.TabIndex = 54;
            this.textBoxForeDate.TabStop = false;
            // 
            // labelTimeDate
            // 
            this.labelTimeDate.AutoSize = true;
            this.labelTimeDate.Location = new System.Drawing.Point(7, 164);
            this.labelTimeDate.Name = "labelTimeDate";
            this.labelTimeDate.Size = new System.Drawing.Size(58, 13);
            this.labelTimeDate.TabIndex = 55;
            this.labelTimeDate.Text = "Time/Date";
            // 
            // labelForecastDays
            // 
            this.labelForecastDays.AutoSize = true;
            this.labelForecastDays.Location = new System.Drawing.Point(7, 200);
            this.labelForecastDays.Name = "labelForecastDays";
            this.labelForecastDays.Size = new System.Drawing.Size(86, 13);
            this.labelForecastDays.TabIndex = 56;
            this.labelForecastDays.Text = "Days in Forecast";
            // 
            // OverView
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(429, 230);
            this.Controls.Add(this.labelForecastDays);
            this.Controls.Add(this.labelTimeDate);
            this.Controls.Add(this.textBoxForeDate);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonForward);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelLatLong);
            this.Controls.Add(this.textBoxLong);
            this.Controls.Add(this.textBoxLat);
            this.Controls.Add(this.textBoxSunset);
            this.Controls.Add(this.textBoxSunrise);
            this.Controls.Add(labelSunset);
            this.Controls.Add(labelSunrise);
            this.Controls.Add(this.textBoxPressure);
            this.Controls.Add(labelPressure);
            this.Controls.Add(this.textBoxHumidity);
            this.Controls.Add(labelHumidity);
            this.Controls.Add(this.textBoxVisibility);
            this.Controls.Add(labelVisibility);
            this.Controls.Add(this.textBoxWindSpeed);
            this.Controls.Add(labelWindSpeed);
            this.Controls.Add(labelWeatherType);
            this.Controls.Add(this.textBoxWeatherType);
            this.Controls.Add(this.textBoxWindDirection);
            this.Controls.Add(labelWindDirection);
            this.Controls.Add(this.textBoxLocation);
            this.Controls.Add(this.labelLocation);
            this.Controls.Add(this.textBoxMaxTemp);
            this.Controls.Add(labelMinTemp);
            this.Controls.Add(this.textBoxMinTemp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(435, 255);
            this.MinimumSize = new System.Drawing.Size(435, 255);
            this.Name = "OverView";
            this.Text = "Forecast Overview";
            this.ResumeLayout(false);
            this.PerformLayout();

		} 
		#endregion 
		private System.Windows.Forms.Label labelLatLong; 
		private System.Windows.Forms.TextBox textBoxLong; 
		private System.Windows.Forms.TextBox textBoxLat; 
		private System.Windows.Forms.TextBox textBoxSunset; 
		private System.Windows.Forms.TextBox textBoxSunrise; 
		private System.Windows.Forms.TextBox textBoxPressure; 
		private System.Windows.Forms.TextBox textBoxHumidity; 
		private System.Windows.Forms.TextBox textBoxVisibility; 
		private System.Windows.Forms.TextBox textBoxWindSpeed; 
		private System.Windows.Forms.TextBox textBoxWeatherType; 
		private System.Windows.Forms.TextBox textBoxWindDirection; 
		private System.Windows.Forms.TextBox textBoxLocation; 
		private System.Windows.Forms.Label labelLocation; 
		private System.Windows.Forms.TextBox textBoxMaxTemp; 
		private System.Windows.Forms.TextBox textBoxMinTemp; 
		private System.Windows.Forms.Button buttonClose; 
		private System.Windows.Forms.Button buttonForward; 
		private System.Windows.Forms.Button buttonBack; 
		private System.Windows.Forms.TextBox textBoxForeDate; 
		private System.Windows.Forms.Label labelTimeDate; 
		private System.Windows.Forms.Label labelForecastDays; 
		/// <summary>
		/// Copied from MainForm when the type is first used; GetRss copies it again on every call.
		/// </summary>
		public static string strRSSURL = MainForm.strRSSURL; 
		/// <summary>
		/// Static, so every OverView instance reads and rebuilds the same tables; GetRss resets it
		/// before filling it.
		/// </summary>
		public static DataSet dsForeCast = new DataSet(); 
		public static XmlDocument xmlReturn = new XmlDocument(); 
        public XmlNode nodeRss;
        public XmlNode nodeChannel;
        public XmlNode nodeItem;
        public DataRow drRow;
        public DataRow drRow2;
		/// <summary>
		/// Row index into RssItems of the day shown; the buttons keep it from going below 0 or
		/// reaching MainForm.iForeCastDays.
		/// </summary>
		public static int iDay = 0; 
		/// <summary>
		/// Row count of RssItems, set by GetDate for the days label.
		/// </summary>
		public static int iForeCastDays = 0; 
		private System.ComponentModel.IContainer components = null; 

		#region get and populate methods 
		 
		/// <summary> 
		/// function get rss data from weather report 
		/// </summary> 
		public DataSet GetRss(string strURL) 
		{ 
			// Create an XmlTextReader from the configured url.  
			System.Console.WriteLine("GETRSS - CALLED");
			this.Cursor = Cursors.WaitCursor; 
			// Re-reads the shared URL on each call, so a change made in MainForm applies to the
			// next load.
			strRSSURL = MainForm.strRSSURL; 
			 
			try 
			{ 
				XmlTextReader rssReader = new XmlTextReader(strRSSURL); 
				// With no resolver, no external resources such as a DTD are fetched while the feed
				// is read.
				rssReader.XmlResolver = null; 
				// The reader is also stored on MainForm, and the document is loaded through that
				// shared field.
				MainForm.rssReader = rssReader; 
                xmlReturn.Load(MainForm.rssReader); 
                rssReader.Close();
			} 
			catch (Exception ex) 
			{ 
				// A failed load is only reported and parsing still runs; if no rss element is
				// found, nodeRss stays null and the parse catch below reports the exception.
				MessageBox.Show("An error has occured while retrieving the RSS Feed.", "RSS Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
			}      
			//look for attributes etc... 
			try 
			{ 
				//set the root node 
				for(int iCounter = 0; iCounter < xmlReturn.ChildNodes.Count; iCounter++) 
				{ 
					//where's the broadcast? 
					if (xmlReturn.ChildNodes[iCounter].Name == "rss") 
					{ 
						nodeRss = xmlReturn.ChildNodes[iCounter]; 
					} 
				} 
				for(int iCounter = 0; iCounter < nodeRss.ChildNodes.Count; iCounter++) 
				{ 
					//where's the broadcast? 
					if(nodeRss.ChildNodes[iCounter].Name == "channel") 
					{ 
						// If several channel elements exist, the last one is kept.
						nodeChannel = nodeRss.ChildNodes[iCounter]; 
					} 
				} 

				// Debug level 1 or higher shows the channel header; level 2 also writes the dump
				// further down.
				if (MainForm.intDebugMode >= 1) 
				{ 
					MessageBox.Show("Title: " + nodeChannel["title"].InnerText + Environment.NewLine + 
						"Description: " + nodeChannel["description"].InnerText + Environment.NewLine + 
						"PubDate: " + nodeChannel["pubDate"].InnerText + Environment.NewLine ); 
				} 
				// Reset drops the old tables, so both tables are re-added on each call and keep
				// positions 0 and 1.
				dsForeCast.Reset();//resets contents of DataSet so they are empty and allows a more 
				dsForeCast.Tables.Add("ChannelInfo"); 
				dsForeCast.Tables.Add("RssItems"); 
				DataTable dtHdr = dsForeCast.Tables[0]; 
				DataTable dtItm = dsForeCast.Tables[1]; 
				dtHdr.Columns.Add("w_title"); 
				dtHdr.Columns.Add("w_description"); 
				dtHdr.Columns.Add("w_pubDate"); 
				dtHdr.Columns.Add("w_link"); 
				dtItm.Columns.Add("w_title"); 
				dtItm.Columns.Add("w_pubDate"); 
				dtItm.Columns.Add("w_description"); 
				dtItm.Columns.Add("w_geolong"); 
				dtItm.Columns.Add("w_geolat"); 
				dtItm.Columns.Add("w_link"); 
				drRow = dtHdr.NewRow(); 
				// The indexer returns the first child element with that name; a missing one yields
				// null, and the exception ends parsing in the outer catch.
				drRow["w_title"] = nodeChannel["title"].InnerText; 
				drRow["w_description"] = nodeChannel["description"].InnerText; 
				drRow["w_pubDate"] = nodeChannel["pubDate"].InnerText; 
				drRow["w_link"] = nodeChannel["link"].InnerText; 
				dtHdr.Rows.Add(drRow); 
				dtHdr.AcceptChanges(); 
				for(int iCounter = 0; iCounter < nodeChannel.ChildNodes.Count; iCounter++) 
				{ 
					//where's the broadcast? 
					if(nodeChannel.ChildNodes[iCounter].Name == "item") 
					{ 
						// Rows added before a failing item stay in the table; the failing item and
						// every item after it are skipped.
						nodeItem = nodeChannel.ChildNodes[iCounter]; 
						drRow2 = dtItm.NewRow(); 
						drRow2["w_title"] = nodeItem["title"].InnerText; 
						drRow2["w_description"] = nodeItem["description"].InnerText; 
						drRow2["w_pubDate"] = nodeItem["pubDate"].InnerText; 
                        // The geo:lat text is stored under w_geolong and geo:long under w_geolat;
                        // GetDate reads them back crosswise, so latitude still lands in
                        // textBoxLat.
                        drRow2["w_geolong"] = nodeItem["geo:lat"].InnerText; 
                        drRow2["w_geolat"] = nodeItem["geo:long"].InnerText; 
						drRow2["w_link"] = nodeItem["link"].InnerText; 
						dtItm.Rows.Add(drRow2); 
						dtItm.AcceptChanges(); 
					} 
				} 
				// If dubug mode, create XML file for debugging purposes 
				if (MainForm.intDebugMode == 2) //debug mode 2 - dump rss 
				{ 
					try 
					{ 
						// Written to the working directory; a write failure is reported without
						// ending the parse.
						dsForeCast.WriteXml("_debug_overview_rss.xml"); 
					} 
					catch (Exception eX) 
					{ 
						MessageBox.Show("Error dumping debug information", "Debug error",MessageBoxButtons.OK, MessageBoxIcon.Error); 
					} 
				}                 
			} 
			catch (Exception e) 
			{ 
				MessageBox.Show("An error has occured while parsing the RSS Feed.\n\n" + e.ToString() + "\n\n", "RSS Parse Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
			} 
			this.Cursor = Cursors.Arrow; 
			// The static DataSet is returned even after an error, so it may be partly filled or
			// empty.
			return dsForeCast; 
		} 
		 
		/// <summary> 
		/// function for updating gui dialog based on file date 
		/// </summary> 
		public void GetDate(DataSet dsPopulate, int iDate) 
		{ 
			System.Console.WriteLine("GETDATE - CALLED"); 
			// Any MainForm opacity below full gives this dialog a fixed opacity of 0.9.
			if (MainForm.dOpacity < 1.0) 
			{ 
				Opacity = 0.9; 
			} 
			this.Cursor = Cursors.WaitCursor; 
			textBoxHumidity.ReadOnly = false; 
			textBoxLat.ReadOnly	= false; 
			textBoxLocation.ReadOnly = false; 
			textBoxLong.ReadOnly = false; 
			textBoxMaxTemp.ReadOnly	= false; 
			textBoxMinTemp.ReadOnly	= false; 
			textBoxPressure.ReadOnly = false; 
			textBoxSunrise.ReadOnly	= false; 
			textBoxSunset.ReadOnly	= false; 
			textBoxVisibility.ReadOnly = false; 
			textBoxWeatherType.ReadOnly	= false; 
			textBoxWindDirection.ReadOnly = false; 
			textBoxWindSpeed.ReadOnly = false; 
			textBoxForeDate.ReadOnly = false; 
			 
			try 
			{ 
				// The row count only feeds the label; the forward button bounds its index by
				// MainForm.iForeCastDays instead.
				iForeCastDays = dsForeCast.Tables["RssItems"].Rows.Count; 
				labelForecastDays.Text = "Days in Forecast: " + iForeCastDays.ToString(); 
				string strTemp = dsPopulate.Tables["ChannelInfo"].Rows[0]["w_title"].ToString(); 
				// Removes a fixed prefix from the channel title, appends the channel date after a
				// comma, and turns each " - " into a comma.
				strTemp = strTemp.Replace("BBC - Weather Centre - Forecast for ", ""); 
				strTemp += ", "; 
				strTemp += dsPopulate.Tables["ChannelInfo"].Rows[0]["w_pubDate"].ToString(); 
				textBoxLocation.Text = strTemp.Replace(" - ", ","); 
				 
				//Populate text fields with weather info for length of text item specified 
				string strWorking = dsPopulate.Tables["RssItems"].Rows[iDate]["w_title"].ToString(); 
				strWorking = strWorking.Replace("&#xB0;", "°"); 
				// Colons split as well as commas, so labels and values take alternate slots; e.g.
				// "Monday: sunny, Max Temp: 20, Min Temp: 10" gives [0] "Monday", [1] " sunny",
				// [3] " 20", [5] " 10".
				string[] strWeather = strWorking.Split(new Char [] {',',':'}); 
				string strMin = strWeather[5]; 
				textBoxMinTemp.Text = strMin; 
				string strMax = strWeather[3]; 
				textBoxMaxTemp.Text = strMax; 
				// strLat receives w_geolong, which holds the item's geo:lat value.
				string strLat = dsPopulate.Tables["RssItems"].Rows[iDate]["w_geolong"].ToString(); 
				string strLong = dsPopulate.Tables["RssItems"].Rows[iDate]["w_geolat"].ToString(); 
				textBoxLong.Text = " " + strLong; 
				textBoxLat.Text = " " + strLat; 
				string strType = strWeather[1]; 
				textBoxWeatherType.Text = strType; 
				 
				string strDesc = dsPopulate.Tables["RssItems"].Rows[iDate]["w_description"].ToString(); 
				strDesc = strDesc.Replace("&#xB0;", "°"); 
				string[] strSepsDescription = strDesc.Split(new Char [] {',',':'}); 
				string strWindDir = strSepsDescription[5]; 
				textBoxWindDirection.Text = strWindDir; 
				string strWindSpeed = strSepsDescription[7]; 
				// A space goes before the last three characters, e.g. "16mph" (length 5) becomes
				// "16 mph"; a value shorter than three characters throws.
				strWindSpeed = strWindSpeed.Insert((strWindSpeed.Length - 3), " "); //insert space 
				textBoxWindSpeed.Text = strWindSpeed; 
				string strVisibility = strSepsDescription[9]; 
				textBoxVisibility.Text = strVisibility; 
				string strHumidity = strSepsDescription[13]; 
				textBoxHumidity.Text = strHumidity; 
				string strPressure = strSepsDescription[11]; 
				// A space goes before the last two characters, e.g. "1012mb" (length 6) becomes
				// "1012 mb".
				strPressure = strPressure.Insert((strPressure.Length - 2), " "); //insert space 
				textBoxPressure.Text = strPressure; 
				// Splitting on ':' cut the time in two, so the pieces are rejoined; e.g. " 06" and
				// "45am" give " 06:45am", and the insert at index 6 makes " 06:45 am".
				string strSunRise = strSepsDescription[15] + ":" + strSepsDescription[16]; 
				strSunRise = strSunRise.Insert(6," "); //insert space 
				textBoxSunrise.Text = strSunRise; 
				string strSunset = strSepsDescription[18]+ ":" + strSepsDescription[19]; 
				strSunset = strSunset.Insert(6," "); //insert space 
				textBoxSunset.Text = strSunset; 
				string strFDate = strWeather[0]; 
				textBoxForeDate.Text = strFDate; 
			} 
			catch (Exception e) 
			{ 
				// Any missing row or too-short split array stops filling at that field; boxes not
				// yet reached keep their previous text.
				MessageBox.Show("An error has occured while updating the GUI.", "GUI Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
			} 
			textBoxHumidity.ReadOnly = true; 
			textBoxLat.ReadOnly	= true; 
			textBoxLocation.ReadOnly = true; 
			textBoxLong.ReadOnly = true; 
			textBoxMaxTemp.ReadOnly	= true; 
			textBoxMinTemp.ReadOnly	= true; 
			textBoxPressure.ReadOnly = true; 
			textBoxSunrise.ReadOnly	= true; 
			textBoxSunset.ReadOnly	= true; 
			textBoxVisibility.ReadOnly = true; 
			textBoxWeatherType.ReadOnly	= true; 
			textBoxWindDirection.ReadOnly = true; 
			textBoxWindSpeed.ReadOnly = true; 
			textBoxForeDate.ReadOnly = true; 
			this.Cursor = Cursors.Arrow; 
		} 
		#endregion 

		#region button events 
		private void buttonClose_Click(object sender, System.EventArgs e) 
		{ 
			Close(); 
		} 

		private void buttonBack_Click(object sender, EventArgs e) 
		{ 
			// The index moves first and is restored if it goes out of range, so iDay never stays
			// negative.
			iDay--; 
			if (iDay < 0) 
			{ 
				MessageBox.Show("Selected day is in the past", "Date Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
				iDay++; 
			} 
			else 
			{ 
				this.Cursor = Cursors.WaitCursor; 
				GetDate(dsForeCast,iDay); 
				this.Cursor = Cursors.Arrow; 
			} 
		} 

		private void buttonForward_Click(object sender, EventArgs e) 
		{ 
			iDay++; 
			// With a count of 5, moving from 4 to 5 fails the test, shows the error and returns
			// iDay to 4.
			int iLength = MainForm.iForeCastDays;//in case file isn't valid. 
			if (iDay < iLength) 
			{ 
				this.Cursor = Cursors.WaitCursor; 
				GetDate(dsForeCast,iDay); 
				this.Cursor = Cursors.Arrow; 
			} 
			else 
			{ 
				MessageBox.Show("Selected day does not exist in this forecast", "Date Error", MessageBoxButtons.OK, MessageBoxIcon.Error);  
				iDay--; 
			} 
		} 
		#endregion /button events 
	} 
} 
