/*
 * A fixed-size dialog that shows the program's version, read from MainForm.version when it is
 * built, above a short description, and closes with OK as its DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Web_Thumb
{
	/// <summary>
	/// About Web-Thumb
	/// </summary>
	public class About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_Version;
		private System.Windows.Forms.Label label_Description;
		private System.Windows.Forms.Button button_OK;

		private System.ComponentModel.IContainer components = null;

		public About()
		{
			InitializeComponent();

			// This is set after InitializeComponent because the label does not exist until that
			// call creates it.
			this.label_Version.Text = MainForm.version;
		}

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
			this.label_Version = new System.Windows.Forms.Label();
			this.label_Description = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_Version
			// 
			this.label_Version.Location = new System.Drawing.Point(12, 12);
			this.label_Version.Name = "label_Version";
			this.label_Version.Size = new System.Drawing.Size(276, 23);
			this.label_Version.TabIndex = 0;
			this.label_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Description
			// 
			this.label_Description.Location = new System.Drawing.Point(12, 40);
			this.label_Description.Name = "label_Description";
			this.label_Description.Size = new System.Drawing.Size(276, 36);
			this.label_Description.TabIndex = 1;
			this.label_Description.Text = "Makes thumbnails of Web pages and saves them as JPG, PNG, BMP, GIF or TIFF.";
			this.label_Description.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(112, 84);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 2;
			this.button_OK.Text = "OK";
			this.button_OK.UseVisualStyleBackColor = true;
			// 
			// About
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(300, 119);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_Description);
			this.Controls.Add(this.label_Version);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Web-Thumb";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
