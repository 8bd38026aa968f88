// Stand-in for the control library's shared types (Infragistics.Win): DefaultableBoolean, Appearance,
// the cosmetic enums the designer code sets, and ValueList / ValueListItem (code-to-name lists used
// by the grid columns and the combo editor). Written on plain .NET from how src/ and stubs/ call it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum HAlign { Default, Left, Center, Right }
    public enum HeaderStyle { Default, Standard, WindowsXPCommand }
    public enum DropDownStyle { Default, DropDown, DropDownList }

    /// <summary>Cosmetic settings; the stand-in stores them and draws nothing from them.</summary>
    public class Appearance
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
    }

    /// <summary>One entry of a value list: the stored value and the text shown for it.</summary>
    public class ValueListItem
    {
        public ValueListItem() { }
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() { return DisplayText ?? Convert.ToString(DataValue); }
    }

    public class ValueListItemsCollection : IEnumerable<ValueListItem>
    {
        private readonly List<ValueListItem> items = new List<ValueListItem>();
        internal event EventHandler Changed;

        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }

        public ValueListItem Add(object dataValue, string displayText)
        {
            var item = new ValueListItem(dataValue, displayText);
            Add(item);
            return item;
        }

        public void Add(ValueListItem item) { items.Add(item); OnChanged(); }
        public void AddRange(ValueListItem[] range) { items.AddRange(range); OnChanged(); }
        public void Clear() { items.Clear(); OnChanged(); }

        /// <summary>The item whose DataValue equals value (compared as text); null if none.</summary>
        internal ValueListItem Find(object value)
        {
            if (value == null || value == DBNull.Value) return null;
            string text = Convert.ToString(value);
            foreach (var item in items)
                if (Equals(item.DataValue, value) || Convert.ToString(item.DataValue) == text)
                    return item;
            return null;
        }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        public IEnumerator<ValueListItem> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>A list of codes and their names; a grid column with one shows the names.</summary>
    public class ValueList
    {
        private readonly ValueListItemsCollection valueListItems = new ValueListItemsCollection();
        public ValueListItemsCollection ValueListItems { get { return valueListItems; } }
    }
}
