/*
 * Imports call records from XML files under a chosen folder into the calls table of a SQL Server
 * database. The Import button collects the *.xml files beneath the folder through GetFilesInSubDir
 * and passes each path to ImportXMLFileToDB. That method reads the CALL element, skips a call
 * whose ID is already stored, and inserts a row otherwise. Caller and callee addresses become
 * short IDs through GetAddrID, which splits SIP addresses with GetSIPAddressInfo.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using VR2;
using VRAPIASM;

namespace VR2WinApp
{
	public class ImportFolder : Form
	{
		/// <summary>
		/// Its myConn is handed straight to SqlCommand, so it must hold an open SqlConnection
		/// before btnImport_Click runs; this form never assigns it.
		/// </summary>
		public VR2.DBServerSetting db_set;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbFolder;
		private System.Windows.Forms.Button btnBrowser;
		private System.Windows.Forms.Button btnImport;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

		public ImportFolder()
		{
			InitializeComponent();
		}

		//Import broken log file, directly import xml 
		public int ImportXMLFileToDB(string xmlfile)
		{
			string callID = "";
			bool succeed = true;
			string callerIP = "";
			string callerName = "";
			string calleeIP = "";
			string calleeName = "";
			string timeInit = "";
			string timeBegin = "";
			string timeEnd = "";
			string duration = "";
			string record = "";
			string DTMFBuffer = "";
			string fileNum = "";

			XmlDocument dom = new XmlDocument();
			try
			{
				// A malformed or unreadable file counts as not imported rather than stopping the
				// batch.
				dom.Load(xmlfile);
			}
			catch (Exception)
			{
				return 0;
			}

			XmlElement rootElem = dom.DocumentElement;
			XmlNode oNode = null;

			try
			{
				// Every node from ID through RECORD/PATH is required, and the first missing one
				// returns 0 before the database is touched.
				oNode = rootElem.SelectSingleNode("//CALL/ID");
				if (oNode != null)
				{
					callID = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/SIP-ID");
				if (oNode != null)
				{
					oNode.InnerText.ToString();
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/SUCCEED");
				if (oNode != null)
				{
					// Any casing of "true" counts as success; other text, including empty, means a
					// failed call.
					succeed = oNode.InnerText.ToLower() == "true";
				}
				else
				{
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/CALLER/IPADDR");
				if (oNode != null)
				{
					callerIP = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}

				oNode = rootElem.SelectSingleNode("//CALL/CALLER/NAME");
				if (oNode != null)
				{
					callerName = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/CALLER/AUDIO");
				if (oNode != null)
				{
					oNode.InnerText.ToString();
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/CALLEE/IPADDR");
				if (oNode != null)
				{
					calleeIP = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/CALLEE/NAME");
				if (oNode != null)
				{
					calleeName = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/CALLEE/AUDIO");
				if (oNode != null)
				{
					oNode.InnerText.ToString();
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/TIME/INIT");
				if (oNode != null)
				{
					timeInit = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/TIME/BEGIN");
				if (oNode != null)
				{
					timeBegin = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/TIME/END");
				if (oNode != null)
				{
					timeEnd = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/TIME/DURATION");
				if (oNode != null)
				{
					duration = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}
				oNode = rootElem.SelectSingleNode("//CALL/RECORD/PATH");
				if (oNode != null)
				{
					record = oNode.InnerText;
				}
				else
				{ 
					return 0;
				}

				// FILENUM and DTMF are optional and stay empty strings when absent.
				oNode = rootElem.SelectSingleNode("//CALL/RECORD/FILENUM");
				if (oNode != null)
				{
					fileNum = oNode.InnerText;
				}

				oNode = rootElem.SelectSingleNode("//CALL/DTMF");
				if (oNode != null)
				{
					DTMFBuffer = oNode.InnerText;
				}
			}
			catch (Exception ex)
			{
				VRAPIEnv.Log(1, ex.ToString());
			}

			//try insert into DB
			System.Data.SqlClient.SqlCommand sqlcomm = null;
			string comsql = "SELECT * FROM calls where UniqueID = @UniqueID";
			
			try
			{
				// The same command is reused for the INSERT below, so the @UniqueID added here
				// also fills the UniqueID column there.
				sqlcomm = new System.Data.SqlClient.SqlCommand(comsql, this.db_set.myConn);
				sqlcomm.CommandTimeout = 3;
				sqlcomm.Parameters.AddWithValue("@UniqueID", callID);
				System.Data.SqlClient.SqlDataReader objSearchReader = sqlcomm.ExecuteReader();
				// The reader is closed on both branches before the connection is used again,
				// because ADO.NET allows only one open reader per connection by default.
				if (objSearchReader.HasRows == true)	//already exist, do nothing
				{	
					objSearchReader.Close();
					
				}
				else
				{
					objSearchReader.Close();

					//insert this record into db
					comsql = "INSERT INTO calls(ChanID, Succeed, CallerIP, CallerID, CallerName, CalleeIP, CalleeID, CalleeName, TimeInit, TimeBegin, TimeEnd, Duration, UniqueID, RecordPath, RecordFileNum, DIR, DTMF, VRType, ChanName) VALUES(";
					// Values are appended in exactly the order of the column list above, so a
					// column change must update both. ChanID is always 1.
					int nChan = 1;
					comsql += nChan.ToString() + ", ";
					if(succeed)
						comsql += "1, ";
					else
						comsql += "0, ";
					comsql += "@CallerIP, ";
					sqlcomm.Parameters.AddWithValue("@CallerIP", callerIP);
					string c = GetAddrID(callerName);
					comsql += "@CallerID, ";
					sqlcomm.Parameters.AddWithValue("@CallerID", c);
					// CallerName, and CalleeName below, get empty strings; the names only feed the
					// ID columns.
					comsql += "'', ";

					comsql += "@CalleeIP, ";
					sqlcomm.Parameters.AddWithValue("@CalleeIP", calleeIP);
					c = GetAddrID(calleeName);
					comsql += "@CalleeID, ";
					sqlcomm.Parameters.AddWithValue("@CalleeID", c);
					comsql += "'', ";

					comsql += "@TimeInit, ";
					sqlcomm.Parameters.AddWithValue("@TimeInit", timeInit);
					// For a failed call, TimeBegin is NULL, Duration 0, RecordPath empty and
					// RecordFileNum 0, so those XML values are bound only on success.
					if (succeed)
					{
						comsql += "@TimeBegin, ";
						sqlcomm.Parameters.AddWithValue("@TimeBegin", timeBegin);
					}
					else
						comsql += "NULL, ";
					comsql += "@TimeEnd, ";
					sqlcomm.Parameters.AddWithValue("@TimeEnd", timeEnd);
					if (succeed)
					{
						comsql += "@Duration, ";
						sqlcomm.Parameters.AddWithValue("@Duration", duration);
					}
					else
						comsql += "0, ";
					comsql += "@UniqueID, ";
					if (succeed)
					{
						comsql += "@RecordPath, ";
						sqlcomm.Parameters.AddWithValue("@RecordPath", record);
						comsql += "@RecordFileNum, ";
						sqlcomm.Parameters.AddWithValue("@RecordFileNum", fileNum);
					}
					else
					{ 
						comsql += "'', ";
						comsql +="0, ";
					}
					// DIR is written as 0; the closing values give VRType 0 and an empty ChanName.
					comsql += "0, ";
					comsql += "@DTMF, ";
					sqlcomm.Parameters.AddWithValue("@DTMF", DTMFBuffer);
					comsql += "0, ''" + ")";
					
					sqlcomm.CommandText = comsql;
					int ret = sqlcomm.ExecuteNonQuery();
					
					// Anything but exactly one affected row counts as not imported.
					if (ret == 1)
						return 1; //just imported
					else
						return 0;

				}
			}
			catch (Exception)
			{
				return 0;
			}

			return 0;
		}

		/// <summary>
		/// Splits a SIP address by flag: 0 gives the text before "&lt;sip:", 1 the user part, 2 the
		/// host, and 3 the text after the host's colon. Any other flag, or a null or empty address,
		/// gives "". For "\"Desk\" &lt;sip:100@host:5060;transport=udp&gt;" the results are
		/// "\"Desk\" " with its space, "100", "host" and "5060".
		/// </summary>
		public static string GetSIPAddressInfo(int flag, string sipAddr)
		{
			if (sipAddr == null)
				return "";
			if (sipAddr.Length == 0)
				return "";

			// A bare "sip:" is wrapped in angle brackets so the "<sip:" searches below work, e.g.
			// "100 sip:200@host" becomes "100 <sip:200@host>".
			if (sipAddr.IndexOf("<sip:") == -1 && sipAddr.IndexOf("sip:") >= 0)
			{
				int c = sipAddr.IndexOf("sip:");
				if (c == 0)
				{
					sipAddr = "<" + sipAddr + ">";
				}
				else
				{
					sipAddr = sipAddr.Substring(0, c) + "<" + sipAddr.Substring(c) + ">";
				}
			}

			int i, j;
			i = 0;
			j = 0;

			//get display name
			if (flag == 0)
			{
				i = sipAddr.IndexOf("<sip:");
				if (i == -1)	//not found
				{
					return "";
				}
				else if (i == 0) //empty
				{
					return "";
				}
				return sipAddr.Substring(0, i);
			}
			else if (flag == 1)	//get user name
			{
				i = sipAddr.IndexOf("<sip:");
				if (i == -1)	//not found
				{
					return "";
				}
				else
				{
					i = i + 5;
				}
				j = sipAddr.IndexOf('@', i);
				if (j == -1)	//not found
				{
					return "";
				}
				return sipAddr.Substring(i, j - i);
			}
			else if (flag == 2)	//get ip address
			{
				// Without an '@', the host starts right after "<sip:". The part is then cut at
				// '>', at the first ';' and at the first ':'.
				i = sipAddr.IndexOf('@');
				if (i == -1)	//not found
				{
					i = sipAddr.IndexOf("<sip:");
					if (i == -1)	//not found
					{
						return "";
					}
					else
					{
						i = i + 5;
					}
				}
				else
				{
					i = i + 1;
				}
				j = sipAddr.IndexOf('>', i);
				string subs = "";
				if (j == -1)	//not found
				{
					subs = sipAddr.Substring(i);
				}
				else
				{
					subs = sipAddr.Substring(i, j - i);
				}
				i = subs.IndexOf(';');
				if (i != -1)
				{
					subs = subs.Substring(0, i);
				}

				i = subs.IndexOf(':');
				if (i != -1)
				{
					subs = subs.Substring(0, i);
				}
				return subs;
			}
			else if (flag == 3)	//transport
			{
				i = sipAddr.IndexOf('@');
				if (i == -1)	//not found
				{
					i = sipAddr.IndexOf("<sip:");
					if (i == -1)	//not found
					{
						return "";
					}
					else
					{
						i = i + 5;
					}
				}
				else
				{
					i = i + 1;
				}
				j = sipAddr.IndexOf('>', i);
				string subs = "";
				if (j == -1)	//not found
				{
					subs = sipAddr.Substring(i);
				}
				else
				{
					subs = sipAddr.Substring(i, j - i);
				}

				i = subs.IndexOf(';');
				if (i != -1)
				{
					subs = subs.Substring(0, i);
				}

				// Unlike flag 2, the text after the first colon is kept, and an address with no
				// colon gives an empty string.
				i = subs.IndexOf(':');
				if (i == -1)
				{
					subs = "";
				}
				else
				{ 
					subs = subs.Substring(i+1);
				}

				return subs;
			}
			return "";

		}


		/// <summary>
		/// Joins the display name and user part with a dash after trimming dashes, spaces and
		/// quotes and turning inner single quotes into spaces, e.g. "\"Desk\" &lt;sip:100@host&gt;"
		/// gives "Desk-100". Text without "sip:" gives "", and the result is cut to 80 characters.
		/// </summary>
		public string GetAddrID(string s)
		{

			string id = "";
			try
			{
				if (s.Contains("sip:"))
				{
					string dispname = GetSIPAddressInfo(0, s);
					string username = GetSIPAddressInfo(1, s);

					char[] trimChars = { '-', ' ', '\'', '"' };

					dispname = dispname.Trim(trimChars);
					username = username.Trim(trimChars);

					//replace ' to space
					dispname = dispname.Replace('\'', ' ');
					username = username.Replace('\'', ' ');

					//trim again
					dispname = dispname.Trim();
					username = username.Trim();

					if (dispname.Length > 0)
						id = dispname + "-" + username;
					else
						id = username;
				}
			}
			catch (Exception)
			{
				// If splitting throws, the raw input is used as the ID.
				id = s;
			}

			if (id.Length > 80)
				id = id.Substring(0, 80);

			return id;
		}

		/// <summary>
		/// Adds every matching file in dir, then recurses into each subdirectory, so a folder's own
		/// files come before its children's. Directory errors propagate to the caller.
		/// </summary>
		public void GetFilesInSubDir(string dir, List<string> filenames, string ext)
		{
			DirectoryInfo dirInfo = new DirectoryInfo(dir);
			FileInfo[] allfile = dirInfo.GetFiles(ext);
			DirectoryInfo[] sub_Dir = dirInfo.GetDirectories();
			foreach (FileInfo info in allfile)
			{
				filenames.Add(info.FullName);
			}

			foreach (DirectoryInfo subinfo in sub_Dir)
			{
				GetFilesInSubDir(subinfo.FullName, filenames, ext);
			}
		}

		private void btnBrowser_Click(object sender, EventArgs e)
		{
			if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				tbFolder.Text = this.folderBrowserDialog1.SelectedPath;
			}
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			List<string> files = new List<string>();			
			try
			{
				// A bad folder shows the error and stops before any file is imported.
				GetFilesInSubDir(tbFolder.Text, files, "*.xml");
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error");
				return;
			}

			int count = 0;
			foreach (string f in files)
			{
				// Each file is imported on its own; a failing file adds 0 and the loop goes on.
				count += ImportXMLFileToDB(f);
			}
			MessageBox.Show(count.ToString() + " records imported");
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
			this.label1 = new System.Windows.Forms.Label();
			this.tbFolder = new System.Windows.Forms.TextBox();
			this.btnBrowser = new System.Windows.Forms.Button();
			this.btnImport = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Recording Folder:";
			// 
			// tbFolder
			// 
			this.tbFolder.Location = new System.Drawing.Point(121, 21);
			this.tbFolder.Name = "tbFolder";
			this.tbFolder.Size = new System.Drawing.Size(265, 20);
			this.tbFolder.TabIndex = 1;
			// 
			// btnBrowser
			// 
			this.btnBrowser.Location = new System.Drawing.Point(390, 19);
			this.btnBrowser.Name = "btnBrowser";
			this.btnBrowser.Size = new System.Drawing.Size(58, 23);
			this.btnBrowser.TabIndex = 2;
			this.btnBrowser.Text = "......";
			this.btnBrowser.UseVisualStyleBackColor = true;
			this.btnBrowser.Click += new System.EventHandler(this.btnBrowser_Click);
			// 
			// btnImport
			// 
			this.btnImport.Location = new System.Drawing.Point(27, 73);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(127, 23);
			this.btnImport.TabIndex = 3;
			this.btnImport.Text = "Import to Database";
			this.btnImport.UseVisualStyleBackColor = true;
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// ImportFolder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(475, 111);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnBrowser);
			this.Controls.Add(this.tbFolder);
			this.Controls.Add(this.label1);
			this.Name = "ImportFolder";
			this.Text = "Import Recording Folder to DB";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
