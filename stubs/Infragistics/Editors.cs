// Stand-in for the control library's editors (Infragistics.Win.UltraWinEditors): UltraNumericEditor,
// a number box built on TextBox, and UltraComboEditor, a value/text drop-down built on ComboBox.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    /// <summary>
    /// A text box holding a number. Value is a decimal, or DBNull.Value while the box is empty
    /// and Nullable is true (0 when it is not). Typing a number updates Value.
    /// </summary>
    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        private object value = DBNull.Value;
        private bool settingText;

        public bool Nullable { get; set; }
        public NumericType NumericType { get; set; }
        public event EventHandler ValueChanged;

        /// <summary>Accepts int, double, decimal, numeric text, null or DBNull.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get { return value == DBNull.Value && !Nullable ? (object)0m : value; }
            set { SetValue(ToNumber(value), true); }
        }

        private static object ToNumber(object v)
        {
            if (v == null || v == DBNull.Value || (v is string && ((string)v).Trim().Length == 0))
                return DBNull.Value;
            if (v is string)
                return decimal.Parse((string)v, NumberStyles.Number, CultureInfo.CurrentCulture);
            return Convert.ToDecimal(v, CultureInfo.InvariantCulture);
        }

        private void SetValue(object v, bool updateText)
        {
            bool changed = !Equals(value, v);
            value = v;
            if (updateText)
            {
                settingText = true;
                Text = v == DBNull.Value ? "" : ((decimal)v).ToString(CultureInfo.CurrentCulture);
                settingText = false;
            }
            if (changed && ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (settingText) return;
            decimal d;
            if (Text.Trim().Length == 0)
                SetValue(DBNull.Value, false);
            else if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                SetValue(d, false);
            // Text that is not (yet) a number leaves Value as it was.
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// A drop-down of value/text pairs. Value is the DataValue of the selected item (null when
    /// nothing is selected); setting it selects the item whose DataValue equals it.
    /// </summary>
    public class UltraComboEditor : ComboBox, ISupportInitialize
    {
        private readonly ValueListItemsCollection items = new ValueListItemsCollection();
        private DropDownStyle dropDownStyle = DropDownStyle.DropDown;

        public UltraComboEditor()
        {
            items.Changed += delegate
            {
                base.Items.Clear();
                foreach (var item in items) base.Items.Add(item);
            };
        }

        public new ValueListItemsCollection Items { get { return items; } }

        public new DropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set
            {
                dropDownStyle = value;
                base.DropDownStyle = value == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object Value
        {
            get { return SelectedIndex >= 0 ? items[SelectedIndex].DataValue : null; }
            set
            {
                var item = items.Find(value);
                SelectedIndex = item == null ? -1 : base.Items.IndexOf(item);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
