/*
 * The program's main window owns the MyGTAPIEnv, turns each of its telephony callbacks into one
 * status text and adds that text to an event list. It reads VR2Config.xml afresh each time the
 * Options or Quick Search button is pressed. Options edits the loaded XmlDocument in place and
 * writes it back only on OK, while two settings go to a per-user registry key. Quick Search gets a
 * DBServerSetting built from the same file. Nothing is cached between clicks, so settings saved by
 * Options are seen by the next Quick Search.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using VR2;

namespace VR2WinApp
{
	/// <summary>
	/// The softphone window, the program's main window. It shows each telephony event that its
	/// MyGTAPIEnv passes on, and opens the Options and Quick Search windows.
	/// </summary>
	public class RTListenSoftphone : Form
	{
		/// <summary>
		/// Where the caller keeps the settings that are not in VR2Config.xml.
		/// </summary>
		public const string RegistryKeyName = "Software\\VR2WinApp";

		public MyGTAPIEnv gtapi;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lbRegStatus;
		private System.Windows.Forms.Label lbCallStatus;
		private System.Windows.Forms.ListBox lbEvents;
		private System.Windows.Forms.Button btnOptions;
		private System.Windows.Forms.Button btnQuickSearch;

		public RTListenSoftphone()
		{
			InitializeComponent();
			gtapi = new MyGTAPIEnv();
			gtapi.mainForm = this;
		}

		public static string ConfigFileName
		{
			// Resolved next to the executable, not the current directory, so the file is found
			// whatever directory the program is started from.
			get { return Application.StartupPath + "\\VR2Config.xml"; }
		}

		/// <summary>
		/// The engine calls the On_Recv* methods from its own thread, so each event is shown on the
		/// window's thread.
		/// </summary>
		private void ShowEvent(string callStatus, string regStatus)
		{
			if (this.InvokeRequired)
			{
				// BeginInvoke queues the call and returns at once, so the engine's thread does not
				// wait for the window to draw.
				this.BeginInvoke(new Action<string, string>(ShowEvent), callStatus, regStatus);
				return;
			}
			if (regStatus != null)
			{
				lbRegStatus.Text = regStatus;
			}
			if (callStatus != null)
			{
				lbCallStatus.Text = callStatus;
			}
			// Every On_Recv* method passes exactly one of the two texts, so this lists whichever
			// was given; if both were set, the call text would be listed.
			lbEvents.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + (callStatus ?? regStatus));
			// Scrolls the list so the newest line is in view.
			lbEvents.TopIndex = lbEvents.Items.Count - 1;
		}

		public void On_RecvConnected(int ch)
		{
			ShowEvent("Channel " + ch + ": Connected", null);
		}

		public void On_RecvOffered(int ch, string sCaller, string sCallee, string sDestAddr, string sViaAddr, string sFromIP, ushort nFromPort)
		{
			ShowEvent("Channel " + ch + ": Offered from " + sCaller + " to " + sCallee + " (" + sFromIP + ":" + nFromPort + ")", null);
		}

		public void On_RecvDialing(int ch, string sCaller, string sCallee)
		{
			ShowEvent("Channel " + ch + ": Dialing " + sCallee + " from " + sCaller, null);
		}

		public void On_RecvRinging(int ch)
		{
			ShowEvent("Channel " + ch + ": Ringing", null);
		}

		public void On_RecvIdle(int ch, int code, string desc)
		{
			ShowEvent("Channel " + ch + ": Idle (" + code + " " + desc + ")", null);
		}

		public void On_RecvRegStatus(int user_id, int status, int regtime)
		{
			ShowEvent(null, "Registration: user " + user_id + ", status " + status + ", expires in " + regtime + " s");
		}

		public void On_RecvHolding(int ch, int hold_on)
		{
			// Any nonzero hold_on counts as on hold: 1 on channel 2 shows "Channel 2: Holding",
			// and 0 shows "Channel 2: Resumed".
			ShowEvent("Channel " + ch + (hold_on != 0 ? ": Holding" : ": Resumed"), null);
		}

		/// <summary>
		/// The names of this machine's network adapters; VR2Config.xml's VoIP/NIC is an index into
		/// this list.
		/// </summary>
		public static List<string> GetNICs()
		{
			List<string> nics = new List<string>();
			// The list keeps the order the system returns, and VoIP/NIC stores a position in it
			// rather than a name.
			foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
			{
				nics.Add(nic.Description);
			}
			return nics;
		}

		/// <summary>
		/// Fills the database setting from the Database section of the configuration.
		/// </summary>
		public static DBServerSetting GetDBSetting(XmlDocument xmlCfg)
		{
			DBServerSetting dbSet = new DBServerSetting();
			XmlElement docElem = xmlCfg.DocumentElement;
			// The leading // searches the whole document, and a missing element leaves the value
			// set by the DBServerSetting constructor.
			XmlNode tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/DBType");
			if (tmpNode != null)
			{
				int.TryParse(tmpNode.InnerText.Trim(), out dbSet.dbType);
			}
			tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/DBServer");
			if (tmpNode != null)
			{
				dbSet.sDBServer = tmpNode.InnerText.Trim();
			}
			tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/DBName");
			if (tmpNode != null)
			{
				dbSet.sDBName = tmpNode.InnerText.Trim();
			}
			tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/AuthType");
			if (tmpNode != null)
			{
				// TryParse stores 0 when the text is not a number, so a value such as "yes"
				// selects SQL Authentication with the user name and password below.
				int.TryParse(tmpNode.InnerText.Trim(), out dbSet.authType);
			}
			tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/UserName");
			if (tmpNode != null)
			{
				dbSet.sUserName = tmpNode.InnerText.Trim();
			}
			tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/Password");
			if (tmpNode != null)
			{
				dbSet.sPassword = tmpNode.InnerText.Trim();
			}
			return dbSet;
		}

		private XmlDocument LoadConfig()
		{
			XmlDocument xmlCfg = new XmlDocument();
			try
			{
				xmlCfg.Load(ConfigFileName);
			}
			catch (Exception)
			{
				// Callers treat null as "do nothing", so a missing or malformed file only costs
				// this message.
				MessageBox.Show("Failed to load " + ConfigFileName);
				return null;
			}
			return xmlCfg;
		}

		/// <summary>
		/// Shows the Options on VR2Config.xml and saves the file only after OK. The start on boot
		/// flag and the admin password are kept in the registry, not in the file.
		/// </summary>
		private void btnOptions_Click(object sender, EventArgs e)
		{
			XmlDocument xmlCfg = LoadConfig();
			if (xmlCfg == null)
				return;

			// CreateSubKey opens the key or creates it on first use, so the GetValue defaults
			// below (0 and empty) apply until a value has been written.
			RegistryKey regKey = Registry.CurrentUser.CreateSubKey(RegistryKeyName);
			VR2Options options = new VR2Options();
			options.xmlCfg = xmlCfg;
			options.NICs = GetNICs();
			options.StartRecordingOnBoot = Convert.ToInt32(regKey.GetValue("StartRecordingOnBoot", 0));
			options.AdminPassword = Convert.ToString(regKey.GetValue("AdminPassword", ""));
			DialogResult result = options.ShowDialog(this);

			// The Set button changes the password at once, so it is kept whichever way the dialog
			// closed; the other settings only after OK.
			regKey.SetValue("AdminPassword", options.AdminPassword);
			if (result == DialogResult.OK)
			{
				// An int is stored as a DWORD, which Convert.ToInt32 reads back the next time the
				// dialog opens.
				regKey.SetValue("StartRecordingOnBoot", options.StartRecordingOnBoot);
				try
				{
					// Saves the same XmlDocument the dialog edited; after Cancel those edits are
					// dropped, since the next click reloads the file.
					xmlCfg.Save(ConfigFileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Failed to save " + ConfigFileName + "\r\n" + ex.Message, "Error");
				}
			}
			regKey.Close();
			options.Dispose();
		}

		private void btnQuickSearch_Click(object sender, EventArgs e)
		{
			XmlDocument xmlCfg = LoadConfig();
			if (xmlCfg == null)
				return;

			QuickSearch quickSearch = new QuickSearch();
			// Shown without blocking, so the main window stays usable and each click opens another
			// search window with settings read at that moment.
			quickSearch.db_set = GetDBSetting(xmlCfg);
			quickSearch.Show(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lbRegStatus = new System.Windows.Forms.Label();
			this.lbCallStatus = new System.Windows.Forms.Label();
			this.lbEvents = new System.Windows.Forms.ListBox();
			this.btnOptions = new System.Windows.Forms.Button();
			this.btnQuickSearch = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbRegStatus
			// 
			this.lbRegStatus.AutoSize = true;
			this.lbRegStatus.Location = new System.Drawing.Point(12, 15);
			this.lbRegStatus.Name = "lbRegStatus";
			this.lbRegStatus.Size = new System.Drawing.Size(130, 13);
			this.lbRegStatus.TabIndex = 0;
			this.lbRegStatus.Text = "Registration: not registered";
			// 
			// lbCallStatus
			// 
			this.lbCallStatus.AutoSize = true;
			this.lbCallStatus.Location = new System.Drawing.Point(12, 37);
			this.lbCallStatus.Name = "lbCallStatus";
			this.lbCallStatus.Size = new System.Drawing.Size(60, 13);
			this.lbCallStatus.TabIndex = 1;
			this.lbCallStatus.Text = "No call";
			// 
			// lbEvents
			// 
			this.lbEvents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lbEvents.FormattingEnabled = true;
			this.lbEvents.HorizontalScrollbar = true;
			this.lbEvents.Location = new System.Drawing.Point(12, 60);
			this.lbEvents.Name = "lbEvents";
			this.lbEvents.Size = new System.Drawing.Size(460, 225);
			this.lbEvents.TabIndex = 2;
			// 
			// btnOptions
			// 
			this.btnOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOptions.Location = new System.Drawing.Point(12, 296);
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Size = new System.Drawing.Size(100, 23);
			this.btnOptions.TabIndex = 3;
			this.btnOptions.Text = "Options";
			this.btnOptions.UseVisualStyleBackColor = true;
			this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
			// 
			// btnQuickSearch
			// 
			this.btnQuickSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnQuickSearch.Location = new System.Drawing.Point(122, 296);
			this.btnQuickSearch.Name = "btnQuickSearch";
			this.btnQuickSearch.Size = new System.Drawing.Size(100, 23);
			this.btnQuickSearch.TabIndex = 4;
			this.btnQuickSearch.Text = "Quick Search";
			this.btnQuickSearch.UseVisualStyleBackColor = true;
			this.btnQuickSearch.Click += new System.EventHandler(this.btnQuickSearch_Click);
			// 
			// RTListenSoftphone
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(484, 331);
			this.Controls.Add(this.btnQuickSearch);
			this.Controls.Add(this.btnOptions);
			this.Controls.Add(this.lbEvents);
			this.Controls.Add(this.lbCallStatus);
			this.Controls.Add(this.lbRegStatus);
			this.Name = "RTListenSoftphone";
			this.Text = "VR2 Softphone";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
