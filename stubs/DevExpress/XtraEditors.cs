// Stand-in for DevExpress (commercial WinForms suite): DevExpress.XtraEditors, .Controls and .Repository.
// The editors are the nearest WinForms controls; a repository item that is an editor's Properties passes its
// settings on to that editor.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DxCheckedListBoxItem = DevExpress.XtraEditors.Controls.CheckedListBoxItem;
using DxItemCheckEventArgs = DevExpress.XtraEditors.Controls.ItemCheckEventArgs;
using DxItemCheckEventHandler = DevExpress.XtraEditors.Controls.ItemCheckEventHandler;
using DxItemCollection = DevExpress.XtraEditors.Controls.CheckedListBoxItemCollection;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox
    {
        // Set by tests only: when set, Show returns its answer (text, caption, buttons) instead of showing a box.
        public static Func<string, string, MessageBoxButtons, DialogResult> TestAnswer;

        public static DialogResult Show(string text) => Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            TestAnswer != null ? TestAnswer(text, caption, buttons) : MessageBox.Show(text, caption, buttons, icon);
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit { Owner = this }; }
        public RepositoryItemTextEdit Properties { get; }
        /// <summary>
        /// Stored only. In DevExpress these enable HTML in tool tips, name the manager for context
        /// menus and take appearance from a style controller.
        /// </summary>
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public string ToolTip { get => Tips.Get(this); set => Tips.Set(this, value); }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; AcceptsReturn = true; ScrollBars = ScrollBars.Vertical; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit { Owner = this }; }
        public RepositoryItemCheckEdit Properties { get; }
        public object EditValue { get => Checked; set => Checked = value is bool b && b; }
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public object MenuManager { get; set; }
        public object StyleController { get; set; }
        public string ToolTip { get => Tips.Get(this); set => Tips.Set(this, value); }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        public string ToolTip { get => Tips.Get(this); set => Tips.Set(this, value); }
    }

    public class SimpleButton : Button
    {
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public object StyleController { get; set; }
        public string ToolTip { get => Tips.Get(this); set => Tips.Set(this, value); }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        /// <summary>
        /// Only BackColor is taken from Appearance, and only at EndInit, whereas DevExpress applies
        /// appearance changes whenever they are made.
        /// </summary>
        public void EndInit() { if (Appearance.Options.UseBackColor) BackColor = Appearance.BackColor; }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new RepositoryItemProgressBar { Owner = this }; }
        public RepositoryItemProgressBar Properties { get; }
        public object MenuManager { get; set; }
        public int Position { get => Value; set => Value = value; }
    }

    public class SplitGroupPanel : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Visible = false };
        bool showCaption;

        public SplitGroupPanel() { Dock = DockStyle.Fill; Controls.Add(caption); }
        public bool ShowCaption { get => showCaption; set { showCaption = value; OnTextChanged(EventArgs.Empty); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            caption.Text = Text;
            caption.Visible = showCaption && !string.IsNullOrEmpty(Text);
        }

        // The caption docks before (above) the panel's other controls.
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); caption.SendToBack(); }
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        int position;
        bool placed;

        public SplitContainerControl()
        {
            FixedPanel = FixedPanel.Panel1;
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }
        public new SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public new SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        // false: Panel1 above Panel2.
        public bool Horizontal
        {
            get => Orientation == Orientation.Vertical;
            set => Orientation = value ? Orientation.Vertical : Orientation.Horizontal;
        }
        public int SplitterPosition { get => position; set { position = value; placed = false; Place(); } }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => Place();
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Place(); }

        // Panel1 gets SplitterPosition once the control is big enough for it.
        void Place()
        {
            int room = (Horizontal ? Width : Height) - SplitterWidth - Panel2MinSize;
            if (placed || position < Panel1MinSize || position > room) return;
            SplitterDistance = position;
            placed = true;
        }
    }

    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        bool checking;

        public CheckedListBoxControl() { Items = new DxItemCollection(base.Items); }
        public new DxItemCollection Items { get; }
        public int ItemCount => base.Items.Count;
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        /// <summary>
        /// Stored only; DevExpress highlights the item under the mouse when this is set.
        /// </summary>
        public bool HotTrackItems { get; set; }
        // Items get checked by clicking whatever the selection mode, so the mode is only kept.
        public new SelectionMode SelectionMode { get; set; }
        public string ToolTip { get => Tips.Get(this); set => Tips.Set(this, value); }
        // Raised once the item's check state has changed (the WinForms event comes before).
        public new event DxItemCheckEventHandler ItemCheck;
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnItemCheck(System.Windows.Forms.ItemCheckEventArgs e)
        {
            base.OnItemCheck(e);
            if (checking) return;
            checking = true;
            SetItemCheckState(e.Index, e.NewValue);
            checking = false;
            ItemCheck?.Invoke(this, new DxItemCheckEventArgs(e.Index, e.NewValue));
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, DropDown, Ellipsis }
    public enum ShowDropDown { SingleClick, DoubleClick }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; }
        public string Description { get; }
    }

    public class LookUpColumnInfo
    {
        /// <summary>
        /// formatType, formatString, visible and alignment are dropped; DevExpress uses them to
        /// format, hide and align the column.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType,
            string formatString, bool visible, DevExpress.Utils.HorzAlignment alignment)
        { FieldName = fieldName; Caption = caption; Width = width; }
        public string FieldName { get; }
        public string Caption { get; }
        public int Width { get; }
    }

    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value) { Value = value; }
        public object Value { get; }
        public override string ToString() => Convert.ToString(Value);
    }

    // Items of a CheckedListBoxControl: the values are kept wrapped in CheckedListBoxItems.
    public class CheckedListBoxItemCollection
    {
        readonly CheckedListBox.ObjectCollection items;
        internal CheckedListBoxItemCollection(CheckedListBox.ObjectCollection items) { this.items = items; }
        public int Add(object value, bool isChecked) => items.Add(new CheckedListBoxItem(value), isChecked);
    }

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; }
        public CheckState State { get; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Controls;

    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal Control Owner; // the editor these are the Properties of, if any

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; Apply(); } }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() => Apply();
        internal virtual void Apply() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal override void Apply()
        {
            if (!(Owner is TextBoxBase t)) return;
            t.ReadOnly = ReadOnly;
            if (Appearance.Options.UseFont && Appearance.Font != null) t.Font = Appearance.Font;
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemMemoExEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public Size PopupFormMinSize { get; set; }
        public ScrollBars ScrollBars { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool ShowIcon { get; set; } = true;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set { caption = value; Apply(); } }
        /// <summary>
        /// Stored only: the check box stays where WinForms puts it, unlike DevExpress, where this
        /// moves the check glyph.
        /// </summary>
        public HorzAlignment GlyphAlignment { get; set; }

        internal override void Apply()
        {
            if (!(Owner is CheckBox c)) return;
            c.Text = caption;
            c.AutoCheck = !ReadOnly;
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public List<object> Items { get; } = new List<object>();
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public List<RadioGroupItem> Items { get; } = new List<RadioGroupItem>();
    }

    public class RepositoryItemLookUpEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();
        public object DataSource { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int maximum = 100;
        public int Maximum { get => maximum; set { maximum = value; Apply(); } }
        public bool PercentView { get; set; } = true;
        internal override void Apply() { if (Owner is ProgressBar p) p.Maximum = maximum; }
    }
}
