/*
 * A dialog that lists the file names of one call's recordings and, when closed with OK, reports
 * the chosen position in idx_sel.
 */
using System;
using System.Windows.Forms;

namespace VR2WinApp
{
	/// <summary>
	/// Lets the user choose one of several recordings of the same call: the base file and its
	/// numbered copies name-1, name-2, ... idx_sel is 0 for the base file and n for the "-n" copy.
	/// </summary>
	public class SelectWavForm : Form
	{
		public string f_path;
		public string f_name;
		public string f_ext;
		public int file_num;
		public int idx_sel;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListBox lbFiles;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public SelectWavForm()
		{
			InitializeComponent();
			f_path = "";
			f_name = "";
			f_ext = "";
			file_num = 0;
			idx_sel = 0;
		}

		private void SelectWavForm_Load(object sender, EventArgs e)
		{
			lbFiles.Items.Clear();
			for (int i = 0; i < file_num; i++)
			{
				// Names are joined as given, so f_path must end with its separator. For example
				// "C:\rec\", "call" and ".wav" with file_num 3 list call.wav, call-1.wav and
				// call-2.wav, and position 2 is call-2.wav.
				if (i == 0)
					lbFiles.Items.Add(f_path + f_name + f_ext);
				else
					lbFiles.Items.Add(f_path + f_name + "-" + i.ToString() + f_ext);
			}
			// With file_num 0 the list stays empty and nothing is selected.
			if (lbFiles.Items.Count > 0)
				lbFiles.SelectedIndex = 0;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, as with an empty list, so the caller
			// can receive -1 together with OK.
			idx_sel = lbFiles.SelectedIndex;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void lbFiles_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking acts like Play and uses whichever item is selected at that moment.
			btnOK_Click(sender, e);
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
			this.lbFiles = new System.Windows.Forms.ListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(250, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "There are several recordings of this call. Select one to play:";
			// 
			// lbFiles
			// 
			this.lbFiles.FormattingEnabled = true;
			this.lbFiles.HorizontalScrollbar = true;
			this.lbFiles.Location = new System.Drawing.Point(15, 30);
			this.lbFiles.Name = "lbFiles";
			this.lbFiles.Size = new System.Drawing.Size(430, 121);
			this.lbFiles.TabIndex = 1;
			this.lbFiles.DoubleClick += new System.EventHandler(this.lbFiles_DoubleClick);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(289, 160);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "Play";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(370, 160);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// SelectWavForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(460, 195);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lbFiles);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectWavForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Recording";
			this.Load += new System.EventHandler(this.SelectWavForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
