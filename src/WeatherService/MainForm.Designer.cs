namespace WeatherService
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.Label labelMinTemp;
			System.Windows.Forms.Label labelWindDirection;
			System.Windows.Forms.Label labelWeatherType;
			System.Windows.Forms.Label labelWindSpeed;
			System.Windows.Forms.Label labelVisibility;
			System.Windows.Forms.Label labelHumidity;
			System.Windows.Forms.Label labelPressure;
			System.Windows.Forms.Label labelSunrise;
			System.Windows.Forms.Label labelSunset;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.buttonDone = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.textBoxMinTemp = new System.Windows.Forms.TextBox();
			this.labelCurrent = new System.Windows.Forms.Label();
			this.labelToday = new System.Windows.Forms.Label();
			this.buttonUpdate = new System.Windows.Forms.Button();
			this.textBoxMaxTemp = new System.Windows.Forms.TextBox();
			this.labelLocation = new System.Windows.Forms.Label();
			this.textBoxLocation = new System.Windows.Forms.TextBox();
			this.textBoxWindDirection = new System.Windows.Forms.TextBox();
			this.textBoxWeatherType = new System.Windows.Forms.TextBox();
			this.textBoxWindSpeed = new System.Windows.Forms.TextBox();
			this.buttonOverView = new System.Windows.Forms.Button();
			this.textBoxVisibility = new System.Windows.Forms.TextBox();
			this.buttonConfig = new System.Windows.Forms.Button();
			this.textBoxHumidity = new System.Windows.Forms.TextBox();
			this.textBoxPressure = new System.Windows.Forms.TextBox();
			this.textBoxSunrise = new System.Windows.Forms.TextBox();
			this.textBoxSunset = new System.Windows.Forms.TextBox();
			this.textBoxLat = new System.Windows.Forms.TextBox();
			this.textBoxLong = new System.Windows.Forms.TextBox();
			this.labelLatLong = new System.Windows.Forms.Label();
			this.labelViewOnline = new System.Windows.Forms.Label();
			this.linkLabelHyperlink = new System.Windows.Forms.LinkLabel();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.fullOverviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemLoad = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.visitMelsalinNetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.supportForumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.labelForecastDays = new System.Windows.Forms.Label();
			this.notifyIconWeatherMon = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStripSystray = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemSystrayVisit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSystrayRestore = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemSystrayUpdate = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripMenuItemSystrayExit = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBoxImage = new System.Windows.Forms.PictureBox();
			this.labelImage = new System.Windows.Forms.Label();
			this.timerLoop = new System.Windows.Forms.Timer(this.components);
			labelMinTemp = new System.Windows.Forms.Label();
			labelWindDirection = new System.Windows.Forms.Label();
			labelWeatherType = new System.Windows.Forms.Label();
			labelWindSpeed = new System.Windows.Forms.Label();
			labelVisibility = new System.Windows.Forms.Label();
			labelHumidity = new System.Windows.Forms.Label();
			labelPressure = new System.Windows.Forms.Label();
			labelSunrise = new System.Windows.Forms.Label();
			labelSunset = new System.Windows.Forms.Label();
			this.menuStrip1.SuspendLayout();
			this.contextMenuStripSystray.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
			this.SuspendLayout();
			// 
			// labelMinTemp
			// 
			labelMinTemp.AutoSize = true;
			labelMinTemp.Location = new System.Drawing.Point(4, 66);
			labelMinTemp.Name = "labelMinTemp";
			labelMinTemp.Size = new System.Drawing.Size(79, 13);
			labelMinTemp.TabIndex = 0;
			labelMinTemp.Text = "Min/Max Temp";
			// 
			// labelWindDirection
			// 
			labelWindDirection.AutoSize = true;
			labelWindDirection.Location = new System.Drawing.Point(4, 117);
			labelWindDirection.Name = "labelWindDirection";
			labelWindDirection.Size = new System.Drawing.Size(77, 13);
			labelWindDirection.TabIndex = 0;
			labelWindDirection.Text = "Wind Direction";
			// 
			// labelWeatherType
			// 
			labelWeatherType.AutoSize = true;
			labelWeatherType.Location = new System.Drawing.Point(4, 143);
			labelWeatherType.Name = "labelWeatherType";
			labelWeatherType.Size = new System.Drawing.Size(84, 13);
			labelWeatherType.TabIndex = 0;
			labelWeatherType.Text = "Overall Weather";
			// 
			// labelWindSpeed
			// 
			labelWindSpeed.AutoSize = true;
			labelWindSpeed.Location = new System.Drawing.Point(4, 169);
			labelWindSpeed.Name = "labelWindSpeed";
			labelWindSpeed.Size = new System.Drawing.Size(66, 13);
			labelWindSpeed.TabIndex = 0;
			labelWindSpeed.Text = "Wind Speed";
			// 
			// labelVisibility
			// 
			labelVisibility.AutoSize = true;
			labelVisibility.Location = new System.Drawing.Point(4, 195);
			labelVisibility.Name = "labelVisibility";
			labelVisibility.Size = new System.Drawing.Size(43, 13);
			labelVisibility.TabIndex = 18;
			labelVisibility.Text = "Visibility";
			// 
			// labelHumidity
			// 
			labelHumidity.AutoSize = true;
			labelHumidity.Location = new System.Drawing.Point(230, 195);
			labelHumidity.Name = "labelHumidity";
			labelHumidity.Size = new System.Drawing.Size(47, 13);
			labelHumidity.TabIndex = 21;
			labelHumidity.Text = "Humidity";
			// 
			// labelPressure
			// 
			labelPressure.AutoSize = true;
			labelPressure.Location = new System.Drawing.Point(230, 117);
			labelPressure.Name = "labelPressure";
			labelPressure.Size = new System.Drawing.Size(48, 13);
			labelPressure.TabIndex = 23;
			labelPressure.Text = "Pressure";
			// 
			// labelSunrise
			// 
			labelSunrise.AutoSize = true;
			labelSunrise.Location = new System.Drawing.Point(230, 143);
			labelSunrise.Name = "labelSunrise";
			labelSunrise.Size = new System.Drawing.Size(42, 13);
			labelSunrise.TabIndex = 25;
			labelSunrise.Text = "Sunrise";
			// 
			// labelSunset
			// 
			labelSunset.AutoSize = true;
			labelSunset.Location = new System.Drawing.Point(230, 169);
			labelSunset.Name = "labelSunset";
			labelSunset.Size = new System.Drawing.Size(40, 13);
			labelSunset.TabIndex = 26;
			labelSunset.Text = "Sunset";
			// 
			// buttonDone
			// 
			this.buttonDone.Location = new System.Drawing.Point(93, 275);
			this.buttonDone.Name = "buttonDone";
			this.buttonDone.Size = new System.Drawing.Size(75, 23);
			this.buttonDone.TabIndex = 2;
			this.buttonDone.Text = "Done";
			this.buttonDone.UseVisualStyleBackColor = true;
			this.buttonDone.Click += new System.EventHandler(this.buttonDone_Click);
			this.buttonDone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(174, 275);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Close";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.buttonCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxMinTemp
			// 
			this.textBoxMinTemp.Location = new System.Drawing.Point(114, 63);
			this.textBoxMinTemp.Name = "textBoxMinTemp";
			this.textBoxMinTemp.Size = new System.Drawing.Size(48, 20);
			this.textBoxMinTemp.TabIndex = 0;
			this.textBoxMinTemp.TabStop = false;
			this.textBoxMinTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// labelCurrent
			// 
			this.labelCurrent.AutoSize = true;
			this.labelCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelCurrent.Location = new System.Drawing.Point(4, 34);
			this.labelCurrent.Name = "labelCurrent";
			this.labelCurrent.Size = new System.Drawing.Size(88, 13);
			this.labelCurrent.TabIndex = 0;
			this.labelCurrent.Text = "Current Status";
			this.labelCurrent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// labelToday
			// 
			this.labelToday.AutoSize = true;
			this.labelToday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelToday.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelToday.Location = new System.Drawing.Point(117, 34);
			this.labelToday.Name = "labelToday";
			this.labelToday.Size = new System.Drawing.Size(52, 15);
			this.labelToday.TabIndex = 6;
			this.labelToday.Text = "Today is ";
			this.labelToday.Click += new System.EventHandler(this.labelToday_Click);
			this.labelToday.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// buttonUpdate
			// 
			this.buttonUpdate.Location = new System.Drawing.Point(12, 275);
			this.buttonUpdate.Name = "buttonUpdate";
			this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
			this.buttonUpdate.TabIndex = 1;
			this.buttonUpdate.Text = "Update";
			this.buttonUpdate.UseVisualStyleBackColor = true;
			this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
			this.buttonUpdate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxMaxTemp
			// 
			this.textBoxMaxTemp.Location = new System.Drawing.Point(166, 63);
			this.textBoxMaxTemp.Name = "textBoxMaxTemp";
			this.textBoxMaxTemp.Size = new System.Drawing.Size(48, 20);
			this.textBoxMaxTemp.TabIndex = 0;
			this.textBoxMaxTemp.TabStop = false;
			this.textBoxMaxTemp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// labelLocation
			// 
			this.labelLocation.AutoSize = true;
			this.labelLocation.Location = new System.Drawing.Point(4, 221);
			this.labelLocation.Name = "labelLocation";
			this.labelLocation.Size = new System.Drawing.Size(99, 13);
			this.labelLocation.TabIndex = 0;
			this.labelLocation.Text = "Location/Published";
			this.labelLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxLocation
			// 
			this.textBoxLocation.Location = new System.Drawing.Point(114, 218);
			this.textBoxLocation.Multiline = true;
			this.textBoxLocation.Name = "textBoxLocation";
			this.textBoxLocation.Size = new System.Drawing.Size(297, 21);
			this.textBoxLocation.TabIndex = 0;
			this.textBoxLocation.TabStop = false;
			this.textBoxLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxWindDirection
			// 
			this.textBoxWindDirection.Location = new System.Drawing.Point(114, 114);
			this.textBoxWindDirection.Name = "textBoxWindDirection";
			this.textBoxWindDirection.Size = new System.Drawing.Size(100, 20);
			this.textBoxWindDirection.TabIndex = 0;
			this.textBoxWindDirection.TabStop = false;
			this.textBoxWindDirection.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxWeatherType
			// 
			this.textBoxWeatherType.Location = new System.Drawing.Point(114, 140);
			this.textBoxWeatherType.Name = "textBoxWeatherType";
			this.textBoxWeatherType.Size = new System.Drawing.Size(100, 20);
			this.textBoxWeatherType.TabIndex = 0;
			this.textBoxWeatherType.TabStop = false;
			this.textBoxWeatherType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxWindSpeed
			// 
			this.textBoxWindSpeed.Location = new System.Drawing.Point(114, 166);
			this.textBoxWindSpeed.Name = "textBoxWindSpeed";
			this.textBoxWindSpeed.Size = new System.Drawing.Size(100, 20);
			this.textBoxWindSpeed.TabIndex = 0;
			this.textBoxWindSpeed.TabStop = false;
			this.textBoxWindSpeed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// buttonOverView
			// 
			this.buttonOverView.Location = new System.Drawing.Point(336, 275);
			this.buttonOverView.Name = "buttonOverView";
			this.buttonOverView.Size = new System.Drawing.Size(75, 23);
			this.buttonOverView.TabIndex = 5;
			this.buttonOverView.Text = "Overview";
			this.buttonOverView.UseVisualStyleBackColor = true;
			this.buttonOverView.Click += new System.EventHandler(this.buttonOverView_Click);
			this.buttonOverView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxVisibility
			// 
			this.textBoxVisibility.Location = new System.Drawing.Point(114, 192);
			this.textBoxVisibility.Name = "textBoxVisibility";
			this.textBoxVisibility.Size = new System.Drawing.Size(100, 20);
			this.textBoxVisibility.TabIndex = 0;
			this.textBoxVisibility.TabStop = false;
			this.textBoxVisibility.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// buttonConfig
			// 
			this.buttonConfig.Location = new System.Drawing.Point(255, 275);
			this.buttonConfig.Name = "buttonConfig";
			this.buttonConfig.Size = new System.Drawing.Size(75, 23);
			this.buttonConfig.TabIndex = 4;
			this.buttonConfig.Text = "Configure";
			this.buttonConfig.UseVisualStyleBackColor = true;
			this.buttonConfig.Click += new System.EventHandler(this.buttonConfig_Click);
			this.buttonConfig.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxHumidity
			// 
			this.textBoxHumidity.Location = new System.Drawing.Point(311, 192);
			this.textBoxHumidity.Name = "textBoxHumidity";
			this.textBoxHumidity.Size = new System.Drawing.Size(100, 20);
			this.textBoxHumidity.TabIndex = 0;
			this.textBoxHumidity.TabStop = false;
			this.textBoxHumidity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxPressure
			// 
			this.textBoxPressure.Location = new System.Drawing.Point(311, 114);
			this.textBoxPressure.Name = "textBoxPressure";
			this.textBoxPressure.Size = new System.Drawing.Size(100, 20);
			this.textBoxPressure.TabIndex = 0;
			this.textBoxPressure.TabStop = false;
			this.textBoxPressure.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxSunrise
			// 
			this.textBoxSunrise.Location = new System.Drawing.Point(311, 140);
			this.textBoxSunrise.Name = "textBoxSunrise";
			this.textBoxSunrise.Size = new System.Drawing.Size(100, 20);
			this.textBoxSunrise.TabIndex = 0;
			this.textBoxSunrise.TabStop = false;
			this.textBoxSunrise.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxSunset
			// 
			this.textBoxSunset.Location = new System.Drawing.Point(311, 166);
			this.textBoxSunset.Name = "textBoxSunset";
			this.textBoxSunset.Size = new System.Drawing.Size(100, 20);
			this.textBoxSunset.TabIndex = 0;
			this.textBoxSunset.TabStop = false;
			this.textBoxSunset.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxLat
			// 
			this.textBoxLat.Location = new System.Drawing.Point(114, 89);
			this.textBoxLat.Name = "textBoxLat";
			this.textBoxLat.Size = new System.Drawing.Size(48, 20);
			this.textBoxLat.TabIndex = 0;
			this.textBoxLat.TabStop = false;
			this.textBoxLat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// textBoxLong
			// 
			this.textBoxLong.Location = new System.Drawing.Point(166, 89);
			this.textBoxLong.Name = "textBoxLong";
			this.textBoxLong.Size = new System.Drawing.Size(48, 20);
			this.textBoxLong.TabIndex = 0;
			this.textBoxLong.TabStop = false;
			this.textBoxLong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// labelLatLong
			// 
			this.labelLatLong.AutoSize = true;
			this.labelLatLong.Location = new System.Drawing.Point(4, 92);
			this.labelLatLong.Name = "labelLatLong";
			this.labelLatLong.Size = new System.Drawing.Size(77, 13);
			this.labelLatLong.TabIndex = 0;
			this.labelLatLong.Text = "Lat-/Longitude";
			this.labelLatLong.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// labelViewOnline
			// 
			this.labelViewOnline.AutoSize = true;
			this.labelViewOnline.Location = new System.Drawing.Point(4, 248);
			this.labelViewOnline.Name = "labelViewOnline";
			this.labelViewOnline.Size = new System.Drawing.Size(63, 13);
			this.labelViewOnline.TabIndex = 0;
			this.labelViewOnline.Text = "View Online";
			this.labelViewOnline.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// linkLabelHyperlink
			// 
			this.linkLabelHyperlink.AutoSize = true;
			this.linkLabelHyperlink.LinkColor = System.Drawing.Color.Maroon;
			this.linkLabelHyperlink.Location = new System.Drawing.Point(114, 248);
			this.linkLabelHyperlink.Name = "linkLabelHyperlink";
			this.linkLabelHyperlink.Size = new System.Drawing.Size(93, 13);
			this.linkLabelHyperlink.TabIndex = 7;
			this.linkLabelHyperlink.TabStop = true;
			this.linkLabelHyperlink.Text = "linkLabelHyperlink";
			this.linkLabelHyperlink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelHyperlink_LinkClicked);
			this.linkLabelHyperlink.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripMenuItem,
            this.infoToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(427, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			this.menuStrip1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyDown);
			// 
			// mainToolStripMenuItem
			// 
			this.mainToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateToolStripMenuItem,
            this.fullOverviewToolStripMenuItem,
            this.preferencesToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItemLoad,
            this.toolStripMenuItemSave,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
			this.mainToolStripMenuItem.Name = "mainToolStripMenuItem";
			this.mainToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
			this.mainToolStripMenuItem.Text = "Main";
			// 
			// updateToolStripMenuItem
			// 
			this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
			this.updateToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.updateToolStripMenuItem.Text = "Update";
			this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
			// 
			// fullOverviewToolStripMenuItem
			// 
			this.fullOverviewToolStripMenuItem.Name = "fullOverviewToolStripMenuItem";
			this.fullOverviewToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.fullOverviewToolStripMenuItem.Text = "Full Overview";
			this.fullOverviewToolStripMenuItem.Click += new System.EventHandler(this.fullOverviewToolStripMenuItem_Click);
			// 
			// preferencesToolStripMenuItem
			// 
			this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
			this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.preferencesToolStripMenuItem.Text = "Preferences";
			this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(147, 6);
			// 
			// toolStripMenuItemLoad
			// 
			this.toolStripMenuItemLoad.Name = "toolStripMenuItemLoad";
			this.toolStripMenuItemLoad.Size = new System.Drawing.Size(150, 22);
			this.toolStripMenuItemLoad.Text = "Load Config";
			this.toolStripMenuItemLoad.Click += new System.EventHandler(this.toolStripMenuItemLoad_Click);
			// 
			// toolStripMenuItemSave
			// 
			this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
			this.toolStripMenuItemSave.Size = new System.Drawing.Size(150, 22);
			this.toolStripMenuItemSave.Text = "Save Config";
			this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(147, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// infoToolStripMenuItem
			// 
			this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.toolStripSeparator2,
            this.visitMelsalinNetToolStripMenuItem,
            this.supportForumToolStripMenuItem});
			this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
			this.infoToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.infoToolStripMenuItem.Text = "Info";
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			this.helpToolStripMenuItem.Text = "Help";
			this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(153, 6);
			// 
			// visitMelsalinNetToolStripMenuItem
			// 
			this.visitMelsalinNetToolStripMenuItem.Name = "visitMelsalinNetToolStripMenuItem";
			this.visitMelsalinNetToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			this.visitMelsalinNetToolStripMenuItem.Text = "Visit @Melsalin.Net";
			this.visitMelsalinNetToolStripMenuItem.Click += new System.EventHandler(this.visitMelsalinNetToolStripMenuItem_Click);
			// 
			// supportForumToolStripMenuItem
			// 
			this.supportForumToolStripMenuItem.Name = "supportForumToolStripMenuItem";
			this.supportForumToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
			this.supportForumToolStripMenuItem.Text = "Support Forum";
			this.supportForumToolStripMenuItem.Click += new System.EventHandler(this.supportForumToolStripMenuItem_Click);
			// 
			// labelForecastDays
			// 
			this.labelForecastDays.AutoSize = true;
			this.labelForecastDays.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labelForecastDays.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelForecastDays.Location = new System.Drawing.Point(310, 34);
			this.labelForecastDays.Name = "labelForecastDays";
			this.labelForecastDays.Size = new System.Drawing.Size(88, 15);
			this.labelForecastDays.TabIndex = 27;
			this.labelForecastDays.Text = "Days in Forecast";
			this.labelForecastDays.Click += new System.EventHandler(this.labelForecastDays_Click);
			// 
			// notifyIconWeatherMon
			// 
			this.notifyIconWeatherMon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.notifyIconWeatherMon.ContextMenuStrip = this.contextMenuStripSystray;
			this.notifyIconWeatherMon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIconWeatherMon.Icon")));
			this.notifyIconWeatherMon.Text = "@Melsalin.Net WeatherMon";
			this.notifyIconWeatherMon.Visible = true;
			this.notifyIconWeatherMon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIconWeatherMon_MouseDoubleClick);
			// 
			// contextMenuStripSystray
			// 
			this.contextMenuStripSystray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSystrayVisit,
            this.toolStripMenuItemSystrayRestore,
            this.toolStripMenuItemSystrayUpdate,
            this.toolStripSeparator4,
            this.toolStripMenuItemSystrayExit});
			this.contextMenuStripSystray.Name = "contextMenuStripSystray";
			this.contextMenuStripSystray.Size = new System.Drawing.Size(153, 120);
			// 
			// toolStripMenuItemSystrayVisit
			// 
			this.toolStripMenuItemSystrayVisit.Name = "toolStripMenuItemSystrayVisit";
			this.toolStripMenuItemSystrayVisit.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemSystrayVisit.Text = "Visit @Melsalin.Net";
			this.toolStripMenuItemSystrayVisit.Click += new System.EventHandler(this.toolStripMenuItemSystrayVisit_Click);
			// 
			// toolStripMenuItemSystrayRestore
			// 
			this.toolStripMenuItemSystrayRestore.Name = "toolStripMenuItemSystrayRestore";
			this.toolStripMenuItemSystrayRestore.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemSystrayRestore.Text = "Restore";
			this.toolStripMenuItemSystrayRestore.Click += new System.EventHandler(this.toolStripMenuItemSystrayRestore_Click);
			// 
			// toolStripMenuItemSystrayUpdate
			// 
			this.toolStripMenuItemSystrayUpdate.Name = "toolStripMenuItemSystrayUpdate";
			this.toolStripMenuItemSystrayUpdate.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemSystrayUpdate.Text = "Update";
			this.toolStripMenuItemSystrayUpdate.Click += new System.EventHandler(this.toolStripMenuItemSystrayUpdate_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(149, 6);
			// 
			// toolStripMenuItemSystrayExit
			// 
			this.toolStripMenuItemSystrayExit.Name = "toolStripMenuItemSystrayExit";
			this.toolStripMenuItemSystrayExit.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItemSystrayExit.Text = "Exit";
			this.toolStripMenuItemSystrayExit.Click += new System.EventHandler(this.toolStripMenuItemSystrayExit_Click);
			// 
			// pictureBoxImage
			// 
			this.pictureBoxImage.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.pictureBoxImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBoxImage.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxImage.ErrorImage")));
			this.pictureBoxImage.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxImage.InitialImage")));
			this.pictureBoxImage.Location = new System.Drawing.Point(311, 63);
			this.pictureBoxImage.Name = "pictureBoxImage";
			this.pictureBoxImage.Size = new System.Drawing.Size(100, 46);
			this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBoxImage.TabIndex = 28;
			this.pictureBoxImage.TabStop = false;
			// 
			// labelImage
			// 
			this.labelImage.AutoSize = true;
			this.labelImage.Location = new System.Drawing.Point(230, 66);
			this.labelImage.Name = "labelImage";
			this.labelImage.Size = new System.Drawing.Size(64, 13);
			this.labelImage.TabIndex = 29;
			this.labelImage.Text = "Today (avg)";
			// 
			// timerLoop
			// 
			this.timerLoop.Enabled = true;
			this.timerLoop.Interval = 10;
			// 
			// MainForm
			// 
			this.AcceptButton = this.buttonDone;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(427, 310);
			this.Controls.Add(this.labelImage);
			this.Controls.Add(this.pictureBoxImage);
			this.Controls.Add(this.labelForecastDays);
			this.Controls.Add(this.linkLabelHyperlink);
			this.Controls.Add(this.labelViewOnline);
			this.Controls.Add(this.labelLatLong);
			this.Controls.Add(this.textBoxLong);
			this.Controls.Add(this.textBoxLat);
			this.Controls.Add(labelSunset);
			this.Controls.Add(this.textBoxSunset);
			this.Controls.Add(this.textBoxSunrise);
			this.Controls.Add(labelSunrise);
			this.Controls.Add(labelPressure);
			this.Controls.Add(this.textBoxPressure);
			this.Controls.Add(this.textBoxHumidity);
			this.Controls.Add(labelHumidity);
			this.Controls.Add(this.buttonConfig);
			this.Controls.Add(this.textBoxVisibility);
			this.Controls.Add(labelVisibility);
			this.Controls.Add(this.buttonOverView);
			this.Controls.Add(this.textBoxWindSpeed);
			this.Controls.Add(labelWindSpeed);
			this.Controls.Add(labelWeatherType);
			this.Controls.Add(this.textBoxWeatherType);
			this.Controls.Add(this.textBoxWindDirection);
			this.Controls.Add(labelWindDirection);
			this.Controls.Add(this.textBoxLocation);
			this.Controls.Add(this.labelLocation);
			this.Controls.Add(this.textBoxMaxTemp);
			this.Controls.Add(this.buttonUpdate);
			this.Controls.Add(this.labelToday);
			this.Controls.Add(labelMinTemp);
			this.Controls.Add(this.labelCurrent);
			this.Controls.Add(this.textBoxMinTemp);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonDone);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(435, 337);
			this.MinimumSize = new System.Drawing.Size(435, 139);
			this.Name = "MainForm";
			this.Text = "@Melsalin.Net WeatherMon";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.contextMenuStripSystray.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}
