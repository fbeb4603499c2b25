// Stand-in for DevExpress 10.1 (DevExpress.XtraRichEdit: RichEditControl and its undo/redo
// commands in DevExpress.XtraRichEdit.Commands) written for this project. The editor is a plain
// multi-line WinForms text box; it keeps its own undo history of text changes.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit
{
    /// <summary>
    /// How the editor lays out its document (only the plain text view exists here).
    /// </summary>
    public enum RichEditViewType
    {
        Simple
    }

    /// <summary>
    /// The editor's appearance: Text holds the font of the document text.
    /// </summary>
    public class RichEditAppearance
    {
        public RichEditAppearance()
        {
            Text = new AppearanceObject();
        }

        public AppearanceObject Text { get; private set; }
    }

    /// <summary>
    /// A multi-line plain text editor: monospace font, scroll bars, no word wrap. Text gives
    /// the lines joined by "\r\n"; Modified is true after any change until reset; undo and redo
    /// go through CreateCommand.
    /// </summary>
    public class RichEditControl : Control
    {
        private readonly EditorBox box;
        private readonly Stack<TextChange> undoStack = new Stack<TextChange>();
        private readonly Stack<TextChange> redoStack = new Stack<TextChange>();
        private string lastText = "";
        private bool applying;
        private bool recording = true;

        public RichEditControl()
        {
            Appearance = new RichEditAppearance();
            Appearance.Text.Changed += delegate
            {
                if (Appearance.Text.Font != null)
                {
                    Font = Appearance.Text.Font;
                }
            };
            Font = new Font(FontFamily.GenericMonospace, 10F);
            ActiveViewType = RichEditViewType.Simple;

            box = new EditorBox(this);
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.AcceptsTab = true;
            box.WordWrap = false;
            box.ScrollBars = ScrollBars.Both;
            box.Dock = DockStyle.Fill;
            box.TextChanged += BoxTextChanged;
            Controls.Add(box);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RichEditAppearance Appearance { get; private set; }

        public RichEditViewType ActiveViewType { get; set; }

        /// <summary>
        /// The bar manager whose menus the editor would use (kept only).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object MenuManager { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Modified { get; set; }

        public override string Text
        {
            get
            {
                return box == null ? "" : NormalizeLineEnds(box.Text);
            }
            set
            {
                if (box != null)
                {
                    box.Text = NormalizeLineEnds(value ?? "");
                    // The caret goes to the start, so focusing the editor does not select the text.
                    box.Select(0, 0);
                }
            }
        }

        /// <summary>
        /// Empties the editor: no text, no undo history, not modified.
        /// </summary>
        public void CreateNewDocument()
        {
            recording = false;
            try
            {
                box.Text = "";
            }
            finally
            {
                recording = true;
            }
            lastText = box.Text;
            undoStack.Clear();
            redoStack.Clear();
            Modified = false;
        }

        public RichEditCommand CreateCommand(RichEditCommandId id)
        {
            return new RichEditCommand(this, id);
        }

        /// <summary>
        /// Shows the text in a plain modal preview window (Name "PrintPreview").
        /// </summary>
        public void ShowPrintPreview()
        {
            using (Form preview = new Form())
            {
                preview.Name = "PrintPreview";
                preview.Text = "Print Preview";
                preview.StartPosition = FormStartPosition.CenterParent;
                preview.Size = new Size(800, 600);
                preview.ShowInTaskbar = false;

                TextBox page = new TextBox();
                page.Multiline = true;
                page.ReadOnly = true;
                page.WordWrap = false;
                page.ScrollBars = ScrollBars.Both;
                page.Dock = DockStyle.Fill;
                page.Font = Font;
                page.Text = Text;

                Button close = new Button();
                close.Name = "Close";
                close.Text = "Close";
                close.DialogResult = DialogResult.Cancel;
                close.Anchor = AnchorStyles.Top | AnchorStyles.Right;

                Panel bottom = new Panel();
                bottom.Dock = DockStyle.Bottom;
                bottom.Height = close.Height + 12;
                close.Location = new Point(bottom.Width - close.Width - 8, 6);
                bottom.Controls.Add(close);

                preview.Controls.Add(page);
                preview.Controls.Add(bottom);
                preview.CancelButton = close;
                preview.ActiveControl = close;
                preview.ShowDialog(FindForm());
            }
        }

        internal void Undo()
        {
            Replay(undoStack, redoStack);
        }

        internal void Redo()
        {
            Replay(redoStack, undoStack);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        /// <summary>
        /// Takes one change off <paramref name="from"/>, reverses it in the text and files the
        /// reverse on <paramref name="to"/>.
        /// </summary>
        private void Replay(Stack<TextChange> from, Stack<TextChange> to)
        {
            if (from.Count == 0)
            {
                return;
            }
            TextChange edit = from.Pop();
            string current = box.Text;
            string target = current.Substring(0, edit.Start) + edit.Removed
                + current.Substring(edit.Start + edit.Inserted.Length);
            applying = true;
            try
            {
                box.Text = target;
                box.SelectionStart = edit.Start + edit.Removed.Length;
                box.ScrollToCaret();
            }
            finally
            {
                applying = false;
            }
            lastText = box.Text;
            to.Push(new TextChange(edit.Start, edit.Inserted, edit.Removed));
            Modified = true;
        }

        private void BoxTextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
            if (applying || !recording)
            {
                return;
            }
            string now = box.Text;
            int prefix = 0;
            int shorter = Math.Min(lastText.Length, now.Length);
            while (prefix < shorter && lastText[prefix] == now[prefix])
            {
                prefix++;
            }
            int suffix = 0;
            while (suffix < shorter - prefix
                && lastText[lastText.Length - 1 - suffix] == now[now.Length - 1 - suffix])
            {
                suffix++;
            }
            string removed = lastText.Substring(prefix, lastText.Length - prefix - suffix);
            string inserted = now.Substring(prefix, now.Length - prefix - suffix);
            lastText = now;
            if (removed.Length == 0 && inserted.Length == 0)
            {
                return;
            }
            undoStack.Push(new TextChange(prefix, removed, inserted));
            redoStack.Clear();
            Modified = true;
        }

        /// <summary>
        /// Turns "\n" and lone "\r" into "\r\n". A "\r" at the very end is kept as it is: it may
        /// be the first half of a "\r\n" whose "\n" is appended later.
        /// </summary>
        private static string NormalizeLineEnds(string text)
        {
            if (text.IndexOf('\n') < 0 && text.IndexOf('\r') < 0)
            {
                return text;
            }
            StringBuilder result = new StringBuilder(text.Length + 16);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\r')
                {
                    if (i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    else if (i + 1 == text.Length)
                    {
                        result.Append('\r');
                        break;
                    }
                    result.Append("\r\n");
                }
                else if (c == '\n')
                {
                    result.Append("\r\n");
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// One change of the text: at Start, Removed was replaced by Inserted.
        /// </summary>
        private sealed class TextChange
        {
            public TextChange(int start, string removed, string inserted)
            {
                Start = start;
                Removed = removed;
                Inserted = inserted;
            }

            public int Start { get; private set; }

            public string Removed { get; private set; }

            public string Inserted { get; private set; }
        }

        /// <summary>
        /// The text box inside the editor. Its own undo is replaced by the editor's: Ctrl+Z and
        /// Ctrl+Y (when no bar shortcut has taken them first) go to the editor's history.
        /// </summary>
        private sealed class EditorBox : TextBox
        {
            private readonly RichEditControl owner;

            public EditorBox(RichEditControl owner)
            {
                this.owner = owner;
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData == (Keys.Control | Keys.Z))
                {
                    owner.Undo();
                    return true;
                }
                if (keyData == (Keys.Control | Keys.Y))
                {
                    owner.Redo();
                    return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
    }
}

namespace DevExpress.XtraRichEdit.Commands
{
    /// <summary>
    /// The editor commands the project runs.
    /// </summary>
    public enum RichEditCommandId
    {
        Undo,
        Redo
    }

    /// <summary>
    /// An editor command made by RichEditControl.CreateCommand.
    /// </summary>
    public class RichEditCommand
    {
        private readonly RichEditControl control;
        private readonly RichEditCommandId id;

        internal RichEditCommand(RichEditControl control, RichEditCommandId id)
        {
            this.control = control;
            this.id = id;
        }

        public void Execute()
        {
            if (id == RichEditCommandId.Undo)
            {
                control.Undo();
            }
            else
            {
                control.Redo();
            }
        }
    }
}
