using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraRichEdit;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Veldadex.Main.Tests
{
    /// Starts AppMain and reaches its handlers and controls as its own events do.
    static class TestApp
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static string Sample(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        public static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "veldadex-tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.Delete(path);
            return path;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Private).GetValue(owner);
        }

        /// The main window as Program starts it, shown so that its Load runs.
        public static AppMain Start(string text = null)
        {
            AppMain app = new AppMain();
            app.Show();
            Application.DoEvents();
            if (text != null)
            {
                Editor(app).Text = text;
            }
            return app;
        }

        public static string SampleText(string name)
        {
            return File.ReadAllText(Sample(name));
        }

        public static RichEditControl Editor(AppMain app)
        {
            return Get<RichEditControl>(app, "richEditMain");
        }

        public static string Status(AppMain app)
        {
            return Get<BarStaticItem>(app, "barStaticItemTxtStatus").Caption;
        }

        /// Raises the named bar item's handler (item + "_ItemClick") as a click on it does (for
        /// items the menu hides).
        public static void Raise(AppMain app, string item)
        {
            BarItem barItem = Get<BarItem>(app, item);
            try
            {
                app.GetType().GetMethod(item + "_ItemClick", Private).Invoke(app, new object[] { barItem, new ItemClickEventArgs(barItem) });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// Clicks the menu entry or bar button that shows the named bar item.
        public static void Click(AppMain app, string item)
        {
            Links(app).First(link => link.Name == item && link.Available).PerformClick();
        }

        public static IEnumerable<ToolStripItem> Links(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ToolStrip strip = control as ToolStrip;
                if (strip != null)
                {
                    foreach (ToolStripItem item in Flatten(strip.Items))
                    {
                        yield return item;
                    }
                }
                foreach (ToolStripItem item in Links(control))
                {
                    yield return item;
                }
            }
        }

        static IEnumerable<ToolStripItem> Flatten(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                {
                    foreach (ToolStripItem child in Flatten(dropDown.DropDownItems))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// An answer to a preview window (report or print): reads the text it shows and closes it.
        public static Action<Form> Preview(Action<string> read)
        {
            return Answer.Form<Form>(form =>
            {
                read(form.Controls.OfType<TextBox>().Single().Text);
                form.Close();
            });
        }

        /// The fields of the preview line that starts with the given record number.
        public static string[] Row(string preview, int number)
        {
            return preview.Split('\n').Select(line => line.Split(new[] { ' ', '\r' }, StringSplitOptions.RemoveEmptyEntries))
                .First(fields => fields.Length > 0 && fields[0] == number.ToString());
        }

        /// An answer to FileFormat: reads the station fields it shows, then OK or Cancel.
        public static Action<Form> Head(Action<string[]> read, bool ok = true)
        {
            return Answer.Form<FileFormat>(head =>
            {
                read(new[] { "textEditDirectRunBegin", "textEditDirectRunEnd", "textEditfczbegin", "textEditfczend" }
                    .Select(box => Get<Control>(head, box).Text).ToArray());
                Get<Control>(head, "textEditweather").Text = "sunny";
                Get<Button>(head, ok ? "simpleButtonOK" : "simpleButtonCancle").PerformClick();
            });
        }

        /// An answer to DataDeal: closed with the given end height and mode, or not closed (null).
        public static Action<Form> Adjust(string endHeight, int mode = 0)
        {
            return Answer.Form<DataDeal>(dialog =>
            {
                if (endHeight != null)
                {
                    Get<CheckBox>(dialog, "chkeditIsClose").Checked = true;
                    Get<Control>(dialog, "sjgcTextEdit").Text = endHeight;
                    Get<DevExpress.XtraEditors.RadioGroup>(dialog, "radioGroup2").SelectedIndex = mode;
                }
                Get<Button>(dialog, "simpleButtonOK").PerformClick();
            });
        }
    }
}
