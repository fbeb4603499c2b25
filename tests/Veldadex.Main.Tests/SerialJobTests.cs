/*
 * Drives the serial connection through the main window against two pseudo-terminals linked by
 * socat, one under the port name the app lists and one the test writes into as the instrument. The
 * first test searches ports, connects, writes a sample file into the instrument end and expects
 * the exact same text in the editor, then disconnects and expects the reader thread to end. The
 * second checks the status text when connecting with no port chosen and with a device that does
 * not exist. Everything runs inside Modals.Run, so Wait pumps that UI thread's messages while it
 * polls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace Veldadex.Main.Tests
{
    /// Receiving a record from the instrument, here a socat pair of pseudo-terminals.
    public class SerialJobTests
    {
        /// <summary>
        /// The app opens this link; socat forwards what is written to Instrument onto it.
        /// </summary>
        const string Port = "/dev/ttyUSB9";
        const string Instrument = "/tmp/veldadex-instrument";

        [Fact]
        public void ConnectReceivesTheRecordAndDisconnectStops()
        {
            string record = TestApp.SampleText("dl202.L");
            string[] statuses = new string[2], captions = new string[2];
            string received = null;
            bool listed = false, readerEnded = false;
            // raw and echo=0 pass bytes through unchanged and send nothing back to the writer.
            using (Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + Instrument))
            {
                try
                {
                    // Wait gives up silently after ten seconds, so links that never appear show up
                    // as later assertion failures.
                    Wait(() => File.Exists(Port) && File.Exists(Instrument));
                    Modals.Run(() =>
                    {
                        using (AppMain app = TestApp.Start())
                        {
                            TestApp.Click(app, "barButtonItemSearchPort");
                            // The port list is found as a ToolStripComboBox among the window's
                            // menu and bar links.
                            ToolStripComboBox ports = (ToolStripComboBox)TestApp.Links(app).Single(link => link.Name == "barEditItemPorts");
                            listed = ports.Items.Contains(Port);
                            ports.SelectedItem = Port;
                            // The first click on this item connects; the second, further down,
                            // disconnects.
                            TestApp.Click(app, "barButtonItemOpenPort");
                            statuses[0] = TestApp.Status(app);
                            captions[0] = TestApp.Get<BarItem>(app, "barButtonItemOpenPort").Caption;
                            // WaitForExit makes sure the whole file is written before the editor
                            // is polled.
                            Process.Start("sh", "-c \"cat '" + TestApp.Sample("dl202.L") + "' > " + Instrument + "\"").WaitForExit();
                            // The editor must hold exactly the characters ReadAllText returned for
                            // the same file.
                            Wait(() => TestApp.Editor(app).Text == record);
                            received = TestApp.Editor(app).Text;
                            TestApp.Click(app, "barButtonItemOpenPort");
                            statuses[1] = TestApp.Status(app);
                            captions[1] = TestApp.Get<BarItem>(app, "barButtonItemOpenPort").Caption;
                            // Join(3000) is true only if the private reader thread has ended
                            // within three seconds of disconnecting.
                            readerEnded = TestApp.Get<Thread>(app, "th_read").Join(3000);
                        }
                    });
                }
                finally
                {
                    // Killing socat in finally removes the pseudo-terminals even when Run throws.
                    socat.Kill();
                }
            }
            Assert.True(listed);
            Assert.Equal(new[] { "opend " + Port, "stopped " + Port }, statuses);
            Assert.Equal(new[] { "Disconnect", "Connect" }, captions);
            Assert.Equal(record, received);
            Assert.True(readerEnded);
        }

        [Fact]
        public void ConnectWithoutAPortOrToAMissingOneSaysWhy()
        {
            string none = null, missing = null, caption = null;
            Modals.Run(() =>
            {
                using (AppMain app = TestApp.Start())
                {
                    TestApp.Click(app, "barButtonItemOpenPort");
                    none = TestApp.Status(app);
                    // EditValue is set on the bar item itself rather than chosen through the combo
                    // box.
                    TestApp.Get<BarEditItem>(app, "barEditItemPorts").EditValue = "/dev/ttyUSB77";
                    TestApp.Click(app, "barButtonItemOpenPort");
                    missing = TestApp.Status(app);
                    caption = TestApp.Get<BarItem>(app, "barButtonItemOpenPort").Caption;
                }
            });
            Assert.Equal("Can't open communication port, please check your settings!", none);
            Assert.StartsWith("Can't open /dev/ttyUSB77: ", missing);
            Assert.Equal("Connect", caption);
        }

        /// Pumps the window's messages until the condition holds, ten seconds at most.
        static void Wait(Func<bool> condition)
        {
            // 200 passes of 50 ms give the ten seconds; DoEvents lets the window handle incoming
            // data and redraw between checks.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }
}
