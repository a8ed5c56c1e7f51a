/*
 * A modal settings dialog that copies MainForm's static settings into its controls when it is
 * built and writes them back only when OK is clicked. Cancel, Escape or closing the window leaves
 * MainForm unchanged, because no other handler writes to it. The folder is shown without its
 * trailing separator and stored with exactly one, so the path survives a round trip through the
 * dialog. Browse opens the folder picker at the typed path and replaces that path only if the
 * picker returns OK.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Web_Thumb
{
	/// <summary>
	/// Web-Thumb Options
	/// </summary>
	public class Options : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_BrowserSize;
		private System.Windows.Forms.NumericUpDown numericUpDown_Width;
		private System.Windows.Forms.Label label_x;
		private System.Windows.Forms.NumericUpDown numericUpDown_Height;
		private System.Windows.Forms.Label label_FileName;
		private System.Windows.Forms.CheckBox checkBox_Date;
		private System.Windows.Forms.CheckBox checkBox_Time;
		private System.Windows.Forms.CheckBox checkBox_BrowserSize;
		private System.Windows.Forms.CheckBox checkBox_Size;
		private System.Windows.Forms.CheckBox checkBox_ScrollBars;
		private System.Windows.Forms.Label label_Folder;
		private System.Windows.Forms.TextBox textBox_Folder;
		private System.Windows.Forms.Button button_Browse;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

		private System.ComponentModel.IContainer components = null;

		public Options()
		{
			InitializeComponent();

			// The stored sizes must lie within the ranges set in InitializeComponent (width
			// 10–3000, height 10–2000), or the Value setter throws ArgumentOutOfRangeException.
			this.numericUpDown_Width.Value = MainForm.wbW;
			this.numericUpDown_Height.Value = MainForm.wbH;
			this.checkBox_Date.Checked = MainForm.fileName_Date;
			this.checkBox_Time.Checked = MainForm.fileName_Time;
			this.checkBox_BrowserSize.Checked = MainForm.fileName_BrowserSize;
			this.checkBox_Size.Checked = MainForm.fileName_Size;
			this.checkBox_ScrollBars.Checked = MainForm.scrollBars;
			// This drops the last character, which is the separator that Button_OKClick appends,
			// so "Images\" is shown as "Images". It expects pathFolder to be non-empty.
			this.textBox_Folder.Text = MainForm.pathFolder.Remove(MainForm.pathFolder.Length - 1, 1);
		}

		#region GUI event handlers

		void Button_BrowseClick(object sender, System.EventArgs e)
		{
			this.folderBrowserDialog1.SelectedPath = this.textBox_Folder.Text;
			if (this.folderBrowserDialog1.ShowDialog(this) == DialogResult.OK) this.textBox_Folder.Text = this.folderBrowserDialog1.SelectedPath;
		}

		void Button_OKClick(object sender, System.EventArgs e)
		{
			MainForm.wbW = (int)this.numericUpDown_Width.Value;
			MainForm.wbH = (int)this.numericUpDown_Height.Value;
			MainForm.fileName_Date = this.checkBox_Date.Checked;
			MainForm.fileName_Time = this.checkBox_Time.Checked;
			MainForm.fileName_BrowserSize = this.checkBox_BrowserSize.Checked;
			MainForm.fileName_Size = this.checkBox_Size.Checked;
			MainForm.scrollBars = this.checkBox_ScrollBars.Checked;
			string folder = this.textBox_Folder.Text.Trim();
			// A blank or whitespace-only entry falls back to the relative folder Images.
			if (folder == "") folder = "Images";
			// Any trailing separators are trimmed and exactly one is added back, so "D:\Thumbs\\"
			// and "D:\Thumbs" both become "D:\Thumbs\".
			MainForm.pathFolder = folder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		}

		#endregion

		#region Windows Forms Designer generated code

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.label_BrowserSize = new System.Windows.Forms.Label();
			this.numericUpDown_Width = new System.Windows.Forms.NumericUpDown();
			this.label_x = new System.Windows.Forms.Label();
			this.numericUpDown_Height = new System.Windows.Forms.NumericUpDown();
			this.label_FileName = new System.Windows.Forms.Label();
			this.checkBox_Date = new System.Windows.Forms.CheckBox();
			this.checkBox_Time = new System.Windows.Forms.CheckBox();
			this.checkBox_BrowserSize = new System.Windows.Forms.CheckBox();
			this.checkBox_Size = new System.Windows.Forms.CheckBox();
			this.checkBox_ScrollBars = new System.Windows.Forms.CheckBox();
			this.label_Folder = new System.Windows.Forms.Label();
			this.textBox_Folder = new System.Windows.Forms.TextBox();
			this.button_Browse = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).BeginInit();
			this.SuspendLayout();
			// 
			// label_BrowserSize
			// 
			this.label_BrowserSize.Location = new System.Drawing.Point(12, 12);
			this.label_BrowserSize.Name = "label_BrowserSize";
			this.label_BrowserSize.Size = new System.Drawing.Size(110, 23);
			this.label_BrowserSize.TabIndex = 0;
			this.label_BrowserSize.Text = "Web Browser size:";
			this.label_BrowserSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numericUpDown_Width
			// 
			this.numericUpDown_Width.Location = new System.Drawing.Point(128, 14);
			this.numericUpDown_Width.Maximum = new decimal(new int[] {3000, 0, 0, 0});
			this.numericUpDown_Width.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDown_Width.Name = "numericUpDown_Width";
			this.numericUpDown_Width.Size = new System.Drawing.Size(55, 20);
			this.numericUpDown_Width.TabIndex = 1;
			this.numericUpDown_Width.Value = new decimal(new int[] {1024, 0, 0, 0});
			// 
			// label_x
			// 
			this.label_x.Location = new System.Drawing.Point(186, 12);
			this.label_x.Name = "label_x";
			this.label_x.Size = new System.Drawing.Size(15, 23);
			this.label_x.TabIndex = 2;
			this.label_x.Text = "x";
			this.label_x.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// numericUpDown_Height
			// 
			this.numericUpDown_Height.Location = new System.Drawing.Point(204, 14);
			this.numericUpDown_Height.Maximum = new decimal(new int[] {2000, 0, 0, 0});
			this.numericUpDown_Height.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numericUpDown_Height.Name = "numericUpDown_Height";
			this.numericUpDown_Height.Size = new System.Drawing.Size(55, 20);
			this.numericUpDown_Height.TabIndex = 3;
			this.numericUpDown_Height.Value = new decimal(new int[] {768, 0, 0, 0});
			// 
			// label_FileName
			// 
			this.label_FileName.Location = new System.Drawing.Point(12, 44);
			this.label_FileName.Name = "label_FileName";
			this.label_FileName.Size = new System.Drawing.Size(110, 23);
			this.label_FileName.TabIndex = 4;
			this.label_FileName.Text = "File name:";
			this.label_FileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkBox_Date
			// 
			this.checkBox_Date.Location = new System.Drawing.Point(128, 44);
			this.checkBox_Date.Name = "checkBox_Date";
			this.checkBox_Date.Size = new System.Drawing.Size(100, 24);
			this.checkBox_Date.TabIndex = 5;
			this.checkBox_Date.Text = "Date";
			this.checkBox_Date.UseVisualStyleBackColor = true;
			// 
			// checkBox_Time
			// 
			this.checkBox_Time.Location = new System.Drawing.Point(234, 44);
			this.checkBox_Time.Name = "checkBox_Time";
			this.checkBox_Time.Size = new System.Drawing.Size(100, 24);
			this.checkBox_Time.TabIndex = 6;
			this.checkBox_Time.Text = "Time";
			this.checkBox_Time.UseVisualStyleBackColor = true;
			// 
			// checkBox_BrowserSize
			// 
			this.checkBox_BrowserSize.Location = new System.Drawing.Point(128, 70);
			this.checkBox_BrowserSize.Name = "checkBox_BrowserSize";
			this.checkBox_BrowserSize.Size = new System.Drawing.Size(100, 24);
			this.checkBox_BrowserSize.TabIndex = 7;
			this.checkBox_BrowserSize.Text = "Browser size";
			this.checkBox_BrowserSize.UseVisualStyleBackColor = true;
			// 
			// checkBox_Size
			// 
			this.checkBox_Size.Location = new System.Drawing.Point(234, 70);
			this.checkBox_Size.Name = "checkBox_Size";
			this.checkBox_Size.Size = new System.Drawing.Size(110, 24);
			this.checkBox_Size.TabIndex = 8;
			this.checkBox_Size.Text = "Thumbnail size";
			this.checkBox_Size.UseVisualStyleBackColor = true;
			// 
			// checkBox_ScrollBars
			// 
			this.checkBox_ScrollBars.Location = new System.Drawing.Point(12, 100);
			this.checkBox_ScrollBars.Name = "checkBox_ScrollBars";
			this.checkBox_ScrollBars.Size = new System.Drawing.Size(110, 24);
			this.checkBox_ScrollBars.TabIndex = 9;
			this.checkBox_ScrollBars.Text = "Scroll bars";
			this.checkBox_ScrollBars.UseVisualStyleBackColor = true;
			// 
			// label_Folder
			// 
			this.label_Folder.Location = new System.Drawing.Point(12, 130);
			this.label_Folder.Name = "label_Folder";
			this.label_Folder.Size = new System.Drawing.Size(110, 23);
			this.label_Folder.TabIndex = 10;
			this.label_Folder.Text = "Saved folder:";
			this.label_Folder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Folder
			// 
			this.textBox_Folder.Location = new System.Drawing.Point(12, 156);
			this.textBox_Folder.Name = "textBox_Folder";
			this.textBox_Folder.Size = new System.Drawing.Size(247, 20);
			this.textBox_Folder.TabIndex = 11;
			// 
			// button_Browse
			// 
			this.button_Browse.Location = new System.Drawing.Point(265, 154);
			this.button_Browse.Name = "button_Browse";
			this.button_Browse.Size = new System.Drawing.Size(75, 23);
			this.button_Browse.TabIndex = 12;
			this.button_Browse.Text = "Browse...";
			this.button_Browse.UseVisualStyleBackColor = true;
			this.button_Browse.Click += new System.EventHandler(this.Button_BrowseClick);
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(184, 192);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 13;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.Button_OKClick);
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Location = new System.Drawing.Point(265, 192);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new System.Drawing.Size(75, 23);
			this.button_Cancel.TabIndex = 14;
			this.button_Cancel.Text = "Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			// 
			// Options
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new System.Drawing.Size(352, 227);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Browse);
			this.Controls.Add(this.textBox_Folder);
			this.Controls.Add(this.label_Folder);
			this.Controls.Add(this.checkBox_ScrollBars);
			this.Controls.Add(this.checkBox_Size);
			this.Controls.Add(this.checkBox_BrowserSize);
			this.Controls.Add(this.checkBox_Time);
			this.Controls.Add(this.checkBox_Date);
			this.Controls.Add(this.label_FileName);
			this.Controls.Add(this.numericUpDown_Height);
			this.Controls.Add(this.label_x);
			this.Controls.Add(this.numericUpDown_Width);
			this.Controls.Add(this.label_BrowserSize);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Web-Thumb Options";
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
