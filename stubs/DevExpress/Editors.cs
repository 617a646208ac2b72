// Stand-in for the DevExpress WinForms controls, written for this program: the editors, each a
// System.Windows.Forms control hosting a plain one (TextBox, ComboBox, CheckBox, ...).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter }

    /// <summary>
    /// An editor: a value (EditValue) shown by a hosted WinForms control. A change by the user or
    /// by the code raises EditValueChanged, on the editor and on its repository item.
    /// </summary>
    public partial class BaseEdit : Control
    {
        private readonly RepositoryItem m_properties;
        private object m_editValue;
        private bool m_bShowing;

        public event EventHandler EditValueChanged;

        internal BaseEdit(RepositoryItem properties)
        {
            m_properties = properties;
            m_properties.PropertiesChanged += OnPropertiesChanged;
        }

        private void OnPropertiesChanged(object sender, EventArgs e)
        {
            ApplyProperties();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_properties.PropertiesChanged -= OnPropertiesChanged;
            }
            base.Dispose(disposing);
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 20); }
        }

        /// <summary>
        /// Under Mono a docked multi-line box in a plain control comes out one line high once the handles
        /// are created: the layout is done again then.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        /// <summary>
        /// The hosted control that shows the value.
        /// </summary>
        internal Control Inner { get; private set; }

        public object EditValue
        {
            get { return m_editValue; }
            set
            {
                if (Equals(m_editValue, value))
                {
                    return;
                }
                m_editValue = value;
                ShowValue();
                OnEditValueChanged();
            }
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            m_properties.RaiseEditValueChanged(this);
        }

        /// <summary>
        /// Takes a value the user gave in the hosted control, unless a EditValueChanging handler
        /// cancels it (then the old value is shown again).
        /// </summary>
        internal void ChangeValueByUser(object value)
        {
            if (m_bShowing || Equals(m_editValue, value))
            {
                return;
            }
            if (!m_properties.RaiseEditValueChanging(this, m_editValue, value))
            {
                ShowValue();
                return;
            }
            m_editValue = value;
            OnEditValueChanged();
        }

        internal bool IsShowing
        {
            get { return m_bShowing; }
        }

        internal void ShowValue()
        {
            m_bShowing = true;
            try
            {
                ShowValueCore(m_editValue);
            }
            finally
            {
                m_bShowing = false;
            }
        }

        internal virtual void ShowValueCore(object value)
        {
        }

        internal virtual void ApplyProperties()
        {
            m_properties.Appearance.ApplyTo(this);
            if (Inner != null)
            {
                Inner.ContextMenuStrip = m_properties.ContextMenuStrip;
            }
        }

        internal void Host(Control inner)
        {
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.Click += (s, e) => OnClick(e);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            m_properties.RaiseClick(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Inner != null && Inner.CanFocus)
            {
                Inner.Focus();
            }
        }
    }

    /// <summary>
    /// A text box; a numeric mask filters the keys, the display format shows the value.
    /// </summary>
    public partial class TextEdit : BaseEdit
    {
        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItemTextEdit properties) : this(properties, new TextBox())
        {
        }

        internal TextEdit(RepositoryItemTextEdit properties, Control inner) : base(properties)
        {
            Properties = properties;
            Host(inner);
            inner.TextChanged += (s, e) =>
            {
                OnTextChanged(e);
                if (!IsShowing)
                {
                    OnInnerValueChanged();
                }
            };
            inner.KeyPress += (s, e) =>
            {
                if (!e.Handled && Inner is TextBoxBase && !properties.Mask.Accepts(e.KeyChar, Inner.Text, SelectionStart))
                {
                    e.Handled = true;
                }
            };
            inner.Leave += (s, e) => ShowValue();
            ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        public override string Text
        {
            get { return Inner.Text; }
            set { Inner.Text = value; }
        }

        public int SelectionStart
        {
            get { return (Inner as TextBoxBase)?.SelectionStart ?? 0; }
        }

        public void SelectAll()
        {
            (Inner as TextBoxBase)?.SelectAll();
        }

        /// <summary>
        /// The user changed the hosted control: its text becomes the value.
        /// </summary>
        internal virtual void OnInnerValueChanged()
        {
            RepositoryItemSpinEdit spin = Properties as RepositoryItemSpinEdit;
            ChangeValueByUser(spin != null ? spin.Limit(Inner.Text) : Inner.Text);
        }

        internal override void ShowValueCore(object value)
        {
            Inner.Text = Properties.GetDisplayText(value);
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox box = Inner as TextBox;
            if (box != null)
            {
                box.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
                box.BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }
    }

    /// <summary>
    /// A text box with buttons beside it; a click on one raises ButtonClick.
    /// </summary>
    public partial class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel();

        internal ButtonEdit(RepositoryItemButtonEdit properties) : this(properties, new TextBox())
        {
        }

        internal ButtonEdit(RepositoryItemButtonEdit properties, Control inner) : base(properties, inner)
        {
            Properties = properties;
            if (inner is TextBox)
            {
                m_buttons.Dock = DockStyle.Right;
                m_buttons.AutoSize = true;
                m_buttons.WrapContents = false;
                m_buttons.Margin = Padding.Empty;
                Controls.Add(m_buttons);
                ApplyProperties();
            }
        }

        public new RepositoryItemButtonEdit Properties { get; private set; }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties == null || m_buttons.Parent == null)
            {
                return;
            }
            m_buttons.Controls.Clear();
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible)
                {
                    continue;
                }
                EditorButton current = editorButton;
                Button button = new Button();
                button.Text = current.Caption ?? (current.Kind == ButtonPredefines.Combo ? "▾" : "…");
                button.Enabled = current.Enabled;
                button.Margin = Padding.Empty;
                button.Size = new Size(current.Caption == null ? 18 : TextRenderer.MeasureText(button.Text, Font).Width + 8, Math.Max(16, Height));
                button.Click += (s, e) => Properties.RaiseButtonClick(this);
                m_buttons.Controls.Add(button);
            }
            TextBox box = Inner as TextBox;
            if (box != null)
            {
                box.ReadOnly = Properties.TextEditStyle != TextEditStyles.Standard;
            }
        }
    }

    /// <summary>
    /// A drop-down list of Properties.Items; DisableTextEditor allows only the listed items.
    /// </summary>
    public partial class ComboBoxEdit : ButtonEdit
    {
        private bool m_bSyncing;

        public event EventHandler SelectedIndexChanged;

        public ComboBoxEdit() : this(new RepositoryItemComboBox())
        {
        }

        internal ComboBoxEdit(RepositoryItemComboBox properties) : base(properties, new ComboBox())
        {
            Properties = properties;
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (m_bSyncing)
                {
                    return;
                }
                if (!IsShowing)
                {
                    OnInnerValueChanged();
                }
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            };
            ApplyProperties();
        }

        public new RepositoryItemComboBox Properties { get; private set; }

        private ComboBox Combo
        {
            get { return (ComboBox)Inner; }
        }

        public int SelectedIndex
        {
            get { return Combo.SelectedIndex; }
            set { Combo.SelectedIndex = value; }
        }

        internal override void OnInnerValueChanged()
        {
            if (m_bSyncing)
            {
                return;
            }
            ChangeValueByUser(Combo.SelectedIndex >= 0 ? Combo.SelectedItem : Combo.Text);
        }

        internal override void ShowValueCore(object value)
        {
            int index = value == null ? -1 : Properties.Items.IndexOf(value);
            if (index < 0 && value != null)
            {
                for (int i = 0; i < Properties.Items.Count && index < 0; i++)
                {
                    if (Equals(Convert.ToString(Properties.Items[i]), value.ToString()))
                    {
                        index = i;
                    }
                }
            }
            Combo.SelectedIndex = index;
            if (index < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                Combo.Text = value == null ? string.Empty : value.ToString();
            }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties == null)
            {
                return;
            }
            m_bSyncing = true;
            try
            {
                Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                bool bSame = Combo.Items.Count == Properties.Items.Count;
                for (int i = 0; bSame && i < Combo.Items.Count; i++)
                {
                    bSame = Equals(Combo.Items[i], Properties.Items[i]);
                }
                if (!bSame)
                {
                    Combo.Items.Clear();
                    foreach (object item in Properties.Items)
                    {
                        Combo.Items.Add(item);
                    }
                    ShowValue();
                }
            }
            finally
            {
                m_bSyncing = false;
            }
        }
    }

    /// <summary>
    /// A time of day (EditValue and Time are the DateTime shown).
    /// </summary>
    public partial class TimeEdit : ButtonEdit
    {
        public TimeEdit() : this(new RepositoryItemTimeEdit())
        {
        }

        internal TimeEdit(RepositoryItemTimeEdit properties) : base(properties, new DateTimePicker())
        {
            Properties = properties;
            Picker.Format = DateTimePickerFormat.Time;
            Picker.ShowUpDown = true;
            Picker.ValueChanged += (s, e) => ChangeValueByUser(Picker.Value);
        }

        public new RepositoryItemTimeEdit Properties { get; private set; }

        private DateTimePicker Picker
        {
            get { return (DateTimePicker)Inner; }
        }

        public DateTime Time
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : Picker.Value; }
            set { EditValue = value; }
        }

        internal override void OnInnerValueChanged()
        {
        }

        internal override void ShowValueCore(object value)
        {
            if (value is DateTime)
            {
                Picker.Value = (DateTime)value;
            }
        }
    }

    /// <summary>
    /// A link: its text is the value; a click raises Click on it and on its repository item.
    /// </summary>
    public partial class HyperLinkEdit : ButtonEdit
    {
        internal HyperLinkEdit(RepositoryItemHyperLinkEdit properties) : base(properties, new LinkLabel())
        {
            Properties = properties;
            ((LinkLabel)Inner).TextAlign = ContentAlignment.MiddleLeft;
        }

        public new RepositoryItemHyperLinkEdit Properties { get; private set; }

        internal override void OnInnerValueChanged()
        {
        }

        internal override void ShowValueCore(object value)
        {
            Inner.Text = value == null ? string.Empty : value.ToString();
        }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() : this(new RepositoryItemMemoEdit())
        {
        }

        internal MemoEdit(RepositoryItemMemoEdit properties)
            : base(properties, new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = true, AutoSize = false })
        {
            Properties = properties;
            ApplyProperties();
        }

        public new RepositoryItemMemoEdit Properties { get; private set; }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties != null)
            {
                ((TextBox)Inner).ScrollBars = Properties.ScrollBars;
            }
        }
    }

    /// <summary>
    /// A check box; Properties.Caption is its text, EditValue its Checked state.
    /// </summary>
    public partial class CheckEdit : BaseEdit
    {
        public event EventHandler CheckedChanged;

        public CheckEdit() : this(new RepositoryItemCheckEdit())
        {
        }

        internal CheckEdit(RepositoryItemCheckEdit properties) : base(properties)
        {
            Properties = properties;
            CheckBox box = new CheckBox();
            Host(box);
            box.CheckedChanged += (s, e) =>
            {
                ChangeValueByUser(box.CheckState == CheckState.Indeterminate ? null : (object)box.Checked);
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            };
            EditValue = false;
            ApplyProperties();
        }

        public RepositoryItemCheckEdit Properties { get; private set; }

        private CheckBox Box
        {
            get { return (CheckBox)Inner; }
        }

        public bool Checked
        {
            get { return Box.Checked; }
            set { Box.Checked = value; }
        }

        public CheckState CheckState
        {
            get { return Box.CheckState; }
            set { Box.CheckState = value; }
        }

        internal override void ShowValueCore(object value)
        {
            if (value == null)
            {
                Box.CheckState = CheckState.Indeterminate;
            }
            else
            {
                Box.Checked = value is bool ? (bool)value : Convert.ToBoolean(value);
            }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties != null)
            {
                Inner.Text = Properties.Caption;
                Properties.Appearance.ApplyTo(Inner);
            }
        }
    }

    /// <summary>
    /// Radio buttons made from Properties.Items: one column, or one row when the control is too
    /// low for a column.
    /// </summary>
    public partial class RadioGroup : BaseEdit
    {
        private int m_nSelectedIndex = -1;

        public event EventHandler SelectedIndexChanged;

        public RadioGroup() : this(new RepositoryItemRadioGroup())
        {
        }

        internal RadioGroup(RepositoryItemRadioGroup properties) : base(properties)
        {
            Properties = properties;
            Host(new Panel());
            ApplyProperties();
        }

        public RepositoryItemRadioGroup Properties { get; private set; }

        public int SelectedIndex
        {
            get { return m_nSelectedIndex; }
            set
            {
                if (value == m_nSelectedIndex)
                {
                    return;
                }
                m_nSelectedIndex = value;
                for (int i = 0; i < Inner.Controls.Count; i++)
                {
                    ((RadioButton)Inner.Controls[i]).Checked = i == value;
                }
                EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseSelectedIndexChanged(this);
            }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties == null)
            {
                return;
            }
            Properties.Appearance.ApplyTo(Inner);
            Inner.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int index = i;
                RadioButton button = new RadioButton();
                button.Text = Properties.Items[i].Description;
                button.Checked = i == m_nSelectedIndex;
                button.Click += (s, e) => SelectedIndex = index;
                Inner.Controls.Add(button);
            }
            LayoutButtons();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            int count = Inner == null ? 0 : Inner.Controls.Count;
            if (count == 0)
            {
                return;
            }
            bool bRow = ClientSize.Height < count * 20;
            for (int i = 0; i < count; i++)
            {
                Control button = Inner.Controls[i];
                button.Bounds = bRow
                    ? new Rectangle(i * ClientSize.Width / count, 0, ClientSize.Width / count, ClientSize.Height)
                    : new Rectangle(4, i * ClientSize.Height / count, ClientSize.Width - 4, ClientSize.Height / count);
            }
        }
    }

    /// <summary>
    /// An image (EditValue) in a PictureBox.
    /// </summary>
    public partial class PictureEdit : BaseEdit
    {
        public PictureEdit() : this(new RepositoryItemPictureEdit())
        {
        }

        internal PictureEdit(RepositoryItemPictureEdit properties) : base(properties)
        {
            Properties = properties;
            Host(new PictureBox());
            ApplyProperties();
        }

        public RepositoryItemPictureEdit Properties { get; private set; }

        internal override void ShowValueCore(object value)
        {
            ((PictureBox)Inner).Image = value as Image;
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties != null)
            {
                ((PictureBox)Inner).BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder
                    ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
                Inner.TabStop = Properties.AllowFocused;
            }
        }
    }

    /// <summary>
    /// A progress bar that runs without end (marquee).
    /// </summary>
    public partial class MarqueeProgressBarControl : BaseEdit
    {
        public MarqueeProgressBarControl() : this(new RepositoryItemMarqueeProgressBar())
        {
        }

        internal MarqueeProgressBarControl(RepositoryItemMarqueeProgressBar properties) : base(properties)
        {
            Properties = properties;
            Host(new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 30 });
        }

        public RepositoryItemMarqueeProgressBar Properties { get; private set; }
    }

    public partial class SimpleButton : Button
    {
        private ToolTip m_toolTip;
        private string m_strToolTip;
        private bool m_bShowToolTips = true;

        public ImageLocation ImageLocation
        {
            get { return ImageAlign == ContentAlignment.MiddleCenter ? ImageLocation.MiddleCenter : ImageLocation.Default; }
            set { ImageAlign = value == ImageLocation.Default ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter; }
        }

        public bool ShowToolTips
        {
            get { return m_bShowToolTips; }
            set { m_bShowToolTips = value; UpdateToolTip(); }
        }

        public string ToolTip
        {
            get { return m_strToolTip; }
            set { m_strToolTip = value; UpdateToolTip(); }
        }

        private void UpdateToolTip()
        {
            if (m_toolTip == null)
            {
                m_toolTip = new ToolTip();
            }
            m_toolTip.SetToolTip(this, m_bShowToolTips ? m_strToolTip : null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_toolTip != null)
            {
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A label that sizes to its text; Appearance gives colours, font and alignment.
    /// </summary>
    public partial class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) =>
            {
                Appearance.ApplyTo(this);
                TextAlign = Appearance.TextOptions.ToContentAlignment();
            };
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public partial class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles m_borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return m_borderStyle; }
            set
            {
                m_borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    public partial class ListBoxDrawItemEventArgs : EventArgs
    {
        internal ListBoxDrawItemEventArgs(int index, AppearanceObject appearance)
        {
            Index = index;
            Appearance = appearance;
        }

        public int Index { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>
    /// A list box; with a DrawItem handler each row is drawn in the colours the handler gives.
    /// </summary>
    public partial class ListBoxControl : ListBox, ISupportInitialize
    {
        private ListBoxDrawItemEventHandler m_drawItem;

        public new event ListBoxDrawItemEventHandler DrawItem
        {
            add
            {
                m_drawItem += value;
                DrawMode = DrawMode.OwnerDrawFixed;
            }
            remove
            {
                m_drawItem -= value;
            }
        }

        public int ItemCount
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// Reads a bound list again (a plain list tells nothing of the items added to it), then repaints.
        /// </summary>
        public override void Refresh()
        {
            if (DataSource != null && BindingContext != null)
            {
                ((CurrencyManager)BindingContext[DataSource]).Refresh();
            }
            base.Refresh();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            bool bSelected = (e.State & DrawItemState.Selected) != 0;
            AppearanceObject appearance = new AppearanceObject();
            appearance.BackColor = bSelected ? SystemColors.Highlight : BackColor;
            appearance.ForeColor = bSelected ? SystemColors.HighlightText : ForeColor;
            appearance.Font = Font;
            m_drawItem?.Invoke(this, new ListBoxDrawItemEventArgs(e.Index, appearance));
            using (SolidBrush back = new SolidBrush(appearance.BackColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
            }
            TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), appearance.Font, e.Bounds,
                appearance.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// A form whose Appearance gives its colours and font.
    /// </summary>
    public partial class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public partial class XtraUserControl : UserControl
    {
    }

    /// <summary>
    /// A real message box; asked from a worker thread, it opens on the thread of the program's
    /// first form.
    /// </summary>
    public static partial class XtraMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Form owner = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (owner != null && owner.InvokeRequired && !owner.IsDisposed)
            {
                return (DialogResult)owner.Invoke(new Func<DialogResult>(() => MessageBox.Show(text, caption, buttons, icon)));
            }
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
