// Stand-in for DevExpress 10.1 (DevExpress.XtraEditors: XtraForm, TextEdit, LabelControl,
// CheckEdit, GroupControl, RadioGroup, SimpleButton; DevExpress.XtraEditors.Controls and
// DevExpress.XtraEditors.Repository) written for this project. Each editor is the WinForms
// control that does the same work; only what the project's forms use is here.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A form that also takes a skin name (not drawn).
    /// </summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            LookAndFeel = new UserLookAndFeel();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    /// <summary>
    /// A one-line text box.
    /// </summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RepositoryItemTextEdit Properties { get; private set; }
    }

    /// <summary>
    /// A label that sizes itself to its text.
    /// </summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    /// <summary>
    /// A check box; Properties.Caption is its text.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoSize = true;
            Properties = new RepositoryItemCheckEdit(this);
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    /// <summary>
    /// A group box: its controls under its caption (Text).
    /// </summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// One radio button per Properties.Items entry. SelectedIndex is the chosen one, -1 until
    /// one is chosen (a button only gets its check from a click or from SelectedIndex).
    /// </summary>
    public class RadioGroup : Panel
    {
        private const int RowHeight = 24;
        private int selectedIndex = -1;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup();
            Properties.Items.Changed += delegate { RebuildButtons(); };
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RepositoryItemRadioGroup Properties { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                if (value < -1 || value >= Controls.Count)
                {
                    value = -1;
                }
                selectedIndex = value;
                for (int i = 0; i < Controls.Count; i++)
                {
                    ((RadioButton)Controls[i]).Checked = i == selectedIndex;
                }
            }
        }

        private void RebuildButtons()
        {
            SuspendLayout();
            while (Controls.Count > 0)
            {
                Control old = Controls[0];
                Controls.RemoveAt(0);
                old.Dispose();
            }
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                RadioButton button = new RadioButton();
                button.AutoCheck = false;
                button.Text = Properties.Items[i].Description;
                button.TabIndex = i;
                int index = i;
                button.Click += delegate { SelectedIndex = index; };
                Controls.Add(button);
            }
            if (selectedIndex >= Controls.Count)
            {
                selectedIndex = -1;
            }
            SelectedIndex = selectedIndex;
            ResumeLayout(true);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int count = Controls.Count;
            if (count == 0)
            {
                return;
            }
            Size area = ClientSize;
            bool stacked = area.Height >= count * RowHeight;
            for (int i = 0; i < count; i++)
            {
                if (stacked)
                {
                    int rowHeight = area.Height / count;
                    Controls[i].SetBounds(2, i * rowHeight, area.Width - 2, rowHeight);
                }
                else
                {
                    int columnWidth = area.Width / count;
                    Controls[i].SetBounds(2 + i * columnWidth, 0, columnWidth - 2, area.Height);
                }
            }
        }
    }

    /// <summary>
    /// A push button.
    /// </summary>
    public class SimpleButton : Button
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// The kind of button an editor shows beside its text.
    /// </summary>
    public enum ButtonPredefines
    {
        Glyph,
        Combo,
        DropDown,
        Ellipsis
    }

    /// <summary>
    /// Border kinds (kept, not drawn).
    /// </summary>
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple
    }

    /// <summary>
    /// A button in an editor (kept; a combo box draws its own).
    /// </summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    /// <summary>
    /// One entry of a RadioGroup: the value it stands for and the text shown.
    /// </summary>
    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }

        public string Description { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor, shared by an editor control or by bar edit items.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Settings of a text box; NullText is kept (not shown).
    /// </summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public string NullText { get; set; }
    }

    /// <summary>
    /// Settings of an editable combo box: the entries it lists.
    /// </summary>
    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        public RepositoryItemComboBox()
        {
            Items = new ItemList<object>();
            Buttons = new ItemList<EditorButton>();
        }

        public ItemList<object> Items { get; private set; }

        public ItemList<EditorButton> Buttons { get; private set; }
    }

    /// <summary>
    /// Settings of a check box: Caption is the owner's text.
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly Control owner;
        private string caption = "";

        public RepositoryItemCheckEdit()
        {
        }

        internal RepositoryItemCheckEdit(Control owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get
            {
                return owner != null ? owner.Text : caption;
            }
            set
            {
                caption = value ?? "";
                if (owner != null)
                {
                    owner.Text = caption;
                }
            }
        }
    }

    /// <summary>
    /// Settings of a radio group: its entries, appearance and border (the last two kept).
    /// </summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new ItemList<RadioGroupItem>();
            Appearance = new AppearanceObject();
        }

        public ItemList<RadioGroupItem> Items { get; private set; }

        public AppearanceObject Appearance { get; private set; }

        public BorderStyles BorderStyle { get; set; }
    }
}
