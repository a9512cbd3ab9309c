/*
 * A Windows Forms window that looks up recorded calls in a SQL Server call-log table by caller,
 * callee and time range, then plays, emails, copies, locates or deletes the recordings. SearchData
 * builds the query and binds the rows to the grid, and every other handler reads grid cells by
 * index in the SELECT order: caller, callee, three times, duration, recording path, unique id.
 * RowIndexSelected, set by the grid's mouse-down handler, is the row used by the context menu,
 * email and copy actions, while Play and Delete read the grid's selection. db_set must be assigned
 * from outside before any search or delete, and email_set is filled from VR2Config.xml when the
 * form loads.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using VRAPIASM;
using VR2;
using System.Collections.Specialized;

#endregion

namespace VR2WinApp
{
	/// <summary>
	/// Summary description for QuickSearch.
	/// Notes: the search method will extract all records from Database
	/// according to the search conditions of:
	/// Caller Id, Callee Id and Time Range.
	/// </summary>
    public class QuickSearch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Connection settings and table name for the call log; nothing in this class assigns it,
        /// so it must be set before the form searches or deletes.
        /// </summary>
        public DBServerSetting db_set;
        /// <summary>
        /// Last caller and callee filter text taken from the text boxes by the Search button.
        /// </summary>
        public string sCaller;
        public string sCallee;
        /// <summary>
        /// Not read or written anywhere in this class; SearchData takes its range from the pickers
        /// directly.
        /// </summary>
        public DateTime dtBegin;
        public DateTime dtEnd;
        /// <summary>
        /// Grid row the last mouse press landed on, or -1 when the press hit no data row or the
        /// grid was just reloaded.
        /// </summary>
        public int RowIndexSelected;
        /// <summary>
        /// SMTP settings handed to the email dialog; created in the constructor and filled by
        /// LoadEmailNetConfigFromXML.
        /// </summary>
        public EmailServerSetting email_set;

        /// <summary>
        /// Designer-created controls; their layout and event wiring are set in InitializeComponent.
        /// </summary>
        private SplitContainer splitContainer1;
        private TextBox tbTotalSize;
        private Label label8;
        private TextBox tbTotalDuration;
        private Label label7;
        private TextBox tbTotalFiles;
        private Label label4;
        private Button btnDeleteAll;
        private Button btnDelete;
        private Button btnRecFolder;
        private Button btnPlay;
        private GroupBox groupBox1;
        private Label label2;
        private Button btnSearch;
        private Label label6;
        private DateTimePicker dtPicker2;
        private DateTimePicker dtPicker1;
        private Label label5;
        private TextBox tbCallee;
        private Label label3;
        private TextBox tbCaller;
        private Label label1;
        private DataGridView dataGridView1;
        private Button btnCopyToClipboard;
        private Button btnEmailRecording;

        private System.ComponentModel.IContainer components;

        public QuickSearch()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // -1 means no row has been picked yet, so the row actions refuse to run until the user
            // clicks a row.
            RowIndexSelected = -1;
            // Created here so LoadEmailNetConfigFromXML has an object to fill in during Load.
            email_set = new EmailServerSetting();
        }

        /// <summary>
        /// Reads an XML flag: trimmed text equal to "true" in any letter case, or exactly "1",
        /// gives true; any other text and a missing node give false.
        /// </summary>
        public static bool GetBooleanFromXMLNode(XmlNode tmpNode)
        {
            if (tmpNode != null)
            {
                // if the tmpNode.innerText = "true" or = "1", return true.
                // otherwise return false
                if (tmpNode.InnerText.Trim().ToUpper() == "TRUE")
                    return true;
                else if (tmpNode.InnerText.Trim() == "1")
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Fills email_set from the SMTPServer section of the given config file. Returns false only
        /// when the file cannot be loaded; any error while reading the values is logged and the
        /// method still returns true.
        /// </summary>
        public bool LoadEmailNetConfigFromXML(string xmlFileName)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(xmlFileName);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to load " + xmlFileName);
                return false;
            }
            XmlElement rootNode = xmlDoc.DocumentElement;
            XmlNode writeNode = null;
            try
            {
                // The leading // in the XPath searches the whole document, so the path works no
                // matter which node the query starts from.
                writeNode = rootNode.SelectSingleNode("//VoiceRecorder/SMTPServer/Server");
                if (writeNode != null)
                {
                    email_set.emailServer = writeNode.InnerText;
                }
                writeNode = rootNode.SelectSingleNode("//VoiceRecorder/SMTPServer/Port");
                if (writeNode != null)
                {
                    // A non-numeric or out-of-range port (over 65535) throws here, which skips the
                    // address, password and SSL reads below; server stays set because it was
                    // assigned first.
                    email_set.emailPort = System.Convert.ToUInt16(writeNode.InnerText);
                }
                writeNode = rootNode.SelectSingleNode("//VoiceRecorder/SMTPServer/EmailAddr");
                if (writeNode != null)
                {
                    email_set.emailAddr = writeNode.InnerText;
                }
                writeNode = rootNode.SelectSingleNode("//VoiceRecorder/SMTPServer/Password");
                if (writeNode != null)
                {
                    email_set.emailPassword = writeNode.InnerText;
                }
                email_set.emailSSL = GetBooleanFromXMLNode(rootNode.SelectSingleNode("//VoiceRecorder/SMTPServer/SSL"));
            }
            catch (Exception err)
            {
                // Errors are only logged, so the form still opens with whatever values were read
                // before the failure.
                VRAPIEnv.Log(1, err.ToString());
            }

            return true;
        }
        private void QuickSearch_Load(object sender, System.EventArgs e)
        {
            DateTime dt;
            dt = System.DateTime.Now;
            // Default search window runs from five days before now to one day after now; the range
            // only applies while a picker's check box is ticked.
            dtPicker1.Value = dt.AddDays(-5);
            dt = System.DateTime.Now;
            dtPicker2.Value = dt.AddDays(1);

            // The menu is attached to the whole form and acts on RowIndexSelected, so a row must
            // be pressed in the grid first.
            ContextMenu cm = new ContextMenu();
            cm.MenuItems.Add(new MenuItem("Play", new EventHandler(dataGridView1_PlayAudio)));
            cm.MenuItems.Add(new MenuItem("Open Folder", new EventHandler(dataGridView1_OpenFolder)));
            cm.MenuItems.Add(new MenuItem("Email Recording", new EventHandler(dataGridView1_EmailRecording)));
            cm.MenuItems.Add(new MenuItem("Copy Audio File", new EventHandler(dataGridView1_CopyAudioFile)));

            this.ContextMenu = cm;

            string fileName;
            fileName = Application.StartupPath + "\\VR2Config.xml";
            // The return value is ignored; a missing config file only shows a message and leaves
            // the email settings empty.
            LoadEmailNetConfigFromXML(fileName);
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            sCaller = tbCaller.Text;
            sCallee = tbCallee.Text;

            SearchData(sCaller, sCallee, dtPicker1.Value, dtPicker2.Value);
        }

        /// <summary>
        /// Builds a SELECT on the call-log table, fills a new DataTable and binds it to the grid,
        /// then sets formats and widths and refreshes the totals. Whether dt1 and dt2 apply depends
        /// on the pickers' check boxes, not on the arguments.
        /// </summary>
        public void SearchData(string caller, string callee, DateTime dt1, DateTime dt2)
        {
            // Column order here fixes the cell indexes 0 to 7 used by every other handler;
            // reordering it breaks play, delete, email and the totals.
            string sQuery = "SELECT CallerID, CalleeID, TimeInit, TimeBegin, TimeEnd, Duration, RecordPath, UniqueID FROM " + db_set.CallLogTableName + " WHERE ";
            // bAdd tracks whether a condition has been written yet, so "AND " is put only between
            // conditions.
            bool bAdd = false;
            if (dtPicker1.Checked)
            {
                if (bAdd)
                    sQuery = sQuery + "AND ";
                // Dates are embedded as SQL convert expressions by DateTimeToStr rather than
                // passed as parameters.
                sQuery = sQuery + "TimeInit >= " + DateTimeToStr(dt1) + " ";
                bAdd = true;
            }
            if (dtPicker2.Checked)
            {
                if (bAdd)
                    sQuery = sQuery + "AND ";
                sQuery = sQuery + "TimeInit <= " + DateTimeToStr(dt2) + " ";
                bAdd = true;
            }
            if (caller.Length > 0)
            {
                if (bAdd)
                    sQuery = sQuery + "AND ";
                // Caller and callee go in as parameters; the values are wrapped in % below so LIKE
                // matches the text anywhere in the id.
                sQuery = sQuery + "CallerID LIKE @caller ";
                bAdd = true;
            }
            if (callee.Length > 0)
            {
                if (bAdd)
                    sQuery = sQuery + "AND ";
                sQuery = sQuery + "CalleeID LIKE @callee ";
                bAdd = true;
            }

            // remove the last "WHERE" if no condition is configured.
            if (!bAdd)
            {
                // With no condition the query ends in "WHERE ", and dropping its 6 characters
                // leaves a plain SELECT of every row.
                sQuery = sQuery.Substring(0, (sQuery.Length - 6));
            }
            try
            {
                // if database server is not reachable, return.
                if (db_set.ConnectDB() == false)
                    return;
                // The adapter opens its own connection from this string when Fill runs.
                string connStr = db_set.GetConnStr();

                // build the data adapter
                SqlDataAdapter adapter = new SqlDataAdapter(sQuery, connStr);
                if (caller.Length > 0)
                    adapter.SelectCommand.Parameters.AddWithValue("@caller", "%" + caller + "%");
                if (callee.Length > 0)
                    adapter.SelectCommand.Parameters.AddWithValue("@callee", "%" + callee + "%");
                SqlCommandBuilder builder = new SqlCommandBuilder(adapter);

                // build the binding source.
                BindingSource bindingSource1 = new BindingSource();

                // build the data table
                DataTable dbtable = new DataTable();
                dbtable.Locale = CultureInfo.InvariantCulture;
                // Replaces the grid contents with a new table on every search.
                adapter.Fill(dbtable);
                bindingSource1.DataSource = dbtable;

                this.dataGridView1.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
                dataGridView1.ReadOnly = true;
                dataGridView1.DataSource = bindingSource1;
                // The pressed row was one of the old rows.
                RowIndexSelected = -1;

                // These lookups by column name require the SELECT above to keep returning these
                // exact column names.
                dataGridView1.Columns["TimeInit"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                dataGridView1.Columns["TimeBegin"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";
                dataGridView1.Columns["TimeEnd"].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";

                dataGridView1.Columns["CallerID"].Width = 80;
                dataGridView1.Columns["CalleeID"].Width = 80;
                dataGridView1.Columns["TimeInit"].Width = 120;
                dataGridView1.Columns["TimeBegin"].Width = 120;
                dataGridView1.Columns["TimeEnd"].Width = 120;
                dataGridView1.Columns["Duration"].Width = 50;
                dataGridView1.Columns["RecordPath"].Width = 300;
                dataGridView1.Columns["UniqueID"].Width = 160;

                // Closes the connection opened by ConnectDB once the table has been filled.
                db_set.DisconnectDB();

                // Totals are computed from the grid rows just bound, so they always match the
                // current search.
                SetStasticData();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
                // Shows the query text after the error so the failing SQL can be seen.
                MessageBox.Show(sQuery);
                db_set.DisconnectDB();
            }
        }
        /// <summary>
        /// Returns the extension including its dot, or an empty string when the name has none.
        /// </summary>
        public string getFileExtension(string fileName)
        {
            FileInfo file = new FileInfo(fileName);
            return file.Extension;
        }
        /// <summary>
        /// Returns the file name without folder or extension, built by copying all but the last
        /// extension-length characters; for example "rec.wzp" (7 chars, extension 4) gives "rec".
        /// </summary>
        public string GetFileNameOnly(string sFileName)
        {
            string sExt;
            string sFile;
            string sFullName;
            FileInfo file = new FileInfo(sFileName);
            sExt = file.Extension;
            sFile = file.Name;
            sFullName = "";
            for (int i = 0; i < sFile.Length - sExt.Length; i++)
            {
                sFullName += sFile[i];
            }
            return sFullName;
        }
        /// <summary>
        /// Turns a DateTime into a SQL Server convert(datetime, '...', 120) expression. Parts are
        /// not zero-padded, so hour 9, minute 7, second 3 become "9:7:3".
        /// </summary>
        public string DateTimeToStr(DateTime dt)
        {
            string s = "";
            s += dt.Year.ToString() + "-" + dt.Month.ToString() + "-" + dt.Day.ToString() + " ";
            s += dt.Hour.ToString() + ":" + dt.Minute.ToString() + ":" + dt.Second.ToString();
            s = "convert(datetime, '" + s + "', 120)";

            return s;
        }

        /// <summary>
        /// Plays the recording in the given grid row: clears old temporary audio, finds the file or
        /// lets the user pick among numbered copies, decodes compressed formats into the temp
        /// folder, then starts the file with the shell.
        /// </summary>
        private void playRow(int rowIndex)
        {
            // first clean the temporary disk of the .wav and .gsm and .mp3 files
            string tmp_path = "c:\\temp\\vr2\\";
            string sFile = "";

            // The parent folder is created first so the nested temp folder can be created below.
            if (!Directory.Exists("c:\\temp"))
            {
                Directory.CreateDirectory("c:\\temp");
            }
            if (!Directory.Exists(tmp_path))
            {
                Directory.CreateDirectory(tmp_path);
            }

            string tmp_path_wav, tmp_path_mp3, tmp_path_gsm;
            // The trailing-separator check lets tmp_path be written with or without a final
            // backslash.
            if (tmp_path[tmp_path.Length - 1] == '\\')
            {
                tmp_path_wav = tmp_path + "*.wav";
                tmp_path_mp3 = tmp_path + "*.mp3";
                tmp_path_gsm = tmp_path + "*.gsm";
            }
            else
            {
                tmp_path_wav = tmp_path + "\\*.wav";
                tmp_path_mp3 = tmp_path + "\\*.mp3";
                tmp_path_gsm = tmp_path + "\\*.gsm";
            }
            // Failures while clearing temp files are ignored so a locked old file does not stop
            // playback.
            try
            {
                // File.Delete takes no wildcards, so each pattern's files are listed first.
                foreach (string sPattern in new string[] { tmp_path_wav, tmp_path_mp3, tmp_path_gsm })
                {
                    foreach (string sTmpFile in Directory.GetFiles(Path.GetDirectoryName(sPattern), Path.GetFileName(sPattern)))
                        System.IO.File.Delete(sTmpFile);
                }
            }
            catch (Exception)
            { }

            // then get selected a full filename from grid view
            try
            {
                // Cell 6 is RecordPath in the SELECT order.
                sFile = dataGridView1.Rows[rowIndex].Cells[6].Value.ToString();

                if (sFile.Length == 0)
                {
                    MessageBox.Show("Recording file name is null.");
                    return;
                }

                string sExt, sFullName;
                sFullName = GetFileNameOnly(sFile);
                sExt = getFileExtension(sFile);

                // Strips name and extension to keep the folder with its trailing separator; for
                // "d:\a\rec.wzp" (12 chars) minus 3 minus 4 leaves "d:\a\".
                sFile = sFile.Substring(0, sFile.Length - sFullName.Length - sExt.Length);

                // check if there are more than one recording of the same time in order 
                // for user to select which one to play
                int i = 1;
                // Probes name-1, name-2 and so on until one is missing; with rec.wzp, rec-1.wzp
                // and rec-2.wzp on disk the loop stops with i = 3.
                while (true)
                {
                    string tempFile = sFile + sFullName + "-" + i.ToString() + sExt;
                    FileInfo fileInfo = new FileInfo(tempFile);
                    if (fileInfo.Exists == false)
                    {
                        break;
                    }
                    else
                    {
                        i++;
                    }
                }

                // if there is more than one recording of the same time 
                // (the same caller/callee/time/duration), then let user select which one to play.
                if (i > 1)
                {
                    SelectWavForm selForm = new SelectWavForm();
                    selForm.f_path = sFile;
                    selForm.f_name = sFullName;
                    selForm.f_ext = sExt;
                    selForm.file_num = i;
                    if (selForm.ShowDialog() == DialogResult.OK)
                    {
                        int sel_idx = selForm.idx_sel;
                        // Index 0 selects the unnumbered file, any other index the matching "-n"
                        // copy.
                        if (sel_idx == 0)
                        {
                            sFile = sFile + sFullName + sExt;
                        }
                        else
                        {
                            sFile = sFile + sFullName + "-" + sel_idx.ToString() + sExt;
                        }
                    }
                    else
                    {
                        // Cancelling the selection dialog plays nothing.
                        return;
                    }
                }
                else
                {
                    sFile = sFile + sFullName + sExt;
                }

                // decode .wzp back into .wav file first, if necessary
                if (sExt == ".wzp")
                {
                    string des;
                    if (tmp_path[tmp_path.Length - 1] == '\\')
                    {
                        des = tmp_path + sFullName + ".wav";
                    }
                    else
                    {
                        des = tmp_path + "\\" + sFullName + ".wav";
                    }

                    GTAPIASM.GTEncode.FileDecode(sFile, des);
                    sFile = des;
                }
                else if (sExt == ".mzp")
                {
                    string des;
                    if (tmp_path[tmp_path.Length - 1] == '\\')
                    {
                        des = tmp_path + sFullName + ".mp3";
                    }
                    else
                    {
                        des = tmp_path + "\\" + sFullName + ".mp3";
                    }

                    GTAPIASM.GTEncode.FileDecode(sFile, des);
                    sFile = des;
                }
                else if (sExt == ".gzp")
                {
                    string des;
                    if (tmp_path[tmp_path.Length - 1] == '\\')
                    {
                        des = tmp_path + sFullName + ".gsm";
                    }
                    else
                    {
                        des = tmp_path + "\\" + sFullName + ".gsm";
                    }

                    GTAPIASM.GTEncode.FileDecode(sFile, des);
                    sFile = des;
                }

                // Checked after decoding, so a decode that wrote nothing is reported as a missing
                // file.
                if (File.Exists(sFile))
                {
                    Process process1 = new Process();
                    // Starting the audio file itself lets the program associated with its
                    // extension open it.
                    process1.StartInfo.FileName = sFile;
                    try
                    {
                        process1.Start();
                    }
                    catch (Exception ex2)
                    {
                        MessageBox.Show("Error when playing file:(" + sFile + ")\r\n" + ex2.ToString());
                    }
                }
                else
                {
                    MessageBox.Show(sFile + " doesn't exist any more on the disk.");
                }

            }
            catch (Exception ex1)
            {
                MessageBox.Show("Error when playing file:(" + sFile + ")\r\n" + ex1.ToString());
            }
        }
        /// <summary>
        /// Double-clicking any cell content plays that row.
        /// </summary>
        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            playRow(e.RowIndex);
        }

        private void btnPlay_Click(object sender, System.EventArgs e)
        {
            // Play works on exactly one selected row; the grid uses full-row selection.
            if (dataGridView1.SelectedRows.Count > 1)
            {
                MessageBox.Show("Error: Please only select one row to play.");
                return;
            }
            else if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("Error: No row selected. Please select one row to play.");
                return;
            }

            int rowIndex = dataGridView1.SelectedRows[0].Cells[0].RowIndex;

            playRow(rowIndex);
        }

        /// <summary>
        /// Reads AudioRootFolder from VR2Config.xml on each click and opens it in the shell if the
        /// folder exists.
        /// </summary>
        private void btnRecFolder_Click(object sender, System.EventArgs e)
        {
            // get the xml config file
            string audioRootFolder = "";
            string strAppDir = System.Windows.Forms.Application.StartupPath;
            string fileName = strAppDir + "\\VR2Config.xml";
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(fileName);
            }
            catch (Exception)
            {
                MessageBox.Show("Failed to load " + fileName);
                return;
            }
            XmlElement rootNode = xmlDoc.DocumentElement;
            XmlNode writeNode = rootNode.SelectSingleNode("//VoiceRecorder/AudioRootFolder");
            if (writeNode != null)
            {
                audioRootFolder = writeNode.InnerText;
                if (audioRootFolder.Length > 0)
                {
                    if (!Directory.Exists(audioRootFolder))
                    {
                        MessageBox.Show(audioRootFolder + " doesn't exist, so it can't be openned");
                        return;
                    }
                    Process.Start(audioRootFolder);
                }
                else
                {
                    MessageBox.Show("AudioRootFolder is null in XML config.");
                }
            }
            else
            {
                MessageBox.Show("AudioRootFolder is null in XML config.");
            }
        }

        /// <summary>
        /// Reruns the search with the current text boxes and pickers, so the grid reloads after
        /// deletes.
        /// </summary>
        private void RefreshDataGridView()
        {
            btnSearch_Click(null, null);
        }

        /// <summary>
        /// Deletes the recording file and then its call-log row by UniqueID. It runs on
        /// db_set.myConn, so ConnectDB must have succeeded first. Returns true only when exactly
        /// one row was deleted.
        /// </summary>
        private Boolean DeleteRecord(string rid, string fn)
        {
            // Both empty means there is nothing to identify, so nothing is touched.
            if (rid == "" && fn == "")
                return false;

            // A file that cannot be deleted is ignored, so the database row is still removed.
            try
            {
                if (File.Exists(fn))
                    File.Delete(fn);
            }
            catch (Exception)
            { }
            string sQuery;
            sQuery = "DELETE FROM " + db_set.CallLogTableName + " WHERE UniqueID = @uid";

            SqlCommand cmd = new SqlCommand(sQuery, db_set.myConn);
            cmd.CommandText = sQuery;
            // A null id is sent as an empty string.
            cmd.Parameters.AddWithValue("@uid", rid ?? "");

            if (cmd.ExecuteNonQuery() == 1)
                return true;

            return false;
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 0)
            {
                MessageBox.Show("Error: No row selected. Please select rows to delete.");
                return;
            }

            DialogResult ret;
            ret = MessageBox.Show("Are you sure you want delete those selected records from database and their related sound files?", "Delete Comfirmation", MessageBoxButtons.YesNo);
            if (ret == DialogResult.Yes)
            {
                // One connection is opened for the whole batch and closed before the refresh,
                // which opens its own.
                if (db_set.ConnectDB())
                {
                    string sErrors = "";
                    // delete record from db
                    for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                    {
                        try
                        {
                            int rowIdx = dataGridView1.SelectedRows[i].Cells[0].RowIndex;
                            // Cell 7 is UniqueID and cell 6 RecordPath, following the SELECT
                            // order.
                            string sUID = dataGridView1.Rows[rowIdx].Cells[7].Value.ToString();
                            string sFile;
                            sFile = dataGridView1.Rows[rowIdx].Cells[6].Value.ToString();

                            // delete the sound file from disk and the record from database
                            DeleteRecord(sUID, sFile);
                        }
                        catch (Exception ex)
                        {
                            // Errors are collected per row so one failing row does not stop the
                            // rest.
                            sErrors += ex.Message + "\r\n";
                        }
                    }
                    db_set.DisconnectDB();
                    if (sErrors.Length > 0)
                        MessageBox.Show("Some records were not deleted:\r\n" + sErrors, "Error");

                    // refresh the datagridview after delete certain records.
                    RefreshDataGridView();
                }
                else
                {
                    MessageBox.Show("Cannot connect to database!", "Error");
                }
            }
        }

        private void btnDeleteAll_Click(object sender, System.EventArgs e)
        {
            DialogResult ret;
            ret = MessageBox.Show("Are you sure you want delete all those records listed from database and their related sound files?", "Delete All Comfirmation", MessageBoxButtons.YesNo);
            if (ret == DialogResult.Yes)
            {
                if (db_set.ConnectDB())
                {
                    string sErrors = "";
                    // delete record from db
                    for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                    {
                        try
                        {
                            string sUID = dataGridView1.Rows[i].Cells[7].Value.ToString();
                            string sFile;
                            sFile = dataGridView1.Rows[i].Cells[6].Value.ToString();

                            // delete the sound file from disk and the record from database
                            DeleteRecord(sUID, sFile);
                        }
                        catch (Exception ex)
                        {
                            sErrors += ex.Message + "\r\n";
                        }
                    }
                    db_set.DisconnectDB();
                    if (sErrors.Length > 0)
                        MessageBox.Show("Some records were not deleted:\r\n" + sErrors, "Error");

                    // refresh the datagridview after delete certain records.
                    RefreshDataGridView();
                }
                else
                {
                    MessageBox.Show("Cannot connect to database!", "Error");
                }
            }
        }

        /// <summary>
        /// Sums the current grid rows into the three read-only totals: rows with a non-empty path,
        /// duration seconds, and byte size of files that still exist on disk.
        /// </summary>
        private void SetStasticData()
        {
            int total_file = 0;
            int total_duration = 0;
            Int64 total_size = 0;

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Rows whose duration cell is null are skipped entirely and count toward none of
                // the totals.
                if (dataGridView1.Rows[i].Cells[5].Value != null)
                {
                    string sDura = dataGridView1.Rows[i].Cells[5].Value.ToString();
                    string sFile = dataGridView1.Rows[i].Cells[6].Value.ToString();
                    string sUID = dataGridView1.Rows[i].Cells[7].Value.ToString();

                    if (sFile.Length > 0)
                    {
                        // A file is counted from its path alone, even if it is no longer on disk.
                        total_file += 1;
                    }

                    if (sDura.Length > 0)
                    {
                        // Duration is parsed as whole seconds; a non-numeric value throws and is
                        // caught by SearchData.
                        total_duration += System.Convert.ToInt32(sDura);
                    }
                    if (File.Exists(sFile))
                    {
                        FileInfo info = new FileInfo(sFile);

                        total_size = total_size + info.Length;
                    }
                }
            }
            tbTotalFiles.Text = total_file.ToString();
            tbTotalDuration.Text = total_duration.ToString() + " Sec.";
            // Size is shown as a raw byte count.
            tbTotalSize.Text = total_size.ToString();
        }

        /// <summary>
        /// Context menu handlers act on RowIndexSelected and refuse when it is -1.
        /// </summary>
        private void dataGridView1_PlayAudio(object sender, System.EventArgs e)
        {
            if (RowIndexSelected < 0)
            {
                MessageBox.Show("Wrong row to operate on");
                return;
            }
            playRow(RowIndexSelected);
        }

        private void dataGridView1_OpenFolder(object sender, System.EventArgs e)
        {
            if (RowIndexSelected < 0)
            {
                MessageBox.Show("Wrong row to operate on");
                return;
            }
            string sFile;
            // Opens the folder that holds the row's recording; an empty path does nothing.
            sFile = dataGridView1.Rows[RowIndexSelected].Cells[6].Value.ToString();
            if (sFile.Length > 0)
            {
                try
                {
                    FileInfo file = new FileInfo(sFile);

                    if (!Directory.Exists(file.DirectoryName))
                    {
                        MessageBox.Show(file.DirectoryName + " doesn't exist, so it can't be openned");
                        return;
                    }
                    else
                    {
                        Process.Start(file.DirectoryName);
                    }
                }
                catch (Exception ex2)
                {
                    MessageBox.Show(ex2.ToString());
                }
            }
        }

        /// <summary>
        /// Puts the row's recording path on the clipboard as a file drop list, so it can be pasted
        /// as a file; existence is not checked.
        /// </summary>
        private void dataGridView1_CopyAudioFile(object sender, System.EventArgs e)
        {
            if (RowIndexSelected < 0)
            {
                MessageBox.Show("Wrong row to operate on. Please select a row.");
                return;
            }
            string sFile;
            sFile = dataGridView1.Rows[RowIndexSelected].Cells[6].Value.ToString();
            StringCollection sc = new StringCollection();
            sc.Add(sFile);
            Clipboard.SetFileDropList(sc);
        }

        private void dataGridView1_EmailRecording(object sender, System.EventArgs e)
        {
            btnEmailRecording_Click(sender, e);
        }

        /// <summary>
        /// Any mouse button clears the selection and selects the row under the pointer, so a right
        /// click picks the row the context menu will act on.
        /// </summary>
        private void dataGridView1_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = dataGridView1.HitTest(e.X, e.Y);

            dataGridView1.ClearSelection();

            // Headers and empty space give RowIndex -1; the last grid row is also excluded.
            if (hti.RowIndex >= 0 && hti.RowIndex < dataGridView1.Rows.Count - 1)
            {
                dataGridView1.Rows[hti.RowIndex].Selected = true;
                RowIndexSelected = hti.RowIndex;

            }
            else
            {
                RowIndexSelected = -1;
            }
        }

        /// <summary>
        /// Opens the email dialog with the chosen row's call details and recording path. Requires a
        /// picked row and a non-empty SMTP server and sender address.
        /// </summary>
        private void btnEmailRecording_Click(object sender, System.EventArgs e)
        {
            if (RowIndexSelected < 0)
            {
                MessageBox.Show("Wrong row to operate on. Please select a row.");
                return;
            }
            if (email_set.emailAddr.Length <= 0 || email_set.emailServer.Length <= 0)
            {
                MessageBox.Show("Email server config is not complete");
                return;
            }

            EmailRecording frmEmail = new EmailRecording();
            // Cells 0 to 6 follow the SELECT order: caller, callee, three times, duration,
            // recording path.
            frmEmail.CallerId = dataGridView1.Rows[RowIndexSelected].Cells[0].Value.ToString();
            frmEmail.CalleeId = dataGridView1.Rows[RowIndexSelected].Cells[1].Value.ToString();
            frmEmail.TimeInit = dataGridView1.Rows[RowIndexSelected].Cells[2].Value.ToString();
            frmEmail.TimeBegin = dataGridView1.Rows[RowIndexSelected].Cells[3].Value.ToString();
            frmEmail.TimeEnd = dataGridView1.Rows[RowIndexSelected].Cells[4].Value.ToString();
            frmEmail.Duration = dataGridView1.Rows[RowIndexSelected].Cells[5].Value.ToString();
            frmEmail.WavFile = dataGridView1.Rows[RowIndexSelected].Cells[6].Value.ToString();
            frmEmail.email_set = email_set;
            frmEmail.ShowDialog();

        }

        /// <summary>
        /// The button shares the context menu's copy handler, so it also uses RowIndexSelected
        /// rather than the grid selection.
        /// </summary>
        private void btnCopyToClipboard_Click(object sender, System.EventArgs e)
        {
            dataGridView1_CopyAudioFile(sender, e);
        }

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated: builds the split layout with the search controls on top and the grid
        /// below, and wires the button clicks, the grid's mouse-down and double-click, and the
        /// form's Load handler. The pickers show check boxes whose state SearchData reads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickSearch));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCopyToClipboard = new System.Windows.Forms.Button();
            this.btnEmailRecording = new System.Windows.Forms.Button();
            this.tbTotalSize = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbTotalDuration = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbTotalFiles = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnRecFolder = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.dtPicker2 = new System.Windows.Forms.DateTimePicker();
            this.dtPicker1 = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.tbCallee = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbCaller = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.btnCopyToClipboard);
            this.splitContainer1.Panel1.Controls.Add(this.btnEmailRecording);
            this.splitContainer1.Panel1.Controls.Add(this.tbTotalSize);
            this.splitContainer1.Panel1.Controls.Add(this.label8);
            this.splitContainer1.Panel1.Controls.Add(this.tbTotalDuration);
            this.splitContainer1.Panel1.Controls.Add(this.label7);
            this.splitContainer1.Panel1.Controls.Add(this.tbTotalFiles);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.btnDeleteAll);
            this.splitContainer1.Panel1.Controls.Add(this.btnDelete);
            this.splitContainer1.Panel1.Controls.Add(this.btnRecFolder);
            this.splitContainer1.Panel1.Controls.Add(this.btnPlay);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer1.Size = new System.Drawing.Size(839, 556);
            this.splitContainer1.SplitterDistance = 153;
            this.splitContainer1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(477, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(339, 21);
            this.label2.TabIndex = 23;
            this.label2.Text = "Double click the row to listen to the call. Right Click for more options.";
            // 
            // btnCopyToClipboard
            // 
            this.btnCopyToClipboard.Location = new System.Drawing.Point(135, 123);
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.btnCopyToClipboard.Size = new System.Drawing.Size(153, 23);
            this.btnCopyToClipboard.TabIndex = 27;
            this.btnCopyToClipboard.Text = "Copy Audio File to Clipboard";
            this.btnCopyToClipboard.UseVisualStyleBackColor = true;
            this.btnCopyToClipboard.Click += new System.EventHandler(this.btnCopyToClipboard_Click);
            // 
            // btnEmailRecording
            // 
            this.btnEmailRecording.Location = new System.Drawing.Point(21, 123);
            this.btnEmailRecording.Name = "btnEmailRecording";
            this.btnEmailRecording.Size = new System.Drawing.Size(99, 23);
            this.btnEmailRecording.TabIndex = 26;
            this.btnEmailRecording.Text = "Email Recording";
            this.btnEmailRecording.UseVisualStyleBackColor = true;
            this.btnEmailRecording.Click += new System.EventHandler(this.btnEmailRecording_Click);
            // 
            // tbTotalSize
            // 
            this.tbTotalSize.Location = new System.Drawing.Point(743, 97);
            this.tbTotalSize.Name = "tbTotalSize";
            this.tbTotalSize.ReadOnly = true;
            this.tbTotalSize.Size = new System.Drawing.Size(73, 20);
            this.tbTotalSize.TabIndex = 21;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(682, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Total Size:";
            // 
            // tbTotalDuration
            // 
            this.tbTotalDuration.Location = new System.Drawing.Point(602, 97);
            this.tbTotalDuration.Name = "tbTotalDuration";
            this.tbTotalDuration.ReadOnly = true;
            this.tbTotalDuration.Size = new System.Drawing.Size(73, 20);
            this.tbTotalDuration.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(522, 101);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 13);
            this.label7.TabIndex = 18;
            this.label7.Text = "Total Duration:";
            // 
            // tbTotalFiles
            // 
            this.tbTotalFiles.Location = new System.Drawing.Point(468, 97);
            this.tbTotalFiles.Name = "tbTotalFiles";
            this.tbTotalFiles.ReadOnly = true;
            this.tbTotalFiles.Size = new System.Drawing.Size(44, 20);
            this.tbTotalFiles.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(408, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Total Files:";
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(295, 95);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(82, 22);
            this.btnDeleteAll.TabIndex = 15;
            this.btnDeleteAll.Text = "Delete All";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(204, 95);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(82, 22);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRecFolder
            // 
            this.btnRecFolder.Location = new System.Drawing.Point(113, 95);
            this.btnRecFolder.Name = "btnRecFolder";
            this.btnRecFolder.Size = new System.Drawing.Size(82, 22);
            this.btnRecFolder.TabIndex = 13;
            this.btnRecFolder.Text = "Rec. Folder";
            this.btnRecFolder.UseVisualStyleBackColor = true;
            this.btnRecFolder.Click += new System.EventHandler(this.btnRecFolder_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(21, 95);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(82, 22);
            this.btnPlay.TabIndex = 12;
            this.btnPlay.Text = "Play";
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.dtPicker2);
            this.groupBox1.Controls.Add(this.dtPicker1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tbCallee);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbCaller);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(808, 75);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Condition";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(549, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(82, 22);
            this.btnSearch.TabIndex = 22;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(281, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "End Time:";
            // 
            // dtPicker2
            // 
            this.dtPicker2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtPicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPicker2.Location = new System.Drawing.Point(339, 47);
            this.dtPicker2.Name = "dtPicker2";
            this.dtPicker2.ShowCheckBox = true;
            this.dtPicker2.Size = new System.Drawing.Size(197, 20);
            this.dtPicker2.TabIndex = 20;
            // 
            // dtPicker1
            // 
            this.dtPicker1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtPicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPicker1.Location = new System.Drawing.Point(67, 47);
            this.dtPicker1.Name = "dtPicker1";
            this.dtPicker1.ShowCheckBox = true;
            this.dtPicker1.Size = new System.Drawing.Size(197, 20);
            this.dtPicker1.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(58, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Start Time:";
            // 
            // tbCallee
            // 
            this.tbCallee.Location = new System.Drawing.Point(339, 20);
            this.tbCallee.Name = "tbCallee";
            this.tbCallee.Size = new System.Drawing.Size(197, 20);
            this.tbCallee.TabIndex = 16;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(281, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Callee:";
            // 
            // tbCaller
            // 
            this.tbCaller.Location = new System.Drawing.Point(67, 20);
            this.tbCaller.Name = "tbCaller";
            this.tbCaller.Size = new System.Drawing.Size(197, 20);
            this.tbCaller.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Caller:";
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(839, 399);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDown);
            this.dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);
            // 
            // QuickSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 556);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "QuickSearch";
            this.Text = "Quick Search Calls";
            this.Load += new System.EventHandler(this.QuickSearch_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
