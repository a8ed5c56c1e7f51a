/*
 * Loads a web address into an embedded WebBrowser sized wbW×wbH. When the page finishes loading,
 * it captures the page into a bitmap, scales it to thW×thH, shows it in the picture box and writes
 * it to pathFolder. There are two capture paths: the normal one uses DrawToBitmap, and a one-shot
 * path set by the Redraw button paints the document body through IHTMLElementRender.DrawToDC. The
 * stop flag lets the next completed load display its thumbnail without saving it. Settings live in
 * public static fields, which are read back after the Options dialog closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

using mshtml;

namespace Web_Thumb
{
	/// <summary>
	/// Web-Thumb
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Size of the browser control and of the capture bitmap; both must stay equal so the drawn
		/// rectangle fills the bitmap.
		/// </summary>
		public static int wbW = 1024;
		public static int wbH = 768;

		/// <summary>
		/// Read only by SaveThumb to decide which parts go into the file name.
		/// </summary>
		public static bool fileName_Date = false;
		public static bool fileName_Time = true;
		public static bool fileName_BrowserSize = false;
		public static bool fileName_Size = true;
		/// <summary>
		/// Applied to webBrowser1.ScrollBarsEnabled after the Options dialog closes.
		/// </summary>
		public static bool scrollBars = false;
		/// <summary>
		/// Relative folder with a trailing separator; SaveThumb appends the file name directly, and
		/// the Options handler strips the last character for display.
		/// </summary>
		public static string pathFolder = "Images" + Path.DirectorySeparatorChar;
		/// <summary>
		/// Default text, replaced in the constructor when the assembly name can be read.
		/// </summary>
		public static string version = "Web-Thumb 1.1.0000";
		
		/// <summary>
		/// Last address used; updated by the combo box handlers and on each navigation.
		/// </summary>
		string url = "http://www.google.com";
		/// <summary>
		/// bmp holds the full-size capture and thumb the scaled copy; both are disposed at the
		/// start of every capture and in Dispose.
		/// </summary>
		Bitmap bmp = null;
		Bitmap thumb;
		
		/// <summary>
		/// Only the redraw path creates this Graphics; it is disposed before the next capture.
		/// </summary>
		Graphics g;
		
		private System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.CheckBox checkBox_Top;

		/// <summary>
		/// Changed only by the Validated handlers, and only to values within 10–3000 for width and
		/// 10–2000 for height.
		/// </summary>
		int thW = 400;
		int thH = 300;
		
		private System.Windows.Forms.Button button_Options;
		private System.Windows.Forms.Button button_SaveNow;
		private System.Windows.Forms.Button button_Stop;
		private System.Windows.Forms.Button button_About;
		private System.Windows.Forms.Button button_OpenFolder;
		/// <summary>
		/// Index into the JPG, PNG, BMP, GIF, TIFF items; SaveThumb uses it to choose the encoder
		/// and extension.
		/// </summary>
		int imageFormatIndex = 0;
		private System.Windows.Forms.ComboBox comboBox_ImageFormat;
		
		private System.Windows.Forms.Button button_Redraw;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox_Height;
		private System.Windows.Forms.TextBox textBox_Width;

		/// <summary>
		/// One-shot flags, each consumed and cleared by the next DocumentCompleted.
		/// </summary>
		bool redraw = false;
		bool stop = false;

		private System.Windows.Forms.TextBox textBox_SB;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button button_Thumb;
		private System.Windows.Forms.ComboBox comboBox_URL;
		private System.Windows.Forms.Button button_Show_Browser;
		private System.Windows.Forms.Label label_BrowserSize;
		
		/// <summary>
		/// Width of the window frame, measured in the constructor and added when the form is
		/// resized to show or hide the browser.
		/// </summary>
		int border_w = 6;

		private System.ComponentModel.IContainer components = null;

		[STAThread]
		public static void Main(string[] args)
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			System.Windows.Forms.Application.Run(new MainForm());
		}

		#region Initializations

		public MainForm()
		{
			InitializeComponent();

			// The SelectedIndexChanged handler is already attached, so this also sets
			// imageFormatIndex to 0.
			comboBox_ImageFormat.SelectedIndex = 0;
			
			webBrowser1.Size = new Size(wbW, wbH);

			// Measured after InitializeComponent, when ClientSize is 426, so the difference is the
			// frame alone.
			border_w = this.Width - this.ClientSize.Width;

			//---
			toolTip1.SetToolTip(comboBox_URL, "Web Address"); 
			toolTip1.SetToolTip(button_Thumb, "Create a thumbnail of the Web page"); 
			toolTip1.SetToolTip(button_Redraw, "Redraw the thumbnail with another method");
			toolTip1.SetToolTip(label1, "Thumbnail width from 10 to 3000 pixels"); 
			toolTip1.SetToolTip(textBox_Width, "Thumbnail width from 10 to 3000 pixels"); 
			toolTip1.SetToolTip(label2, "Thumbnail height from 10 to 2000 pixels"); 
			toolTip1.SetToolTip(textBox_Height, "Thumbnail height from 10 to 2000 pixels"); 
			toolTip1.SetToolTip(comboBox_ImageFormat, "Type of the image file");
			toolTip1.SetToolTip(button_OpenFolder, "Open the saved thumbnails folder"); 
			toolTip1.SetToolTip(button_Options, "Web-Thumb Options");
			toolTip1.SetToolTip(button_Stop, "Stop Web page loading");
			toolTip1.SetToolTip(button_SaveNow, "Save now the thumbnail");
			toolTip1.SetToolTip(button_Show_Browser, "Show Web-Thumb Browser");
			toolTip1.SetToolTip(checkBox_Top, "If checked, stays always above all windows");
			//---
			
			try	
			{
				// Any failure here, such as a missing file or a name too short for Substring,
				// leaves the default version text. The 8 characters are taken after the first '='
				// in the full name.
				Assembly a = Assembly.LoadFrom("Web-Thumb.exe");
				string st = a.FullName;
				int k = a.FullName.IndexOf("=");
				MainForm.version = "Web-Thumb " + st.Substring(k + 1, 8);
			}
			catch{}
			// Created relative to the working directory to match the default pathFolder.
			if (!Directory.Exists("Images")) Directory.CreateDirectory("Images");
		}

		#endregion

		#region GUI event handlers

		/// <summary>
		/// Navigate only starts loading; the capture and save happen later in
		/// WebBrowser1DocumentCompleted. An error on either size box blocks the load, because the
		/// box's last valid value would otherwise be used silently.
		/// </summary>
		void Button_ThumbClick(object sender, System.EventArgs e)
		{
			url = comboBox_URL.Text;
			if (url == "") return;
			if (errorProvider1.GetError(textBox_Width) != "" || errorProvider1.GetError(textBox_Height) != "") {textBox_SB.Text = "Invalid input"; return;}
			try
			{
				textBox_SB.Text = "";
				this.Text = "Web-Thumb";
				if (pictureBox1.Image != null) { pictureBox1.Image.Dispose(); pictureBox1.Image = null; }
				webBrowser1.Navigate(url);
			}
			catch {}
			finally {System.GC.Collect(); }			
		}

		/// <summary>
		/// Abort callback for GetThumbnailImage; returning false never cancels scaling.
		/// </summary>
		public bool ThumbnailCallback() { return false; }

		/// <summary>
		/// This can run more than once per navigation, but a save happens only when ReadyState is
		/// Complete. Earlier images are disposed before the new bitmaps replace them. Any exception
		/// leaves the picture box empty with no message.
		/// </summary>
		void WebBrowser1DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			try
			{
				if (pictureBox1.Image != null) { pictureBox1.Image.Dispose(); }
				if (bmp != null) { bmp.Dispose(); }
				if (thumb != null) { thumb.Dispose(); }
				if (g != null) { g.Dispose(); }
				if (!redraw) //tipicno thumb
				{
					// The rectangle uses the control's current size, which equals wbW×wbH because
					// the constructor and Options handler set the control from these fields.
					bmp = new Bitmap(wbW, wbH);
					webBrowser1.DrawToBitmap(bmp, new Rectangle(0, 0, webBrowser1.Width, webBrowser1.Height));
					Image.GetThumbnailImageAbort ThCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
					// Stretched to exactly thW×thH with no aspect-ratio correction; for example,
					// 1024×768 becomes 400×300 by default.
					thumb = (Bitmap)bmp.GetThumbnailImage(thW,thH,ThCallback,IntPtr.Zero);
				}
				else { //redraw - dodatni nacin uzimanja slike
					// Cleared before rendering so the next load takes the normal path even if this
					// one throws.
					redraw = false;
					IHTMLDocument2 htmlDoc = (IHTMLDocument2)this.webBrowser1.Document.DomDocument;
					if (htmlDoc != null)
					{
						IHTMLElement bodyElement = htmlDoc.body;
						if (null != bodyElement)
						{
							// The cast performs a COM QueryInterface for the private interface
							// declared at the end of the class.
							IHTMLElementRender render = (IHTMLElementRender)bodyElement;
							if (null != render)
							{
								bmp = new Bitmap(wbW, wbH);
								g = Graphics.FromImage(bmp);
								// The HDC must be released before the Graphics is used or disposed
								// again.
								IntPtr hDC = g.GetHdc();
								render.DrawToDC(hDC);
								g.ReleaseHdc(hDC);
								Marshal.ReleaseComObject(render);
								Image.GetThumbnailImageAbort ThCallback = new Image.GetThumbnailImageAbort(ThumbnailCallback);
								thumb = (Bitmap)bmp.GetThumbnailImage(thW, thH, ThCallback, IntPtr.Zero);
							}
						}
					}
				}
				string title = webBrowser1.DocumentTitle;
				this.Text = title + "  -  Web-Thumb";

				pictureBox1.Image = thumb;

				// After Stop, the thumbnail stays visible but is not saved; clearing the flag lets
				// the next load save normally.
				if (stop)
				{
					stop = false;
					return;
				}
				if (webBrowser1.ReadyState == WebBrowserReadyState.Complete) SaveThumb(title);
			}
			catch {}
			finally {System.GC.Collect(); }
		}

		void WebBrowser1StatusTextChanged(object sender, System.EventArgs e)
		{
			// Updates only while loading, so the "saved" message written by SaveThumb is not
			// overwritten afterwards.
			if (webBrowser1.ReadyState != WebBrowserReadyState.Complete) { textBox_SB.Text = webBrowser1.StatusText; return; }

		}

		void TextBox_WidthValidated(object sender, System.EventArgs e)
		{
			try
			{
				// Parse failures, including overflow, land in the catch. The reformatting
				// normalises input, so for example "0400" becomes "400". Out-of-range input keeps
				// the old thW, but the error it sets blocks Thumb and Redraw.
				int i = int.Parse(textBox_Width.Text);
				textBox_Width.Text = i.ToString();
				if (i > 3000 || i < 10) { errorProvider1.SetError(textBox_Width, "Invalid input"); return; }
				thW = i;
				errorProvider1.SetError(textBox_Width, "");
			}
			catch
			{
				errorProvider1.SetError(textBox_Width, "Invalid input");
			}
		}

		void TextBox_HeightValidated(object sender, System.EventArgs e)
		{
			try
			{
				// Same rules as the width handler, with the range 10–2000.
				int i = int.Parse(textBox_Height.Text);
				textBox_Height.Text = i.ToString();
				if (i > 2000 || i < 10) { errorProvider1.SetError(textBox_Height, "Invalid input"); return; }
				thH = i;
				errorProvider1.SetError(textBox_Height, "");

			}
			catch
			{
				errorProvider1.SetError(textBox_Height, "Invalid input");
			}
		}

		void Button_RedrawClick(object sender, System.EventArgs e)
		{
			url = comboBox_URL.Text;
			if (url == "") return;
			if (errorProvider1.GetError(textBox_Width) != "" || errorProvider1.GetError(textBox_Height) != "") { textBox_SB.Text = "Invalid input"; return; }
			// Set before navigating; the next DocumentCompleted consumes it.
			redraw = true;

			try
			{
				textBox_SB.Text = "";
				this.Text = "Web-Thumb";
				if (pictureBox1.Image != null) { pictureBox1.Image.Dispose(); pictureBox1.Image = null; }
				webBrowser1.Navigate(comboBox_URL.Text);
			}
			catch { }
			finally { System.GC.Collect(); }
		}

		void ComboBox_ImageFormatSelectedIndexChanged(object sender, System.EventArgs e)
		{
			imageFormatIndex = comboBox_ImageFormat.SelectedIndex;
		}

		/// <summary>
		/// Builds the file name from the title, an optional date/time, the browser size and the
		/// thumbnail size. For example, the title "My Page: Home" at time 143005 with default flags
		/// becomes "My Page  Home", then "My_Page__Home", then "My_Page_Home". The result is
		/// Images\My_Page_Home_143005_400x300.jpg.
		/// </summary>
		private void SaveThumb(string str)
		{
			DateTime dt = DateTime.Now;
			string s_dateTime = "_" + dt.ToString("yyyyMMdd-HHmmss");
			string s_date = "_" + dt.ToString("yyyyMMdd");
			string s_time = "_" + dt.ToString("HHmmss");
			string s_wb_size = "_" + webBrowser1.Width.ToString() + "x" + webBrowser1.Height.ToString();
			string s_th_size = "_" + thumb.Width.ToString() + "x" + thumb.Height.ToString();

			if (MainForm.fileName_BrowserSize == false) s_wb_size = "";
			if (MainForm.fileName_Size == false) s_th_size = "";

			// Neither flag gives no stamp, both give "_yyyyMMdd-HHmmss", date alone gives
			// "_yyyyMMdd", and time alone keeps "_HHmmss".
			if ((MainForm.fileName_Date == false) && (MainForm.fileName_Time == false)) s_time = "";
			else if ((MainForm.fileName_Date == true) && (MainForm.fileName_Time == true)) s_time = s_dateTime;
			else if ((MainForm.fileName_Date == true) && (MainForm.fileName_Time == false)) s_time = s_date;

			// Truncation happens before sanitising, so the name part never exceeds 40 characters.
			if (str.Length > 40) str = str.Remove(40);
			char[] forbidden_char_file = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
			foreach (char cbad in forbidden_char_file) str = str.Replace(cbad, ' ');
			str = str.Replace(" ", "_");
			// Each pass halves runs of underscores, so two passes reduce runs of up to four to
			// one.
			str = str.Replace("__", "_");
			str = str.Replace("__", "_");
			if (str == "") str = "Web-Thumb";
			string filePath = MainForm.pathFolder + str + s_time + s_wb_size + s_th_size;

			try
			{
				// An index outside 0–4 saves nothing and writes no status message.
				if (imageFormatIndex == 0)
				{
					filePath += ".jpg";
					thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
					textBox_SB.Text = str + s_time + s_wb_size + s_th_size + ".jpg saved";
				}
				else if (imageFormatIndex == 1)
				{
					filePath += ".png";
					thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
					textBox_SB.Text = str + s_time + s_wb_size + s_th_size + ".png saved";
				}
				else if (imageFormatIndex == 2)
				{
					filePath += ".bmp";
					thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);
					textBox_SB.Text = str + s_time + s_wb_size + s_th_size + ".bmp saved";
				}
				else if (imageFormatIndex == 3)
				{
					filePath += ".gif";
					thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Gif);
					textBox_SB.Text = str + s_time + s_wb_size + s_th_size + ".gif saved";
				}
				else if (imageFormatIndex == 4)
				{
					filePath += ".tiff";
					thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Tiff);
					textBox_SB.Text = str + s_time + s_wb_size + s_th_size + ".tiff saved";
				}
			}
			catch
			{
				// If saving under the title-based name throws, the save is retried once with the
				// fixed prefix "web_thumb". A second failure is silent.
				try
				{
					filePath = MainForm.pathFolder + "web_thumb" + s_time + s_wb_size + s_th_size;
					if (imageFormatIndex == 0)
					{
						filePath += ".jpg";
						thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
						textBox_SB.Text = "web_thumb" + s_time + s_wb_size + s_th_size + ".jpg saved";
					}
					else if (imageFormatIndex == 1)
					{
						filePath += ".png";
						thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Png);
						textBox_SB.Text = "web_thumb" + s_time + s_wb_size + s_th_size + ".png saved";
					}
					else if (imageFormatIndex == 2)
					{
						filePath += ".bmp";
						thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Bmp);
						textBox_SB.Text = "web_thumb" + s_time + s_wb_size + s_th_size + ".bmp saved";
					}
					else if (imageFormatIndex == 3)
					{
						filePath += ".gif";
						thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Gif);
						textBox_SB.Text = "web_thumb" + s_time + s_wb_size + s_th_size + ".gif saved";
					}
					else if (imageFormatIndex == 4)
					{
						filePath += ".tiff";
						thumb.Save(filePath, System.Drawing.Imaging.ImageFormat.Tiff);
						textBox_SB.Text = "web_thumb" + s_time + s_wb_size + s_th_size + ".tiff saved";
					}
				}
				catch {}
			}			
		}

		void Button_OpenFolderClick(object sender, System.EventArgs e)
		{
			try
			{
				// Opens the folder relative to the working directory.
				System.Diagnostics.Process.Start("explorer.exe", MainForm.pathFolder);
			}
			catch {}
		}

		void Button_About_Click(object sender, EventArgs e)
		{
			About about = new About();
			about.ShowDialog();
		}

		void Button_StopClick(object sender, System.EventArgs e)
		{
			// The flag is set before stopping so the next completion shows the thumbnail but does
			// not save it.
			stop = true;
			webBrowser1.Stop();
		}

		void Button_SaveNowClick(object sender, System.EventArgs e)
		{
			// Saves the thumbnail currently shown, including one from a stopped load, under the
			// current document title.
			if ((thumb == null) || (pictureBox1.Image == null)) return;
			try
			{
				string str = webBrowser1.DocumentTitle;
				SaveThumb(str);
			}
			catch {}
			
		}

		void Button_OptionsClick(object sender, System.EventArgs e)
		{
			try
			{
				Options options = new Options();
				options.ShowDialog();
				// The settings are re-read after the modal dialog closes and applied to the
				// browser, the status text and the size label.
				if (MainForm.pathFolder != "Images" + Path.DirectorySeparatorChar) textBox_SB.Text = "Saved folder: " + MainForm.pathFolder.Remove(MainForm.pathFolder.Length-1,1);
				else textBox_SB.Text = "Saved folder: folder Images";

				webBrowser1.Size = new Size(MainForm.wbW, MainForm.wbH);

				textBox_SB.Text += "; Web Browser size: " + MainForm.wbW.ToString() + " x " + MainForm.wbH.ToString();
				this.label_BrowserSize.Text = MainForm.wbW.ToString() + " x " + MainForm.wbH.ToString();
				
				webBrowser1.ScrollBarsEnabled = MainForm.scrollBars;

			}
			catch 
			{
			}
		}

		void comboBox_URL_Validated(object sender, System.EventArgs e)
		{
			comboBox_URL.Text = comboBox_URL.Text.Trim();
			comboBox_URL.SelectionStart = 0;
			comboBox_URL.SelectionLength = 0;

			// Keeps a most-recent-first history of at most 20 addresses; an address already in the
			// list is not moved.
			if (!comboBox_URL.Items.Contains(comboBox_URL.Text))
			{
				if (comboBox_URL.Items.Count == 20) comboBox_URL.Items.RemoveAt(19);
				comboBox_URL.Items.Insert(0, comboBox_URL.Text);
			}
			url = comboBox_URL.Text;

		}

		void comboBox_URL_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			url = comboBox_URL.Text;
		}

		void button_Show_Browser_Click(object sender, System.EventArgs e)
		{
			if (button_Show_Browser.Text == "Show")
			{
				button_Show_Browser.Text = "Hide";
				toolTip1.SetToolTip(button_Show_Browser, "");
				// The left panel is 426 pixels wide and the browser sits at x=426, so doubling the
				// client width reveals 426 pixels of the browser.
				this.Width = 426 * 2 + border_w;
			}
			else
			{
				button_Show_Browser.Text = "Show";
				toolTip1.SetToolTip(button_Show_Browser, "Show Web-Thumb Browser"); 
				this.Width = 426 + border_w;
			}
		}

		/// <summary>
		/// Runs for every navigation, including links followed inside the page, and clears the
		/// previous thumbnail.
		/// </summary>
		void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			try
			{
				textBox_SB.Text = "";
				this.Text = "Web-Thumb";
				if (pictureBox1.Image != null) { pictureBox1.Image.Dispose(); pictureBox1.Image = null; }
				url = webBrowser1.Url.ToString();
			}
			catch { }
			finally { System.GC.Collect(); }
		}

		void CheckBox_TopCheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBox_Top.Checked) TopMost = true; 
			else TopMost = false;
		}
		#endregion

		#region Windows Forms Designer generated code

		/// <summary>
		/// The browser and images are disposed whatever the value of disposing; the container is
		/// disposed only when disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			webBrowser1.Dispose();
			if (pictureBox1.Image != null) pictureBox1.Image.Dispose();
			if (thumb != null) thumb.Dispose();
			if (g != null) g.Dispose();
			if (bmp != null) bmp.Dispose();
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out the controls and attaches the handlers. The browser is placed at x=426, just
		/// outside the 426-wide client area, so it stays hidden until the form is widened.
		/// </summary>
		private void InitializeComponent()
		{ 
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.button_Thumb = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.textBox_SB = new System.Windows.Forms.TextBox();
			this.textBox_Width = new System.Windows.Forms.TextBox();
			this.textBox_Height = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.button_Redraw = new System.Windows.Forms.Button();
			this.comboBox_ImageFormat = new System.Windows.Forms.ComboBox();
			this.button_OpenFolder = new System.Windows.Forms.Button();
			this.button_Options = new System.Windows.Forms.Button();
			this.button_About = new System.Windows.Forms.Button();
			this.button_Stop = new System.Windows.Forms.Button();
			this.button_SaveNow = new System.Windows.Forms.Button();
			this.comboBox_URL = new System.Windows.Forms.ComboBox();
			this.button_Show_Browser = new System.Windows.Forms.Button();
			this.label_BrowserSize = new System.Windows.Forms.Label();
			this.checkBox_Top = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			this.webBrowser1.Location = new System.Drawing.Point(426, 12);
			this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.ScriptErrorsSuppressed = true;
			this.webBrowser1.ScrollBarsEnabled = false;
			this.webBrowser1.Size = new System.Drawing.Size(1024, 768);
			this.webBrowser1.TabIndex = 0;
			this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
			this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.WebBrowser1DocumentCompleted);
			this.webBrowser1.StatusTextChanged += new System.EventHandler(this.WebBrowser1StatusTextChanged);
			// 
			// button_Thumb
			// 
			this.button_Thumb.Location = new System.Drawing.Point(339, 11);
			this.button_Thumb.Name = "button_Thumb";
			this.button_Thumb.Size = new System.Drawing.Size(75, 23);
			this.button_Thumb.TabIndex = 1;
			this.button_Thumb.Text = "Thumb";
			this.button_Thumb.UseVisualStyleBackColor = true;
			this.button_Thumb.Click += new System.EventHandler(this.Button_ThumbClick);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.AliceBlue;
			this.pictureBox1.Location = new System.Drawing.Point(13, 48);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(400, 300);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// textBox_SB
			// 
			this.textBox_SB.Location = new System.Drawing.Point(13, 364);
			this.textBox_SB.Name = "textBox_SB";
			this.textBox_SB.Size = new System.Drawing.Size(400, 20);
			this.textBox_SB.TabIndex = 15;
			this.textBox_SB.TabStop = false;
			// 
			// textBox_Width
			// 
			this.textBox_Width.Location = new System.Drawing.Point(71, 430);
			this.textBox_Width.Name = "textBox_Width";
			this.textBox_Width.Size = new System.Drawing.Size(30, 20);
			this.textBox_Width.TabIndex = 4;
			this.textBox_Width.Text = "400";
			this.textBox_Width.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_Width.Validated += new System.EventHandler(this.TextBox_WidthValidated);
			// 
			// textBox_Height
			// 
			this.textBox_Height.Location = new System.Drawing.Point(71, 456);
			this.textBox_Height.Name = "textBox_Height";
			this.textBox_Height.Size = new System.Drawing.Size(30, 20);
			this.textBox_Height.TabIndex = 6;
			this.textBox_Height.Text = "300";
			this.textBox_Height.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox_Height.Validated += new System.EventHandler(this.TextBox_HeightValidated);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 430);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 23);
			this.label1.TabIndex = 3;
			this.label1.Text = "Width :";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 452);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 23);
			this.label2.TabIndex = 5;
			this.label2.Text = "Height:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 407);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(102, 23);
			this.label3.TabIndex = 2;
			this.label3.Text = "Thumbnail Format:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// button_Redraw
			// 
			this.button_Redraw.Location = new System.Drawing.Point(338, 407);
			this.button_Redraw.Name = "button_Redraw";
			this.button_Redraw.Size = new System.Drawing.Size(75, 23);
			this.button_Redraw.TabIndex = 12;
			this.button_Redraw.Text = "Redraw";
			this.button_Redraw.UseVisualStyleBackColor = true;
			this.button_Redraw.Click += new System.EventHandler(this.Button_RedrawClick);
			// 
			// comboBox_ImageFormat
			// 
			this.comboBox_ImageFormat.FormattingEnabled = true;
			this.comboBox_ImageFormat.Items.AddRange(new object[] {
            "JPG",
            "PNG",
            "BMP",
            "GIF",
            "TIFF"});
			this.comboBox_ImageFormat.Location = new System.Drawing.Point(53, 483);
			this.comboBox_ImageFormat.Name = "comboBox_ImageFormat";
			this.comboBox_ImageFormat.Size = new System.Drawing.Size(48, 21);
			this.comboBox_ImageFormat.TabIndex = 7;
			this.comboBox_ImageFormat.SelectedIndexChanged += new System.EventHandler(this.ComboBox_ImageFormatSelectedIndexChanged);
			// 
			// button_OpenFolder
			// 
			this.button_OpenFolder.Location = new System.Drawing.Point(129, 407);
			this.button_OpenFolder.Name = "button_OpenFolder";
			this.button_OpenFolder.Size = new System.Drawing.Size(75, 23);
			this.button_OpenFolder.TabIndex = 8;
			this.button_OpenFolder.Text = "Open";
			this.button_OpenFolder.UseVisualStyleBackColor = true;
			this.button_OpenFolder.Click += new System.EventHandler(this.Button_OpenFolderClick);
			// 
			// button_Options
			// 
			this.button_Options.Location = new System.Drawing.Point(129, 483);
			this.button_Options.Name = "button_Options";
			this.button_Options.Size = new System.Drawing.Size(75, 23);
			this.button_Options.TabIndex = 9;
			this.button_Options.Text = "Options...";
			this.button_Options.UseVisualStyleBackColor = true;
			this.button_Options.Click += new System.EventHandler(this.Button_OptionsClick);
			// 
			// button_About
			// 
			this.button_About.Location = new System.Drawing.Point(338, 483);
			this.button_About.Name = "button_About";
			this.button_About.Size = new System.Drawing.Size(75, 23);
			this.button_About.TabIndex = 14;
			this.button_About.Text = "About";
			this.button_About.UseVisualStyleBackColor = true;
			this.button_About.Click += new System.EventHandler(this.Button_About_Click);
			// 
			// button_Stop
			// 
			this.button_Stop.Location = new System.Drawing.Point(233, 407);
			this.button_Stop.Name = "button_Stop";
			this.button_Stop.Size = new System.Drawing.Size(75, 23);
			this.button_Stop.TabIndex = 10;
			this.button_Stop.Text = "Stop";
			this.button_Stop.UseVisualStyleBackColor = true;
			this.button_Stop.Click += new System.EventHandler(this.Button_StopClick);
			// 
			// button_SaveNow
			// 
			this.button_SaveNow.Location = new System.Drawing.Point(233, 445);
			this.button_SaveNow.Name = "button_SaveNow";
			this.button_SaveNow.Size = new System.Drawing.Size(75, 23);
			this.button_SaveNow.TabIndex = 11;
			this.button_SaveNow.Text = "Save Now";
			this.button_SaveNow.UseVisualStyleBackColor = true;
			this.button_SaveNow.Click += new System.EventHandler(this.Button_SaveNowClick);
			// 
			// comboBox_URL
			// 
			this.comboBox_URL.FormattingEnabled = true;
			this.comboBox_URL.Items.AddRange(new object[] {
            "http://www.google.com"});
			this.comboBox_URL.Location = new System.Drawing.Point(13, 12);
			this.comboBox_URL.Name = "comboBox_URL";
			this.comboBox_URL.Size = new System.Drawing.Size(320, 21);
			this.comboBox_URL.TabIndex = 0;
			this.comboBox_URL.Text = "http://www.google.com";
			this.comboBox_URL.SelectedIndexChanged += new System.EventHandler(this.comboBox_URL_SelectedIndexChanged);
			this.comboBox_URL.Validated += new System.EventHandler(this.comboBox_URL_Validated);
			// 
			// button_Show_Browser
			// 
			this.button_Show_Browser.Location = new System.Drawing.Point(338, 445);
			this.button_Show_Browser.Name = "button_Show_Browser";
			this.button_Show_Browser.Size = new System.Drawing.Size(75, 23);
			this.button_Show_Browser.TabIndex = 13;
			this.button_Show_Browser.Text = "Show";
			this.button_Show_Browser.UseVisualStyleBackColor = true;
			this.button_Show_Browser.Click += new System.EventHandler(this.button_Show_Browser_Click);
			// 
			// label_BrowserSize
			// 
			this.label_BrowserSize.AutoSize = true;
			this.label_BrowserSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_BrowserSize.Location = new System.Drawing.Point(606, -1);
			this.label_BrowserSize.Name = "label_BrowserSize";
			this.label_BrowserSize.Size = new System.Drawing.Size(60, 13);
			this.label_BrowserSize.TabIndex = 18;
			this.label_BrowserSize.Text = "1024 x 768";
			this.label_BrowserSize.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			// 
			// checkBox_Top
			// 
			this.checkBox_Top.Location = new System.Drawing.Point(257, 483);
			this.checkBox_Top.Name = "checkBox_Top";
			this.checkBox_Top.Size = new System.Drawing.Size(51, 24);
			this.checkBox_Top.TabIndex = 19;
			this.checkBox_Top.Text = "Top";
			this.checkBox_Top.UseVisualStyleBackColor = true;
			this.checkBox_Top.CheckedChanged += new System.EventHandler(this.CheckBox_TopCheckedChanged);
			// 
			// MainForm
			// 
			this.AcceptButton = this.button_Thumb;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(426, 528);
			this.Controls.Add(this.checkBox_Top);
			this.Controls.Add(this.label_BrowserSize);
			this.Controls.Add(this.button_Show_Browser);
			this.Controls.Add(this.comboBox_URL);
			this.Controls.Add(this.button_SaveNow);
			this.Controls.Add(this.button_Stop);
			this.Controls.Add(this.button_About);
			this.Controls.Add(this.button_Options);
			this.Controls.Add(this.button_OpenFolder);
			this.Controls.Add(this.comboBox_ImageFormat);
			this.Controls.Add(this.button_Redraw);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox_Height);
			this.Controls.Add(this.textBox_Width);
			this.Controls.Add(this.textBox_SB);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.button_Thumb);
			this.Controls.Add(this.webBrowser1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Location = new System.Drawing.Point(16, 0);
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.Text = "Web-Thumb";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		
		#region Extended browser interfaces
		/// <summary>
		/// Local COM declaration of IHTMLElementRender, identified by its IID. With
		/// InterfaceIsIUnknown, the methods must keep their vtable order.
		/// </summary>
		[ComImport]
		[Guid("3050f669-98b5-11cf-bb82-00aa00bdce0b")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		[ComVisible(true)]
		private interface IHTMLElementRender
		{
			/// <summary>
			/// Paints the element into the given device context; it is used on the body in the
			/// redraw path.
			/// </summary>
			void DrawToDC([In] IntPtr hDC);
			void SetDocumentPrinter(
				[In, MarshalAs(UnmanagedType.BStr)]
					string bstrPrinterName,
				[In] IntPtr hDC);
		}
		#endregion
	}
}
