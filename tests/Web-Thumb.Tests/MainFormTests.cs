/*
 * Checks the main form's startup state, its URL history, the browser-panel toggle and the Top
 * check box, each on a fresh form from Ui.Run.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Web_Thumb;
using Xunit;

namespace Web_Thumb.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void StartsWithItsIconAndVersion()
		{
			Ui.Run(form =>
			{
				Assert.True(form.Visible);
				Assert.Equal(new Size(16, 16), form.Icon.Size);
				Assert.Matches(@"^Web-Thumb 1\.1\.\d{4}$", MainForm.version);
				// Rules out a build number of 0000, which the pattern alone would accept.
				Assert.NotEqual("Web-Thumb 1.1.0000", MainForm.version);
				// Ui.Run deletes Images before building the form, so the folder must have been
				// created during startup.
				Assert.True(Directory.Exists("Images"));
			});
		}

		[Fact]
		public void UrlHistoryPutsANewAddressFirstWithoutRepeatsUpToTwenty()
		{
			Ui.Run(form =>
			{
				ComboBox url = Ui.Find<ComboBox>(form, "comboBox_URL");
				// Twenty-five padded addresses are entered; the list keeps the newest 20, trimmed,
				// with site24 at index 0 down to site5 at index 19.
				for (int i = 0; i < 25; i++)
				{
					url.Text = " http://site" + i + ".test ";
					form.ValidateChildren();
				}
				Assert.Equal(20, url.Items.Count);
				Assert.Equal("http://site24.test", url.Items[0]);
				Assert.Equal("http://site5.test", url.Items[19]);
				// Re-entering an address that is already listed adds no entry and leaves site24 at
				// the top.
				url.Text = "http://site10.test";
				form.ValidateChildren();
				Assert.Equal(20, url.Items.Count);
				Assert.Equal("http://site24.test", url.Items[0]);
			});
		}

		[Fact]
		public void ShowWidensTheWindowToTheBrowserAndHideNarrowsIt()
		{
			Ui.Run(form =>
			{
				Ui.Click(form, "button_Show_Browser");
				Assert.Equal(426 * 2, form.ClientSize.Width);
				Assert.Equal("Hide", Ui.Find<Button>(form, "button_Show_Browser").Text);
				Ui.Click(form, "button_Show_Browser");
				Assert.Equal(426, form.ClientSize.Width);
				Assert.Equal("Show", Ui.Find<Button>(form, "button_Show_Browser").Text);
			});
		}

		[Fact]
		public void TopKeepsTheWindowAboveOthersWhileChecked()
		{
			Ui.Run(form =>
			{
				CheckBox top = Ui.Find<CheckBox>(form, "checkBox_Top");
				top.Checked = true;
				Assert.True(form.TopMost);
				top.Checked = false;
				Assert.False(form.TopMost);
			});
		}
	}
}
