/*
 * Loads a small local HTML page through the main form and checks the thumbnail it produces: the
 * saved name, format and size, the refusal of bad sizes, Stop showing without saving, Save Now
 * switching format, the file-naming options and Open Folder. Each test types input, validates,
 * clicks, then uses Ui.Pump to wait for the page load before asserting.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Web_Thumb;
using Xunit;

namespace Web_Thumb.Tests
{
	public class ThumbTests
	{
		/// <summary>
		/// The constructor rewrites this file before each test, since xUnit creates a new instance
		/// per test; the page's file URI is typed as the address.
		/// </summary>
		static readonly string page = Path.Combine(Path.GetTempPath(), "web-thumb-page.html");

		public ThumbTests()
		{
			File.WriteAllText(page, "<html><head><title>Test page</title></head><body><h1>Hello, thumbnail</h1></body></html>");
		}

		/// <summary>Types the address and the thumbnail's size, as a user would, and clicks Thumb.</summary>
		static void Thumb(MainForm form, string width, string height)
		{
			Ui.Find<ComboBox>(form, "comboBox_URL").Text = new Uri(page).AbsoluteUri;
			Ui.Find<TextBox>(form, "textBox_Width").Text = width;
			Ui.Find<TextBox>(form, "textBox_Height").Text = height;
			// Raises validation before the click; MainFormTests shows this is the step that
			// records the address in the history.
			form.ValidateChildren();
			Ui.Click(form, "button_Thumb");
		}

		static string Status(MainForm form)
		{
			return Ui.Find<TextBox>(form, "textBox_SB").Text;
		}

		[Fact]
		public void ThumbSavesAndShowsAThumbnailOfThePage()
		{
			Ui.Run(form =>
			{
				// Index 1 yields a .png file; with the default selection, the saved file is .jpg.
				Ui.Find<ComboBox>(form, "comboBox_ImageFormat").SelectedIndex = 1;
				Thumb(form, "200", "150");
				Assert.True(Ui.Pump(() => Status(form).EndsWith(" saved")));
				string file = Assert.Single(Directory.GetFiles("Images"));
				// With Ui.Run's defaults (time on, date off, thumbnail size on), the name is
				// Web-Thumb, then six time digits, then 200x150.
				Assert.Matches(@"^Web-Thumb_\d{6}_200x150\.png$", Path.GetFileName(file));
				Assert.Equal(Path.GetFileName(file) + " saved", Status(form));
				using (Image saved = Image.FromFile(file))
				{
					Assert.Equal(ImageFormat.Png, saved.RawFormat);
					Assert.Equal(new Size(200, 150), saved.Size);
				}
				Assert.Equal(new Size(200, 150), Ui.Find<PictureBox>(form, "pictureBox1").Image.Size);
			});
		}

		[Fact]
		public void ThumbRefusesASizeOutOfRangeOrNotANumber()
		{
			Ui.Run(form =>
			{
				// Width 3001, height 9 and a non-number each leave the status at "Invalid input".
				foreach (string[] size in new[] { new[] { "3001", "150" }, new[] { "200", "9" }, new[] { "x", "150" } })
				{
					Thumb(form, size[0], size[1]);
					Assert.Equal("Invalid input", Status(form));
				}
				// Pumps for one second so that any capture started by mistake would have time to
				// write a file.
				Assert.False(Ui.Pump(() => Directory.GetFiles("Images").Length > 0, 1));
				Assert.Null(Ui.Find<PictureBox>(form, "pictureBox1").Image);
			});
		}

		[Fact]
		public void StopThenThumbShowsTheThumbnailWithoutSavingIt()
		{
			Ui.Run(form =>
			{
				Ui.Click(form, "button_Stop");
				Thumb(form, "200", "150");
				Assert.True(Ui.Pump(() => Ui.Find<PictureBox>(form, "pictureBox1").Image != null));
				Assert.Empty(Directory.GetFiles("Images"));
				Assert.DoesNotContain("saved", Status(form));
			});
		}

		[Fact]
		public void SaveNowSavesTheShownThumbnailInTheChosenFormat()
		{
			Ui.Run(form =>
			{
				Thumb(form, "200", "150");
				Assert.True(Ui.Pump(() => Status(form).EndsWith(".jpg saved")));
				Ui.Find<ComboBox>(form, "comboBox_ImageFormat").SelectedIndex = 4;
				Ui.Click(form, "button_SaveNow");
				// Save Now updates the status without any pumping.
				Assert.EndsWith(".tiff saved", Status(form));
				using (Image saved = Image.FromFile(Assert.Single(Directory.GetFiles("Images", "*.tiff"))))
				{
					Assert.Equal(ImageFormat.Tiff, saved.RawFormat);
				}
			});
		}

		[Fact]
		public void SavedFileIsNamedFromTitleDateTimeSizesInTheOptionsFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "web-thumb-names");
			// Starts from an empty folder so that the count of three covers only the SaveThumb
			// calls; the Thumb click saves into Images, before pathFolder changes.
			if (Directory.Exists(folder)) Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			Ui.Run(form =>
			{
				Thumb(form, "200", "150");
				Assert.True(Ui.Pump(() => Status(form).EndsWith(" saved")));
				// SaveThumb is private and takes the page title, so reflection calls it directly
				// to try names without loading pages.
				MethodInfo saveThumb = typeof(MainForm).GetMethod("SaveThumb", BindingFlags.NonPublic | BindingFlags.Instance);
				MainForm.pathFolder = folder + Path.DirectorySeparatorChar;

				MainForm.fileName_Date = true;
				MainForm.fileName_BrowserSize = true;
				saveThumb.Invoke(form, new object[] { "A <b>: \"c\" | d/e\\f*g?h with a title longer than forty" });
				// The expected name keeps the title's first forty characters, ending at "long",
				// with each run of spaces and reserved characters turned into one underscore; then
				// come eight date digits, a dash, six time digits, the browser size and the
				// thumbnail size.
				Assert.Matches(@"^A_b_c_d_e_f_g_h_with_a_title_long_\d{8}-\d{6}_1024x768_200x150\.jpg saved$", Status(form));

				MainForm.fileName_Time = false;
				MainForm.fileName_BrowserSize = false;
				MainForm.fileName_Size = false;
				saveThumb.Invoke(form, new object[] { "" });
				// An empty title falls back to Web-Thumb; with time and both sizes off, only the
				// date remains.
				Assert.Matches(@"^Web-Thumb_\d{8}\.jpg saved$", Status(form));

				MainForm.fileName_Date = false;
				MainForm.fileName_Size = true;
				saveThumb.Invoke(form, new object[] { "Page" });
				Assert.Equal("Page_200x150.jpg saved", Status(form));
				Assert.Equal(3, Directory.GetFiles(folder).Length);
				Assert.True(File.Exists(Path.Combine(folder, "Page_200x150.jpg")));
			});
		}

		[Fact]
		public void OpenHandsTheFolderToExplorer()
		{
			string bin = Path.Combine(Path.GetTempPath(), "web-thumb-explorer");
			string opened = Path.Combine(bin, "opened");
			Directory.CreateDirectory(bin);
			File.Delete(opened);
			// A shell script named explorer.exe that records its first argument; writing to .part
			// and then renaming makes the file appear only when complete, so Pump never reads a
			// half-written file.
			File.WriteAllText(Path.Combine(bin, "explorer.exe"), "#!/bin/sh\necho \"$1\" > " + opened + ".part && mv " + opened + ".part " + opened + "\n");
			Process.Start("chmod", "+x " + Path.Combine(bin, "explorer.exe")).WaitForExit();
			string path = Environment.GetEnvironmentVariable("PATH");
			// Putting the script first on PATH means Open Folder launches it; the finally block
			// restores PATH for later tests.
			Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
			try
			{
				Ui.Run(form =>
				{
					Ui.Click(form, "button_OpenFolder");
					Assert.True(Ui.Pump(() => File.Exists(opened)));
				});
			}
			finally
			{
				Environment.SetEnvironmentVariable("PATH", path);
			}
			Assert.Equal("Images" + Path.DirectorySeparatorChar, File.ReadAllText(opened).Trim());
		}
	}
}
