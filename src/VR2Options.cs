/*
 * Shows and edits recorder settings held in an XmlDocument that the caller supplies. Load copies
 * elements under VoiceRecorder into the tab controls. OK writes the controls back into the same
 * document, creating missing elements under a parent that already exists. The caller must set
 * xmlCfg and NICs before showing the form, and after an OK close it reads StartRecordingOnBoot and
 * AdminPassword, which live in fields rather than in the document. Load starts the TAPI library to
 * list lines and FormClosed shuts it down, while small handlers keep dependent controls enabled or
 * disabled to match their checkboxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Traysoft.AddTapi;
using VR2;

namespace VR2WinApp
{
    public partial class VR2Options : Form
    {
        /// <summary>
        /// The configuration document this form reads in Load and edits in place on OK. The caller
        /// must assign it before the form is shown, because Load and btnOK_Click both take its
        /// DocumentElement outside any try block. Changes land only in this in-memory document.
        /// Load itself may add a PromiscuousMode element to it, and a later Cancel does not remove
        /// that element.
        /// </summary>
        public XmlDocument xmlCfg;
        /// <summary>
        /// Start-on-launch flag passed in and out by the caller rather than through xmlCfg. Load
        /// checks the box only when the value is exactly 1, so 2 or -1 show unchecked. OK writes
        /// back 1 or 0 and nothing else.
        /// </summary>
        public int StartRecordingOnBoot;
        /// <summary>
        /// Admin password kept outside xmlCfg and handed back to the caller. Only its length drives
        /// the status label, which reads "Password Set" when it is non-empty; the value itself is
        /// never displayed. It changes only when the SetAdminPassword dialog returns OK.
        /// </summary>
        public string AdminPassword;
        /// <summary>
        /// Adapter names supplied by the caller. Their order defines the number stored in the
        /// VoIP/NIC element, so entry 0 here is adapter "0" in the file. Load also uses its Count
        /// to bound the stored number before selecting it.
        /// </summary>
        public List<string> NICs;

        /// <summary>
        /// Builds the controls first, then resets the public fields. NICs is given no value here,
        /// so the caller has to set it as well as xmlCfg before the form loads.
        /// </summary>
        public VR2Options()
        {
            InitializeComponent();
            xmlCfg = null;
            StartRecordingOnBoot = 0;
            AdminPassword = "";
        }

        /// <summary>
        /// Reads a flag node leniently. After trimming, "true" in any casing or the text "1" gives
        /// true. Everything else gives false, including "yes", "2", blank text and a null node.
        /// Because null is handled here, callers can pass SelectSingleNode results straight in, as
        /// the SSL read does. OK writes these flags back as "true" or "false", which this method
        /// reads again.
        /// </summary>
        static public bool GetBooleanFromXMLNode(XmlNode tmpNode)
        {
            if (tmpNode != null)
            {
                // ToUpper makes the test case-insensitive, so " True " and "TRUE" both match once
                // trimmed.
                if (tmpNode.InnerText.Trim().ToUpper() == "TRUE")
                {
                    return true;
                }
                else if (tmpNode.InnerText.Trim() == "1")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Fills every control from xmlCfg. Each setting is read in its own try block, so a
        /// malformed value shows an error box for that one setting and loading moves on to the
        /// next. The affected control keeps its designer or earlier default. Missing elements are
        /// mostly skipped, while a few settings get explicit defaults. Load also initializes the
        /// TAPI library to list its lines, and VR2Options_FormClosed shuts that library down.
        /// </summary>
        private void VR2Options_Load(object sender, EventArgs e)
        {
            // Combo position i holds NICs[i], which keeps the saved NIC number and the list
            // position the same value.
            for (int i = 0; i < NICs.Count; i++)
            {
                cbNICs.Items.Add(NICs[i]);
            }
            // With no adapters nothing is selected. This throws NullReferenceException when NICs
            // was never assigned, before any configuration is read, and nothing here catches it.
            if (cbNICs.Items.Count > 0)
                cbNICs.SelectedIndex = 0;
            // The three entries are added in this fixed order because their position is what
            // AddDateTimeAnnouncement stores: 0 off, 1 at the start, 2 at the end. Selecting 0
            // raises cbAddWavDateTime_SelectedIndexChanged, which disables the format box until a
            // stored value selects 1 or 2.
            cbAddWavDateTime.Items.Add("0 - Disabled");
            cbAddWavDateTime.Items.Add("1 - Add at the beginning of recording");
            cbAddWavDateTime.Items.Add("2 - Add at the end of recording");
            cbAddWavDateTime.SelectedIndex = 0;
            if (StartRecordingOnBoot == 1)
                cbStartRecordingOnBoot.Checked = true;
            else
                cbStartRecordingOnBoot.Checked = false;
            // Only the length is tested, so a password of a single space still counts as set.
            if (AdminPassword.Length > 0)
                lbAdminPassword.Text = "Password Set";
            else
                lbAdminPassword.Text = "No Password";

            // Read before the outer try, so a null xmlCfg stops Load with an exception instead of
            // a message box. A document with no root gives a null docElem, and each inner block
            // then reports that as its own error.
            XmlElement docElem = xmlCfg.DocumentElement;
            XmlNode tmpNode = null;
            // The outer handler only sees failures raised between the inner try blocks; nearly
            // every read has its own catch.
            try
            {
                try
                {
                    // The leading "//" lets each query find a VoiceRecorder element anywhere in
                    // the document, and SelectSingleNode returns the first match in document
                    // order. A missing element leaves the control unchanged.
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/AudioRootFolder");
                    if (tmpNode != null)
                    {
                        tbRootFolder.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/AudioFileName");
                    if (tmpNode != null)
                    {
                        tbAudioFileName.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/AudioFileFormat");
                    if (tmpNode != null)
                    {
                        // Stored values 0 to 4 map to wav, mp3, gsm, wzp and raw in that order,
                        // matching what btnOK_Click writes. Any other number, such as 7, leaves
                        // all five radios as the designer set them, with none checked. Text that
                        // is not a number throws FormatException, which this block's catch
                        // reports.
                        int audioFileFormat = Convert.ToInt32(tmpNode.InnerText.Trim());
                        if (audioFileFormat == 0 )
                        {
                            // Each radio is set explicitly, so the result does not depend on which
                            // one was checked before.
                            this.rbWav.Checked = true;
                            this.rbMP3.Checked = false;
                            this.rbGSM.Checked = false;
                            this.rbWZP.Checked = false;
                            this.rbRaw.Checked = false;
                        }
                        else if (audioFileFormat == 1)
                        {
                            this.rbWav.Checked = false;
                            this.rbMP3.Checked = true;
                            this.rbGSM.Checked = false;
                            this.rbWZP.Checked = false;
                            this.rbRaw.Checked = false;
                        }
                        else if (audioFileFormat == 2)
                        {
                            this.rbWav.Checked = false;
                            this.rbMP3.Checked = false;
                            this.rbGSM.Checked = true;
                            this.rbWZP.Checked = false;
                            this.rbRaw.Checked = false;
                        }
                        else if (audioFileFormat == 3)
                        {
                            this.rbWav.Checked = false;
                            this.rbMP3.Checked = false;
                            this.rbGSM.Checked = false;
                            this.rbWZP.Checked = true;
                            this.rbRaw.Checked = false;
                        }
                        else if (audioFileFormat == 4)
                        {
                            this.rbWav.Checked = false;
                            this.rbMP3.Checked = false;
                            this.rbGSM.Checked = false;
                            this.rbWZP.Checked = false;
                            this.rbRaw.Checked = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/EncryptAudioFile");
                    if (tmpNode != null)
                    {
                        // Only the number 1 checks the box, and 0 or 5 clear it. Text such as
                        // "true" fails conversion and is reported, leaving the box unchanged.
                        if (Convert.ToInt32(tmpNode.InnerText.Trim()) == 1)
                        {
                            cbEncryptAudioFile.Checked = true;
                        }
                        else
                        {
                            cbEncryptAudioFile.Checked = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                // Added here rather than in the designer. The list position is the stored
                // LogLevel, so 0 is "Disabled" and 4 is "ALL". The default selection of 0 stands
                // when the element is missing or bad.
                cbLogLevel.Items.Add("Disabled");
                cbLogLevel.Items.Add("Error only");
                cbLogLevel.Items.Add("Error + Warning");
                cbLogLevel.Items.Add("Error + Warning + Debug");
                cbLogLevel.Items.Add("ALL");
                cbLogLevel.SelectedIndex = 0;
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/LogLevel");
                    if (tmpNode != null)
                    {
                        // A value outside 0 to 4, for instance "9", makes SelectedIndex throw.
                        // This inner catch shows the message without a caption, and the selection
                        // stays at 0.
                        try
                        {
                            cbLogLevel.SelectedIndex = Convert.ToInt16(tmpNode.InnerText.Trim());
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                // Cleared first so the box is empty, rather than holding designer text, when
                // LogFileName is absent.
                tbLogFile.Text = "";
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/LogFileName");
                    if (tmpNode != null)
                    {
                        tbLogFile.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Filters");
                    if (tmpNode != null)
                    {
                        tbFilters.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Excludes");
                    if (tmpNode != null)
                    {
                        tbExcludes.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/ChannelCount");
                    if (tmpNode != null)
                    {
                        // An element that exists but is blank shows 4. A missing element leaves
                        // the box empty, and btnOK_Click then also writes 4 for ChannelCount.
                        tbChannels.Text = tmpNode.InnerText.Trim();
                        if (tbChannels.Text == "")
                            tbChannels.Text = "4";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/LicKey");
                    if (tmpNode != null)
                    {
                        tbLicKey.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/LicMAC");
                    if (tmpNode != null)
                    {
                        tbLicMAC.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/ManagerPort");
                    if (tmpNode != null)
                    {
                        tbManagePort.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/KeepRecordMaxDays");
                    if (tmpNode != null)
                    {
                        tbMaxDays.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/FIFOSpaceInMB");
                    if (tmpNode != null)
                    {
                        // A missing element shows 0, which the form's label describes as disabled.
                        // An existing element is shown as written, even when it is empty.
                        tbFIFOSpace.Text = tmpNode.InnerText.Trim();
                    }
                    else
                    {
                        tbFIFOSpace.Text = "0";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/EnableRTSrv");
                    if (tmpNode != null)
                    {
                        // Text that is not a number counts as 0 here instead of being reported, so
                        // the block falls through to clearing both boxes.
                        int serverSetting;
                        try
                        {
                            serverSetting = Convert.ToInt32(tmpNode.InnerText.Trim());
                        }
                        catch (Exception)
                        {
                            serverSetting = 0;
                        }
                        // The stored value packs two boxes into one number: 1 means the realtime
                        // server alone, 2 means server plus bib mode, and anything else means
                        // neither. The order of assignments matters. Checking cbBIB raises
                        // cbBIB_CheckedChanged, which checks and locks cbRTSrv, so for 2 the
                        // server box ends up checked and disabled.
                        if (serverSetting == 1)
                        {
                            cbRTSrv.Checked = true;
                            cbBIB.Checked = false;
                        }
                        else if (serverSetting == 2)
                        {
                            cbRTSrv.Checked = true;
                            cbBIB.Checked = true;
                        }
                        else
                        {
                            // Both boxes start unchecked in the designer, so for 0 no
                            // CheckedChanged event fires and cbRTSrv stays enabled.
                            cbRTSrv.Checked = false;
                            cbBIB.Checked = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    // The three trunk names live under a CiscoBIB child element. They are filled
                    // whether or not bib mode is on.
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/CiscoBIB/RecordingTrunk");
                    if (tmpNode != null)
                    {
                        tbBIBRecordingTrunkName.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/CiscoBIB/IncomingTrunk");
                    if (tmpNode != null)
                    {
                        tbBIBIncomingTrunkName.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/CiscoBIB/OutgoingTrunk");
                    if (tmpNode != null)
                    {
                        tbBIBOutgoingTrunkName.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/Enabled");
                    if (tmpNode != null)
                    {
                        // Read with the lenient flag parser, so "1" and "TRUE" both enable
                        // database saving. OK writes the value back as "true" or "false".
                        cbDBEnabled.Checked = GetBooleanFromXMLNode(tmpNode);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/DBType");
                    if (tmpNode != null)
                    {
                        // The number is used directly as the list position among the three
                        // database types. "3" or higher, or a negative, throws and is reported.
                        // The text is not trimmed, but Convert.ToInt32 accepts surrounding
                        // whitespace.
                        cbDBType.SelectedIndex = Convert.ToInt32(tmpNode.InnerText);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/DBServer");
                    if (tmpNode != null)
                    {
                        // Server, name, user and password are copied without Trim, while
                        // btnOK_Click trims them when writing back.
                        tbDBServer.Text = tmpNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/DBName");
                    if (tmpNode != null)
                    {
                        tbDBName.Text = tmpNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/AuthType");
                    if (tmpNode != null)
                    {
                        // Position 0 is SQL authentication and 1 is Windows authentication, in the
                        // order the designer lists them. Other numbers throw and are reported.
                        cbDBAuthType.SelectedIndex = Convert.ToInt32(tmpNode.InnerText);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/UserName");
                    if (tmpNode != null)
                    {
                        tbDBUserName.Text = tmpNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/Password");
                    if (tmpNode != null)
                    {
                        tbDBPassword.Text = tmpNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/UpdateChannelStatusToDB");
                    if (tmpNode != null)
                    {
                        cbUpdateChanToDB.Checked = GetBooleanFromXMLNode(tmpNode);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/Protocol");
                    if (tmpNode != null)
                    {
                        // The stored protocol name is placed in the combo's text. btnOK_Click
                        // writes it back from the text, not from a list position.
                        cbProtocol.Text = tmpNode.InnerText.Trim();
                    }
                    // The port box is disabled for SIP and RTP and enabled for every other name,
                    // the same rule cbProtocol_SelectedIndexChanged applies. This test runs even
                    // when Protocol is missing, using whatever text the combo already holds.
                    if (cbProtocol.Text == "SIP" || cbProtocol.Text == "RTP")
                    {
                        tbPort.Enabled = false;
                    }
                    else
                    {
                        tbPort.Enabled = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/Port");
                    if (tmpNode != null)
                    {
                        tbPort.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    // A failing query is treated the same as a missing element, which sends the
                    // next block into its creation path.
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/PromiscuousMode");
                } catch (Exception)
                {
                    tmpNode = null;
                }
                try
                {
                    // When the element is present, any non-zero number turns promiscuous capture
                    // on and "0" turns it off. Non-numeric text such as "true" is reported.
                    if (tmpNode != null)
                    {
                        cbPromiscuousMode.Checked = (Convert.ToInt32(tmpNode.InnerText) != 0);
                    }
                    else
                    {
                        // With no PromiscuousMode element, one holding 1 is created as a sibling
                        // of VoIP/Port, so it lands under the same parent. This writes into xmlCfg
                        // during Load, so the caller's document keeps the new element even if the
                        // dialog is cancelled. If Port is missing too, nothing is added and the
                        // box stays unchecked.
                        tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/Port");
                        if ( tmpNode != null )
                        {
                            XmlElement elemPromiscuousMode = xmlCfg.CreateElement("PromiscuousMode");
                            elemPromiscuousMode.InnerText = "1";
                            tmpNode.ParentNode.AppendChild(elemPromiscuousMode);
                            cbPromiscuousMode.Checked = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/NIC");
                    if (tmpNode != null)
                    {
                        // Lower-casing makes the ".pcap" test case-insensitive. It also
                        // lower-cases the path that is shown here and saved back on OK.
                        string nicStr = tmpNode.InnerText.Trim();
                        nicStr = nicStr.ToLower();
                        // A value ending in .pcap selects replay from a file: the adapter list and
                        // promiscuous box are locked and the file controls enabled. Any other
                        // value is read as an adapter number.
                        if (nicStr.EndsWith(".pcap") == true)
                        {
                            cbNICs.Enabled = false;
                            cbPromiscuousMode.Enabled = false;
                            tbPcapFile.Enabled = true;
                            tbPcapFile.Text = nicStr;
                            btnPcapBrowse.Enabled = true;
                            // Checking the box raises cbUsePcapFile_CheckedChanged, which applies
                            // the same four enabled states again.
                            cbUsePcapFile.Checked = true;
                        }
                        else
                        {
                            cbNICs.Enabled = true;
                            cbPromiscuousMode.Enabled = true;
                            cbUsePcapFile.Enabled = true;
                            cbUsePcapFile.Checked = false;
                            tbPcapFile.Enabled = false;
                            tbPcapFile.Text = "";
                            btnPcapBrowse.Enabled = false;
                            // Text that does not parse, such as "eth0", leaves iNIC at 0, so the
                            // first adapter is selected.
                            short iNIC = 0;
                            try
                            {
                                iNIC = Convert.ToInt16(nicStr);
                            }
                            catch (Exception) { }
                            // The bound check uses NICs, which matches the combo because Load
                            // filled one from the other. For example, "2" with three adapters
                            // selects the third, while "5" keeps the first adapter selected.
                            if (iNIC >= 0 && iNIC < NICs.Count)
                            {
                                cbNICs.SelectedIndex = iNIC;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/DumpFile");
                    if (tmpNode != null)
                    {
                        string dumpFileStr = tmpNode.InnerText.Trim();

                        // An empty DumpFile means dumping is off, and a non-empty name turns it on
                        // and shows the name. btnOK_Click writes an empty string whenever dumping
                        // is off, so the two agree. A missing element leaves both controls as the
                        // designer set them.
                        if (dumpFileStr.Length > 0 )
                        {
                            cbDumpToFile.Enabled = true;
                            cbDumpToFile.Checked = true;
                            tbDumpFileName.Enabled = true;
                            tbDumpFileName.Text = dumpFileStr;
                        }
                        else
                        {
                            cbDumpToFile.Enabled = true;
                            cbDumpToFile.Checked = false;
                            tbDumpFileName.Text = "";
                            tbDumpFileName.Enabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    // PBX and extension addresses sit under VoIP/RTP and are shown exactly as
                    // stored, apart from trimming.
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RTP/PBXAddr");
                    if (tmpNode != null)
                    {
                        tbPBXAddr.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RTP/ExtenAddr");
                    if (tmpNode != null)
                    {
                        tbExtensionList.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/IgnorePossibleSameCall");
                    if (tmpNode != null)
                    {
                        cbIgnorePossibleSameCall.Checked = GetBooleanFromXMLNode(tmpNode);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    // Unlike most flags, a missing Recording element defaults to checked, so wav
                    // files are created unless the file says otherwise.
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/Recording");
                    if (tmpNode != null)
                    {
                        cbRecordingCalls.Checked = GetBooleanFromXMLNode(tmpNode);
                    }
                    else
                    {
                        cbRecordingCalls.Checked = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordCallLegs");
                    if (tmpNode != null)
                    {
                        cbCallLegs.Checked = GetBooleanFromXMLNode(tmpNode);
                    }
                    else
                    {
                        cbCallLegs.Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordStereo");
                    if (tmpNode != null)
                    {
                        cbRecordStereo.Checked = GetBooleanFromXMLNode(tmpNode);
                    }
                    else
                    {
                        cbRecordStereo.Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    // XMLCallInfo is the other flag that defaults to on when absent.
                    // RecordCallLegs, RecordStereo, UsePacketTime and RecordOnlyAfterAnswer
                    // default to off.
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/XMLCallInfo");
                    if (tmpNode != null)
                    {
                        cbXMLCallInfo.Checked = GetBooleanFromXMLNode(tmpNode);
                    }
                    else
                    {
                        cbXMLCallInfo.Checked = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/UsePacketTime");
                    if (tmpNode != null)
                    {
                        cbPacketTime.Checked = GetBooleanFromXMLNode(tmpNode);
                    }
                    else
                    {
                        cbPacketTime.Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordPauseDTMFKey");
                    if (tmpNode != null)
                    {
                        tbPauseDTMF.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordPauseOption");
                    if (tmpNode != null)
                    {
                        tbPauseSet.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/SIPHeadersInXML");
                    if (tmpNode != null)
                    {
                        tbSIPHeaders.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/ExtenPattern");
                    if (tmpNode != null)
                    {
                        tbExtenPattern.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordOnlyAfterAnswer");
                    if (tmpNode != null)
                    {
                        cbRecordAfterAnswer.Checked = GetBooleanFromXMLNode(tmpNode);
                    }
                    else
                    {
                        cbRecordAfterAnswer.Checked = false;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/NoAudioSeconds");
                    if (tmpNode != null)
                    {
                        tbNoAudioSec.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/WriteCallPcapFile");
                    if (tmpNode != null)
                    {
                        // This flag is converted as a number rather than read with
                        // GetBooleanFromXMLNode. Only 1 checks it, and "true" throws and is
                        // reported.
                        if (Convert.ToInt32(tmpNode.InnerText.Trim()) == 1)
                        {
                            cbWriteCallPcap.Checked = true;
                        }
                        else
                        {
                            cbWriteCallPcap.Checked = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/AddDateTimeAnnouncement");
                    if (tmpNode != null)
                    {
                        // Values 0 to 2 select the matching announcement option. Anything else,
                        // such as 3, keeps option 0 without a message. Changing the selection
                        // raises cbAddWavDateTime_SelectedIndexChanged, which enables the format
                        // box for 1 and 2.
                        int iAddWavDateTime = Convert.ToInt32(tmpNode.InnerText.Trim());
                        if (iAddWavDateTime >= 0 && iAddWavDateTime < 3)
                        {
                            cbAddWavDateTime.SelectedIndex = iAddWavDateTime;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/AddDateTimeAnnouncementFmt");
                    if (tmpNode != null)
                    {
                        // The enabled state is set again here with the same rule as the selection
                        // handler. This block only runs when the format element exists.
                        tbAddWavDateTimeFmt.Text = tmpNode.InnerText.Trim();
                        if ( cbAddWavDateTime.SelectedIndex > 0 )
                        {
                            tbAddWavDateTimeFmt.Enabled = true;
                        }
                        else
                        {
                            tbAddWavDateTimeFmt.Enabled = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/IDMaps");
                    if (tmpNode != null)
                    {
                        tbIDMaps.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/NotifyEmails");
                    if (tmpNode != null)
                    {
                        tbNotifyEmailAddr.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/NotifyRecordingEmails");
                    if (tmpNode != null)
                    {
                        tbRecordingEmails.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/NotifyRecordingScript");
                    if (tmpNode != null)
                    {
                        tbRecordingScript.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/NotifyXMLServiceURI");
                    if (tmpNode != null)
                    {
                        tbXMLServiceURI.Text = tmpNode.InnerText.Trim();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/Server");
                    if (tmpNode != null)
                    {
                        tbSMTPSrv.Text = tmpNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/Port");
                    if (tmpNode != null)
                    {
                        tbSMTPPort.Text = tmpNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/EmailAddr");
                    if (tmpNode != null)
                    {
                        tbEmailAddr.Text = tmpNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/Password");
                    if (tmpNode != null)
                    {
                        tbEmailPassword.Text = tmpNode.InnerText;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }

                try
                {
                    // The library receives its serial number and is initialized before
                    // TapiApp.Lines is enumerated below. A failure is only reported, and Load
                    // carries on with the remaining settings.
                    TapiApp.SerialNumber = "YOUR-ADDTAPI-SERIAL-NUMBER";
                    TapiApp.Initialize("VR2");
                }
                catch (TapiException aex)
                {
                    MessageBox.Show(aex.Message, "TapiException!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception aex)
                {
                    MessageBox.Show(aex.Message, "Exception!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                try
                {
                    // With no MonitorLines element the string stays empty, so every listed line
                    // starts unchecked.
                    String lineMonStr = "";
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/TAPI/MonitorLines");
                    if (tmpNode != null)
                    {
                        lineMonStr = tmpNode.InnerText;
                    }
                    // Each line counts as monitored when its whole name, between ";" separators,
                    // is in the stored string. For example, with "Line 1;Line 2;" stored, a line
                    // named "Line 1" is checked, and one named "1" is not.
                    TAPILines.Items.Clear();
                    // The items are the TapiLine objects themselves, each added with its checked
                    // state. btnOK_Click later reads the checked ones back from
                    // TAPILines.CheckedItems.
                    foreach (TapiLine anObject in TapiApp.Lines)
                    {
                        String oneLine = anObject.Name + ";";
                        if ((";" + lineMonStr).Contains(";" + oneLine) == true)
                        {
                            TAPILines.Items.Add(anObject, true);
                        }
                        else
                        {
                            TAPILines.Items.Add(anObject, false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    // A missing element shows 0, which the TAPI tab's label describes as disabled.
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/TAPI/RestartHours");
                    if (tmpNode != null)
                    {
                        tbTAPIRestartHours.Text = tmpNode.InnerText;
                    }
                    else
                    {
                        tbTAPIRestartHours.Text = "0";
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SamsungCDR/ServerIPAddr");
                    if (tmpNode != null)
                    {
                        // These settings only fill the SamsungCDR tab when both parts are usable:
                        // a non-empty address and a port above 0. For example, any non-empty
                        // address with port "5100" checks the box and fills both fields. Port "0"
                        // or an empty address leaves the tab unchecked and blank.
                        String samIP = tmpNode.InnerText.Trim();

                        UInt16 samPort = 0;
                        if (samIP.Length > 0)
                        {
                            tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SamsungCDR/ServerPort");
                            // ServerPort is read only after a non-empty address is found. A port
                            // that is not a number from 0 to 65535, such as "70000", throws and is
                            // reported.
                            samPort = Convert.ToUInt16(tmpNode.InnerText.Trim());
                            if (samPort > 0)
                            {
                                cbEnableSamsung.Checked = true;
                                tbSamsungIP.Text = samIP;
                                tbSamsungPort.Text = samPort.ToString();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
                try
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/SSL");
                    // No null test is needed here, because GetBooleanFromXMLNode returns false for
                    // a missing element, so SSL defaults to off.
                    cbSSL.Checked = GetBooleanFromXMLNode(tmpNode);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "Error");
                }
            }
            catch ( Exception ex)
            {
                // Unlike the inner handlers, this message box has no caption.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Writes every control back into xmlCfg, then closes with DialogResult.OK. Each setting
        /// follows the same pattern in its own try block: update the element if it exists,
        /// otherwise create it under its parent, and drop the setting silently if the parent is
        /// missing too. A failure in one block is shown and the remaining blocks still run. The
        /// dialog closes with OK even after such errors.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // As in Load, this dereferences xmlCfg outside any try, so a null document stops the
            // handler before anything is written.
            XmlElement docElem = xmlCfg.DocumentElement;
            XmlNode tmpNode = null;

            try
            {
                // Text values are trimmed before writing, so "  C:\rec  " is stored as "C:\rec".
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/AudioRootFolder");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbRootFolder.Text.Trim();
                }
                else
                {
                    // A new element is appended as the last child of its parent, after any
                    // existing siblings.
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("AudioRootFolder");
                        xmlElement.InnerText = tbRootFolder.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/AudioFileName");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbAudioFileName.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("AudioFileName");
                        xmlElement.InnerText = tbAudioFileName.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/AudioFileFormat");
                // The five radios share one group box, so at most one is checked and at most one
                // assignment takes effect. If none is checked, an existing element keeps its old
                // number and a newly created one stays empty.
                if ( tmpNode != null )
                {
                    if (rbWav.Checked == true )
                    {
                        tmpNode.InnerText = "0";
                    }
                    if (rbMP3.Checked == true )
                    {
                        tmpNode.InnerText = "1";
                    }
                    if (rbGSM.Checked == true )
                    {
                        tmpNode.InnerText = "2";
                    }
                    if (rbWZP.Checked == true)
                    {
                        tmpNode.InnerText = "3";
                    }
                    if (rbRaw.Checked == true)
                    {
                        tmpNode.InnerText = "4";
                    }
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("AudioFileFormat");
                        if (rbWav.Checked == true)
                        {
                            xmlElement.InnerText = "0";
                        }
                        if (rbMP3.Checked == true)
                        {
                            xmlElement.InnerText = "1";
                        }
                        if (rbGSM.Checked == true)
                        {
                            xmlElement.InnerText = "2";
                        }
                        if (rbWZP.Checked == true)
                        {
                            xmlElement.InnerText = "3";
                        }
                        if (rbRaw.Checked == true)
                        {
                            xmlElement.InnerText = "4";
                        }

                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/EncryptAudioFile");
                if (tmpNode != null)
                {
                    // Written as 1 or 0 to match Load, which treats only the number 1 as on.
                    if (cbEncryptAudioFile.Checked == true)
                        tmpNode.InnerText = "1";
                    else
                        tmpNode.InnerText = "0";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("EncryptAudioFile");
                        if (cbEncryptAudioFile.Checked == true)
                            xmlElement.InnerText = "1";
                        else
                            xmlElement.InnerText = "0";

                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/LogLevel");
                if (tmpNode != null)
                {
                    // The list position is stored, so "Error + Warning" is saved as 2.
                    tmpNode.InnerText = cbLogLevel.SelectedIndex.ToString();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("LogLevel");
                        xmlElement.InnerText = cbLogLevel.SelectedIndex.ToString();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/LogFileName");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbLogFile.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("LogFileName");
                        xmlElement.InnerText = tbLogFile.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Filters");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbFilters.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Filters");
                        xmlElement.InnerText = tbFilters.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Excludes");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbExcludes.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Excludes");
                        xmlElement.InnerText = tbExcludes.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                // Blank input, including spaces alone, is stored as 4 because the test runs on the
                // trimmed text after it is written.
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/ChannelCount");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbChannels.Text.Trim();
                    if (tmpNode.InnerText == "")
                        tmpNode.InnerText = "4";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("ChannelCount");
                        xmlElement.InnerText = tbChannels.Text.Trim();
                        if (xmlElement.InnerText == "")
                            xmlElement.InnerText = "4";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/LicKey");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbLicKey.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("LicKey");
                        xmlElement.InnerText = tbLicKey.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/LicMAC");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbLicMAC.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("LicMAC");
                        xmlElement.InnerText = tbLicMAC.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/ManagerPort");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbManagePort.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("ManagerPort");
                        xmlElement.InnerText = tbManagePort.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/KeepRecordMaxDays");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbMaxDays.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("KeepRecordMaxDays");
                        xmlElement.InnerText = tbMaxDays.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/FIFOSpaceInMB");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbFIFOSpace.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("FIFOSpaceInMB");
                        xmlElement.InnerText = tbFIFOSpace.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                // Bib mode takes precedence over the plain server flag. A checked bib box writes 2
                // regardless of cbRTSrv, which cbBIB_CheckedChanged keeps checked anyway.
                // Otherwise 1 means the server alone and 0 means neither, the same encoding Load
                // decodes.
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/EnableRTSrv");
                if (tmpNode != null)
                {
                    if (cbBIB.Checked)
                    {
                        tmpNode.InnerText = "2";
                    }
                    else if ( cbRTSrv.Checked == true )
                    {
                        tmpNode.InnerText = "1";
                    }
                    else
                    {
                        tmpNode.InnerText = "0";
                    }
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("EnableRTSrv");
                        if (cbBIB.Checked)
                        {
                            xmlElement.InnerText = "2";
                        }
                        else if (cbRTSrv.Checked == true)
                        {
                            xmlElement.InnerText = "1";
                        }
                        else
                        {
                            xmlElement.InnerText = "0";
                        }
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/CiscoBIB/RecordingTrunk");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbBIBRecordingTrunkName.Text.Trim();
                }
                else
                {
                    // The trunk elements are only created under an existing CiscoBIB element;
                    // without it, these values are not saved.
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/CiscoBIB");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("RecordingTrunk");
                        xmlElement.InnerText = tbBIBRecordingTrunkName.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/CiscoBIB/IncomingTrunk");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbBIBIncomingTrunkName.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/CiscoBIB");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("IncomingTrunk");
                        xmlElement.InnerText = tbBIBIncomingTrunkName.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/CiscoBIB/OutgoingTrunk");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbBIBOutgoingTrunkName.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/CiscoBIB");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("OutgoingTrunk");
                        xmlElement.InnerText = tbBIBOutgoingTrunkName.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                // Database flags are written as the text "true" or "false", which
                // GetBooleanFromXMLNode reads back.
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/Enabled");
                if (tmpNode != null)
                {
                    if (cbDBEnabled.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Enabled");
                        if (cbDBEnabled.Checked)
                            xmlElement.InnerText = "true";
                        else
                            xmlElement.InnerText = "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/DBType");
                if (tmpNode != null)
                {
                    // SelectedIndex is -1 when no type is chosen, and that number is stored as it
                    // is.
                    tmpNode.InnerText = cbDBType.SelectedIndex.ToString();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("DBType");
                        xmlElement.InnerText = cbDBType.SelectedIndex.ToString();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/DBServer");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbDBServer.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("DBServer");
                        xmlElement.InnerText = tbDBServer.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/DBName");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbDBName.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("DBName");
                        xmlElement.InnerText = tbDBName.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/AuthType");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = cbDBAuthType.SelectedIndex.ToString();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("AuthType");
                        xmlElement.InnerText = cbDBAuthType.SelectedIndex.ToString();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/UserName");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbDBUserName.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("UserName");
                        xmlElement.InnerText = tbDBUserName.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/Password");
                if (tmpNode != null)
                {
                    // The password is trimmed before it is stored, so leading or trailing spaces
                    // in it are not kept.
                    tmpNode.InnerText = tbDBPassword.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Password");
                        xmlElement.InnerText = tbDBPassword.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database/UpdateChannelStatusToDB");
                if (tmpNode != null)
                {
                    if (cbUpdateChanToDB.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/Database");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("UpdateChannelStatusToDB");
                        if (cbUpdateChanToDB.Checked)
                            xmlElement.InnerText = "true";
                        else
                            xmlElement.InnerText = "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/Protocol");
                if (tmpNode != null)
                {
                    // The combo's text is stored rather than its position, which is the form Load
                    // places back into the combo.
                    tmpNode.InnerText = cbProtocol.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Protocol");
                        xmlElement.InnerText = cbProtocol.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/Port");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbPort.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Port");
                        xmlElement.InnerText = tbPort.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                // Stored as 1 or 0, and Load treats any non-zero number as on.
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/PromiscuousMode");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = cbPromiscuousMode.Checked ? "1" : "0";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("PromiscuousMode");
                        xmlElement.InnerText = cbPromiscuousMode.Checked ? "1" : "0";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/NIC");
                if (tmpNode != null)
                {
                    // Replay mode stores the file path untrimmed. An empty path stores "0"
                    // instead, which Load reads back as adapter 0 with replay off. Live mode
                    // stores the selected adapter's position, or -1 when nothing is selected.
                    if (cbUsePcapFile.Checked == true)
                    {
                        if (tbPcapFile.Text.Trim().Length==0)
                        {
                            tmpNode.InnerText = "0";
                        }
                        else
                        {
                            tmpNode.InnerText = tbPcapFile.Text;
                        }
                    }
                    else
                    {
                        // This number is the position in NICs, because Load filled the combo from
                        // that list in order.
                        tmpNode.InnerText = cbNICs.SelectedIndex.ToString();
                    }
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("NIC");
                        if (cbUsePcapFile.Checked == true)
                        {
                            if (tbPcapFile.Text.Trim().Length == 0)
                            {
                                xmlElement.InnerText = "0";
                            }
                            else
                            {
                                xmlElement.InnerText = tbPcapFile.Text;
                            }
                        }
                        else
                        {
                            xmlElement.InnerText = cbNICs.SelectedIndex.ToString();
                        }
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/DumpFile");
                if (tmpNode != null )
                {
                    // An unchecked box and a checked box with a blank name both store an empty
                    // string, which Load reads as dumping off.
                    if (cbDumpToFile.Checked == true)
                    {
                        if (tbDumpFileName.Text.Trim().Length == 0)
                        {
                            tmpNode.InnerText = "";
                        }
                        else
                        {
                            tmpNode.InnerText = tbDumpFileName.Text;
                        }
                    }
                    else
                    {
                        tmpNode.InnerText = "";
                    }
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("DumpFile");
                        if (cbDumpToFile.Checked == true)
                        {
                            if (tbDumpFileName.Text.Trim().Length == 0)
                            {
                                xmlElement.InnerText = "";
                            }
                            else
                            {
                                xmlElement.InnerText = tbDumpFileName.Text;
                            }
                        }
                        else
                        {
                            xmlElement.InnerText = "";
                        }
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RTP/PBXAddr");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbPBXAddr.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RTP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("PBXAddr");
                        xmlElement.InnerText = tbPBXAddr.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RTP/ExtenAddr");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbExtensionList.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RTP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("ExtenAddr");
                        xmlElement.InnerText = tbExtensionList.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                // Flags under VoIP are stored as "true" or "false" for GetBooleanFromXMLNode,
                // except WriteCallPcapFile and PromiscuousMode, which use 1 and 0.
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/IgnorePossibleSameCall");
                if (tmpNode != null)
                {
                    if (cbIgnorePossibleSameCall.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("IgnorePossibleSameCall");
                        xmlElement.InnerText = cbIgnorePossibleSameCall.Checked ? "true" : "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/Recording");
                if (tmpNode != null)
                {
                    if (cbRecordingCalls.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Recording");
                        xmlElement.InnerText = cbRecordingCalls.Checked ? "true" : "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordCallLegs");
                if (tmpNode != null)
                {
                    if (cbCallLegs.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("RecordCallLegs");
                        xmlElement.InnerText = cbCallLegs.Checked ? "true" : "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordStereo");
                if (tmpNode != null)
                {
                    if (cbRecordStereo.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("RecordStereo");
                        xmlElement.InnerText = cbRecordStereo.Checked ? "true" : "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/XMLCallInfo");
                if (tmpNode != null)
                {
                    if (cbXMLCallInfo.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("XMLCallInfo");
                        xmlElement.InnerText = cbXMLCallInfo.Checked ? "true" : "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/UsePacketTime");
                if (tmpNode != null)
                {
                    if (cbPacketTime.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("UsePacketTime");
                        xmlElement.InnerText = cbPacketTime.Checked ? "true" : "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordPauseDTMFKey");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbPauseDTMF.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("RecordPauseDTMFKey");
                        xmlElement.InnerText = tbPauseDTMF.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordPauseOption");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbPauseSet.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("RecordPauseOption");
                        xmlElement.InnerText = tbPauseSet.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/SIPHeadersInXML");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbSIPHeaders.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("SIPHeadersInXML");
                        xmlElement.InnerText = tbSIPHeaders.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/ExtenPattern");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbExtenPattern.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("ExtenPattern");
                        xmlElement.InnerText = tbExtenPattern.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/RecordOnlyAfterAnswer");
                if (tmpNode != null)
                {
                    if (cbRecordAfterAnswer.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("RecordOnlyAfterAnswer");
                        xmlElement.InnerText = cbRecordAfterAnswer.Checked ? "true" : "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/NoAudioSeconds");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbNoAudioSec.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("NoAudioSeconds");
                        xmlElement.InnerText = tbNoAudioSec.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/WriteCallPcapFile");
                if (tmpNode != null)
                {
                    // Stored as 1 or 0 because Load converts this element as a number.
                    if (cbWriteCallPcap.Checked)
                        tmpNode.InnerText = "1";
                    else
                        tmpNode.InnerText = "0";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("WriteCallPcapFile");
                        xmlElement.InnerText = cbWriteCallPcap.Checked ? "1" : "0";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/AddDateTimeAnnouncement");
                if (tmpNode != null)
                {
                    // Stores the option position: 0 disabled, 1 beginning, 2 end.
                    tmpNode.InnerText = cbAddWavDateTime.SelectedIndex.ToString();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("AddDateTimeAnnouncement");
                        xmlElement.InnerText = cbAddWavDateTime.SelectedIndex.ToString();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP/AddDateTimeAnnouncementFmt");
                if (tmpNode != null)
                {
                    // The announcement text is stored without Trim, so leading or trailing spaces
                    // the user typed are kept.
                    tmpNode.InnerText = tbAddWavDateTimeFmt.Text;
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/VoIP");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("AddDateTimeAnnouncementFmt");
                        xmlElement.InnerText = tbAddWavDateTimeFmt.Text;
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/IDMaps");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbIDMaps.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("IDMaps");
                        xmlElement.InnerText = tbIDMaps.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/NotifyEmails");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbNotifyEmailAddr.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("NotifyEmails");
                        xmlElement.InnerText = tbNotifyEmailAddr.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/NotifyRecordingEmails");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbRecordingEmails.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("NotifyRecordingEmails");
                        xmlElement.InnerText = tbRecordingEmails.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/NotifyRecordingScript");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbRecordingScript.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("NotifyRecordingScript");
                        xmlElement.InnerText = tbRecordingScript.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/NotifyXMLServiceURI");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbXMLServiceURI.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("NotifyXMLServiceURI");
                        xmlElement.InnerText = tbXMLServiceURI.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/Server");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbSMTPSrv.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Server");
                        xmlElement.InnerText = tbSMTPSrv.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/Port");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbSMTPPort.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Port");
                        xmlElement.InnerText = tbSMTPPort.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/EmailAddr");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbEmailAddr.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("EmailAddr");
                        xmlElement.InnerText = tbEmailAddr.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/Password");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbEmailPassword.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("Password");
                        xmlElement.InnerText = tbEmailPassword.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }

            try
            {
                // Stored as the text "true" or "false", the same as the database flags.
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer/SSL");
                if (tmpNode != null)
                {
                    if (cbSSL.Checked)
                        tmpNode.InnerText = "true";
                    else
                        tmpNode.InnerText = "false";
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SMTPServer");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("SSL");
                        xmlElement.InnerText = cbSSL.Checked ? "true" : "false";
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }

            try
            {

                // Builds a semicolon-terminated list from the checked lines. For example, two
                // checked items whose ToString gives "A" and "B" produce "A;B;", and no checked
                // items produce an empty string. Load matches each line's Name against this list,
                // so a line comes back checked only when the text written here equals that name.
                // If Load could not list any lines, the stored value becomes empty here.
                String lineMonStr = "";
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/TAPI/MonitorLines");
                if (tmpNode != null)
                {
                    foreach (Object aObj in TAPILines.CheckedItems)
                    {
                        lineMonStr += (aObj.ToString() + ";");
                    }
                    tmpNode.InnerText = lineMonStr;
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/TAPI");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("MonitorLines");
                        foreach (Object aObj in TAPILines.CheckedItems)
                        {
                            lineMonStr += (aObj.ToString() + ";");
                        }
                        xmlElement.InnerText = lineMonStr;
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/TAPI/RestartHours");
                if (tmpNode != null)
                {
                    tmpNode.InnerText = tbTAPIRestartHours.Text.Trim();
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/TAPI");
                    if (tmpNode != null)
                    {
                        XmlElement xmlElement = xmlCfg.CreateElement("RestartHours");
                        xmlElement.InnerText = tbTAPIRestartHours.Text.Trim();
                        tmpNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            try
            {
                // The address and port are written as a pair. With the box checked and both an
                // address and a port typed, the trimmed address and the port as typed are stored.
                // Otherwise both are emptied, which Load reads as disabled.
                tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SamsungCDR/ServerIPAddr");
                if (tmpNode != null)
                {
                    if (cbEnableSamsung.Checked && tbSamsungIP.Text.Trim().Length>0 && tbSamsungPort.Text.Length>0)
                    {
                        tmpNode.InnerText = tbSamsungIP.Text.Trim();
                        // A missing ServerPort is added beside ServerIPAddr.
                        tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SamsungCDR/ServerPort") ?? tmpNode.ParentNode.AppendChild(xmlCfg.CreateElement("ServerPort"));
                        tmpNode.InnerText = tbSamsungPort.Text;
                    }
                    else
                    {
                        // The elements are emptied rather than removed, so both remain. At this
                        // point tmpNode is still ServerIPAddr, and its parent receives any missing
                        // ServerPort.
                        tmpNode.InnerText = "";
                        tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SamsungCDR/ServerPort") ?? tmpNode.ParentNode.AppendChild(xmlCfg.CreateElement("ServerPort"));
                        tmpNode.InnerText = "";
                    }
                }
                else
                {
                    tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SamsungCDR");
                    if (tmpNode != null)
                    {
                        // The parent is kept in its own variable because tmpNode is reused below
                        // for the port element.
                        XmlNode samsungNode = tmpNode;
                        XmlElement xmlElement = xmlCfg.CreateElement("ServerIPAddr");
                        // When enabled, ServerPort is appended before ServerIPAddr, so the new
                        // elements appear in that order. When disabled and no port element exists,
                        // only an empty ServerIPAddr is added.
                        if (cbEnableSamsung.Checked && tbSamsungIP.Text.Trim().Length > 0 && tbSamsungPort.Text.Length > 0)
                        {
                            xmlElement.InnerText = tbSamsungIP.Text.Trim();
                            tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SamsungCDR/ServerPort") ?? samsungNode.AppendChild(xmlCfg.CreateElement("ServerPort"));
                            tmpNode.InnerText = tbSamsungPort.Text;
                        }
                        else
                        {
                            xmlElement.InnerText = "";
                            tmpNode = docElem.SelectSingleNode("//VoiceRecorder/SamsungCDR/ServerPort");
                            if (tmpNode != null)
                            {
                                tmpNode.InnerText = "";
                            }
                        }
                        samsungNode.AppendChild(xmlElement);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error");
            }
            // Kept in the public field for the caller rather than in xmlCfg.
            if (cbStartRecordingOnBoot.Checked)
                StartRecordingOnBoot = 1;
            else
                StartRecordingOnBoot = 0;

            // Setting DialogResult lets a ShowDialog caller see OK. Close also raises FormClosed,
            // which shuts TAPI down.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves xmlCfg as Load left it, which may include the PromiscuousMode element
            // Load created. The public fields also stay as they were, except AdminPassword, which
            // has already changed if the password dialog returned OK.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Returns the directory with a trailing backslash added when it is missing. "C:\rec"
        /// becomes "C:\rec\", and "C:\rec\" is returned as is. It reads the last character, so an
        /// empty string throws IndexOutOfRangeException and null throws NullReferenceException.
        /// </summary>
        static public String AddFolderDashForDir(String sDir)
        {
            String sBuf = sDir;
            // Only a backslash counts here, so a path ending in "/" still gets a backslash
            // appended.
            if (sDir[sDir.Length - 1] != '\\')
            {
                sBuf += @"\";
            }
            return sBuf;
        }

        /// <summary>
        /// Only an OK result replaces the folder text; cancelling keeps what was there.
        /// </summary>
        private void btnRootFolderBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbDlg = new FolderBrowserDialog();
            if (fbDlg.ShowDialog() == DialogResult.OK)
            {
                tbRootFolder.Text = fbDlg.SelectedPath;
            }
        }

        /// <summary>
        /// Replay from a file and live capture exclude each other in the UI. Checking enables the
        /// file box and browse button and locks the adapter list and promiscuous box, and
        /// unchecking reverses all four. Load relies on this handler when it checks the box for a
        /// .pcap NIC value.
        /// </summary>
        private void cbUsePcapFile_CheckedChanged(object sender, EventArgs e)
        {
            if (cbUsePcapFile.Checked == true)
            {
                tbPcapFile.Enabled = true;
                btnPcapBrowse.Enabled = true;
                cbNICs.Enabled = false;
                cbPromiscuousMode.Enabled = false;
            }
            else
            {
                tbPcapFile.Enabled = false;
                btnPcapBrowse.Enabled = false;
                cbNICs.Enabled = true;
                cbPromiscuousMode.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the form's shared openFileDialog1 and sets its filter on every call, so the .pcap
        /// filter applies whatever was set before. Only an OK result replaces the path.
        /// </summary>
        private void btnPcapBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "WinPcap Files (.pcap)|*.pcap|All Files (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tbPcapFile.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Same rule Load applies after reading Protocol: SIP and RTP take no port, and every other
        /// name enables the port box. The comparison is exact, so "sip" or "SIP " enables it.
        /// </summary>
        private void cbProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbProtocol.Text == "SIP" || cbProtocol.Text == "RTP")
            {
                tbPort.Enabled = false;
            } 
            else
            {
                tbPort.Enabled = true;
            }
        }

        /// <summary>
        /// Shuts down the TAPI library that Load started. It runs on every close, OK or Cancel, and
        /// also when Initialize had failed. Any error is only shown.
        /// </summary>
        private void VR2Options_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                TapiApp.Shutdown();
            }
            catch (TapiException aex)
            {
                MessageBox.Show(aex.Message, "TapiException!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception aex)
            {
                MessageBox.Show(aex.Message, "Exception!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the password dialog and takes its passwd value only on OK. The label is refreshed
        /// either way, so it always matches the current AdminPassword.
        /// </summary>
        private void btnSetAdminPassword_Click(object sender, EventArgs e)
        {
            SetAdminPassword adminPasswd = new SetAdminPassword();
            if (adminPasswd.ShowDialog() == DialogResult.OK)
            {
                AdminPassword = adminPasswd.passwd;
            }
            if (AdminPassword.Length > 0)
                lbAdminPassword.Text = "Password Set";
            else
                lbAdminPassword.Text = "No Password";

        }

        /// <summary>
        /// The name box is usable only while dumping is checked, and btnOK_Click ignores the name
        /// when the box is unchecked.
        /// </summary>
        private void cbDumpToFile_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDumpToFile.Checked == true)
            {
                tbDumpFileName.Enabled = true;
            }
            else
            {
                tbDumpFileName.Enabled = false;
            }
        }


        /// <summary>
        /// Tests the database settings currently typed on the form, not those in xmlCfg, so unsaved
        /// edits can be tried before pressing OK. Each text field is trimmed the same way
        /// btnOK_Click trims it before storing. The connection is closed again only after a
        /// successful test.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DBServerSetting dbSet = new DBServerSetting();
            dbSet.dbType = cbDBType.SelectedIndex;
            dbSet.sDBServer = tbDBServer.Text.Trim();
            dbSet.sDBName = tbDBName.Text.Trim();
            dbSet.authType = cbDBAuthType.SelectedIndex;
            dbSet.sUserName = tbDBUserName.Text.Trim();
            dbSet.sPassword = tbDBPassword.Text.Trim();

            if (dbSet.ConnectDB() == true)
            {
                MessageBox.Show("Successfully connected to DB");
                dbSet.DisconnectDB();
            }
            else
            {
                MessageBox.Show("Failed to connect");
            }
        }

        /// <summary>
        /// Opens a connection from the settings on the form and hands it to the import dialog.
        /// ShowDialog is modal, so DisconnectDB runs only after the import window closes. If the
        /// connection fails, the import dialog is never shown.
        /// </summary>
        private void btnImportFolder_Click(object sender, EventArgs e)
        {
            ImportFolder impFolder = new ImportFolder();
            DBServerSetting dbSet = new DBServerSetting();
            dbSet.dbType = cbDBType.SelectedIndex;
            dbSet.sDBServer = tbDBServer.Text.Trim();
            dbSet.sDBName = tbDBName.Text.Trim();
            dbSet.authType = cbDBAuthType.SelectedIndex;
            dbSet.sUserName = tbDBUserName.Text.Trim();
            dbSet.sPassword = tbDBPassword.Text.Trim();

            if (dbSet.ConnectDB() == true)
            {
                impFolder.db_set = dbSet;
                impFolder.ShowDialog();
                dbSet.DisconnectDB();
            }
            else
            {
                MessageBox.Show("Can't connect to DB");
            }
        }

        /// <summary>
        /// Bib mode needs the realtime server, so checking bib forces the server box on and locks
        /// it. Unchecking bib also clears the server box and unlocks it, so a user who wants the
        /// server alone has to check it again. Load relies on this handler for the stored value 2.
        /// </summary>
        private void cbBIB_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBIB.Checked == true)
            {
                cbRTSrv.Checked = true;
                cbRTSrv.Enabled = false;
            }
            else
            {
                cbRTSrv.Checked = false;
                cbRTSrv.Enabled = true;
            }
        }

        /// <summary>
        /// The format text only matters when an announcement is added, so the box is enabled for
        /// options 1 and 2 and disabled for 0.
        /// </summary>
        private void cbAddWavDateTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAddWavDateTime.SelectedIndex > 0)
            {
                tbAddWavDateTimeFmt.Enabled = true;
            }
            else
            {
                tbAddWavDateTimeFmt.Enabled = false;
            }
        }

        /// <summary>
        /// Picks the script run for recordings. A local dialog is created here and hides the form's
        /// openFileDialog1 field, so the settings of the shared dialog used by the .pcap browse are
        /// left alone.
        /// </summary>
        private void btnScriptBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // Starts in an audio folder beside the executable. With RestoreDirectory set, the
            // process's current directory is restored after the dialog closes.
            openFileDialog1.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\audio\\";
            openFileDialog1.Filter = "Python files (*.py)|*.py|Perl files (*.pl)|*.pl|Ruby files (*.rb)|*.rb|"
                + "PHP files (*.php)|*.php|JavaCript files (*.js)|*.js|EXE files (*.exe)|*.exe|Batch files (*.bat)|*.bat|"
                +"VSScript files (*.vbs)|*.vbs|Lua files (*.lua)|*.lua|Tool Command Language (*.tcl)|*.tcl|PowerShell (*.ps1)|*.ps1|"
                + "All files (*.*)|*.*";
            // FilterIndex counts from 1, so this selects the first filter pair in the list.
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.tbRecordingScript.Text = openFileDialog1.FileName;
            }
        }
    }
}
