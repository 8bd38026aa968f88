/*
 * Event handlers and helpers for a train weighing form built around the ultraGrid1 grid. The load
 * handler reads the form type from the '@'-separated Key, binds the combo boxes and the grid's
 * value lists, and only then hooks comboBox1 so that a change of its selection re-runs the query.
 * Check boxes switch on the matching filter inputs, and GetSqlWhere and GetSqlWhere1 turn the
 * checked inputs into query fragments. When a grid row is activated, its bill number, plan-derived
 * values and transport charge are copied into the edit controls.
 */
using System;
using System.Windows.Forms;
using Core.Weldatia.SaleCommon;
using Core.Mes.ClientFrameWork;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;

namespace Core.Weldatia.Balance
{
    public partial class FrmConsWeightTrain : Core.Mes.ClientFrameWork.FrmBase
    {
        #region 变量
        public delegate void UpdateUIControl(int value);
        #endregion 变量----------结束
        #region 自定义方法
        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns string="">返回除关键字外的查询语句</returns>
        private string GetSqlWhere()
        {
            string strWhere = "";
            // Each active filter adds a fragment that starts with AND, so the result can be
            // appended to an existing WHERE clause. Doubling single quotes keeps text inside the
            // literal: checkBox3 with "AB'1" gives " AND C.TRAINWAGON='AB''1' ".
            if (checkBox3.Checked && textBox1.Text.Trim().Length > 0)
            {
                strWhere += string.Format(" AND C.TRAINWAGON='{0}' ", textBox1.Text.Trim().Replace("'", "''"));
            }
            if (checkBox5.Checked && textBox2.Text.Trim().Length > 0)
            {
                strWhere += string.Format("AND B.ASKPLAN_ID='{0}' ", textBox2.Text.Trim().Replace("'", "''"));
            }
            if (checkBox6.Checked)
            {
                // Uses the combo's position rather than its text, so the first entry filters
                // ISOUT='0'.
                strWhere += string.Format(" AND B.ISOUT='{0}' ", comboBox1.SelectedIndex);
            }
            return strWhere;
        }
        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns string="">返回除关键字外的查询语句</returns>
        private string GetSqlWhere1()
        {
            string strWhere = "";
            // Gives the selected value of comboBox2, which is bound in the load handler, or an
            // empty string when checkBox7 is cleared.
            if (checkBox7.Checked)
            {
                strWhere = comboBox2.SelectedValue.ToString();
            }
            return strWhere;
        }
        #endregion 自定义方法-----结束
        #region 控件事件
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            textBox1.Enabled = checkBox3.Checked;
        }

        private void InitGridSpanXandY()
        {
            try
            {
                // Sets every first-band column to a one-by-one cell in the row layout. Any
                // exception, for example a missing band, is ignored so that loading still
                // finishes.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn gridcol in ultraGrid1.DisplayLayout.Bands[0].Columns)
                {
                    gridcol.RowLayoutColumnInfo.SpanX = 1;
                    gridcol.RowLayoutColumnInfo.SpanY = 1;
                }
            }
            catch { }
        }
        private void FrmConsWeightTrain_Load(object sender, EventArgs e)
        {
            ultCmd_date.Value = "0";
            #region 窗体类型

            // Only keys with at least one '@' are parsed. A 36-character last segment is treated
            // as an extra trailing part, so it raises the allowed segment count by one. "X@8" (2
            // parts) and "X@8@" followed by 36 characters (3 parts) both take "8" as the form
            // type, but "X@8@Y" takes none.
            if (Key.Split('@').Length > 1)
            {
                string[] FormVariable = Key.Split('@');
                bool hasFormType = false;
                if (FormVariable[FormVariable.Length - 1].Length == 36)
                {
                    if (FormVariable.Length < 4)
                        hasFormType = true;
                    else
                        hasFormType = false;
                }
                else
                {
                    if (FormVariable.Length < 3)
                        hasFormType = true;
                    else
                        hasFormType = false;
                }
                if (hasFormType)
                {
                    this._FormType = Key.Split('@')[1];
                    switch (_FormType)
                    {
                        // Form type "8" hides the expandable filter box and the edit toolbar
                        // button.
                        case "8":
                            this.ultraExpandableGroupBox1.Visible = false;
                            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Visible = false;
                            break;
                        case "1":
                            break;
                    }
                }
            }
            #endregion
            #region 仓库
            comboBox2.DataSource = PublicStaticVariable.Static_PL_Sale(false).DataTableDB.DefaultView;
            #endregion
            // The initial index is set before the SelectedValueChanged handler is attached, so
            // this assignment does not start a query.
            comboBox1.SelectedIndex = 0;
            ultraGrid1.DisplayLayout.Bands[0].Columns["loadposition"].ValueList =
                Core.Weldatia.SaleCommon.PublicStaticVariable.Static_Loadpoint(true).ValueListDB;
            ultraGrid1.DisplayLayout.Bands[0].Columns["category"].ValueList =
                Core.Weldatia.SaleCommon.PublicStaticVariable.Static_SteelCategory(true).ValueListDB;
            comboBox1.SelectedValueChanged += new EventHandler(comboBox1_SelectedValueChanged);
            InitGridSpanXandY(); 
        }

