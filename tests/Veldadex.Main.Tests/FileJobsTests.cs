/*
 * Open the main window and work its menus and bars: the starting layout, file open, save, save as,
 * print and new, undo and redo, the View toggles and the About box. Each case does its clicks
 * inside Modals.Run, with answers passed alongside for the dialogs those clicks open. It collects
 * what it sees into locals and asserts only after the window is disposed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace Veldadex.Main.Tests
{
    /// The main window, the File menu, undo and redo, the View menu and About.
    public class FileJobsTests
    {
        [Fact]
        public void StartShowsMenusBarsEditorAndStatus()
        {
            string[] menu = null, tools = null, commands = null;
            string status = null, baud = null, dataBits = null, parity = null, stopBits = null;
            // Starts at Normal, so the Maximized assertion holds only if the new window itself
            // reports Maximized, read before Show.
            FormWindowState state = FormWindowState.Normal;
            Modals.Run(() =>
            {
                using (AppMain app = new AppMain())
                {
                    state = app.WindowState;
                    app.Show();
                    ToolStrip[] strips = app.Controls.OfType<ToolStrip>().ToArray();
                    menu = strips.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                    // The tool strip is the one holding the port search item; items with empty
                    // text are dropped so only labels and shown values remain, eleven in the
                    // expected list.
                    tools = strips.Single(s => s.Items.ContainsKey("barButtonItemSearchPort")).Items.Cast<ToolStripItem>()
                        .Where(i => i.Text != "").Select(i => i.Text).ToArray();
                    // The command bar is the strip docked on the left.
                    commands = strips.Single(s => s.Dock == DockStyle.Left).Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                    status = string.Join(" ", strips.OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text));
                    // EditValue is cast to string, so each selector's starting value must be a
                    // string: 9600, 8, None and one.
                    baud = (string)TestApp.Get<BarEditItem>(app, "barEditItemBaudrates").EditValue;
                    dataBits = (string)TestApp.Get<BarEditItem>(app, "barEditItemDatabits").EditValue;
                    parity = (string)TestApp.Get<BarEditItem>(app, "barEditItemParitys").EditValue;
                    stopBits = (string)TestApp.Get<BarEditItem>(app, "barEditItemStopBits").EditValue;
                }
            });
            Assert.Equal(FormWindowState.Maximized, state);
            Assert.Equal(new[] { "File", "Data", "View", "Help" }, menu);
            Assert.Equal(new[] { "Search", "Port", "Baud rate", "9600", "Data bits", "8", "Parity", "None", "Stop bits", "one", "Connect" }, tools);
            Assert.Equal(new[] { "New", "Save", "Save As", "Print", "Undo", "Redo" }, commands);
            Assert.Contains("not open!", status);
            Assert.Equal(new[] { "9600", "8", "None", "one" }, new[] { baud, dataBits, parity, stopBits });
        }

        [Fact]
        public void FileOpenSaveSaveAsNewAndPrint()
        {
            string opened = TestApp.TempFile("opened.L");
            string savedAs = TestApp.TempFile("saved-as.L");
            string named = TestApp.TempFile("named.L");
            File.Copy(TestApp.Sample("dl202.L"), opened);
            string shown = null, printed = null, afterNew = null;
            bool modifiedAfterNew = true;
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start())
                {
                    // The six answers match these clicks in turn: open picks the copied sample,
                    // Save reports success and writes back to it, barButtonItem2 asks where to
                    // save as, Print goes to a preview whose text is captured, New asks about the
                    // unsaved change and is told No, and saving the new text asks for a name.
                    TestApp.Click(app, "barItemForOpen");
                    shown = TestApp.Editor(app).Text;
                    TestApp.Editor(app).Text += "IBM3      1.2000m    20.000   50.20000              1\r\n";
                    TestApp.Click(app, "barButtonItemSave");
                    TestApp.Click(app, "barButtonItem2");
                    TestApp.Click(app, "barButtonItemPrint");
                    // This change is neither saved nor kept: after the No answer New leaves an
                    // empty, unmodified editor.
                    TestApp.Editor(app).Text += "changed";
                    TestApp.Click(app, "barButtonItemAdd");
                    afterNew = TestApp.Editor(app).Text;
                    modifiedAfterNew = TestApp.Editor(app).Modified;
                    TestApp.Editor(app).Text = "GBM1";
                    TestApp.Click(app, "barItemForSave");
                }
            },
                Answer.OpenFile(opened),
                Answer.MessageBox(DialogResult.OK, "Save success"),
                Answer.SaveFile(savedAs),
                TestApp.Preview(text => printed = text),
                Answer.MessageBox(DialogResult.No, "Current text has been changed, do you want to save?"),
                Answer.SaveFile(named));
            Assert.Equal(TestApp.SampleText("dl202.L"), shown);
            // The same CRLF-ended line appended above, so the opened file, the save-as copy and
            // the printed text must all equal the sample plus that line.
            string edited = shown + "IBM3      1.2000m    20.000   50.20000              1\r\n";
            Assert.Equal(edited, File.ReadAllText(opened));
            Assert.Equal(edited, File.ReadAllText(savedAs));
            Assert.Equal(edited, printed);
            Assert.Equal("", afterNew);
            Assert.False(modifiedAfterNew);
            Assert.Equal("GBM1", File.ReadAllText(named));
        }

        [Fact]
        public void UndoAndRedoFromTheLeftBar()
        {
            string undone = null, redone = null;
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start("GBM1"))
                {
                    // One undo removes the whole appended text and one redo restores it.
                    TestApp.Editor(app).Text += "\r\nKK1";
                    TestApp.Click(app, "barItemForUndo");
                    undone = TestApp.Editor(app).Text;
                    TestApp.Click(app, "barItemForRedo");
                    redone = TestApp.Editor(app).Text;
                }
            });
            Assert.Equal("GBM1", undone);
            Assert.Equal("GBM1\r\nKK1", redone);
        }

        [Fact]
        public void ViewHidesAndShowsToolsAndStatusBars()
        {
            bool[] visible = null;
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start())
                {
                    Bar tools = TestApp.Get<Bar>(app, "bar1");
                    Bar status = TestApp.Get<Bar>(app, "bar3");
                    TestApp.Click(app, "barCheckItemTools");
                    TestApp.Click(app, "barCheckItemStatus");
                    // Captured before the second click; Tools then shows again while Status stays
                    // hidden, giving false, false, true, false.
                    bool toolsHidden = tools.Visible, statusHidden = status.Visible;
                    TestApp.Click(app, "barCheckItemTools");
                    visible = new[] { toolsHidden, statusHidden, tools.Visible, status.Visible };
                }
            });
            Assert.Equal(new[] { false, false, true, false }, visible);
        }

        [Fact]
        public void HelpAboutShowsNameAndVersion()
        {
            string about = null;
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start())
                {
                    TestApp.Click(app, "barButtonItemAbout");
                }
            },
                Answer.Form<About>(form =>
                {
                    // Every control's text is joined so the name and version can be found wherever
                    // they appear; the accept button then answers the form.
                    about = string.Join(" ", form.Controls.Cast<Control>().Select(c => c.Text));
                    form.AcceptButton.PerformClick();
                }));
            Assert.Contains("Veldadex.Main", about);
            Assert.Contains("Version 1.0.0.0", about);
        }
    }
}
