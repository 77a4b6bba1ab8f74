// Stand-in for the Sunny.UI control library: only the controls and members the forms use,
// each on the matching Windows Forms control.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl { }
    public class UIPanel : Panel { }
    public class UIGroupBox : GroupBox { }
    public class UIButton : Button { }
    public class UISymbolButton : Button { }
    public class UILabel : Label { }
    public class UITextBox : TextBox { }
    public class UIRichTextBox : RichTextBox { }
    public class UIComboBox : ComboBox { }
    public class UIContextMenuStrip : ContextMenuStrip { }
    public class UISplitContainer : SplitContainer { }
    public class UIDataGridView : DataGridView { }
    public class UIDataGridViewFooter : Panel { }
    public class UIProcessBar : ProgressBar { }

    /// <summary>
    /// Text is Value as yyyy-MM-dd HH:mm:ss whether or not the picker has been shown, and parses back.
    /// </summary>
    public class UIDatetimePicker : DateTimePicker
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        public UIDatetimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = DateFormat;
        }

        public override string Text
        {
            get { return Value.ToString(DateFormat); }
            set { Value = DateTime.Parse(value, CultureInfo.InvariantCulture); }
        }
    }

    public class UICheckBoxGroup : CheckedListBox
    {
        public UICheckBoxGroup()
        {
            CheckOnClick = true;
        }

        public new bool GetItemCheckState(int index)
        {
            return GetItemChecked(index);
        }

        public void SetItemCheckState(int index, bool isChecked)
        {
            SetItemChecked(index, isChecked);
        }

        public void SelectAll()
        {
            for (int i = 0; i < Items.Count; i++)
                SetItemChecked(i, true);
        }
    }

    /// <summary>
    /// A group box holding one radio button per item, one under another.
    /// </summary>
    public class UIRadioButtonGroup : GroupBox
    {
        public UIRadioButtonGroup()
        {
            Items = new RadioItems(this);
        }

        public RadioItems Items { get; }

        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < Controls.Count; i++)
                    if (((RadioButton)Controls[i]).Checked) return i;
                return -1;
            }
            set
            {
                for (int i = 0; i < Controls.Count; i++)
                    ((RadioButton)Controls[i]).Checked = i == value;
            }
        }

        public class RadioItems
        {
            private readonly UIRadioButtonGroup group;

            internal RadioItems(UIRadioButtonGroup group)
            {
                this.group = group;
            }

            public void AddRange(object[] items)
            {
                foreach (object item in items)
                {
                    RadioButton rb = new RadioButton();
                    rb.Text = item.ToString();
                    rb.AutoSize = true;
                    rb.Location = new System.Drawing.Point(10, 22 + group.Controls.Count * 30);
                    group.Controls.Add(rb);
                }
            }
        }
    }
}
