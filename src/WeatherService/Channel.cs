/*
 * Modal list of feed channels opened by Config's Browse button. The names and feed URLs are read
 * from channels.xml in the working directory, next to config.xml, with DataSet.ReadXml as
 * loadConfig does. OK with a channel chosen stores its URL in strMyURL and its name in
 * Config.SelChannel; Config copies strMyURL into its URL box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace WeatherService
{
	public class Channel : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox listBoxChannels;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		/// <summary>
		/// Static, so the chosen URL outlives the dialog and stays until another channel is chosen
		/// with OK.
		/// </summary>
		public static string strMyURL;
		public static string strChannelFName = "channels.xml";
		/// <summary>
		/// Keeps the parsed channel list after construction, so buttonOK_Click can find the row
		/// behind the chosen entry.
		/// </summary>
		public DataSet dsChannels = new DataSet();

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Channel));
			this.listBoxChannels = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listBoxChannels
			// 
			this.listBoxChannels.Location = new System.Drawing.Point(12, 12);
			this.listBoxChannels.Name = "listBoxChannels";
			this.listBoxChannels.Size = new System.Drawing.Size(246, 134);
			this.listBoxChannels.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(102, 156);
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
			this.buttonCancel.Location = new System.Drawing.Point(183, 156);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// Channel
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(270, 191);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.listBoxChannels);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Channel";
			this.Text = "Channels";
			this.ResumeLayout(false);

		}
		#endregion

		public Channel()
		{
			InitializeComponent();
			try
			{
				dsChannels.ReadXml(strChannelFName);
				// Entries are added in row order, so a list index equals its row index in the
				// channel table; buttonOK_Click depends on this.
				foreach (DataRow drChannel in dsChannels.Tables["channel"].Rows)
				{
					listBoxChannels.Items.Add(drChannel["name"].ToString());
				}
			}
			catch (Exception e)
			{
				// Any failure, reading the file or finding the channel table, shows this warning
				// and leaves the list empty or partly filled.
				MessageBox.Show("Unable to open channel list!","Channel error",MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Nothing chosen leaves strMyURL as it was.
			if (listBoxChannels.SelectedIndex >= 0)
			{
				DataRow drChannel = dsChannels.Tables["channel"].Rows[listBoxChannels.SelectedIndex];
				strMyURL = drChannel["url"].ToString();
				Config.SelChannel = drChannel["name"].ToString();
			}
		}
	}
}
