// Stand-in for the grid control library's UltraGrid (Infragistics.Win.UltraWinGrid), built on DataGridView.
// It shows the rows of the DataSource's band table (DataSet + band key, or a DataTable) with the band's
// captions, order (Header.VisiblePosition), widths, formats, hidden columns and value lists; table
// columns the band does not declare follow the declared ones. Above the rows: the group-by box (Prompt)
// and, while Override.AllowRowFiltering is True, a filter row (one text box per column; a row stays when
// its cell text contains every box's text). Below: a footer with the band's Count/Sum summaries over the
// displayed rows. Rows are read-only. The grid follows the table's changes (Clear, Merge, AcceptChanges,
// new columns) and raises AfterRowActivate when another row becomes the active one.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Shows the bound table as flat text rows in an inner DataGridView, with docked strips for the
    /// group-by prompt, the filter boxes and the summaries, which is a much narrower surface than
    /// the real UltraGrid. Table and layout changes only mark the grid dirty and queue one
    /// BeginInvoke refresh. Reading ActiveRow, or the shown rows and columns the Excel exporter
    /// uses, rebuilds at once. The syncing flag and the quiet counter stop the grid's own view
    /// updates from re-entering the rebuild or raising AfterRowActivate.
    /// </summary>
    public class UltraGrid : UserControl, ISupportInitialize
    {
        private readonly UltraGridLayout layout;
        private readonly RowsCollection rows;
        private readonly DataGridView view = new DataGridView();
        private readonly Label groupByBox = new Label();
        private readonly Panel filterRow = new Panel();
        private readonly Panel footer = new Panel();
        private readonly Dictionary<string, TextBox> filterBoxes = new Dictionary<string, TextBox>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> filterTexts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Label> footerLabels = new Dictionary<string, Label>(StringComparer.OrdinalIgnoreCase);
        private List<UltraGridColumn> shownColumns = new List<UltraGridColumn>();
        private List<UltraGridRow> shownRows = new List<UltraGridRow>();
        private Dictionary<DataRow, UltraGridRow> rowMap = new Dictionary<DataRow, UltraGridRow>();
        private object dataSource;
        private DataSet hookedSet;
        private DataTable boundTable;
        private UltraGridRow activeRow;
        private bool initializing, layoutDirty = true, dataDirty = true, refreshPending, syncing;
        private int quiet;

        public event InitializeLayoutEventHandler InitializeLayout;
        public event EventHandler AfterRowActivate;

        public UltraGrid()
        {
            layout = new UltraGridLayout(this);
            rows = new RowsCollection(this);

            view.Dock = DockStyle.Fill;
            // Every cell stays read-only in this stub, while the real UltraGrid lets users edit
            // cells by default, so code that relies on in-grid editing cannot be exercised here.
            view.ReadOnly = true;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            view.AutoGenerateColumns = false;
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.MultiSelect = false;
            view.RowHeadersWidth = 44;
            view.BackgroundColor = SystemColors.Window;
            view.CurrentCellChanged += OnViewCurrentCellChanged;
            view.ColumnWidthChanged += delegate { PlaceStrips(); };
            view.Scroll += delegate { PlaceStrips(); };

            groupByBox.Dock = DockStyle.Top;
            groupByBox.Height = 28;
            groupByBox.TextAlign = ContentAlignment.MiddleLeft;
            groupByBox.BackColor = SystemColors.ControlDark;
            groupByBox.ForeColor = SystemColors.ControlLightLight;
            groupByBox.Visible = false;
            filterRow.Dock = DockStyle.Top;
            filterRow.Height = 24;
            filterRow.Visible = false;
            footer.Dock = DockStyle.Bottom;
            footer.Height = 22;
            footer.BackColor = Color.FromArgb(255, 220, 255);
            footer.Visible = false;

            // Docking runs from the last added control to the first: group-by box on top, then
            // the filter row, the footer at the bottom, the rows filling the rest.
            Controls.Add(view);
            Controls.Add(footer);
            Controls.Add(filterRow);
            Controls.Add(groupByBox);
        }

        /// <summary>A DataSet (the band's key names the table shown), a DataTable or a DataView.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (hookedSet != null) hookedSet.Tables.CollectionChanged -= OnStructureChanged;
                dataSource = value;
                hookedSet = value as DataSet;
                if (hookedSet != null) hookedSet.Tables.CollectionChanged += OnStructureChanged;
                OnLayoutChanged();
            }
        }

        public UltraGridLayout DisplayLayout { get { return layout; } }

        /// <summary>The displayed rows, in display order.</summary>
        public RowsCollection Rows { get { return rows; } }

        /// <summary>The active row, or null. Setting it moves the current row and raises AfterRowActivate.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraGridRow ActiveRow
        {
            get { EnsureSynced(); return activeRow; }
            set
            {
                EnsureSynced();
                if (value != null && !rowMap.ContainsKey(value.DataRow))
                    throw new ArgumentException("The row is not displayed by this grid.");
                Activate(value, true);
            }
        }

        internal List<UltraGridRow> ShownRows { get { EnsureSynced(); return shownRows; } }
        internal List<UltraGridColumn> ShownColumns { get { EnsureSynced(); return shownColumns; } }

        internal UltraGridColumn FindColumn(string key)
        {
            return layout.Bands.Count > 0 ? layout.Bands[0].Columns.Find(key) : null;
        }

        /// <summary>The text a cell shows: value-list name, Format applied, "" for null/DBNull.</summary>
        internal static string DisplayText(object value, UltraGridColumn column)
        {
            if (value == null || value == DBNull.Value) return "";
            if (column != null && column.ValueList != null)
            {
                var item = column.ValueList.ValueListItems.Find(value);
                if (item != null) return item.DisplayText;
            }
            if (column != null && !string.IsNullOrEmpty(column.Format) && value is IFormattable)
                return ((IFormattable)value).ToString(column.Format, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; OnLayoutChanged(); }

        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); ScheduleRefresh(); }
        protected override void OnLoad(EventArgs e) { base.OnLoad(e); EnsureSynced(); }
        protected override void OnResize(EventArgs e) { base.OnResize(e); PlaceStrips(); }

        // ---- change tracking -------------------------------------------------------------------

        internal void OnLayoutChanged()
        {
            if (syncing) return;
            layoutDirty = dataDirty = true;
            ScheduleRefresh();
        }

        internal void OnFilteringChanged()
        {
            if (layout.Override.AllowRowFiltering != DefaultableBoolean.True) filterTexts.Clear();
            OnLayoutChanged();
            if (!initializing && !InvokeRequired) EnsureSynced();
        }

        private void OnStructureChanged(object sender, CollectionChangeEventArgs e) { OnLayoutChanged(); }
        private void OnRowChanged(object sender, DataRowChangeEventArgs e) { dataDirty = true; ScheduleRefresh(); }
        private void OnTableCleared(object sender, DataTableClearEventArgs e) { dataDirty = true; ScheduleRefresh(); }

        /// <summary>Refreshes on the UI thread once the current burst of changes is over.</summary>
        private void ScheduleRefresh()
        {
            if (initializing || refreshPending || !IsHandleCreated) return;
            refreshPending = true;
            try { BeginInvoke((MethodInvoker)delegate { refreshPending = false; EnsureSynced(); }); }
            catch (InvalidOperationException) { refreshPending = false; }
        }

        private DataTable ResolveTable()
        {
            if (dataSource is DataTable) return (DataTable)dataSource;
            if (dataSource is DataView) return ((DataView)dataSource).Table;
            if (hookedSet == null) return null;
            string key = layout.Bands.Count > 0 ? layout.Bands[0].Key : null;
            if (key != null && hookedSet.Tables.Contains(key)) return hookedSet.Tables[key];
            return hookedSet.Tables.Count > 0 ? hookedSet.Tables[0] : null;
        }

        private void Hook(DataTable table)
        {
            if (boundTable != null)
            {
                boundTable.RowChanged -= OnRowChanged;
                boundTable.RowDeleted -= OnRowChanged;
                boundTable.TableCleared -= OnTableCleared;
                boundTable.Columns.CollectionChanged -= OnStructureChanged;
            }
            boundTable = table;
            if (table != null)
            {
                table.RowChanged += OnRowChanged;
                table.RowDeleted += OnRowChanged;
                table.TableCleared += OnTableCleared;
                table.Columns.CollectionChanged += OnStructureChanged;
            }
        }

        /// <summary>Brings columns, rows, filter row and footer up to date with the layout and the table.</summary>
        internal void EnsureSynced()
        {
            if (syncing) return;
            DataTable table = ResolveTable();
            bool newBinding = table != boundTable;
            if (!newBinding && !layoutDirty && !dataDirty) return;
            syncing = true;
            quiet++;
            try
            {
                if (newBinding) { Hook(table); layoutDirty = true; }
                if (layoutDirty) BuildLayout(table);
                BuildRows(table);
                layoutDirty = dataDirty = false;
            }
            finally { quiet--; syncing = false; }
            if (newBinding && table != null && InitializeLayout != null)
                InitializeLayout(this, new InitializeLayoutEventArgs(layout));
        }

        // ---- building --------------------------------------------------------------------------

        private void BuildLayout(DataTable table)
        {
            // Only band 0 is ever shown, so a DataSet with relations gets no child bands here,
            // whereas the real grid shows related rows as expandable child bands.
            if (layout.Bands.Count == 0 && table != null) layout.Bands.Add(new UltraGridBand(table.TableName, -1));
            UltraGridBand band = layout.Bands.Count > 0 ? layout.Bands[0] : null;
            if (band != null && table != null)
            {
                int next = band.Columns.Count == 0 ? 0 : band.Columns.Max(c => c.Header.VisiblePosition) + 1;
                foreach (DataColumn dc in table.Columns)
                {
                    if (band.Columns.Find(dc.ColumnName) != null) continue;
                    var column = new UltraGridColumn(dc.ColumnName);
                    column.Header.VisiblePosition = next++;
                    band.Columns.AddRange(new object[] { column });
                }
            }
            shownColumns = band == null ? new List<UltraGridColumn>()
                : band.Columns.Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).ToList();

            view.Columns.Clear();
            view.RowTemplate.Height = Math.Max(layout.Override.MinRowHeight, 22);
            foreach (var column in shownColumns)
            {
                view.Columns.Add(new DataGridViewTextBoxColumn
                {
                    Name = column.Key,
                    HeaderText = column.ShownCaption,
                    Width = column.Width > 0 ? column.Width : 100,
                    SortMode = DataGridViewColumnSortMode.NotSortable,
                    ReadOnly = true,
                });
            }

            // The group-by box in this stub is only a label showing the prompt: columns cannot be
            // dragged into it to group rows, as they can in the real grid.
            groupByBox.Text = layout.GroupByBox.Prompt;
            groupByBox.Visible = !layout.GroupByBox.Hidden;

            foreach (Control c in filterRow.Controls.Cast<Control>().ToList()) c.Dispose();
            filterBoxes.Clear();
            bool filtering = layout.Override.AllowRowFiltering == DefaultableBoolean.True;
            filterRow.Visible = filtering;
            if (filtering)
            {
                foreach (var column in shownColumns)
                {
                    string text;
                    filterTexts.TryGetValue(column.Key, out text);
                    var box = new TextBox { Name = "Filter_" + column.Key, Text = text ?? "" };
                    string key = column.Key;
                    box.TextChanged += delegate { filterTexts[key] = box.Text; dataDirty = true; EnsureSynced(); };
                    filterBoxes[column.Key] = box;
                    filterRow.Controls.Add(box);
                }
            }

            foreach (Control c in footer.Controls.Cast<Control>().ToList()) c.Dispose();
            footerLabels.Clear();
            if (band != null)
            {
                foreach (var summary in band.Summaries)
                {
                    var column = band.Columns.Find(summary.SummaryPositionColumnKey ?? summary.SourceColumnKey);
                    if (column == null || column.Hidden || footerLabels.ContainsKey(column.Key)) continue;
                    var label = new Label { Name = "Summary_" + column.Key, TextAlign = ContentAlignment.MiddleRight, AutoSize = false };
                    footerLabels[column.Key] = label;
                    footer.Controls.Add(label);
                }
            }
            footer.Visible = footerLabels.Count > 0;
            PlaceStrips();
        }

        private bool PassesFilter(DataRow row)
        {
            foreach (var pair in filterTexts)
            {
                if (string.IsNullOrEmpty(pair.Value)) continue;
                var column = FindColumn(pair.Key);
                object value = row.Table.Columns.Contains(pair.Key) ? row[pair.Key] : null;
                // Filtering here is a case-insensitive substring test on the shown text, with no
                // choice of operator such as the real filter row offers. For example, typing 5
                // keeps rows that show 15 or 50.
                if (DisplayText(value, column).IndexOf(pair.Value, StringComparison.CurrentCultureIgnoreCase) < 0)
                    return false;
            }
            return true;
        }

        private void BuildRows(DataTable table)
        {
            var map = new Dictionary<DataRow, UltraGridRow>();
            var list = new List<UltraGridRow>();
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached || !PassesFilter(row))
                        continue;
                    UltraGridRow gridRow;
                    if (!rowMap.TryGetValue(row, out gridRow)) gridRow = new UltraGridRow(this, row);
                    map[row] = gridRow;
                    list.Add(gridRow);
                }
            }
            rowMap = map;
            shownRows = list;
            if (activeRow != null && !map.ContainsKey(activeRow.DataRow)) activeRow = null;

            int firstShown = view.Rows.Count > 0 ? view.FirstDisplayedScrollingRowIndex : -1;
            view.Rows.Clear();
            if (view.Columns.Count > 0 && list.Count > 0)
            {
                bool numbers = layout.Override.RowSelectorNumberStyle == RowSelectorNumberStyle.RowIndex;
                var viewRows = new DataGridViewRow[list.Count];
                for (int i = 0; i < list.Count; i++)
                {
                    var viewRow = new DataGridViewRow();
                    viewRow.CreateCells(view, shownColumns.Select(c => (object)CellText(list[i].DataRow, c)).ToArray());
                    if (numbers) viewRow.HeaderCell.Value = (i + 1).ToString(CultureInfo.InvariantCulture);
                    viewRows[i] = viewRow;
                }
                view.Rows.AddRange(viewRows);
                try { if (firstShown > 0 && firstShown < list.Count) view.FirstDisplayedScrollingRowIndex = firstShown; }
                catch (InvalidOperationException) { }
            }
            SelectInView();
            UpdateFooter(table);
        }

        private static string CellText(DataRow row, UltraGridColumn column)
        {
            return DisplayText(row.Table.Columns.Contains(column.Key) ? row[column.Key] : null, column);
        }

        private void UpdateFooter(DataTable table)
        {
            if (layout.Bands.Count == 0) return;
            var texts = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var summary in layout.Bands[0].Summaries)
            {
                var column = layout.Bands[0].Columns.Find(summary.SummaryPositionColumnKey ?? summary.SourceColumnKey);
                if (column == null || !footerLabels.ContainsKey(column.Key)) continue;
                object value;
                if (summary.SummaryType == SummaryType.Count)
                    value = shownRows.Count;
                else
                {
                    decimal sum = 0;
                    if (table != null && table.Columns.Contains(summary.SourceColumnKey))
                        foreach (var row in shownRows)
                        {
                            object cell = row.DataRow[summary.SourceColumnKey];
                            if (cell != DBNull.Value) sum += Convert.ToDecimal(cell, CultureInfo.CurrentCulture);
                        }
                    value = sum;
                }
                if (!texts.ContainsKey(column.Key)) texts[column.Key] = new List<string>();
                texts[column.Key].Add(string.Format(CultureInfo.CurrentCulture, summary.DisplayFormat ?? "{0}", value));
            }
            foreach (var pair in footerLabels)
                pair.Value.Text = texts.ContainsKey(pair.Key) ? string.Join(" ", texts[pair.Key]) : "";
        }

        /// <summary>Lines the filter boxes and footer labels up under their columns.</summary>
        private void PlaceStrips()
        {
            int x = (view.RowHeadersVisible ? view.RowHeadersWidth : 0) - view.HorizontalScrollingOffset + 1;
            foreach (DataGridViewColumn viewColumn in view.Columns)
            {
                TextBox box;
                Label label;
                if (filterBoxes.TryGetValue(viewColumn.Name, out box)) box.SetBounds(x, 1, viewColumn.Width, filterRow.Height - 2);
                if (footerLabels.TryGetValue(viewColumn.Name, out label)) label.SetBounds(x, 0, viewColumn.Width, footer.Height);
                x += viewColumn.Width;
            }
        }

        // ---- active row ------------------------------------------------------------------------

        private void Activate(UltraGridRow row, bool moveView)
        {
            if (row == activeRow) return;
            activeRow = row;
            if (moveView) SelectInView();
            if (row != null && AfterRowActivate != null) AfterRowActivate(this, EventArgs.Empty);
        }

        private void SelectInView()
        {
            quiet++;
            try
            {
                int index = activeRow == null ? -1 : shownRows.IndexOf(activeRow);
                view.ClearSelection();
                if (index >= 0 && index < view.Rows.Count && view.Columns.Count > 0)
                {
                    view.CurrentCell = view.Rows[index].Cells[0];
                    view.Rows[index].Selected = true;
                }
                else
                    view.CurrentCell = null;
            }
            catch (InvalidOperationException) { }
            finally { quiet--; }
        }

        private void OnViewCurrentCellChanged(object sender, EventArgs e)
        {
            if (quiet > 0) return;
            int index = view.CurrentCellAddress.Y;
            if (index >= 0 && index < shownRows.Count) Activate(shownRows[index], false);
        }
    }
}