        private decimal GetNoNullDecimal(object obj)
        {
            // Conversion failures, such as DBNull or non-numeric text, fall back to 0 instead of
            // throwing.
            try
            {
                return Convert.ToDecimal(obj);
            }
            catch
            {
                return 0;
            }
        }
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
                ultraGrid1.DisplayLayout.GroupByBox.Hidden = false;
            else
            {
                // Hiding the group-by box also clears the band's sorted columns.
                ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
                ultraGrid1.DisplayLayout.Bands[0].SortedColumns.Clear();
            }
        }
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            SaleCommon.SetFilterUIType(ultraGrid1, checkBox2.Checked);
        }
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePicker1.Enabled = checkBox4.Checked;
            dateTimePicker2.Enabled = checkBox4.Checked;
        }

        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            textBox2.Enabled = checkBox5.Checked;
        }

        private void ultraGrid1_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow ultraGridRow = this.ultraGrid1.ActiveRow;
            // Group-by header rows carry no data cells, so they are skipped.
            if (ultraGridRow.IsGroupByRow)
                return;
            eTrainsNo.Text = GetNoNullStr(ultraGridRow.Cells["BILLNO"].Value);
            string planid = this.ultraGrid1.ActiveRow.Cells["ASKPLAN_ID"].Value.ToString();
            try
            {
                double[] nums;
                // An empty plan id zeroes both editors. Otherwise the plan id is passed to
                // CompleCarNumber, whose second entry goes to editor2 and first entry to editor3.
                if (planid.Length == 0)
                {
                    this.ultraNumericEditor2.Value = 0;
                    this.ultraNumericEditor3.Value = 0;
                }
                else
                {
                    nums = CompleCarNumber(planid);
                    this.ultraNumericEditor2.Value = nums[1];
                    this.ultraNumericEditor3.Value = nums[0];
                }
                string price = ultraGridRow.Cells["TRANSCHARGE"].Value.ToString();

                // The charge is copied only when it is present and non-zero, so an empty or zero
                // charge leaves editor1 holding the value from the previously activated row. A
                // parse failure here is swallowed by the catch below, and focus still moves to
                // eTrainsNo.
                if (price.Length != 0 && double.Parse(price) != 0)
                {
                    this.ultraNumericEditor1.Value = ultraGridRow.Cells["TRANSCHARGE"].Value;
                }

            }
            catch (Exception)
            {

            }
            eTrainsNo.Focus();
        }

        private string GetNoNullStr(object obj)
        {
            if (obj == null || obj == DBNull.Value)
                return "";
            else
                return obj.ToString();
        }
        private void Controls_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Makes Enter behave like Tab so that focus moves to the next control.
                SendKeys.Send("{TAB}");
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            DoEdit();
        }

        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            comboBox1.Enabled = checkBox6.Checked;
        }

        private void comboBox1_SelectedValueChanged(object sender, EventArgs e)
        {
            DoQuery();
        }

        private void ultraNumericEditor3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // When Enter is pressed and editor3 holds 24, 24.4 or 28, editor2 is reset to 0
                // before focus moves on by Tab.
                if (GetNoNullDouble(ultraNumericEditor3.Value) == 24)
                {
                    ultraNumericEditor2.Value = 0;
                }
                else if (GetNoNullDouble(ultraNumericEditor3.Value) == 24.4)
                {
                    ultraNumericEditor2.Value = 0;
                }
                else if (GetNoNullDouble(ultraNumericEditor3.Value) == 28)
                {
                    ultraNumericEditor2.Value = 0;
                }

                SendKeys.Send("{TAB}");
            }
        }

        private double GetNoNullDouble(object obj)
        {
            try
            {
                // Returns 0 on a conversion failure, for example DBNull or text that is not a
                // number.
                return Convert.ToDouble(obj);
            }
            catch
            {
                return 0;
            }
        }

        private void ultraNumericEditor3_ValueChanged(object sender, EventArgs e)
        {

        }

        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void checkBox7_CheckedChanged(object sender, EventArgs e)
        {

        }


        public bool CompleStringAndArr(string str, string[] arr)
        {
            // Uses case-sensitive ordinal equality and returns false for an empty array.
            for (int i = 0; i < arr.Length; i++)
            {
                string elem = arr[i];
                if (string.Equals(str, elem))
                {
                    return true;
                }
            }
            return false;
        }
        public double[] CompleCarNumber(string carNumber)
        {
            double[] nums = new double[2];
            // Ids of two characters or fewer return {0, 0} at once. Longer ids are cut to their
            // first two characters and checked against the three prefix lists in order. Every
            // branch, including the fallback, currently stores 0 in both entries, so "4512"
            // (prefix "45", first list) also yields {0, 0}.
            if (carNumber.Length <= 2)
            {
                nums[0] = 0;
                nums[1] = 0;
                return nums;
            }
            carNumber = carNumber.Substring(0, 2);
            string[] arr60 = new string[] { "45", "46", "50", "52", "53" };
            string[] arr58 = new string[] { "14", "48", "49" };
            string[] arr48 = new string[] { "15", "16", "17", "54" };
            if (CompleStringAndArr(carNumber, arr60))
            {
                nums[0] = 0;
                nums[1] = 0;
            }
            else if (CompleStringAndArr(carNumber, arr58))
            {
                nums[0] = 0;
                nums[1] = 0;
            }
            else if (CompleStringAndArr(carNumber, arr48))
            {
                nums[0] = 0;
                nums[1] = 0;
            }
            else
            {
                nums[0] = 0;
                nums[1] = 0;
            }
            return nums;
        }
        #endregion 控件事件-------结束
    }
}
