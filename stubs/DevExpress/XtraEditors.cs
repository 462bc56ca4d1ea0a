// Stand-in for DevExpress's editors (buttons, labels, text, combo and check editors, group,
// message and input boxes), each built on the plain WinForms control beneath it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class SimpleButton : Button { }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        private readonly Control owner;

        internal AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public Font Font
        {
            get => owner.Font;
            set => owner.Font = value;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; }

        /// <summary>The label grows with its text, except Vertical and None, which keep the width and wrap the text in it.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
            }
        }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl()
        {
            ForeColor = Color.Blue;
        }

        public string ToolTip
        {
            get => ToolTips.Get(this);
            set => ToolTips.Set(this, value);
        }
    }

    public class GroupControl : GroupBox, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            TextChanged += (s, e) =>
            {
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                Properties.RaiseEditValueChanged(this);
            };
        }

        public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();

        public object EditValue
        {
            get => Text;
            set => Text = value?.ToString();
        }

        public object StyleController { get; set; }
        public IDXMenuManager MenuManager { get; set; }

        public event EventHandler EditValueChanged;
    }

    /// <summary>
    /// A combo box whose value may also be a text outside its items (such as a "Select" prompt);
    /// DisableTextEditor stops typing, so only the items can be chosen.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(Items);
        }

        public RepositoryItemComboBox Properties { get; }

        public object EditValue
        {
            get => SelectedItem ?? Text;
            set
            {
                if (value != null && Items.Contains(value)) SelectedItem = value;
                else Text = value?.ToString();
            }
        }

        public IDXMenuManager MenuManager { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Properties.TextEditStyle == DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor) e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class CheckEdit : CheckBox
    {
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();

        public string ToolTip
        {
            get => ToolTips.Get(this);
            set => ToolTips.Set(this, value);
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);

        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);

        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            => MessageBox.Show(owner, text, caption, buttons, icon);
    }

    public class XtraInputBoxArgs
    {
        public string Caption { get; set; }
        public string Prompt { get; set; }
        public Control Editor { get; set; }
        public object DefaultResponse { get; set; }
        public int DefaultButtonIndex { get; set; }
    }

    /// <summary>A small dialog: the prompt, the editor, OK and Cancel.</summary>
    public static class XtraInputBox
    {
        /// <summary>The editor's value on OK; null on Cancel.</summary>
        public static object Show(XtraInputBoxArgs args)
        {
            using (var form = new Form { Text = args.Caption, ClientSize = new Size(320, 110), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 75) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 75) };
                args.Editor.SetBounds(10, 40, 300, 20);
                form.Controls.AddRange(new Control[] { new Label { Text = args.Prompt, Location = new Point(10, 12), AutoSize = true }, args.Editor, ok, cancel });
                form.AcceptButton = args.DefaultButtonIndex == 0 ? ok : cancel;
                form.CancelButton = cancel;

                var combo = args.Editor as ComboBoxEdit;
                if (combo != null) combo.EditValue = args.DefaultResponse;
                if (form.ShowDialog() != DialogResult.OK) return null;
                return combo != null ? combo.EditValue : args.Editor.Text;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis, Close, OK }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx, Regular, Simple }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;

    public class RepositoryItem : Component, ISupportInitialize
    {
        public event EventHandler EditValueChanged;

        internal void RaiseEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public DefaultBoolean AllowHtmlDraw { get; set; }
    }

    /// <summary>The items of the combo box beneath.</summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBox.ObjectCollection items;

        internal ComboBoxItemCollection(ComboBox.ObjectCollection items)
        {
            this.items = items;
        }

        public int Add(object item) => items.Add(item);

        public void AddRange(object[] range) => items.AddRange(range);
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        internal RepositoryItemComboBox(ComboBox.ObjectCollection items)
        {
            Items = new ComboBoxItemCollection(items);
        }

        public ComboBoxItemCollection Items { get; }
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public TextEditStyles TextEditStyle { get; set; }
    }
}
