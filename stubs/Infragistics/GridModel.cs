// Stand-in for the grid control library's layout objects (Infragistics.Win.UltraWinGrid): layout, band,
// columns, summaries, override, group-by box, rows and cells, and the print document. The control
// itself is in Grid.cs. Column keys are looked up without regard to case.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace Infragistics.Win.UltraWinGrid
{
    public enum SummaryType { Count, Sum }
    public enum SummaryPosition { Default, Left, Center, Right, UseSummaryPositionColumn }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti }
    public enum RowSelectorHeaderStyle { Default, None, SeparateElement, ExtendFirstColumn, ExtendTo3D }
    public enum RowSelectorNumberStyle { Default, None, RowIndex, ListIndex }
    public enum ScrollBounds { Default, ScrollToLastItem, ScrollToFill }
    public enum ScrollStyle { Default, Deferred, Immediate }
    public enum ViewStyleBand { Default, Vertical, Horizontal, OutlookGroupBy }

    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }

    /// <summary>The grid's settings: bands, override, group-by box; changes re-lay the grid.</summary>
    public class UltraGridLayout
    {
        internal readonly UltraGrid Grid;
        private readonly BandsCollection bands;
        private readonly UltraGridOverride over;
        private readonly GroupByBox groupByBox;

        internal UltraGridLayout(UltraGrid grid)
        {
            Grid = grid;
            bands = new BandsCollection(this);
            over = new UltraGridOverride(this);
            groupByBox = new GroupByBox(this);
        }

        public BandsCollection Bands { get { return bands; } }
        /// <summary>The designer adds its bands through this; it is the same collection as Bands.</summary>
        public BandsCollection BandsSerializer { get { return bands; } }
        public UltraGridOverride Override { get { return over; } }
        public GroupByBox GroupByBox { get { return groupByBox; } }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }

        internal void Changed() { if (Grid != null) Grid.OnLayoutChanged(); }
    }

    public class BandsCollection : IEnumerable<UltraGridBand>
    {
        private readonly List<UltraGridBand> bands = new List<UltraGridBand>();
        private readonly UltraGridLayout layout;

        internal BandsCollection(UltraGridLayout layout) { this.layout = layout; }
        public int Count { get { return bands.Count; } }

        public UltraGridBand this[int index]
        {
            get { if (index >= bands.Count) layout.Grid.EnsureSynced(); return bands[index]; }
        }

        public UltraGridBand this[string key]
        {
            get { return bands.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)); }
        }

        public void Add(UltraGridBand band) { band.Layout = layout; bands.Add(band); layout.Changed(); }

        public IEnumerator<UltraGridBand> GetEnumerator() { return bands.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return bands.GetEnumerator(); }
    }

    public class UltraGridBand
    {
        private readonly ColumnsCollection columns;
        private readonly SummariesCollection summaries;
        private readonly SortedColumnsCollection sortedColumns = new SortedColumnsCollection();

        /// <summary>key names the table of the grid's DataSet that this band shows.</summary>
        public UltraGridBand(string key, int parentIndex)
        {
            Key = key;
            columns = new ColumnsCollection(this);
            summaries = new SummariesCollection(this);
        }

        public string Key { get; private set; }
        public ColumnsCollection Columns { get { return columns; } }
        public SummariesCollection Summaries { get { return summaries; } }
        /// <summary>Sort/group-by columns; the stand-in neither sorts nor groups, so it stays empty.</summary>
        public SortedColumnsCollection SortedColumns { get { return sortedColumns; } }
        public bool UseRowLayout { get; set; }
        internal UltraGridLayout Layout { get; set; }

        internal void Changed() { if (Layout != null) Layout.Changed(); }
    }

    public class ColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();
        private readonly UltraGridBand band;

        internal ColumnsCollection(UltraGridBand band) { this.band = band; }
        public int Count { get { return columns.Count; } }
        public UltraGridColumn this[int index] { get { return columns[index]; } }

        /// <summary>The column with this key, not case-sensitive; throws if there is none.</summary>
        public UltraGridColumn this[string key]
        {
            get
            {
                var column = Find(key);
                if (column == null) throw new ArgumentException("Key not found: " + key, "key");
                return column;
            }
        }

        public bool Exists(string key) { return Find(key) != null; }

        internal UltraGridColumn Find(string key)
        {
            return columns.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public UltraGridColumn Add(string key)
        {
            var column = new UltraGridColumn(key);
            AddRange(new object[] { column });
            return column;
        }

        public void AddRange(object[] range)
        {
            foreach (UltraGridColumn column in range) { column.Band = band; columns.Add(column); }
            band.Changed();
        }

        public IEnumerator<UltraGridColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }

    public class UltraGridColumn
    {
        private readonly ColumnHeader header;
        private readonly RowLayoutColumnInfo rowLayoutColumnInfo = new RowLayoutColumnInfo();
        private int width;
        private string format;
        private bool hidden;
        private ValueList valueList;

        public UltraGridColumn(string key) { Key = key; header = new ColumnHeader(this); }

        public string Key { get; private set; }
        public ColumnHeader Header { get { return header; } }
        public RowLayoutColumnInfo RowLayoutColumnInfo { get { return rowLayoutColumnInfo; } }
        /// <summary>Pixels; 0 leaves the grid's default width.</summary>
        public int Width { get { return width; } set { width = value; Changed(); } }
        /// <summary>A .NET format string applied to formattable values (dates, numbers).</summary>
        public string Format { get { return format; } set { format = value; Changed(); } }
        public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
        /// <summary>Cells show the DisplayText of the item whose DataValue equals their value.</summary>
        public ValueList ValueList { get { return valueList; } set { valueList = value; Changed(); } }

        internal UltraGridBand Band { get; set; }
        internal string ShownCaption { get { return string.IsNullOrEmpty(header.Caption) ? Key : header.Caption; } }
        internal void Changed() { if (Band != null) Band.Changed(); }
    }

    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;
        private int visiblePosition;

        internal ColumnHeader(UltraGridColumn column) { this.column = column; }
        public string Caption { get { return caption; } set { caption = value; column.Changed(); } }
        public int VisiblePosition { get { return visiblePosition; } set { visiblePosition = value; column.Changed(); } }
    }

    /// <summary>Row-layout placement; stored only (the stand-in lays columns out in one line).</summary>
    public class RowLayoutColumnInfo
    {
        public int OriginX { get; set; }
        public int OriginY { get; set; }
        public int SpanX { get; set; }
        public int SpanY { get; set; }
        public Size PreferredCellSize { get; set; }
    }

    public class SortedColumnsCollection : IEnumerable<UltraGridColumn>
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();
        public int Count { get { return columns.Count; } }
        public void Clear() { columns.Clear(); }
        public IEnumerator<UltraGridColumn> GetEnumerator() { return columns.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return columns.GetEnumerator(); }
    }

    /// <summary>A footer summary: the Count of rows or the Sum of one column, under that column.</summary>
    public class SummarySettings
    {
        private string displayFormat;

        public SummarySettings(string key, SummaryType summaryType, object customSummaryCalculator,
            string sourceColumnKey, int sourceColumnIndex, bool sourceColumnIsRelative, string bandKey, int bandIndex,
            SummaryPosition summaryPosition, string summaryPositionColumnKey, int summaryPositionColumnIndex,
            bool summaryPositionColumnIsRelative)
        {
            Key = key;
            SummaryType = summaryType;
            SourceColumnKey = sourceColumnKey;
            SummaryPosition = summaryPosition;
            SummaryPositionColumnKey = summaryPositionColumnKey;
        }

        public string Key { get; private set; }
        public SummaryType SummaryType { get; private set; }
        public string SourceColumnKey { get; private set; }
        public SummaryPosition SummaryPosition { get; private set; }
        /// <summary>Under which column the value shows; null means under the source column.</summary>
        public string SummaryPositionColumnKey { get; private set; }
        /// <summary>A composite format with {0} for the value, e.g. "合计：{0}" or "{0:.##}".</summary>
        public string DisplayFormat { get { return displayFormat; } set { displayFormat = value; if (Band != null) Band.Changed(); } }
        public Appearance GroupBySummaryValueAppearance { get; set; }
        internal UltraGridBand Band { get; set; }
    }

    public class SummariesCollection : IEnumerable<SummarySettings>
    {
        private readonly List<SummarySettings> summaries = new List<SummarySettings>();
        private readonly UltraGridBand band;

        internal SummariesCollection(UltraGridBand band) { this.band = band; }
        public int Count { get { return summaries.Count; } }
        public SummarySettings this[int index] { get { return summaries[index]; } }

        public void AddRange(SummarySettings[] range)
        {
            foreach (var summary in range) { summary.Band = band; summaries.Add(summary); }
            band.Changed();
        }

        public IEnumerator<SummarySettings> GetEnumerator() { return summaries.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return summaries.GetEnumerator(); }
    }

    public class UltraGridOverride
    {
        private readonly UltraGridLayout layout;
        private DefaultableBoolean allowRowFiltering;

        internal UltraGridOverride(UltraGridLayout layout) { this.layout = layout; }

        /// <summary>True shows the filter row; False hides it and clears the filter.</summary>
        public DefaultableBoolean AllowRowFiltering
        {
            get { return allowRowFiltering; }
            set { allowRowFiltering = value; if (layout.Grid != null) layout.Grid.OnFilteringChanged(); }
        }

        /// <summary>Rows are always read-only in the stand-in.</summary>
        public DefaultableBoolean AllowUpdate { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowSelectorAppearance { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public Appearance SummaryValueAppearance { get; set; }
        public string GroupByRowDescriptionMask { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public int MinRowHeight { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public RowSelectorNumberStyle RowSelectorNumberStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
        public int SummaryFooterSpacingBefore { get; set; }
    }

    /// <summary>The panel above the rows showing Prompt; shown while Hidden is false.</summary>
    public class GroupByBox
    {
        private readonly UltraGridLayout layout;
        private bool hidden;
        private string prompt;

        internal GroupByBox(UltraGridLayout layout) { this.layout = layout; }
        public bool Hidden { get { return hidden; } set { hidden = value; layout.Changed(); } }
        public string Prompt { get { return prompt; } set { prompt = value; layout.Changed(); } }
    }

    /// <summary>The rows as displayed (after the filter row's filter), in display order.</summary>
    public class RowsCollection : IEnumerable<UltraGridRow>
    {
        private readonly UltraGrid grid;

        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        public int Count { get { return grid.ShownRows.Count; } }
        public UltraGridRow this[int index] { get { return grid.ShownRows[index]; } }
        public IEnumerator<UltraGridRow> GetEnumerator() { return grid.ShownRows.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>One grid row, standing for one DataRow of the bound table.</summary>
    public class UltraGridRow
    {
        private readonly CellsCollection cells;

        internal UltraGridRow(UltraGrid grid, DataRow row) { Grid = grid; DataRow = row; cells = new CellsCollection(this); }
        internal UltraGrid Grid { get; private set; }
        internal DataRow DataRow { get; private set; }

        public CellsCollection Cells { get { return cells; } }
        /// <summary>The stand-in groups no rows, so every row is a data row.</summary>
        public bool IsGroupByRow { get { return false; } }
        /// <summary>The row's position among the displayed rows (-1 once it is no longer shown).</summary>
        public int Index { get { return Grid.ShownRows.IndexOf(this); } }
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;

        internal CellsCollection(UltraGridRow row) { this.row = row; }

        /// <summary>
        /// The cell of the column with this key (not case-sensitive): a band column, hidden or not,
        /// or any column of the bound table.
        /// </summary>
        public UltraGridCell this[string key]
        {
            get
            {
                var table = row.DataRow.Table;
                var column = row.Grid.FindColumn(key);
                if (column == null && !table.Columns.Contains(key))
                    throw new ArgumentException("Key not found: " + key, "key");
                return new UltraGridCell(row, column, table.Columns.Contains(key) ? table.Columns[key] : null);
            }
        }
    }

    public class UltraGridCell
    {
        private readonly UltraGridRow row;
        private readonly UltraGridColumn column;
        private readonly DataColumn dataColumn;

        internal UltraGridCell(UltraGridRow row, UltraGridColumn column, DataColumn dataColumn)
        {
            this.row = row; this.column = column; this.dataColumn = dataColumn;
        }

        /// <summary>The underlying DataRow value (DBNull included); null for a band column with no table column.</summary>
        public object Value { get { return dataColumn == null ? null : row.DataRow[dataColumn]; } }

        /// <summary>The text the grid shows: value-list name, Format applied, "" for DBNull.</summary>
        public string Text { get { return UltraGrid.DisplayText(Value, column); } }
    }

    /// <summary>Print document of the grid; nothing is printed by the stand-in.</summary>
    public class UltraGridPrintDocument : Component
    {
        public UltraGridPrintDocument() { }
        public UltraGridPrintDocument(IContainer container) { if (container != null) container.Add(this); }
        public UltraGrid Grid { get; set; }
    }
}
