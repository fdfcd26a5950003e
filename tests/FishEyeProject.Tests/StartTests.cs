/*
 * Checks the main window right after it is shown. The tests cover its title, the top menu texts,
 * the play, pause and stop button images, the 表示 items that collapse one pane of the input/output
 * split, and the About dialog's name and version text.
 */
namespace FishEyeProject.Tests
{
    using System.Linq;
    using System.Windows.Forms;

    using Xunit;

    public class StartTests
    {
        [Fact]
        public void OpensWithItsMenusButtonsAndSwitchableViews()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                Assert.Equal("Lens Corrector", form.Text);
                Assert.Equal(
                    new[] { "ファイル", "カメラ設定", "補正設定", "表示", "入力", "ヘルプ" },
                    form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(item => item.Text));
                Assert.All(new[] { "buttonPlay", "buttonPause", "buttonStop" }, name => Assert.NotNull(Ui.Get<Button>(form, name).BackgroundImage));

                SplitContainer panes = Ui.Get<SplitContainer>(form, "splitContainerInputAndOutput");
                Ui.Click(form, "ToolStripMenuItemInput");
                // Input leaves only Panel1 shown, Output leaves only Panel2, and InOut shows both.
                Assert.Equal(new[] { false, true }, new[] { panes.Panel1Collapsed, panes.Panel2Collapsed });
                Ui.Click(form, "ToolStripMenuItemOutput");
                Assert.Equal(new[] { true, false }, new[] { panes.Panel1Collapsed, panes.Panel2Collapsed });
                Ui.Click(form, "ToolStripMenuItemInOut");
                Assert.Equal(new[] { false, false }, new[] { panes.Panel1Collapsed, panes.Panel2Collapsed });
            }
        }

        [Fact]
        public void AboutShowsTheNameAndVersionAndOkClosesIt()
        {
            using (FishEyeCorrectionForm form = Ui.NewForm())
            {
                string[] texts = null;
                Ui.Answer(
                    () => Ui.Click(form, "aboutToolStripMenuItem"),
                    dialog =>
                    {
                        // Ui.Controls walks the dialog's controls at every depth, so texts nested
                        // inside panels are collected too.
                        texts = Ui.Controls(dialog).Select(control => control.Text).ToArray();
                        ((Button)dialog.AcceptButton).PerformClick();
                    });

                Assert.Contains("Lens Corrector", texts);
                // The version is read from the form's assembly, so the check follows whatever
                // version the build carries.
                Assert.Contains(texts, text => text.Contains(typeof(FishEyeCorrectionForm).Assembly.GetName().Version.ToString()));
            }
        }
    }
}
