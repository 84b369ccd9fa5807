/*
 * Settings dialog that fills its controls from static fields on MainForm when constructed and
 * writes checked values back to those fields when OK or Apply is pressed. ApplyConfig reads each
 * control's text, tests it with a rule for that field, and either stores it on MainForm or shows a
 * warning and keeps the old value. Browse opens a modal Channel dialog and copies its static
 * strMyURL into the feed box, so it reaches MainForm only through a later ApplyConfig.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace WeatherService
{
	public class Config : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.Label labeliDebug;
		private System.Windows.Forms.Label labelAlwaysOnTop;
		private System.Windows.Forms.Label labeliUpdFreq;
		private System.Windows.Forms.Label labelRSSURL;
		private System.Windows.Forms.TextBox textBoxRSSURL;
		private System.Windows.Forms.Label labeldOpacity;
		private System.Windows.Forms.Label labelHideMinimized;
		private System.Windows.Forms.TextBox textBoxiUpdFreq;
		private System.Windows.Forms.TextBox textBoxdOpacity;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelConfigFile;
		private System.Windows.Forms.TextBox textBoxConfFile;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.ComboBox comboBoxHideMinimized;
		private System.Windows.Forms.ComboBox comboBoxAlwaysOnTop;
		private System.Windows.Forms.ComboBox comboBoxiDebug;
		private System.Windows.Forms.Label labelInfo;
		public static string SelChannel;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.ComboBox comboBoxLogEvents;
		private System.Windows.Forms.Label labelLogEvents;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
			this.labelTitle = new System.Windows.Forms.Label();
			this.labeliDebug = new System.Windows.Forms.Label();
			this.labelAlwaysOnTop = new System.Windows.Forms.Label();
			this.labeliUpdFreq = new System.Windows.Forms.Label();
			this.labelRSSURL = new System.Windows.Forms.Label();
			this.textBoxRSSURL = new System.Windows.Forms.TextBox();
			this.labeldOpacity = new System.Windows.Forms.Label();
			this.labelHideMinimized = new System.Windows.Forms.Label();
			this.textBoxiUpdFreq = new System.Windows.Forms.TextBox();
			this.textBoxdOpacity = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelConfigFile = new System.Windows.Forms.Label();
			this.textBoxConfFile = new System.Windows.Forms.TextBox();
			this.buttonApply = new System.Windows.Forms.Button();
			this.comboBoxHideMinimized = new System.Windows.Forms.ComboBox();
			this.comboBoxAlwaysOnTop = new System.Windows.Forms.ComboBox();
			this.comboBoxiDebug = new System.Windows.Forms.ComboBox();
			this.labelInfo = new System.Windows.Forms.Label();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.comboBoxLogEvents = new System.Windows.Forms.ComboBox();
			this.labelLogEvents = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelTitle.Location = new System.Drawing.Point(13, 13);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(177, 13);
			this.labelTitle.TabIndex = 0;
			this.labelTitle.Text = "WeatherService Configuration";
			// 
			// labeliDebug
			// 
			this.labeliDebug.AutoSize = true;
			this.labeliDebug.Location = new System.Drawing.Point(13, 162);
			this.labeliDebug.Name = "labeliDebug";
			this.labeliDebug.Size = new System.Drawing.Size(114, 13);
			this.labeliDebug.TabIndex = 1;
			this.labeliDebug.Text = "Enable Service Debug";
			// 
			// labelAlwaysOnTop
			// 
			this.labelAlwaysOnTop.AutoSize = true;
			this.labelAlwaysOnTop.Location = new System.Drawing.Point(13, 188);
			this.labelAlwaysOnTop.Name = "labelAlwaysOnTop";
			this.labelAlwaysOnTop.Size = new System.Drawing.Size(77, 13);
			this.labelAlwaysOnTop.TabIndex = 2;
			this.labelAlwaysOnTop.Text = "Always on Top";
			// 
			// labeliUpdFreq
			// 
			this.labeliUpdFreq.AutoSize = true;
			this.labeliUpdFreq.Location = new System.Drawing.Point(13, 214);
			this.labeliUpdFreq.Name = "labeliUpdFreq";
			this.labeliUpdFreq.Size = new System.Drawing.Size(121, 13);
			this.labeliUpdFreq.TabIndex = 3;
			this.labeliUpdFreq.Text = "Update Frequency (Min)";
			// 
			// labelRSSURL
			// 
			this.labelRSSURL.AutoSize = true;
			this.labelRSSURL.Location = new System.Drawing.Point(16, 71);
			this.labelRSSURL.Name = "labelRSSURL";
			this.labelRSSURL.Size = new System.Drawing.Size(84, 13);
			this.labelRSSURL.TabIndex = 4;
			this.labelRSSURL.Text = "RSS Feed URL:";
			// 
			// textBoxRSSURL
			// 
			this.textBoxRSSURL.Location = new System.Drawing.Point(16, 88);
			this.textBoxRSSURL.Name = "textBoxRSSURL";
			this.textBoxRSSURL.Size = new System.Drawing.Size(156, 20);
			this.textBoxRSSURL.TabIndex = 3;
			// 
			// labeldOpacity
			// 
			this.labeldOpacity.AutoSize = true;
			this.labeldOpacity.Location = new System.Drawing.Point(13, 240);
			this.labeldOpacity.Name = "labeldOpacity";
			this.labeldOpacity.Size = new System.Drawing.Size(115, 13);
			this.labeldOpacity.TabIndex = 6;
			this.labeldOpacity.Text = "Window Opacity (0 - 1)";
			// 
			// labelHideMinimized
			// 
			this.labelHideMinimized.AutoSize = true;
			this.labelHideMinimized.Location = new System.Drawing.Point(13, 265);
			this.labelHideMinimized.Name = "labelHideMinimized";
			this.labelHideMinimized.Size = new System.Drawing.Size(107, 13);
			this.labelHideMinimized.TabIndex = 7;
			this.labelHideMinimized.Text = "Hide when Minimized";
			// 
			// textBoxiUpdFreq
			// 
			this.textBoxiUpdFreq.Location = new System.Drawing.Point(155, 211);
			this.textBoxiUpdFreq.Name = "textBoxiUpdFreq";
			this.textBoxiUpdFreq.Size = new System.Drawing.Size(100, 20);
			this.textBoxiUpdFreq.TabIndex = 8;
			// 
			// textBoxdOpacity
			// 
			this.textBoxdOpacity.Location = new System.Drawing.Point(155, 237);
			this.textBoxdOpacity.Name = "textBoxdOpacity";
			this.textBoxdOpacity.Size = new System.Drawing.Size(100, 20);
			this.textBoxdOpacity.TabIndex = 9;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(12, 323);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(97, 323);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// labelConfigFile
			// 
			this.labelConfigFile.AutoSize = true;
			this.labelConfigFile.Location = new System.Drawing.Point(16, 117);
			this.labelConfigFile.Name = "labelConfigFile";
			this.labelConfigFile.Size = new System.Drawing.Size(91, 13);
			this.labelConfigFile.TabIndex = 15;
			this.labelConfigFile.Text = "Configuration File:";
			// 
			// textBoxConfFile
			// 
			this.textBoxConfFile.Location = new System.Drawing.Point(16, 133);
			this.textBoxConfFile.Name = "textBoxConfFile";
			this.textBoxConfFile.Size = new System.Drawing.Size(239, 20);
			this.textBoxConfFile.TabIndex = 5;
			// 
			// buttonApply
			// 
			this.buttonApply.Location = new System.Drawing.Point(183, 323);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(72, 23);
			this.buttonApply.TabIndex = 10;
			this.buttonApply.Text = "Apply";
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// comboBoxHideMinimized
			// 
			this.comboBoxHideMinimized.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxHideMinimized.FormattingEnabled = true;
			this.comboBoxHideMinimized.Items.AddRange(new object[] {
            "true",
            "false"});
			this.comboBoxHideMinimized.Location = new System.Drawing.Point(155, 262);
			this.comboBoxHideMinimized.Name = "comboBoxHideMinimized";
			this.comboBoxHideMinimized.Size = new System.Drawing.Size(100, 21);
			this.comboBoxHideMinimized.TabIndex = 10;
			// 
			// comboBoxAlwaysOnTop
			// 
			this.comboBoxAlwaysOnTop.AllowDrop = true;
			this.comboBoxAlwaysOnTop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxAlwaysOnTop.FormattingEnabled = true;
			this.comboBoxAlwaysOnTop.Items.AddRange(new object[] {
            "true",
            "false"});
			this.comboBoxAlwaysOnTop.Location = new System.Drawing.Point(155, 185);
			this.comboBoxAlwaysOnTop.Name = "comboBoxAlwaysOnTop";
			this.comboBoxAlwaysOnTop.Size = new System.Drawing.Size(100, 21);
			this.comboBoxAlwaysOnTop.TabIndex = 7;
			// 
			// comboBoxiDebug
			// 
			this.comboBoxiDebug.AllowDrop = true;
			this.comboBoxiDebug.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxiDebug.FormattingEnabled = true;
			this.comboBoxiDebug.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
			this.comboBoxiDebug.Location = new System.Drawing.Point(155, 159);
			this.comboBoxiDebug.Name = "comboBoxiDebug";
			this.comboBoxiDebug.Size = new System.Drawing.Size(100, 21);
			this.comboBoxiDebug.TabIndex = 6;
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelInfo.Location = new System.Drawing.Point(26, 36);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(13, 13);
			this.labelInfo.TabIndex = 16;
			this.labelInfo.Text = "0";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Location = new System.Drawing.Point(183, 86);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(72, 23);
			this.buttonBrowse.TabIndex = 4;
			this.buttonBrowse.Text = "Browse...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// comboBoxLogEvents
			// 
			this.comboBoxLogEvents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxLogEvents.FormattingEnabled = true;
			this.comboBoxLogEvents.Items.AddRange(new object[] {
            "true",
            "false"});
			this.comboBoxLogEvents.Location = new System.Drawing.Point(155, 289);
			this.comboBoxLogEvents.Name = "comboBoxLogEvents";
			this.comboBoxLogEvents.Size = new System.Drawing.Size(100, 21);
			this.comboBoxLogEvents.TabIndex = 17;
			// 
			// labelLogEvents
			// 
			this.labelLogEvents.AutoSize = true;
			this.labelLogEvents.Location = new System.Drawing.Point(13, 292);
			this.labelLogEvents.Name = "labelLogEvents";
			this.labelLogEvents.Size = new System.Drawing.Size(112, 13);
			this.labelLogEvents.TabIndex = 18;
			this.labelLogEvents.Text = "Enable Event Logging";
			// 
			// Config
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(270, 358);
			this.Controls.Add(this.labelLogEvents);
			this.Controls.Add(this.comboBoxLogEvents);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.labelInfo);
			this.Controls.Add(this.comboBoxiDebug);
			this.Controls.Add(this.comboBoxAlwaysOnTop);
			this.Controls.Add(this.comboBoxHideMinimized);
			this.Controls.Add(this.buttonApply);
			this.Controls.Add(this.textBoxConfFile);
			this.Controls.Add(this.labelConfigFile);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxdOpacity);
			this.Controls.Add(this.textBoxiUpdFreq);
			this.Controls.Add(this.labelHideMinimized);
			this.Controls.Add(this.labeldOpacity);
			this.Controls.Add(this.textBoxRSSURL);
			this.Controls.Add(this.labelRSSURL);
			this.Controls.Add(this.labeliUpdFreq);
			this.Controls.Add(this.labelAlwaysOnTop);
			this.Controls.Add(this.labeliDebug);
			this.Controls.Add(this.labelTitle);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(278, 385);
			this.MinimumSize = new System.Drawing.Size(278, 385);
			this.Name = "Config";
			this.Text = "Config";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		public Config()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Replaces the designer's placeholder text "0" with a notice about when settings take
			// effect.
			labelInfo.Text = "Settings may only be applied after you have" +
				Environment.NewLine + "updated the feed or restarted the application.";
			// UpdateGUI
			UpdateGUI();
		}

		public void UpdateGUI()
		{
			// Any main-window opacity below 1.0 makes the dialog a fixed 0.90; for example, 0.5
			// still gives 0.90.
			if (MainForm.dOpacity < 1.0)
			{
				this.Opacity = 0.90;
			}
			textBoxConfFile.Text = MainForm.strConfFName;
			textBoxRSSURL.Text = MainForm.strRSSURL;
			comboBoxiDebug.Text = MainForm.intDebugMode.ToString();
			comboBoxAlwaysOnTop.Text = MainForm.bOnTop.ToString();
			textBoxiUpdFreq.Text = MainForm.iUpdFreq.ToString();
			textBoxdOpacity.Text = MainForm.dOpacity.ToString();
			comboBoxHideMinimized.Text = MainForm.bHideMinimized.ToString();
			comboBoxLogEvents.Text = MainForm.bLogEvents.ToString();
		}

		public void ApplyConfig()
		{
			MainForm.strConfFName = textBoxConfFile.Text;
			string strRSSURL = textBoxRSSURL.Text;
			string striDebug = comboBoxiDebug.Text;
			string strbOnTop = comboBoxAlwaysOnTop.Text;
			string striUpdFreq = textBoxiUpdFreq.Text;
			string strdOpacity = textBoxdOpacity.Text;
			string strHideMinimized = comboBoxHideMinimized.Text;
			string strLogEvents = comboBoxLogEvents.Text;


			try
			{
				// Addresses of ten characters or fewer are rejected with a warning, but the
				// remaining fields are still processed.
				if (strRSSURL.Length > 10)
				{
					MainForm.strRSSURL = strRSSURL;
				}
				else
				{
					MessageBox.Show("Invalid URL", "Config error", 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// An empty or non-numeric level throws here, jumping to the outer catch and
				// skipping every later field. Zero or negative values are stored as 0.
				if (Int32.Parse(striDebug) > 0)
				{
					MainForm.intDebugMode = Int32.Parse(striDebug);
				}
				else
				{
					MainForm.intDebugMode = 0;
				}
				try
				{
					// TryParse does not throw; unrecognized text sets bOnTop to false, and the
					// warning below is not shown.
					Boolean.TryParse(strbOnTop, out MainForm.bOnTop);
				}
				catch (Exception e)
				{
					MessageBox.Show("Invalid On Top mode", "Config error", 
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				// An empty box leaves the interval unchanged. If a new value differs from the
				// current one, the restart notice appears before it is stored; for example, 15
				// changed to "30" shows the notice and then stores 30. Non-numeric text keeps the
				// old value.
				if (striUpdFreq.Length > 0)
				{
					try
					{
						int iUpdFreq = Int32.Parse(striUpdFreq);
						if (iUpdFreq != MainForm.iUpdFreq)
						{
							MessageBox.Show("Please save your settings and restart the application for the new settings to take effect.", 
								"New configuration",
								MessageBoxButtons.OK, 
								MessageBoxIcon.Information);
						}
						MainForm.iUpdFreq = iUpdFreq;
					}
					catch (Exception e)
					{
						MessageBox.Show("Invalid update frequency", "Config error", 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				// Only three-character text is considered, such as "0.5" or "1.0". Entries like
				// "1" or "0.75" are ignored silently, and Double.Parse follows the current
				// culture's decimal separator.
				if (strdOpacity.Length == 3)
				{
					try
					{
						MainForm.dOpacity = Double.Parse(strdOpacity);
					}
					catch (Exception e)
					{
						MessageBox.Show("Invalid opacity specified", "Config error", 
							MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				// The length test skips an empty selection, so nothing changes when no item is
				// chosen. Otherwise only the exact lowercase words are accepted.
				if (strHideMinimized.Length > 3)
				{
					switch (strHideMinimized)
					{
						case "true" :
							MainForm.bHideMinimized = true;
							break;
						case "false" :
							MainForm.bHideMinimized = false;
							break;
						default :
							MessageBox.Show("Invalid minimize parameter.\n\nAvailable options: true, false", "Config error", 
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
					}
				}
				// Same rule as hide-when-minimized: empty leaves the value alone, and anything
				// other than "true" or "false" warns.
				if (strLogEvents.Length > 3)
				{
					switch (strLogEvents)
					{
						case "true" :
							MainForm.bLogEvents = true;
							break;
						case "false" :
							MainForm.bLogEvents = false;
							break;
						default :
							MessageBox.Show("Invalid log parameter.\n\nAvailable options: true, false", "Config error", 
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
					}
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Your settings could not be applied", "Config error", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// The dialog closes even when some fields were rejected, so rejected entries are lost.
			ApplyConfig();
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		public void buttonApply_Click(object sender, System.EventArgs e)
		{
			// The flag is set before validation, so it is raised even when every field fails; the
			// dialog stays open.
			MainForm.bApplySettings = true;
			ApplyConfig();
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			// The wait cursor is shown while the Channel dialog runs modally and is reset once it
			// returns.
			this.Cursor = Cursors.WaitCursor;
			Form frmBrowse = new Channel();
			DialogResult res = frmBrowse.ShowDialog();
			frmBrowse.Dispose();
			if (res == DialogResult.OK)
			{
				// Confirming without a chosen address leaves the current text untouched.
				if(Channel.strMyURL != null)
				{
					textBoxRSSURL.Text = Channel.strMyURL;
				}
				
				// Debug level 1 or higher echoes the chosen address.
				if (MainForm.intDebugMode >= 1)
				{
					MessageBox.Show(textBoxRSSURL.Text, "Selected URL", 
								MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			this.Cursor = Cursors.Default;
		}

	}
}
