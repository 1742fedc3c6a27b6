/*
 * Opens MainForm without Application.Run and clicks its buttons and menus, checking the default
 * display mode, the About window and both quit paths. The assembly attribute makes xunit run every
 * test in this assembly one at a time, so these forms and the shared static scene fields used in
 * SceneTests are never touched by two tests at once.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolarSystem.Tests
{
    public class LauncherTests
    {
        /// <summary>
        /// Searches nested containers too, and Single throws unless exactly one control has that
        /// name.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        private static ToolStripMenuItem MenuItem(Form form, string menu, string item)
        {
            var top = (ToolStripMenuItem)form.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == menu);
            // Matches by visible text, and the cast requires every drop-down entry to be a menu
            // item.
            return top.DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == item);
        }

        [Fact]
        public void StartSelectsTheDefaultModeAndShowsTheControls()
        {
            using (var form = new MainForm())
            {
                form.Show();
                Assert.Equal("1024x768", Find<ListBox>(form, "listBoxResolution").SelectedItem);
                Assert.Equal("32", Find<ListBox>(form, "listBoxColorDepth").SelectedItem);
                Assert.Equal("60", Find<ListBox>(form, "listBoxRefreshRate").SelectedItem);
                Assert.Contains("Esc", Find<RichTextBox>(form, "richTextBoxControls").Text);
            }
        }

        [Fact]
        public void HelpAboutOpensTheAboutWindow()
        {
            using (var form = new MainForm())
            {
                form.Show();
                MenuItem(form, "Help", "About").PerformClick();
                // Single fails if an About from another test is still open, so this one is closed
                // below.
                var about = Application.OpenForms.OfType<About>().Single();
                Assert.True(about.Visible);
                about.Close();
            }
        }

        [Fact]
        public void QuitButtonAndMenuCloseTheLauncher()
        {
            // Closing a shown non-modal form disposes it, so IsDisposed is the sign that quit
            // worked.
            var form = new MainForm();
            form.Show();
            Find<Button>(form, "btnQuit").PerformClick();
            Assert.True(form.IsDisposed);

            form = new MainForm();
            form.Show();
            MenuItem(form, "File", "Quit").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
