/*
 * Sends one call's recording by email. The caller fills the public call fields and email_set
 * before showing the form. The Load handler turns those fields into an editable subject and body,
 * and Send builds the message with the recording file attached and hands it to an SMTP client
 * built from email_set. The form closes with OK only after a send that threw nothing; any failure
 * leaves it open so the user can try again or cancel.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using VR2;

namespace VR2WinApp
{
	/// <summary>
	/// Sends one call's recording as an email attachment, from email_set.emailAddr over the SMTP
	/// server of email_set, to the address the user types.
	/// </summary>
	public class EmailRecording : Form
	{
		public string CallerId;
		public string CalleeId;
		public string TimeInit;
		public string TimeBegin;
		public string TimeEnd;
		public string Duration;
		public string WavFile;
		public EmailServerSetting email_set;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbTo;
		private System.Windows.Forms.TextBox tbSubject;
		private System.Windows.Forms.TextBox tbBody;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnCancel;

		public EmailRecording()
		{
			InitializeComponent();
			CallerId = "";
			CalleeId = "";
			TimeInit = "";
			TimeBegin = "";
			TimeEnd = "";
			Duration = "";
			WavFile = "";
			email_set = new EmailServerSetting();
		}

		private void EmailRecording_Load(object sender, EventArgs e)
		{
			// Runs at Load, not in the constructor, so it sees the values the caller set after
			// construction; callers 101 and 202 give "Call recording: 101 to 202 at " followed by
			// TimeInit.
			tbSubject.Text = "Call recording: " + CallerId + " to " + CalleeId + " at " + TimeInit;
			tbBody.Text = "Caller: " + CallerId + "\r\n"
				+ "Callee: " + CalleeId + "\r\n"
				+ "Call time: " + TimeInit + "\r\n"
				+ "Begin time: " + TimeBegin + "\r\n"
				+ "End time: " + TimeEnd + "\r\n"
				+ "Duration: " + Duration + " Sec.\r\n"
				+ "Recording: " + WavFile + "\r\n";
		}

		private void btnSend_Click(object sender, EventArgs e)
		{
			if (tbTo.Text.Trim().Length == 0)
			{
				MessageBox.Show("Please enter the address to send the recording to.");
				return;
			}
			try
			{
				// Creating the attachment opens WavFile, so a missing or locked file throws here
				// and is reported by the catch below; disposing the message also releases the
				// attachment's file.
				using (MailMessage message = new MailMessage(email_set.emailAddr, tbTo.Text.Trim(), tbSubject.Text, tbBody.Text))
				{
					message.Attachments.Add(new Attachment(WavFile));
					using (SmtpClient client = new SmtpClient(email_set.emailServer, email_set.emailPort))
					{
						client.EnableSsl = email_set.emailSSL;
						// With an empty password no credentials are set, and the server is used
						// without authentication.
						if (email_set.emailPassword.Length > 0)
						{
							client.Credentials = new NetworkCredential(email_set.emailAddr, email_set.emailPassword);
						}
						client.Send(message);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to send the email: " + ex.Message, "Error");
				return;
			}
			MessageBox.Show("Email sent to " + tbTo.Text.Trim());
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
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
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tbTo = new System.Windows.Forms.TextBox();
			this.tbSubject = new System.Windows.Forms.TextBox();
			this.tbBody = new System.Windows.Forms.TextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(23, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "To:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(46, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Subject:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Message:";
			// 
			// tbTo
			// 
			this.tbTo.Location = new System.Drawing.Point(71, 12);
			this.tbTo.Name = "tbTo";
			this.tbTo.Size = new System.Drawing.Size(381, 20);
			this.tbTo.TabIndex = 1;
			// 
			// tbSubject
			// 
			this.tbSubject.Location = new System.Drawing.Point(71, 38);
			this.tbSubject.Name = "tbSubject";
			this.tbSubject.Size = new System.Drawing.Size(381, 20);
			this.tbSubject.TabIndex = 3;
			// 
			// tbBody
			// 
			this.tbBody.Location = new System.Drawing.Point(71, 64);
			this.tbBody.Multiline = true;
			this.tbBody.Name = "tbBody";
			this.tbBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbBody.Size = new System.Drawing.Size(381, 140);
			this.tbBody.TabIndex = 5;
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(296, 214);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(75, 23);
			this.btnSend.TabIndex = 6;
			this.btnSend.Text = "Send";
			this.btnSend.UseVisualStyleBackColor = true;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(377, 214);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// EmailRecording
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(466, 249);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.tbBody);
			this.Controls.Add(this.tbSubject);
			this.Controls.Add(this.tbTo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EmailRecording";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Email Recording";
			this.Load += new System.EventHandler(this.EmailRecording_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
