// Stand-in for the DevExpress WinForms controls, written for this program: the editors' settings
// (repository items), their buttons, masks and event arguments.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Style3D }
    public enum ButtonPredefines { Glyph, Combo, Ellipsis }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public partial class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
            Visible = true;
            Enabled = true;
        }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption;
            Enabled = enabled;
            Visible = visible;
        }

        internal ButtonPredefines Kind { get; private set; }
        internal string Caption { get; private set; }
        internal bool Enabled { get; private set; }
        internal bool Visible { get; private set; }
    }

    public partial class EditorButtonCollection : DxCollection<EditorButton>
    {
    }

    public partial class ComboBoxItemCollection : DxCollection<object>
    {
    }

    public partial class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        internal object Value { get; private set; }
        internal string Description { get; private set; }
    }

    public partial class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
        }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public partial class ButtonPressedEventArgs : EventArgs
    {
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public partial class ChangingEventArgs : CancelEventArgs
    {
        internal ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public partial class CustomDisplayTextEventArgs : EventArgs
    {
        internal CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);

    public partial class QueryCheckStateByValueEventArgs : EventArgs
    {
    }

    public delegate void QueryValueByCheckStateEventHandler(object sender, QueryValueByCheckStateEventArgs e);

    public partial class QueryValueByCheckStateEventArgs : EventArgs
    {
    }

    public partial class OpenLinkEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    /// <summary>
    /// Input mask: Numeric lets digits, one point and a leading minus through; EditMask
    /// ("###0.00") gives the shown decimals when UseMaskAsDisplayFormat is set.
    /// </summary>
    public partial class MaskProperties
    {
        internal event EventHandler Changed;
        private MaskType m_maskType;
        private string m_editMask;
        private bool m_bUseMaskAsDisplayFormat;

        public MaskType MaskType
        {
            get { return m_maskType; }
            set { m_maskType = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public string EditMask
        {
            get { return m_editMask; }
            set { m_editMask = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool UseMaskAsDisplayFormat
        {
            get { return m_bUseMaskAsDisplayFormat; }
            set { m_bUseMaskAsDisplayFormat = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Whether a typed character may go into text that now reads as given.
        /// </summary>
        internal bool Accepts(char ch, string text, int selectionStart)
        {
            if (m_maskType != MaskType.Numeric || char.IsControl(ch) || char.IsDigit(ch))
            {
                return true;
            }
            if (ch == '.')
            {
                return (m_editMask == null || m_editMask.Contains(".")) && !text.Contains(".");
            }
            return ch == '-' && selectionStart == 0 && !text.Contains("-");
        }

        /// <summary>
        /// A number shown as the mask says (when it is the display format), else as given.
        /// </summary>
        internal string Format(object value)
        {
            decimal number;
            if (value == null || m_maskType != MaskType.Numeric || !m_bUseMaskAsDisplayFormat
                || string.IsNullOrEmpty(m_editMask)
                || !decimal.TryParse(value.ToString(), out number))
            {
                return value == null ? string.Empty : value.ToString();
            }
            return number.ToString(m_editMask);
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>
    /// What a hyperlink cell was drawn with (handed to custom-draw handlers).
    /// </summary>
    public partial class HyperLinkEditViewInfo
    {
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings and events an editor shares with every place it stands (a form, a grid
    /// cell, a bar): the events fire with the editor that raised them as sender.
    /// </summary>
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        private ContextMenuStrip m_contextMenuStrip;
        private BorderStyles m_borderStyle;

        /// <summary>
        /// Raised when a setting changes, so that the editors showing this item follow.
        /// </summary>
        internal event EventHandler PropertiesChanged;

        public event EventHandler Click;
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceFocused = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public virtual string EditorTypeName
        {
            get { return "BaseEdit"; }
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }

        public ContextMenuStrip ContextMenuStrip
        {
            get { return m_contextMenuStrip; }
            set { m_contextMenuStrip = value; OnPropertiesChanged(); }
        }

        public BorderStyles BorderStyle
        {
            get { return m_borderStyle; }
            set { m_borderStyle = value; OnPropertiesChanged(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnPropertiesChanged();
        }

        protected internal void OnPropertiesChanged()
        {
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A standalone editor that shows this item (a bar's or a cell's editor).
        /// </summary>
        internal virtual BaseEdit CreateEditor()
        {
            return null;
        }

        internal void RaiseClick(object editor, EventArgs e)
        {
            Click?.Invoke(editor, e);
        }

        internal void RaiseEditValueChanged(object editor)
        {
            EditValueChanged?.Invoke(editor, EventArgs.Empty);
        }

        /// <summary>
        /// Asks the EditValueChanging handlers; false when one of them cancels the change.
        /// </summary>
        internal bool RaiseEditValueChanging(object editor, object oldValue, object newValue)
        {
            if (EditValueChanging == null)
            {
                return true;
            }
            ChangingEventArgs e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging(editor, e);
            return !e.Cancel;
        }

        /// <summary>
        /// The text a value is shown with: the display format, then the CustomDisplayText handlers.
        /// </summary>
        internal virtual string GetDisplayText(object value)
        {
            string text = DisplayFormat.Format(value);
            if (CustomDisplayText != null)
            {
                CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, text);
                CustomDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }
    }

    public partial class RepositoryItemCollection : DxCollection<RepositoryItem>
    {
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        private bool m_bUseSystemPasswordChar;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
            Mask.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "TextEdit"; }
        }

        public MaskProperties Mask { get; private set; }

        public bool UseSystemPasswordChar
        {
            get { return m_bUseSystemPasswordChar; }
            set { m_bUseSystemPasswordChar = value; OnPropertiesChanged(); }
        }

        internal override BaseEdit CreateEditor()
        {
            return new TextEdit(this);
        }

        internal override string GetDisplayText(object value)
        {
            return base.GetDisplayText(Mask.UseMaskAsDisplayFormat ? Mask.Format(value) : value);
        }
    }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles m_textEditStyle;

        public event ButtonPressedEventHandler ButtonClick;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "ButtonEdit"; }
        }

        public EditorButtonCollection Buttons { get; private set; }
        public BorderStyles ButtonsStyle { get; set; }

        public TextEditStyles TextEditStyle
        {
            get { return m_textEditStyle; }
            set { m_textEditStyle = value; OnPropertiesChanged(); }
        }

        internal override BaseEdit CreateEditor()
        {
            return new ButtonEdit(this);
        }

        internal void RaiseButtonClick(object editor)
        {
            ButtonClick?.Invoke(editor, new ButtonPressedEventArgs());
        }
    }

    public partial class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "ComboBoxEdit"; }
        }

        public ComboBoxItemCollection Items { get; private set; }

        internal override BaseEdit CreateEditor()
        {
            return new ComboBoxEdit(this);
        }
    }

    public partial class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName
        {
            get { return "TimeEdit"; }
        }

        internal override BaseEdit CreateEditor()
        {
            return new TimeEdit(this);
        }
    }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName
        {
            get { return "HyperLinkEdit"; }
        }

        /// <summary>
        /// One click follows the link (the editor raises Click on it either way).
        /// </summary>
        public bool SingleClick { get; set; }

        internal override BaseEdit CreateEditor()
        {
            return new HyperLinkEdit(this);
        }
    }

    public partial class RepositoryItemImageEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName
        {
            get { return "ImageEdit"; }
        }
    }

    public partial class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemCalcEdit()
        {
            Mask.MaskType = MaskType.Numeric;
        }

        public override string EditorTypeName
        {
            get { return "CalcEdit"; }
        }
    }

    /// <summary>
    /// A number editor: numeric input, kept at or below MaxValue when set.
    /// </summary>
    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit()
        {
            Mask.MaskType = MaskType.Numeric;
        }

        public override string EditorTypeName
        {
            get { return "SpinEdit"; }
        }

        public decimal MaxValue { get; set; }

        /// <summary>
        /// The value a typed text stands for: the number, at most MaxValue.
        /// </summary>
        internal object Limit(string text)
        {
            decimal number;
            if (!decimal.TryParse(text, out number))
            {
                return text;
            }
            return MaxValue > 0 && number > MaxValue ? MaxValue : number;
        }
    }

    public partial class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemLookUpEdit()
        {
            Columns = new DxCollection<LookUpColumnInfo>();
        }

        public override string EditorTypeName
        {
            get { return "LookUpEdit"; }
        }

        public DxCollection<LookUpColumnInfo> Columns { get; private set; }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars m_scrollBars = ScrollBars.Vertical;

        public override string EditorTypeName
        {
            get { return "MemoEdit"; }
        }

        public int LinesCount { get; set; }

        public ScrollBars ScrollBars
        {
            get { return m_scrollBars; }
            set { m_scrollBars = value; OnPropertiesChanged(); }
        }

        internal override BaseEdit CreateEditor()
        {
            return new MemoEdit(this);
        }
    }

    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private string m_caption = string.Empty;

        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;
        public event QueryValueByCheckStateEventHandler QueryValueByCheckState;

        public override string EditorTypeName
        {
            get { return "CheckEdit"; }
        }

        public string Caption
        {
            get { return m_caption; }
            set { m_caption = value; OnPropertiesChanged(); }
        }

        internal override BaseEdit CreateEditor()
        {
            return new CheckEdit(this);
        }
    }

    public partial class RepositoryItemRadioGroup : RepositoryItem
    {
        public event EventHandler SelectedIndexChanged;

        public RepositoryItemRadioGroup()
        {
            Items = new DxCollection<RadioGroupItem>();
            Items.Changed += (s, e) => OnPropertiesChanged();
        }

        public override string EditorTypeName
        {
            get { return "RadioGroup"; }
        }

        public DxCollection<RadioGroupItem> Items { get; private set; }

        internal void RaiseSelectedIndexChanged(object editor)
        {
            SelectedIndexChanged?.Invoke(editor, EventArgs.Empty);
        }
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
        public override string EditorTypeName
        {
            get { return "PictureEdit"; }
        }

        public bool AllowFocused { get; set; }
        public bool ShowMenu { get; set; }

        internal override BaseEdit CreateEditor()
        {
            return new PictureEdit(this);
        }
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        public override string EditorTypeName
        {
            get { return "ProgressBarControl"; }
        }

        public bool ShowTitle { get; set; }
        public int Step { get; set; }
        public bool UseParentBackground { get; set; }
    }

    public partial class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public override string EditorTypeName
        {
            get { return "MarqueeProgressBarControl"; }
        }

        internal override BaseEdit CreateEditor()
        {
            return new MarqueeProgressBarControl(this);
        }
    }
}
