/*
 * Drives the About and Options dialogs through Ui.Dialog, which clicks a main-form button and acts
 * on the modal dialog once it shows, then checks MainForm's static settings and the main form's
 * controls after it closes. The Options tests depend on Ui.Run resetting those statics to 1024 x
 * 768, no date, no scroll bars and the Images folder before each test.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Web_Thumb;
using Xunit;

namespace Web_Thumb.Tests
{
	public class DialogTests
	{
		/// <summary>
		/// The default pathFolder after Ui.Run resets it: the relative Images folder with a
		/// trailing separator.
		/// </summary>
		static readonly string images = "Images" + Path.DirectorySeparatorChar;

		[Fact]
		public void AboutShowsTheVersion()
		{
			Ui.Run(form =>
			{
				string shown = null;
				Ui.Dialog<About>(form, "button_About", about =>
				{
					shown = Ui.Find<Label>(about, "label_Version").Text;
					Ui.Click(about, "button_OK");
				});
				Assert.Equal(MainForm.version, shown);
			});
		}

		[Fact]
		public void OptionsOkAppliesEveryValueAndAnEmptyFolderMeansImages()
		{
			string folder = Path.Combine(Path.GetTempPath(), "web-thumb-options");
			Ui.Run(form =>
			{
				Ui.Dialog<Options>(form, "button_Options", op =>
				{
					Ui.Find<NumericUpDown>(op, "numericUpDown_Width").Value = 800;
					Ui.Find<NumericUpDown>(op, "numericUpDown_Height").Value = 600;
					Ui.Find<CheckBox>(op, "checkBox_Date").Checked = true;
					Ui.Find<CheckBox>(op, "checkBox_Time").Checked = false;
					Ui.Find<CheckBox>(op, "checkBox_BrowserSize").Checked = true;
					Ui.Find<CheckBox>(op, "checkBox_Size").Checked = false;
					Ui.Find<CheckBox>(op, "checkBox_ScrollBars").Checked = true;
					// Entered with a trailing separator; the reopened dialog later shows the
					// folder without one, while pathFolder keeps it.
					Ui.Find<TextBox>(op, "textBox_Folder").Text = folder + Path.DirectorySeparatorChar;
					Ui.Click(op, "button_OK");
				});
				Assert.Equal(800, MainForm.wbW);
				Assert.Equal(600, MainForm.wbH);
				Assert.True(MainForm.fileName_Date && MainForm.fileName_BrowserSize && MainForm.scrollBars);
				Assert.False(MainForm.fileName_Time || MainForm.fileName_Size);
				Assert.Equal(folder + Path.DirectorySeparatorChar, MainForm.pathFolder);
				// The status line names the folder without its trailing separator.
				Assert.Equal("Saved folder: " + folder + "; Web Browser size: 800 x 600", Ui.Find<TextBox>(form, "textBox_SB").Text);
				Assert.Equal("800 x 600", Ui.Find<Label>(form, "label_BrowserSize").Text);
				Assert.Equal(new Size(800, 600), Ui.Find<WebBrowser>(form, "webBrowser1").Size);

				string shown = null;
				Ui.Dialog<Options>(form, "button_Options", op =>
				{
					shown = Ui.Find<TextBox>(op, "textBox_Folder").Text;
					// An empty folder box on OK resets pathFolder to the Images default, and the
					// status line then reads "folder Images".
					Ui.Find<TextBox>(op, "textBox_Folder").Text = "";
					Ui.Click(op, "button_OK");
				});
				Assert.Equal(folder, shown);
				Assert.Equal(images, MainForm.pathFolder);
				Assert.Equal("Saved folder: folder Images; Web Browser size: 800 x 600", Ui.Find<TextBox>(form, "textBox_SB").Text);
			});
		}

		[Fact]
		public void OptionsCancelChangesNothing()
		{
			Ui.Run(form =>
			{
				Ui.Dialog<Options>(form, "button_Options", op =>
				{
					Ui.Find<NumericUpDown>(op, "numericUpDown_Width").Value = 800;
					Ui.Find<CheckBox>(op, "checkBox_Date").Checked = true;
					Ui.Find<CheckBox>(op, "checkBox_ScrollBars").Checked = true;
					Ui.Find<TextBox>(op, "textBox_Folder").Text = Path.GetTempPath();
					Ui.Click(op, "button_Cancel");
				});
				// These are the values from Ui.Run's reset, unchanged because Cancel discarded the
				// edits.
				Assert.Equal(1024, MainForm.wbW);
				Assert.False(MainForm.fileName_Date || MainForm.scrollBars);
				Assert.Equal(images, MainForm.pathFolder);
				Assert.Equal(new Size(1024, 768), Ui.Find<WebBrowser>(form, "webBrowser1").Size);
			});
		}
	}
}
