namespace VR2WinApp
{
    partial class VR2Options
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VR2Options));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label57 = new System.Windows.Forms.Label();
            this.tbAudioFileName = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.lbAdminPassword = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label55 = new System.Windows.Forms.Label();
            this.tbFIFOSpace = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbMaxDays = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSetAdminPassword = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.cbStartRecordingOnBoot = new System.Windows.Forms.CheckBox();
            this.tbManagePort = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbLogFile = new System.Windows.Forms.TextBox();
            this.cbLogLevel = new System.Windows.Forms.ComboBox();
            this.cbEncryptAudioFile = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbRaw = new System.Windows.Forms.RadioButton();
            this.rbWZP = new System.Windows.Forms.RadioButton();
            this.rbGSM = new System.Windows.Forms.RadioButton();
            this.rbMP3 = new System.Windows.Forms.RadioButton();
            this.rbWav = new System.Windows.Forms.RadioButton();
            this.btnRootFolderBrowse = new System.Windows.Forms.Button();
            this.tbRootFolder = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tbDumpFileName = new System.Windows.Forms.TextBox();
            this.cbDumpToFile = new System.Windows.Forms.CheckBox();
            this.cbPromiscuousMode = new System.Windows.Forms.CheckBox();
            this.btnPcapBrowse = new System.Windows.Forms.Button();
            this.tbPcapFile = new System.Windows.Forms.TextBox();
            this.cbUsePcapFile = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbExtensionList = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tbPBXAddr = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbNICs = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbProtocol = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tbExcludes = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbFilters = new System.Windows.Forms.TextBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnImportFolder = new System.Windows.Forms.Button();
            this.tbnTestDBConnection = new System.Windows.Forms.Button();
            this.cbUpdateChanToDB = new System.Windows.Forms.CheckBox();
            this.tbDBPassword = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tbDBUserName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbDBAuthType = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbDBName = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbDBServer = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbDBType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbDBEnabled = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label71 = new System.Windows.Forms.Label();
            this.cbAddWavDateTime = new System.Windows.Forms.ComboBox();
            this.tbAddWavDateTimeFmt = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.cbWriteCallPcap = new System.Windows.Forms.CheckBox();
            this.cbRecordStereo = new System.Windows.Forms.CheckBox();
            this.cbRecordAfterAnswer = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tbPauseSet = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.tbPauseDTMF = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbPacketTime = new System.Windows.Forms.CheckBox();
            this.cbXMLCallInfo = new System.Windows.Forms.CheckBox();
            this.cbCallLegs = new System.Windows.Forms.CheckBox();
            this.cbRecordingCalls = new System.Windows.Forms.CheckBox();
            this.cbIgnorePossibleSameCall = new System.Windows.Forms.CheckBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.btnScriptBrowse = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.tbRecordingScript = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.tbXMLServiceURI = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.tbIDMaps = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.tbNoAudioSec = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.tbExtenPattern = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tbSIPHeaders = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.label59 = new System.Windows.Forms.Label();
            this.tbRecordingEmails = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cbSSL = new System.Windows.Forms.CheckBox();
            this.tbEmailPassword = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tbEmailAddr = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tbSMTPPort = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.tbSMTPSrv = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.tbNotifyEmailAddr = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.tbLicMAC = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbLicKey = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbChannels = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label69 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.tbBIBOutgoingTrunkName = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.tbBIBIncomingTrunkName = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.tbBIBRecordingTrunkName = new System.Windows.Forms.TextBox();
            this.cbBIB = new System.Windows.Forms.CheckBox();
            this.cbRTSrv = new System.Windows.Forms.CheckBox();
            this.label45 = new System.Windows.Forms.Label();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.tbTAPIRestartHours = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.TAPILines = new System.Windows.Forms.CheckedListBox();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.tbSamsungPort = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.tbSamsungIP = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cbEnableSamsung = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Location = new System.Drawing.Point(12, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(674, 413);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label57);
            this.tabPage1.Controls.Add(this.tbAudioFileName);
            this.tabPage1.Controls.Add(this.label56);
            this.tabPage1.Controls.Add(this.lbAdminPassword);
            this.tabPage1.Controls.Add(this.groupBox8);
            this.tabPage1.Controls.Add(this.btnSetAdminPassword);
            this.tabPage1.Controls.Add(this.label48);
            this.tabPage1.Controls.Add(this.cbStartRecordingOnBoot);
            this.tabPage1.Controls.Add(this.tbManagePort);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.cbEncryptAudioFile);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.btnRootFolderBrowse);
            this.tabPage1.Controls.Add(this.tbRootFolder);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(666, 348);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Basic";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(345, 39);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(300, 44);
            this.label57.TabIndex = 20;
            this.label57.Text = "Leave it blank for default. Customize audio file name by using these tags: \'calle" +
    "r\', \'called\', \'datetime\', \'randnum\'. For example: caller-randnum.wav";
            // 
            // tbAudioFileName
            // 
            this.tbAudioFileName.Location = new System.Drawing.Point(135, 48);
            this.tbAudioFileName.Name = "tbAudioFileName";
            this.tbAudioFileName.Size = new System.Drawing.Size(204, 20);
            this.tbAudioFileName.TabIndex = 19;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(11, 51);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(87, 13);
            this.label56.TabIndex = 18;
            this.label56.Text = "Audio File Name:";
            // 
            // lbAdminPassword
            // 
            this.lbAdminPassword.AutoSize = true;
            this.lbAdminPassword.Location = new System.Drawing.Point(112, 327);
            this.lbAdminPassword.Name = "lbAdminPassword";
            this.lbAdminPassword.Size = new System.Drawing.Size(70, 13);
            this.lbAdminPassword.TabIndex = 17;
            this.lbAdminPassword.Text = "No Password";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label55);
            this.groupBox8.Controls.Add(this.tbFIFOSpace);
            this.groupBox8.Controls.Add(this.label54);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Controls.Add(this.tbMaxDays);
            this.groupBox8.Controls.Add(this.label10);
            this.groupBox8.Location = new System.Drawing.Point(231, 244);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(407, 93);
            this.groupBox8.TabIndex = 16;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Disk Maintenance";
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(292, 51);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(110, 38);
            this.label55.TabIndex = 15;
            this.label55.Text = "MB space left. 0 = Disabled";
            // 
            // tbFIFOSpace
            // 
            this.tbFIFOSpace.Location = new System.Drawing.Point(240, 53);
            this.tbFIFOSpace.MaxLength = 20;
            this.tbFIFOSpace.Name = "tbFIFOSpace";
            this.tbFIFOSpace.Size = new System.Drawing.Size(51, 20);
            this.tbFIFOSpace.TabIndex = 14;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(7, 56);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(233, 13);
            this.label54.TabIndex = 13;
            this.label54.Text = "Remove the oldest files when disk has less than";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(205, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(121, 13);
            this.label11.TabIndex = 12;
            this.label11.Text = "0: no clean up. >0: days";
            // 
            // tbMaxDays
            // 
            this.tbMaxDays.Location = new System.Drawing.Point(151, 24);
            this.tbMaxDays.Name = "tbMaxDays";
            this.tbMaxDays.Size = new System.Drawing.Size(46, 20);
            this.tbMaxDays.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 28);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(141, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Days to keep recording files:";
            // 
            // btnSetAdminPassword
            // 
            this.btnSetAdminPassword.Location = new System.Drawing.Point(112, 299);
            this.btnSetAdminPassword.Name = "btnSetAdminPassword";
            this.btnSetAdminPassword.Size = new System.Drawing.Size(75, 23);
            this.btnSetAdminPassword.TabIndex = 15;
            this.btnSetAdminPassword.Text = "Set";
            this.btnSetAdminPassword.UseVisualStyleBackColor = true;
            this.btnSetAdminPassword.Click += new System.EventHandler(this.btnSetAdminPassword_Click);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(11, 304);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(88, 13);
            this.label48.TabIndex = 14;
            this.label48.Text = "Admin Password:";
            // 
            // cbStartRecordingOnBoot
            // 
            this.cbStartRecordingOnBoot.AutoSize = true;
            this.cbStartRecordingOnBoot.Location = new System.Drawing.Point(14, 274);
            this.cbStartRecordingOnBoot.Name = "cbStartRecordingOnBoot";
            this.cbStartRecordingOnBoot.Size = new System.Drawing.Size(206, 17);
            this.cbStartRecordingOnBoot.TabIndex = 13;
            this.cbStartRecordingOnBoot.Text = "Start recording when application starts";
            this.cbStartRecordingOnBoot.UseVisualStyleBackColor = true;
            // 
            // tbManagePort
            // 
            this.tbManagePort.Location = new System.Drawing.Point(88, 244);
            this.tbManagePort.Name = "tbManagePort";
            this.tbManagePort.Size = new System.Drawing.Size(52, 20);
            this.tbManagePort.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 247);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Manage Port:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbLogFile);
            this.groupBox2.Controls.Add(this.cbLogLevel);
            this.groupBox2.Location = new System.Drawing.Point(11, 180);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(628, 49);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Log";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(167, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Log File:";
            // 
            // tbLogFile
            // 
            this.tbLogFile.Location = new System.Drawing.Point(220, 19);
            this.tbLogFile.Name = "tbLogFile";
            this.tbLogFile.Size = new System.Drawing.Size(402, 20);
            this.tbLogFile.TabIndex = 1;
            // 
            // cbLogLevel
            // 
            this.cbLogLevel.FormattingEnabled = true;
            this.cbLogLevel.Location = new System.Drawing.Point(27, 20);
            this.cbLogLevel.Name = "cbLogLevel";
            this.cbLogLevel.Size = new System.Drawing.Size(102, 21);
            this.cbLogLevel.TabIndex = 0;
            // 
            // cbEncryptAudioFile
            // 
            this.cbEncryptAudioFile.AutoSize = true;
            this.cbEncryptAudioFile.Location = new System.Drawing.Point(11, 146);
            this.cbEncryptAudioFile.Name = "cbEncryptAudioFile";
            this.cbEncryptAudioFile.Size = new System.Drawing.Size(111, 17);
            this.cbEncryptAudioFile.TabIndex = 6;
            this.cbEncryptAudioFile.Text = "Encrypt Audio File";
            this.cbEncryptAudioFile.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbRaw);
            this.groupBox1.Controls.Add(this.rbWZP);
            this.groupBox1.Controls.Add(this.rbGSM);
            this.groupBox1.Controls.Add(this.rbMP3);
            this.groupBox1.Controls.Add(this.rbWav);
            this.groupBox1.Location = new System.Drawing.Point(11, 85);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(628, 45);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "File Format:";
            // 
            // rbRaw
            // 
            this.rbRaw.AutoSize = true;
            this.rbRaw.Location = new System.Drawing.Point(389, 19);
            this.rbRaw.Name = "rbRaw";
            this.rbRaw.Size = new System.Drawing.Size(42, 17);
            this.rbRaw.TabIndex = 9;
            this.rbRaw.TabStop = true;
            this.rbRaw.Text = "raw";
            this.rbRaw.UseVisualStyleBackColor = true;
            // 
            // rbWZP
            // 
            this.rbWZP.AutoSize = true;
            this.rbWZP.Location = new System.Drawing.Point(254, 19);
            this.rbWZP.Name = "rbWZP";
            this.rbWZP.Size = new System.Drawing.Size(114, 17);
            this.rbWZP.TabIndex = 8;
            this.rbWZP.TabStop = true;
            this.rbWZP.Text = ".wzp (encoded file)";
            this.rbWZP.UseVisualStyleBackColor = true;
            // 
            // rbGSM
            // 
            this.rbGSM.AutoSize = true;
            this.rbGSM.Location = new System.Drawing.Point(180, 19);
            this.rbGSM.Name = "rbGSM";
            this.rbGSM.Size = new System.Drawing.Size(47, 17);
            this.rbGSM.TabIndex = 7;
            this.rbGSM.TabStop = true;
            this.rbGSM.Text = ".gsm";
            this.rbGSM.UseVisualStyleBackColor = true;
            // 
            // rbMP3
            // 
            this.rbMP3.AutoSize = true;
            this.rbMP3.Location = new System.Drawing.Point(101, 19);
            this.rbMP3.Name = "rbMP3";
            this.rbMP3.Size = new System.Drawing.Size(48, 17);
            this.rbMP3.TabIndex = 6;
            this.rbMP3.TabStop = true;
            this.rbMP3.Text = ".mp3";
            this.rbMP3.UseVisualStyleBackColor = true;
            // 
            // rbWav
            // 
            this.rbWav.AutoSize = true;
            this.rbWav.Location = new System.Drawing.Point(26, 19);
            this.rbWav.Name = "rbWav";
            this.rbWav.Size = new System.Drawing.Size(48, 17);
            this.rbWav.TabIndex = 5;
            this.rbWav.TabStop = true;
            this.rbWav.Text = ".wav";
            this.rbWav.UseVisualStyleBackColor = true;
            // 
            // btnRootFolderBrowse
            // 
            this.btnRootFolderBrowse.Location = new System.Drawing.Point(570, 12);
            this.btnRootFolderBrowse.Name = "btnRootFolderBrowse";
            this.btnRootFolderBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnRootFolderBrowse.TabIndex = 2;
            this.btnRootFolderBrowse.Text = "Browse...";
            this.btnRootFolderBrowse.UseVisualStyleBackColor = true;
            this.btnRootFolderBrowse.Click += new System.EventHandler(this.btnRootFolderBrowse_Click);
            // 
            // tbRootFolder
            // 
            this.tbRootFolder.Location = new System.Drawing.Point(135, 15);
            this.tbRootFolder.Name = "tbRootFolder";
            this.tbRootFolder.Size = new System.Drawing.Size(422, 20);
            this.tbRootFolder.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Recording Root Folder:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tbDumpFileName);
            this.tabPage2.Controls.Add(this.cbDumpToFile);
            this.tabPage2.Controls.Add(this.cbPromiscuousMode);
            this.tabPage2.Controls.Add(this.btnPcapBrowse);
            this.tabPage2.Controls.Add(this.tbPcapFile);
            this.tabPage2.Controls.Add(this.cbUsePcapFile);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.cbNICs);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.tbPort);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.cbProtocol);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(666, 348);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "VoIP";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tbDumpFileName
            // 
            this.tbDumpFileName.Location = new System.Drawing.Point(203, 114);
            this.tbDumpFileName.Name = "tbDumpFileName";
            this.tbDumpFileName.Size = new System.Drawing.Size(349, 20);
            this.tbDumpFileName.TabIndex = 12;
            // 
            // cbDumpToFile
            // 
            this.cbDumpToFile.AutoSize = true;
            this.cbDumpToFile.Location = new System.Drawing.Point(20, 116);
            this.cbDumpToFile.Name = "cbDumpToFile";
            this.cbDumpToFile.Size = new System.Drawing.Size(166, 17);
            this.cbDumpToFile.TabIndex = 11;
            this.cbDumpToFile.Text = "Dump to WinPcap file(*.pcap)";
            this.cbDumpToFile.UseVisualStyleBackColor = true;
            this.cbDumpToFile.CheckedChanged += new System.EventHandler(this.cbDumpToFile_CheckedChanged);
            // 
            // cbPromiscuousMode
            // 
            this.cbPromiscuousMode.AutoSize = true;
            this.cbPromiscuousMode.Location = new System.Drawing.Point(517, 37);
            this.cbPromiscuousMode.Name = "cbPromiscuousMode";
            this.cbPromiscuousMode.Size = new System.Drawing.Size(116, 17);
            this.cbPromiscuousMode.TabIndex = 10;
            this.cbPromiscuousMode.Text = "Promiscuous Mode";
            this.cbPromiscuousMode.UseVisualStyleBackColor = true;
            // 
            // btnPcapBrowse
            // 
            this.btnPcapBrowse.Location = new System.Drawing.Point(558, 84);
            this.btnPcapBrowse.Name = "btnPcapBrowse";
            this.btnPcapBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnPcapBrowse.TabIndex = 9;
            this.btnPcapBrowse.Text = "Browse...";
            this.btnPcapBrowse.UseVisualStyleBackColor = true;
            this.btnPcapBrowse.Click += new System.EventHandler(this.btnPcapBrowse_Click);
            // 
            // tbPcapFile
            // 
            this.tbPcapFile.Location = new System.Drawing.Point(203, 87);
            this.tbPcapFile.Name = "tbPcapFile";
            this.tbPcapFile.Size = new System.Drawing.Size(349, 20);
            this.tbPcapFile.TabIndex = 8;
            // 
            // cbUsePcapFile
            // 
            this.cbUsePcapFile.AutoSize = true;
            this.cbUsePcapFile.Location = new System.Drawing.Point(20, 88);
            this.cbUsePcapFile.Name = "cbUsePcapFile";
            this.cbUsePcapFile.Size = new System.Drawing.Size(175, 17);
            this.cbUsePcapFile.TabIndex = 7;
            this.cbUsePcapFile.Text = "Read from WinPcap file(*.pcap)";
            this.cbUsePcapFile.UseVisualStyleBackColor = true;
            this.cbUsePcapFile.CheckedChanged += new System.EventHandler(this.cbUsePcapFile_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.tbExtensionList);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.tbPBXAddr);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Location = new System.Drawing.Point(20, 142);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(608, 198);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "RTP Recording Options";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(111, 122);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(474, 65);
            this.label26.TabIndex = 5;
            this.label26.Text = resources.GetString("label26.Text");
            // 
            // tbExtensionList
            // 
            this.tbExtensionList.Location = new System.Drawing.Point(114, 99);
            this.tbExtensionList.Name = "tbExtensionList";
            this.tbExtensionList.Size = new System.Drawing.Size(473, 20);
            this.tbExtensionList.TabIndex = 4;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(17, 102);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(75, 13);
            this.label25.TabIndex = 3;
            this.label25.Text = "Extension List:";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(111, 43);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(476, 42);
            this.label24.TabIndex = 2;
            this.label24.Text = "If Protocol is set to RTP recording, please specify the PBX address. \r\nSample: 19" +
    "2.168.1.101;192.168.1.102 \r\nYou can also use MAC address instead of IP address: F" +
    "2-DE-03-92-46-F9;B0-0E-A7-89-C3-D2";
            // 
            // tbPBXAddr
            // 
            this.tbPBXAddr.Location = new System.Drawing.Point(114, 19);
            this.tbPBXAddr.Name = "tbPBXAddr";
            this.tbPBXAddr.Size = new System.Drawing.Size(473, 20);
            this.tbPBXAddr.TabIndex = 1;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(17, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(85, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "PBX IP Address:";
            // 
            // cbNICs
            // 
            this.cbNICs.FormattingEnabled = true;
            this.cbNICs.Location = new System.Drawing.Point(20, 59);
            this.cbNICs.Name = "cbNICs";
            this.cbNICs.Size = new System.Drawing.Size(608, 21);
            this.cbNICs.TabIndex = 5;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(17, 43);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(152, 13);
            this.label22.TabIndex = 4;
            this.label22.Text = "Listening on network interface:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(303, 15);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(58, 20);
            this.tbPort.TabIndex = 3;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(262, 17);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(29, 13);
            this.label21.TabIndex = 2;
            this.label21.Text = "Port:";
            // 
            // cbProtocol
            // 
            this.cbProtocol.FormattingEnabled = true;
            this.cbProtocol.Items.AddRange(new object[] {
            "SIP",
            "H323",
            "MGCP",
            "RTP",
            "SCCP",
            "SKINNY ",
            "SCCP_CCM7",
            "SKINNY_CCM7",
            "IAX2",
            "UNISTIM"});
            this.cbProtocol.Location = new System.Drawing.Point(85, 14);
            this.cbProtocol.Name = "cbProtocol";
            this.cbProtocol.Size = new System.Drawing.Size(149, 21);
            this.cbProtocol.TabIndex = 1;
            this.cbProtocol.SelectedIndexChanged += new System.EventHandler(this.cbProtocol_SelectedIndexChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(17, 17);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(49, 13);
            this.label20.TabIndex = 0;
            this.label20.Text = "Protocol:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(666, 348);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Filters";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbExcludes);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(17, 159);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(615, 83);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Excludes - Exclude specific IP, or ID, or MAC address";
            // 
            // tbExcludes
            // 
            this.tbExcludes.Location = new System.Drawing.Point(16, 47);
            this.tbExcludes.Name = "tbExcludes";
            this.tbExcludes.Size = new System.Drawing.Size(585, 20);
            this.tbExcludes.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Format same as Filters above.";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.tbFilters);
            this.groupBox3.Location = new System.Drawing.Point(17, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(615, 143);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Filters - Record only for specific IP, or ID, or MAC address";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(499, 78);
            this.label4.TabIndex = 2;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // tbFilters
            // 
            this.tbFilters.Location = new System.Drawing.Point(16, 108);
            this.tbFilters.Name = "tbFilters";
            this.tbFilters.Size = new System.Drawing.Size(585, 20);
            this.tbFilters.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.btnImportFolder);
            this.tabPage4.Controls.Add(this.tbnTestDBConnection);
            this.tabPage4.Controls.Add(this.cbUpdateChanToDB);
            this.tabPage4.Controls.Add(this.tbDBPassword);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.tbDBUserName);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.cbDBAuthType);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.tbDBName);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.label14);
            this.tabPage4.Controls.Add(this.tbDBServer);
            this.tabPage4.Controls.Add(this.label13);
            this.tabPage4.Controls.Add(this.cbDBType);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.cbDBEnabled);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(666, 348);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Database";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // btnImportFolder
            // 
            this.btnImportFolder.Location = new System.Drawing.Point(220, 287);
            this.btnImportFolder.Name = "btnImportFolder";
            this.btnImportFolder.Size = new System.Drawing.Size(186, 31);
            this.btnImportFolder.TabIndex = 17;
            this.btnImportFolder.Text = "Import Recording Folder to DB";
            this.btnImportFolder.UseVisualStyleBackColor = true;
            this.btnImportFolder.Click += new System.EventHandler(this.btnImportFolder_Click);
            // 
            // tbnTestDBConnection
            // 
            this.tbnTestDBConnection.Location = new System.Drawing.Point(12, 287);
            this.tbnTestDBConnection.Name = "tbnTestDBConnection";
            this.tbnTestDBConnection.Size = new System.Drawing.Size(186, 31);
            this.tbnTestDBConnection.TabIndex = 16;
            this.tbnTestDBConnection.Text = "Test DB Connection";
            this.tbnTestDBConnection.UseVisualStyleBackColor = true;
            this.tbnTestDBConnection.Click += new System.EventHandler(this.button1_Click);
            // 
            // cbUpdateChanToDB
            // 
            this.cbUpdateChanToDB.AutoSize = true;
            this.cbUpdateChanToDB.Location = new System.Drawing.Point(12, 239);
            this.cbUpdateChanToDB.Name = "cbUpdateChanToDB";
            this.cbUpdateChanToDB.Size = new System.Drawing.Size(199, 17);
            this.cbUpdateChanToDB.TabIndex = 15;
            this.cbUpdateChanToDB.Text = "Update channel\'s status to database";
            this.cbUpdateChanToDB.UseVisualStyleBackColor = true;
            // 
            // tbDBPassword
            // 
            this.tbDBPassword.Location = new System.Drawing.Point(424, 198);
            this.tbDBPassword.Name = "tbDBPassword";
            this.tbDBPassword.PasswordChar = '*';
            this.tbDBPassword.Size = new System.Drawing.Size(100, 20);
            this.tbDBPassword.TabIndex = 14;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(328, 201);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 13);
            this.label19.TabIndex = 13;
            this.label19.Text = "Password:";
            // 
            // tbDBUserName
            // 
            this.tbDBUserName.Location = new System.Drawing.Point(105, 194);
            this.tbDBUserName.Name = "tbDBUserName";
            this.tbDBUserName.Size = new System.Drawing.Size(100, 20);
            this.tbDBUserName.TabIndex = 12;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 198);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(63, 13);
            this.label18.TabIndex = 11;
            this.label18.Text = "User Name:";
            // 
            // cbDBAuthType
            // 
            this.cbDBAuthType.FormattingEnabled = true;
            this.cbDBAuthType.Items.AddRange(new object[] {
            "SQL Authentication",
            "Windows Authentication"});
            this.cbDBAuthType.Location = new System.Drawing.Point(120, 158);
            this.cbDBAuthType.Name = "cbDBAuthType";
            this.cbDBAuthType.Size = new System.Drawing.Size(188, 21);
            this.cbDBAuthType.TabIndex = 10;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 161);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(105, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "Authentication Type:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(217, 122);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(406, 26);
            this.label16.TabIndex = 8;
            this.label16.Text = "you do NOT need to create any table for your DB. \r\nRecorder engine will automatic" +
    "ally create tables once it can connect to DB first time. ";
            // 
            // tbDBName
            // 
            this.tbDBName.Location = new System.Drawing.Point(105, 126);
            this.tbDBName.Name = "tbDBName";
            this.tbDBName.Size = new System.Drawing.Size(100, 20);
            this.tbDBName.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 129);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(87, 13);
            this.label15.TabIndex = 6;
            this.label15.Text = "Database Name:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(328, 91);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(243, 13);
            this.label14.TabIndex = 5;
            this.label14.Text = "blank = local, otherwise give the server name or ip";
            // 
            // tbDBServer
            // 
            this.tbDBServer.Location = new System.Drawing.Point(105, 88);
            this.tbDBServer.Name = "tbDBServer";
            this.tbDBServer.Size = new System.Drawing.Size(203, 20);
            this.tbDBServer.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 91);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 13);
            this.label13.TabIndex = 3;
            this.label13.Text = "Database Server:";
            // 
            // cbDBType
            // 
            this.cbDBType.FormattingEnabled = true;
            this.cbDBType.Items.AddRange(new object[] {
            "MS SQL Express(2005, 2008, 2012,...)",
            "MS SQL 2005, 2008, 2012,...",
            "MS SQL 2000"});
            this.cbDBType.Location = new System.Drawing.Point(105, 54);
            this.cbDBType.Name = "cbDBType";
            this.cbDBType.Size = new System.Drawing.Size(499, 21);
            this.cbDBType.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Database Type:";
            // 
            // cbDBEnabled
            // 
            this.cbDBEnabled.AutoSize = true;
            this.cbDBEnabled.Location = new System.Drawing.Point(12, 17);
            this.cbDBEnabled.Name = "cbDBEnabled";
            this.cbDBEnabled.Size = new System.Drawing.Size(214, 17);
            this.cbDBEnabled.TabIndex = 0;
            this.cbDBEnabled.Text = "Enable saving data into MS SQL Server";
            this.cbDBEnabled.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label71);
            this.tabPage5.Controls.Add(this.cbAddWavDateTime);
            this.tabPage5.Controls.Add(this.tbAddWavDateTimeFmt);
            this.tabPage5.Controls.Add(this.label70);
            this.tabPage5.Controls.Add(this.cbWriteCallPcap);
            this.tabPage5.Controls.Add(this.cbRecordStereo);
            this.tabPage5.Controls.Add(this.cbRecordAfterAnswer);
            this.tabPage5.Controls.Add(this.groupBox6);
            this.tabPage5.Controls.Add(this.cbPacketTime);
            this.tabPage5.Controls.Add(this.cbXMLCallInfo);
            this.tabPage5.Controls.Add(this.cbCallLegs);
            this.tabPage5.Controls.Add(this.cbRecordingCalls);
            this.tabPage5.Controls.Add(this.cbIgnorePossibleSameCall);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(666, 387);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Advanced";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(378, 62);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(240, 13);
            this.label71.TabIndex = 13;
            this.label71.Text = "Add announcement of data and time in recording:";
            // 
            // cbAddWavDateTime
            // 
            this.cbAddWavDateTime.FormattingEnabled = true;
            this.cbAddWavDateTime.Location = new System.Drawing.Point(378, 79);
            this.cbAddWavDateTime.Name = "cbAddWavDateTime";
            this.cbAddWavDateTime.Size = new System.Drawing.Size(240, 21);
            this.cbAddWavDateTime.TabIndex = 12;
            this.cbAddWavDateTime.SelectedIndexChanged += new System.EventHandler(this.cbAddWavDateTime_SelectedIndexChanged);
            // 
            // tbAddWavDateTimeFmt
            // 
            this.tbAddWavDateTimeFmt.Location = new System.Drawing.Point(378, 150);
            this.tbAddWavDateTimeFmt.Name = "tbAddWavDateTimeFmt";
            this.tbAddWavDateTimeFmt.Size = new System.Drawing.Size(240, 20);
            this.tbAddWavDateTimeFmt.TabIndex = 11;
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(378, 108);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(246, 44);
            this.label70.TabIndex = 10;
            this.label70.Text = "Content of announcement: (If it is blank, default is \'Call recorded %s. Audio of " +
    "recorded call:  \'. %s will be replaced with the datetime of the recording.)";
            // 
            // cbWriteCallPcap
            // 
            this.cbWriteCallPcap.AutoSize = true;
            this.cbWriteCallPcap.Location = new System.Drawing.Point(19, 164);
            this.cbWriteCallPcap.Name = "cbWriteCallPcap";
            this.cbWriteCallPcap.Size = new System.Drawing.Size(113, 17);
            this.cbWriteCallPcap.TabIndex = 8;
            this.cbWriteCallPcap.Text = "Write call pcap file";
            this.cbWriteCallPcap.UseVisualStyleBackColor = true;
            // 
            // cbRecordStereo
            // 
            this.cbRecordStereo.AutoSize = true;
            this.cbRecordStereo.Location = new System.Drawing.Point(19, 142);
            this.cbRecordStereo.Name = "cbRecordStereo";
            this.cbRecordStereo.Size = new System.Drawing.Size(95, 17);
            this.cbRecordStereo.TabIndex = 7;
            this.cbRecordStereo.Text = "Record Stereo";
            this.cbRecordStereo.UseVisualStyleBackColor = true;
            // 
            // cbRecordAfterAnswer
            // 
            this.cbRecordAfterAnswer.AutoSize = true;
            this.cbRecordAfterAnswer.Location = new System.Drawing.Point(19, 121);
            this.cbRecordAfterAnswer.Name = "cbRecordAfterAnswer";
            this.cbRecordAfterAnswer.Size = new System.Drawing.Size(188, 17);
            this.cbRecordAfterAnswer.TabIndex = 6;
            this.cbRecordAfterAnswer.Text = "Record only after call is answered.";
            this.cbRecordAfterAnswer.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.tbPauseSet);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.label28);
            this.groupBox6.Controls.Add(this.tbPauseDTMF);
            this.groupBox6.Controls.Add(this.label27);
            this.groupBox6.Location = new System.Drawing.Point(19, 199);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(605, 136);
            this.groupBox6.TabIndex = 5;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Pause Options";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(161, 56);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(351, 65);
            this.label30.TabIndex = 5;
            this.label30.Text = resources.GetString("label30.Text");
            // 
            // tbPauseSet
            // 
            this.tbPauseSet.Location = new System.Drawing.Point(93, 58);
            this.tbPauseSet.Name = "tbPauseSet";
            this.tbPauseSet.Size = new System.Drawing.Size(48, 20);
            this.tbPauseSet.TabIndex = 4;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(6, 61);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(81, 13);
            this.label29.TabIndex = 3;
            this.label29.Text = "Pause Settings:";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(161, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(438, 32);
            this.label28.TabIndex = 2;
            this.label28.Text = "set a key string for softphone to press, and pause recording. press the same key" +
    " again to resume. For example, *, or 1234.";
            // 
            // tbPauseDTMF
            // 
            this.tbPauseDTMF.Location = new System.Drawing.Point(78, 24);
            this.tbPauseDTMF.Name = "tbPauseDTMF";
            this.tbPauseDTMF.Size = new System.Drawing.Size(63, 20);
            this.tbPauseDTMF.TabIndex = 1;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 27);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(66, 13);
            this.label27.TabIndex = 0;
            this.label27.Text = "DTMF Keys:";
            // 
            // cbPacketTime
            // 
            this.cbPacketTime.AutoSize = true;
            this.cbPacketTime.Location = new System.Drawing.Point(19, 100);
            this.cbPacketTime.Name = "cbPacketTime";
            this.cbPacketTime.Size = new System.Drawing.Size(158, 17);
            this.cbPacketTime.TabIndex = 4;
            this.cbPacketTime.Text = "Use packet time in network.";
            this.cbPacketTime.UseVisualStyleBackColor = true;
            // 
            // cbXMLCallInfo
            // 
            this.cbXMLCallInfo.AutoSize = true;
            this.cbXMLCallInfo.Location = new System.Drawing.Point(19, 79);
            this.cbXMLCallInfo.Name = "cbXMLCallInfo";
            this.cbXMLCallInfo.Size = new System.Drawing.Size(140, 17);
            this.cbXMLCallInfo.TabIndex = 3;
            this.cbXMLCallInfo.Text = "Create XML call info file.";
            this.cbXMLCallInfo.UseVisualStyleBackColor = true;
            // 
            // cbCallLegs
            // 
            this.cbCallLegs.AutoSize = true;
            this.cbCallLegs.Location = new System.Drawing.Point(19, 58);
            this.cbCallLegs.Name = "cbCallLegs";
            this.cbCallLegs.Size = new System.Drawing.Size(245, 17);
            this.cbCallLegs.TabIndex = 2;
            this.cbCallLegs.Text = "Create a wav file for each audio leg of the call.";
            this.cbCallLegs.UseVisualStyleBackColor = true;
            // 
            // cbRecordingCalls
            // 
            this.cbRecordingCalls.AutoSize = true;
            this.cbRecordingCalls.Location = new System.Drawing.Point(19, 37);
            this.cbRecordingCalls.Name = "cbRecordingCalls";
            this.cbRecordingCalls.Size = new System.Drawing.Size(363, 17);
            this.cbRecordingCalls.TabIndex = 1;
            this.cbRecordingCalls.Text = "Recording call. Uncheck it if you don\'t want to create wav files for calls.";
            this.cbRecordingCalls.UseVisualStyleBackColor = true;
            // 
            // cbIgnorePossibleSameCall
            // 
            this.cbIgnorePossibleSameCall.AutoSize = true;
            this.cbIgnorePossibleSameCall.Location = new System.Drawing.Point(19, 16);
            this.cbIgnorePossibleSameCall.Name = "cbIgnorePossibleSameCall";
            this.cbIgnorePossibleSameCall.Size = new System.Drawing.Size(383, 17);
            this.cbIgnorePossibleSameCall.TabIndex = 0;
            this.cbIgnorePossibleSameCall.Text = "Ignore Possible Same Call. Check it if you see duplicated calls are recorded.";
            this.cbIgnorePossibleSameCall.UseVisualStyleBackColor = true;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.btnScriptBrowse);
            this.tabPage7.Controls.Add(this.label61);
            this.tabPage7.Controls.Add(this.tbRecordingScript);
            this.tabPage7.Controls.Add(this.label60);
            this.tabPage7.Controls.Add(this.label63);
            this.tabPage7.Controls.Add(this.tbXMLServiceURI);
            this.tabPage7.Controls.Add(this.label62);
            this.tabPage7.Controls.Add(this.label38);
            this.tabPage7.Controls.Add(this.tbIDMaps);
            this.tabPage7.Controls.Add(this.label37);
            this.tabPage7.Controls.Add(this.label36);
            this.tabPage7.Controls.Add(this.tbNoAudioSec);
            this.tabPage7.Controls.Add(this.label35);
            this.tabPage7.Controls.Add(this.label34);
            this.tabPage7.Controls.Add(this.tbExtenPattern);
            this.tabPage7.Controls.Add(this.label33);
            this.tabPage7.Controls.Add(this.label32);
            this.tabPage7.Controls.Add(this.tbSIPHeaders);
            this.tabPage7.Controls.Add(this.label31);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(666, 387);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Extra";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // btnScriptBrowse
            // 
            this.btnScriptBrowse.Location = new System.Drawing.Point(554, 313);
            this.btnScriptBrowse.Name = "btnScriptBrowse";
            this.btnScriptBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnScriptBrowse.TabIndex = 18;
            this.btnScriptBrowse.Text = "Browse...";
            this.btnScriptBrowse.UseVisualStyleBackColor = true;
            this.btnScriptBrowse.Click += new System.EventHandler(this.btnScriptBrowse_Click);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(135, 341);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(510, 46);
            this.label61.TabIndex = 17;
            this.label61.Text = resources.GetString("label61.Text");
            // 
            // tbRecordingScript
            // 
            this.tbRecordingScript.Location = new System.Drawing.Point(138, 315);
            this.tbRecordingScript.Name = "tbRecordingScript";
            this.tbRecordingScript.Size = new System.Drawing.Size(410, 20);
            this.tbRecordingScript.TabIndex = 16;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(10, 318);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(119, 13);
            this.label60.TabIndex = 15;
            this.label60.Text = "Recording Notify Script:";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(169, 288);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(406, 13);
            this.label63.TabIndex = 14;
            this.label63.Text = "A http:// or https:// link for post the call recording data to your own XML Servi" +
    "ce API";
            // 
            // tbXMLServiceURI
            // 
            this.tbXMLServiceURI.Location = new System.Drawing.Point(172, 265);
            this.tbXMLServiceURI.Name = "tbXMLServiceURI";
            this.tbXMLServiceURI.Size = new System.Drawing.Size(457, 20);
            this.tbXMLServiceURI.TabIndex = 13;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(12, 268);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(154, 13);
            this.label62.TabIndex = 12;
            this.label62.Text = "XML Service URI for Call Data:";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(277, 216);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(352, 43);
            this.label38.TabIndex = 11;
            this.label38.Text = "Set ID mapping rule if you want to replace specific ID before it is writen into D" +
    "B table. Format: org-str1,replace-str1;org-str2,replace-str2; \r\nSample: exten_123" +
    "4,Mike;1100,Bob";
            // 
            // tbIDMaps
            // 
            this.tbIDMaps.Location = new System.Drawing.Point(68, 217);
            this.tbIDMaps.Name = "tbIDMaps";
            this.tbIDMaps.Size = new System.Drawing.Size(190, 20);
            this.tbIDMaps.TabIndex = 10;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(12, 220);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(50, 13);
            this.label37.TabIndex = 9;
            this.label37.Text = "ID Maps:";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(193, 162);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(423, 46);
            this.label36.TabIndex = 8;
            this.label36.Text = "Default it is 0, means disabled. If you have seen channels not disconnected and " +
    "stayed forever, it will be helpful to enable this option. You can set it to 5 fo" +
    "r 5 seconds, or 3 for 3 seconds. ";
            // 
            // tbNoAudioSec
            // 
            this.tbNoAudioSec.Location = new System.Drawing.Point(130, 161);
            this.tbNoAudioSec.Name = "tbNoAudioSec";
            this.tbNoAudioSec.Size = new System.Drawing.Size(38, 20);
            this.tbNoAudioSec.TabIndex = 7;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(12, 164);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(99, 13);
            this.label35.TabIndex = 6;
            this.label35.Text = "No Audio Seconds:";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(277, 110);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(321, 44);
            this.label34.TabIndex = 5;
            this.label34.Text = "Tell recorder how extension number looks like. * means any string. ? means any o" +
    "ne character. Sample: 1??? means extension number starts as 1, and four digits/" +
    "characters.";
            // 
            // tbExtenPattern
            // 
            this.tbExtenPattern.Location = new System.Drawing.Point(130, 111);
            this.tbExtenPattern.Name = "tbExtenPattern";
            this.tbExtenPattern.Size = new System.Drawing.Size(128, 20);
            this.tbExtenPattern.TabIndex = 4;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(12, 113);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(74, 13);
            this.label33.TabIndex = 3;
            this.label33.Text = "Exten Pattern:";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(12, 34);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(617, 71);
            this.label32.TabIndex = 2;
            this.label32.Text = resources.GetString("label32.Text");
            // 
            // tbSIPHeaders
            // 
            this.tbSIPHeaders.Location = new System.Drawing.Point(130, 10);
            this.tbSIPHeaders.Name = "tbSIPHeaders";
            this.tbSIPHeaders.Size = new System.Drawing.Size(499, 20);
            this.tbSIPHeaders.TabIndex = 1;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(12, 13);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(107, 13);
            this.label31.TabIndex = 0;
            this.label31.Text = "SIP Headers In XML:";
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.label59);
            this.tabPage8.Controls.Add(this.tbRecordingEmails);
            this.tabPage8.Controls.Add(this.label58);
            this.tabPage8.Controls.Add(this.groupBox7);
            this.tabPage8.Controls.Add(this.label40);
            this.tabPage8.Controls.Add(this.tbNotifyEmailAddr);
            this.tabPage8.Controls.Add(this.label39);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(666, 387);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "Email";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(349, 218);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(251, 39);
            this.label59.TabIndex = 6;
            this.label59.Text = "Set email addresses to be notified for recording files.\r\nFormat: email1;email2;." +
    "..\r\nSample: abc@mail.example;def@mail.example";
            // 
            // tbRecordingEmails
            // 
            this.tbRecordingEmails.Location = new System.Drawing.Point(189, 219);
            this.tbRecordingEmails.Name = "tbRecordingEmails";
            this.tbRecordingEmails.Size = new System.Drawing.Size(154, 20);
            this.tbRecordingEmails.TabIndex = 5;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(14, 222);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(169, 13);
            this.label58.TabIndex = 4;
            this.label58.Text = "Recording Notify Email Addresses:";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cbSSL);
            this.groupBox7.Controls.Add(this.tbEmailPassword);
            this.groupBox7.Controls.Add(this.label44);
            this.groupBox7.Controls.Add(this.tbEmailAddr);
            this.groupBox7.Controls.Add(this.label43);
            this.groupBox7.Controls.Add(this.tbSMTPPort);
            this.groupBox7.Controls.Add(this.label42);
            this.groupBox7.Controls.Add(this.tbSMTPSrv);
            this.groupBox7.Controls.Add(this.label41);
            this.groupBox7.Location = new System.Drawing.Point(14, 15);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(622, 114);
            this.groupBox7.TabIndex = 3;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "SMTP Settings";
            // 
            // cbSSL
            // 
            this.cbSSL.AutoSize = true;
            this.cbSSL.Location = new System.Drawing.Point(18, 87);
            this.cbSSL.Name = "cbSSL";
            this.cbSSL.Size = new System.Drawing.Size(82, 17);
            this.cbSSL.TabIndex = 8;
            this.cbSSL.Text = "Enable SSL";
            this.cbSSL.UseVisualStyleBackColor = true;
            // 
            // tbEmailPassword
            // 
            this.tbEmailPassword.Location = new System.Drawing.Point(407, 53);
            this.tbEmailPassword.Name = "tbEmailPassword";
            this.tbEmailPassword.Size = new System.Drawing.Size(146, 20);
            this.tbEmailPassword.TabIndex = 7;
            this.tbEmailPassword.UseSystemPasswordChar = true;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(305, 56);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(84, 13);
            this.label44.TabIndex = 6;
            this.label44.Text = "Email Password:";
            // 
            // tbEmailAddr
            // 
            this.tbEmailAddr.Location = new System.Drawing.Point(107, 53);
            this.tbEmailAddr.Name = "tbEmailAddr";
            this.tbEmailAddr.Size = new System.Drawing.Size(146, 20);
            this.tbEmailAddr.TabIndex = 5;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(15, 56);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(76, 13);
            this.label43.TabIndex = 4;
            this.label43.Text = "Email Address:";
            // 
            // tbSMTPPort
            // 
            this.tbSMTPPort.Location = new System.Drawing.Point(407, 25);
            this.tbSMTPPort.Name = "tbSMTPPort";
            this.tbSMTPPort.Size = new System.Drawing.Size(53, 20);
            this.tbSMTPPort.TabIndex = 3;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(305, 28);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(62, 13);
            this.label42.TabIndex = 2;
            this.label42.Text = "SMTP Port:";
            // 
            // tbSMTPSrv
            // 
            this.tbSMTPSrv.Location = new System.Drawing.Point(107, 25);
            this.tbSMTPSrv.Name = "tbSMTPSrv";
            this.tbSMTPSrv.Size = new System.Drawing.Size(146, 20);
            this.tbSMTPSrv.TabIndex = 1;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(15, 28);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(77, 13);
            this.label41.TabIndex = 0;
            this.label41.Text = "SMTP Server: ";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(349, 145);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(270, 39);
            this.label40.TabIndex = 2;
            this.label40.Text = "Set email addresses to be notified for system fatal errors.\r\nFormat: email1;emai" +
    "l2;...\r\nSample: abc@mail.example;def@mail.example";
            // 
            // tbNotifyEmailAddr
            // 
            this.tbNotifyEmailAddr.Location = new System.Drawing.Point(142, 146);
            this.tbNotifyEmailAddr.Name = "tbNotifyEmailAddr";
            this.tbNotifyEmailAddr.Size = new System.Drawing.Size(201, 20);
            this.tbNotifyEmailAddr.TabIndex = 1;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(14, 149);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(117, 13);
            this.label39.TabIndex = 0;
            this.label39.Text = "Notify Email Addresses:";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label8);
            this.tabPage6.Controls.Add(this.tbLicMAC);
            this.tabPage6.Controls.Add(this.label7);
            this.tabPage6.Controls.Add(this.tbLicKey);
            this.tabPage6.Controls.Add(this.label6);
            this.tabPage6.Controls.Add(this.tbChannels);
            this.tabPage6.Controls.Add(this.label3);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(666, 348);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "License";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(284, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(268, 13);
            this.label8.TabIndex = 15;
            this.label8.Text = "Leave it blank for default. In format: 2F-D3-AC-82-56-7F";
            // 
            // tbLicMAC
            // 
            this.tbLicMAC.Location = new System.Drawing.Point(289, 44);
            this.tbLicMAC.Name = "tbLicMAC";
            this.tbLicMAC.Size = new System.Drawing.Size(157, 20);
            this.tbLicMAC.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(213, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "License MAC:";
            // 
            // tbLicKey
            // 
            this.tbLicKey.Location = new System.Drawing.Point(287, 14);
            this.tbLicKey.Name = "tbLicKey";
            this.tbLicKey.Size = new System.Drawing.Size(344, 20);
            this.tbLicKey.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(213, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "License Key:";
            // 
            // tbChannels
            // 
            this.tbChannels.Location = new System.Drawing.Point(102, 14);
            this.tbChannels.Name = "tbChannels";
            this.tbChannels.Size = new System.Drawing.Size(57, 20);
            this.tbChannels.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Total Channels:";
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.groupBox9);
            this.tabPage9.Controls.Add(this.cbRTSrv);
            this.tabPage9.Controls.Add(this.label45);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(666, 348);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Real Time Listening";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label69);
            this.groupBox9.Controls.Add(this.label68);
            this.groupBox9.Controls.Add(this.label67);
            this.groupBox9.Controls.Add(this.tbBIBOutgoingTrunkName);
            this.groupBox9.Controls.Add(this.label66);
            this.groupBox9.Controls.Add(this.tbBIBIncomingTrunkName);
            this.groupBox9.Controls.Add(this.label65);
            this.groupBox9.Controls.Add(this.label64);
            this.groupBox9.Controls.Add(this.tbBIBRecordingTrunkName);
            this.groupBox9.Controls.Add(this.cbBIB);
            this.groupBox9.Location = new System.Drawing.Point(20, 95);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(632, 240);
            this.groupBox9.TabIndex = 19;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Cisco Built-In-Bridge (bib)";
            // 
            // label69
            // 
            this.label69.Location = new System.Drawing.Point(140, 198);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(469, 26);
            this.label69.TabIndex = 27;
            this.label69.Text = "The trunk name for outgoing calls. Use ; to separate multiple names.  You can fi" +
    "nd it in SIP outgoing call From header, where \'x-farenddevice=\'.";
            // 
            // label68
            // 
            this.label68.Location = new System.Drawing.Point(140, 141);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(469, 31);
            this.label68.TabIndex = 26;
            this.label68.Text = "The trunk name for incoming calls. Use ; to separate multiple names. You can f" +
    "ind it in SIP incoming call From header, where \'x-farenddevice=\'.";
            // 
            // label67
            // 
            this.label67.Location = new System.Drawing.Point(140, 85);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(469, 30);
            this.label67.TabIndex = 25;
            this.label67.Text = "The trunk name in SIP To field, for example, To: <sip:7777@192.168.1.170>, in wh" +
    "ich 7777 is the configured BIN recording trunk number. Use ; to separate multi" +
    "ple names.";
            // 
            // tbBIBOutgoingTrunkName
            // 
            this.tbBIBOutgoingTrunkName.Location = new System.Drawing.Point(140, 175);
            this.tbBIBOutgoingTrunkName.Name = "tbBIBOutgoingTrunkName";
            this.tbBIBOutgoingTrunkName.Size = new System.Drawing.Size(469, 20);
            this.tbBIBOutgoingTrunkName.TabIndex = 24;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(15, 178);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(115, 13);
            this.label66.TabIndex = 23;
            this.label66.Text = "Outgoing Trunk Name:";
            // 
            // tbBIBIncomingTrunkName
            // 
            this.tbBIBIncomingTrunkName.Location = new System.Drawing.Point(140, 118);
            this.tbBIBIncomingTrunkName.Name = "tbBIBIncomingTrunkName";
            this.tbBIBIncomingTrunkName.Size = new System.Drawing.Size(469, 20);
            this.tbBIBIncomingTrunkName.TabIndex = 22;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(15, 121);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(115, 13);
            this.label65.TabIndex = 21;
            this.label65.Text = "Incoming Trunk Name:";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(15, 62);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(121, 13);
            this.label64.TabIndex = 20;
            this.label64.Text = "Recording Trunk Name:";
            // 
            // tbBIBRecordingTrunkName
            // 
            this.tbBIBRecordingTrunkName.Location = new System.Drawing.Point(140, 61);
            this.tbBIBRecordingTrunkName.Name = "tbBIBRecordingTrunkName";
            this.tbBIBRecordingTrunkName.Size = new System.Drawing.Size(469, 20);
            this.tbBIBRecordingTrunkName.TabIndex = 19;
            // 
            // cbBIB
            // 
            this.cbBIB.AutoSize = true;
            this.cbBIB.Location = new System.Drawing.Point(18, 29);
            this.cbBIB.Name = "cbBIB";
            this.cbBIB.Size = new System.Drawing.Size(247, 17);
            this.cbBIB.TabIndex = 18;
            this.cbBIB.Text = "Enable Cisco Built-In-Bridge (bib) Record Mode";
            this.cbBIB.UseVisualStyleBackColor = true;
            this.cbBIB.CheckedChanged += new System.EventHandler(this.cbBIB_CheckedChanged);
            // 
            // cbRTSrv
            // 
            this.cbRTSrv.AutoSize = true;
            this.cbRTSrv.Location = new System.Drawing.Point(20, 12);
            this.cbRTSrv.Name = "cbRTSrv";
            this.cbRTSrv.Size = new System.Drawing.Size(205, 17);
            this.cbRTSrv.TabIndex = 17;
            this.cbRTSrv.Text = "Enable Realtime Listening SIP Server.";
            this.cbRTSrv.UseVisualStyleBackColor = true;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(17, 30);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(635, 64);
            this.label45.TabIndex = 16;
            this.label45.Text = resources.GetString("label45.Text");
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.label53);
            this.tabPage10.Controls.Add(this.label52);
            this.tabPage10.Controls.Add(this.tbTAPIRestartHours);
            this.tabPage10.Controls.Add(this.label51);
            this.tabPage10.Controls.Add(this.label47);
            this.tabPage10.Controls.Add(this.label46);
            this.tabPage10.Controls.Add(this.TAPILines);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(666, 348);
            this.tabPage10.TabIndex = 9;
            this.tabPage10.Text = "TAPI";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(452, 177);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(70, 13);
            this.label53.TabIndex = 6;
            this.label53.Text = "(0 = disabled)";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(617, 157);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(33, 13);
            this.label52.TabIndex = 5;
            this.label52.Text = "hours";
            // 
            // tbTAPIRestartHours
            // 
            this.tbTAPIRestartHours.Location = new System.Drawing.Point(579, 154);
            this.tbTAPIRestartHours.Name = "tbTAPIRestartHours";
            this.tbTAPIRestartHours.Size = new System.Drawing.Size(34, 20);
            this.tbTAPIRestartHours.TabIndex = 4;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(452, 157);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(129, 13);
            this.label51.TabIndex = 3;
            this.label51.Text = "Restart connection every ";
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(452, 46);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(211, 99);
            this.label47.TabIndex = 2;
            this.label47.Text = resources.GetString("label47.Text");
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(19, 21);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(132, 13);
            this.label46.TabIndex = 1;
            this.label46.Text = "Check the lines to monitor:";
            // 
            // TAPILines
            // 
            this.TAPILines.FormattingEnabled = true;
            this.TAPILines.Location = new System.Drawing.Point(22, 46);
            this.TAPILines.Name = "TAPILines";
            this.TAPILines.Size = new System.Drawing.Size(424, 214);
            this.TAPILines.TabIndex = 0;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.tbSamsungPort);
            this.tabPage11.Controls.Add(this.label50);
            this.tabPage11.Controls.Add(this.tbSamsungIP);
            this.tabPage11.Controls.Add(this.label49);
            this.tabPage11.Controls.Add(this.cbEnableSamsung);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(666, 348);
            this.tabPage11.TabIndex = 10;
            this.tabPage11.Text = "Samsung CDR";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // tbSamsungPort
            // 
            this.tbSamsungPort.Location = new System.Drawing.Point(380, 54);
            this.tbSamsungPort.Name = "tbSamsungPort";
            this.tbSamsungPort.Size = new System.Drawing.Size(56, 20);
            this.tbSamsungPort.TabIndex = 4;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(343, 57);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(29, 13);
            this.label50.TabIndex = 3;
            this.label50.Text = "Port:";
            // 
            // tbSamsungIP
            // 
            this.tbSamsungIP.Location = new System.Drawing.Point(162, 54);
            this.tbSamsungIP.Name = "tbSamsungIP";
            this.tbSamsungIP.Size = new System.Drawing.Size(151, 20);
            this.tbSamsungIP.TabIndex = 2;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(24, 57);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(132, 13);
            this.label49.TabIndex = 1;
            this.label49.Text = "Samsung PBX IP Address:";
            // 
            // cbEnableSamsung
            // 
            this.cbEnableSamsung.AutoSize = true;
            this.cbEnableSamsung.Location = new System.Drawing.Point(27, 21);
            this.cbEnableSamsung.Name = "cbEnableSamsung";
            this.cbEnableSamsung.Size = new System.Drawing.Size(198, 17);
            this.cbEnableSamsung.TabIndex = 0;
            this.cbEnableSamsung.Text = "Enable connection to Samsung PBX";
            this.cbEnableSamsung.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(154, 442);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(114, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(418, 442);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(114, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // VR2Options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 484);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VR2Options";
            this.Text = "Recording Options";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VR2Options_FormClosed);
            this.Load += new System.EventHandler(this.VR2Options_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.tabPage11.ResumeLayout(false);
            this.tabPage11.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRootFolderBrowse;
        private System.Windows.Forms.TextBox tbRootFolder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbWZP;
        private System.Windows.Forms.RadioButton rbGSM;
        private System.Windows.Forms.RadioButton rbMP3;
        private System.Windows.Forms.RadioButton rbWav;
        private System.Windows.Forms.CheckBox cbEncryptAudioFile;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbLogFile;
        private System.Windows.Forms.ComboBox cbLogLevel;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbFilters;
        private System.Windows.Forms.TextBox tbExcludes;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbChannels;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbLicKey;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbLicMAC;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbManagePort;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbMaxDays;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox cbDBEnabled;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbDBType;
        private System.Windows.Forms.TextBox tbDBName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbDBServer;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbDBAuthType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbDBPassword;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbDBUserName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox cbUpdateChanToDB;
        private System.Windows.Forms.ComboBox cbProtocol;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbPort;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cbNICs;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbPBXAddr;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbExtensionList;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.CheckBox cbIgnorePossibleSameCall;
        private System.Windows.Forms.CheckBox cbRecordingCalls;
        private System.Windows.Forms.CheckBox cbCallLegs;
        private System.Windows.Forms.CheckBox cbXMLCallInfo;
        private System.Windows.Forms.CheckBox cbPacketTime;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox tbPauseDTMF;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tbPauseSet;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox tbSIPHeaders;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox tbExtenPattern;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.CheckBox cbRecordAfterAnswer;
        private System.Windows.Forms.TextBox tbNoAudioSec;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox tbIDMaps;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox tbNotifyEmailAddr;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TextBox tbSMTPSrv;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox tbSMTPPort;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox tbEmailAddr;
        private System.Windows.Forms.CheckBox cbSSL;
        private System.Windows.Forms.TextBox tbEmailPassword;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.CheckBox cbStartRecordingOnBoot;
        private System.Windows.Forms.Button btnPcapBrowse;
        private System.Windows.Forms.TextBox tbPcapFile;
        private System.Windows.Forms.CheckBox cbUsePcapFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.CheckBox cbRTSrv;
        private System.Windows.Forms.CheckBox cbPromiscuousMode;
        private System.Windows.Forms.TabPage tabPage10;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckedListBox TAPILines;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button btnSetAdminPassword;
        private System.Windows.Forms.CheckBox cbRecordStereo;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.CheckBox cbEnableSamsung;
        private System.Windows.Forms.TextBox tbSamsungIP;
        private System.Windows.Forms.TextBox tbSamsungPort;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox tbTAPIRestartHours;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.RadioButton rbRaw;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TextBox tbFIFOSpace;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lbAdminPassword;
        private System.Windows.Forms.TextBox tbDumpFileName;
        private System.Windows.Forms.CheckBox cbDumpToFile;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox tbAudioFileName;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox tbRecordingEmails;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Button btnImportFolder;
        private System.Windows.Forms.Button tbnTestDBConnection;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.TextBox tbXMLServiceURI;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.CheckBox cbBIB;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox tbBIBOutgoingTrunkName;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.TextBox tbBIBIncomingTrunkName;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox tbBIBRecordingTrunkName;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.CheckBox cbWriteCallPcap;
        private System.Windows.Forms.TextBox tbAddWavDateTimeFmt;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.ComboBox cbAddWavDateTime;
        private System.Windows.Forms.Button btnScriptBrowse;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox tbRecordingScript;
        private System.Windows.Forms.Label label60;
    }
}
