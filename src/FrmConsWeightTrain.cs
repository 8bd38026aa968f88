/*
 * Dispatches the form's toolbar commands and prints freight-charge reports through Crystal
 * Reports. Each print method fetches data through clientOperate.Query_Result, using filter strings
 * built from the form's check boxes, text boxes, combo boxes and date pickers. It then renames the
 * returned DataSet and its tables to the names the .rpt file binds to, appends a one-row table of
 * print parameters and prints the report. The public summary methods build Oracle aggregate SQL
 * that sums transport, road and service charges, split by the ISOUT flag or grouped per customer,
 * and run it directly through DbManager. UpdateProcessBar locks the query button while progress
 * stays below 100.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Core.Mes.ClientFrameWork;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.Threading;
using Infragistics.Win.UltraWinEditors;

using Infragistics.Win.UltraWinGrid.ExcelExport;
using Core.Weldatia.SaleCommon;

using Core.Weldatia.SaleCommon.SaleCommonOperation.Data;
using SaleCommonOperation = Core.Weldatia.SaleCommon.SaleCommonOperation;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace Core.Weldatia.Balance
{
    public partial class FrmConsWeightTrain : FrmBase
    {
        /// <summary>
        /// Values of 100 or more pin the bar at 100 and re-enable the query tool; any smaller value
        /// is shown as is and keeps the tool disabled, so a second query cannot be started until
        /// progress reaches 100.
        /// </summary>
        private void UpdateProcessBar(int value)
        {
            if (value >= 100)
            {
                this.ultraToolbarsManager1.Tools["query"].SharedProps.Enabled = true;
                this.pbStatus.Value = 100;
            }
            else
            {
                this.ultraToolbarsManager1.Tools["query"].SharedProps.Enabled = false;
                this.pbStatus.Value = value;
            }
        }

        /// <summary>
        /// 当击点工具条上的按钮的时候处理不同的操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are matched as exact, case-sensitive strings; a key not listed here falls
            // to default and does nothing.
            switch (e.Tool.Key)
            {
                case "close":
                    this.Close();
                    break;
                case "query":
                    // DoQuery runs on a new thread so the form stays responsive while it works;
                    // IsBackground lets the process exit without waiting for it, and each click
                    // replaces the reference kept in queryThread.
                    queryThread = new Thread(new ThreadStart(this.DoQuery));
                    queryThread.IsBackground = true;
                    queryThread.Start();
                    break;
                case "IMPORT":
                    Import_Table();
                    break;
                case "edit":
                    DoEdit();
                    break;
                case "exc":
                    // The suggested file name is the C drive root, the form caption, today's date
                    // as six digits yyMMdd and ".xls"; a caption "Report" gives c:\Report followed
                    // by those six digits and .xls.
                    string strTemp = @"c:\" + this.Text + DateTime.Today.ToString("yyMMdd") + ".xls";

                    // The path is passed by ref, so the grid is exported to whatever path the
                    // helper leaves in strTemp, and only when the helper returns true.
                    if (SaleCommon.CommonExportExcel(ref strTemp))
                        ultraGridExcelExporter1.Export(ultraGrid1, strTemp);
                    break;
                case "prt":
                    PrintBalanceReport();
                    break;
                case "PRTPRACT":
                    PrintPactno();
                    break;
                case "PRTMONT":
                    PrintMontPact();
                    break;
                case "prtTotal":
                    DoPrtTotal();
                    break;
                case "prtAll":
                    DoPrtAll();
                    break;
                default:
                    break;
            }
            
        }

        /// <summary>
        /// Requires both the production-line filter (checkBox7) and the domestic/foreign trade
        /// filter (checkBox6) to be ticked; otherwise it shows a prompt and prints nothing.
        /// </summary>
        private void PrintBalanceReport()
        {
            if (!checkBox7.Checked)
            {
                MessageBox.Show("请选择产线！");
                return;
            }
            if (!checkBox6.Checked)
            {
                MessageBox.Show("请选择是内贸还是外贸！");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // The server call is named by class and operation strings and gets three filter
            // fragments; when vFlag is false the cursor is restored and the method returns without
            // printing.
            StructBaseOperateResult vResult = clientOperate.Query_Result("Core.Weldatia.SaleServer.BalanceManager", "DsBalance_1", GetPrtStrWhere(), GetSqlWhere1(), GetPrtStrWhereSQ());
            if (vResult.vFlag == false) { this.Cursor = Cursors.Default; return; }
            try
            {
                ReportDocument crp = new ReportDocument();
                crp.FileName = "CrySaleBalance_1.rpt";
                // The report binds to these exact DataSet and table names, so renaming them breaks
                // the binding to CrySaleBalance_1.rpt.
                vResult.vDataSet.DataSetName = "DsBalance_1";
                vResult.vDataSet.Tables[0].TableName = "dtMain";
                // Parameter table with one row: PLANDATE from the first date picker and PL, the
                // caption text for the production line.
                DataTable dtdate = new DataTable();
                dtdate.Columns.Add("PLANDATE", typeof(DateTime));
                dtdate.Columns.Add("PL");
                // The caption is the trimmed combo text, plus the suffix "(进出口部)" when the trade
                // combo is at index 1; text "A" at index 1 gives "A(进出口部)".
                string plstr = comboBox2.Text.Trim();
                if (checkBox6.Checked)
                {
                    if (comboBox1.SelectedIndex == 1)
                    {
                        plstr += "(进出口部)";
                    }
                }
                // The date goes in as a yyyy-MM-dd string, and the DataTable converts it to the
                // DateTime column when the row is added.
                dtdate.Rows.Add(dateTimePicker1.Value.ToString("yyyy-MM-dd"), plstr);
                vResult.vDataSet.Tables.Add(dtdate);
                vResult.vDataSet.AcceptChanges();
                // Renames whichever table sits at index 1; when the server returns a single table,
                // that is the parameter table added just above.
                if (vResult.vDataSet.Tables.Count > 1)
                    vResult.vDataSet.Tables[1].TableName = "dtAddones";
                crp.SetDataSource(vResult.vDataSet);
                crp.PrintOptions.PaperSize = PaperSize.PaperA4;
                // Prints one collated copy; start and end page 0 print every page. Close then
                // releases the report document.
                crp.PrintToPrinter(1, true, 0, 0);
                crp.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Follows the same steps as PrintBalanceReport, but only the trade check box is required
        /// and the server operation is "DsBalance_0001"; the data feeds the same report file under
        /// the same names.
        /// </summary>
        private void PrintPactno()
        {
            if (!checkBox6.Checked)
            {
                MessageBox.Show("请选择是内贸还是外贸！");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            StructBaseOperateResult vResult = clientOperate.Query_Result("Core.Weldatia.SaleServer.BalanceManager", "DsBalance_0001", GetPrtStrWhere(), GetSqlWhere1(), GetPrtStrWhereSQ());
            if (vResult.vFlag == false) { this.Cursor = Cursors.Default; return; }
            try
            {
                ReportDocument crp = new ReportDocument();
                crp.FileName = "CrySaleBalance_1.rpt";
                vResult.vDataSet.DataSetName = "DsBalance_1";
                vResult.vDataSet.Tables[0].TableName = "dtMain";

                DataTable dtdate = new DataTable();
                dtdate.Columns.Add("PLANDATE", typeof(DateTime));
                dtdate.Columns.Add("PL");
                string plstr = comboBox2.Text.Trim();
                if (checkBox6.Checked)
                {
                    if (comboBox1.SelectedIndex == 1)
                    {
                        plstr += "(进出口部)";
                    }
                }
                dtdate.Rows.Add(dateTimePicker1.Value.ToString("yyyy-MM-dd"), plstr);
                vResult.vDataSet.Tables.Add(dtdate);
                vResult.vDataSet.AcceptChanges();
                if (vResult.vDataSet.Tables.Count > 1)
                    vResult.vDataSet.Tables[1].TableName = "dtAddones";
                crp.SetDataSource(vResult.vDataSet);
                crp.PrintOptions.PaperSize = PaperSize.PaperA4;
                crp.PrintToPrinter(1, true, 0, 0);
                crp.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// 结算卡片单打印字符串
        /// </summary>
        /// <returns></returns>
        private string GetPritWhere()
        {
            string strSql = "";

            if (checkBox4.Checked)
            {
                // Inclusive date range on a.plandate taken from both pickers; it assigns rather
                // than appends because it is the first condition.
                strSql = string.Format(" and a.plandate BETWEEN to_date('{0}', 'yyyy-MM-dd')  AND  to_date('{1}', 'yyyy-MM-dd')", dateTimePicker1.Value.ToString("yyyy-MM-dd"),
                              dateTimePicker2.Value.ToString("yyyy-MM-dd"));

            }

            if (checkBox3.Checked)
            {
                if (textBox1.Text.Trim().Length > 0)
                {
                    // Single quotes in the typed value are doubled so the text stays inside the
                    // quoted Oracle literal.
                    strSql += string.Format(" and b.VEHICLEPLANNO = '{0}' ", textBox1.Text.Trim().Replace("'", "''"));
                }
            }

            if (checkBox5.Checked)
            {
                if (textBox2.Text.Trim().Length > 0)
                {
                    strSql += string.Format("and b.askplan_id = '{0}'", textBox2.Text.Trim().Replace("'", "''"));
                }
            }
            if (checkBox6.Checked)
            {
                // The trade combo's index is written as text, so index 0 gives '0' and index 1
                // gives '1'; these match the ISOUT values the summary queries split on.
                strSql += string.Format(" and b.isout = '{0}' ", comboBox1.SelectedIndex);
            }
            if (checkBox7.Checked)
            {
                // The check looks at the combo's display text, but the value compared with b.pl is
                // its SelectedValue.
                if (comboBox2.Text.Length > 0)
                {
                    strSql += string.Format(" and b.pl='{0}'", comboBox2.SelectedValue.ToString());
                }
            }
            return strSql;
        }

        #region 汇总查询
        /// <summary>
        /// 汇总日期区间内的运费、过路费和服务费
        /// </summary>
        /// <param name="strBegin"></param>
        /// <param name="strEnd"></param>
        /// <param name="vFlag"></param>
        public DataSet GetHbBalanceData(string strBegin, string strEnd, string vFlag)
        {
            // Returns one row. Columns ending 1 to 5 hold transport, road, transport plus road,
            // service, and all three charges; the HB columns cover ISOUT '0' and the OUT columns
            // ISOUT '1'. The inner NVLs stop one null charge from blanking a row's total, and the
            // outer NVL turns an empty SUM into 0. Dates must be yyyyMMdd strings, and trunc makes
            // the end day inclusive. vFlag is pasted in as raw SQL at {2}, so it must be empty or
            // start with "and".
            string strSql = string.Format(@"select 
NVL(SUM(DECODE(B.ISOUT,'0',a.TRANSCHARGE,0)),0) HB1, 
NVL(SUM(DECODE(B.ISOUT,'0',a.RoadCharge,0)),0) HB2, 
NVL(SUM(DECODE(B.ISOUT,'0',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) HB3, 
NVL(SUM(DECODE(B.ISOUT,'0',a.SERVICECHARGE,0)),0) HB4, 
NVL(SUM(DECODE(B.ISOUT,'0',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) HB5, 
NVL(SUM(DECODE(B.ISOUT,'1',a.TRANSCHARGE,0)),0) OUT1, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.RoadCharge,0)),0) OUT2, 
 NVL(SUM(DECODE(B.ISOUT,'1',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) OUT3, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.SERVICECHARGE,0)),0) OUT4, 
 NVL(SUM(DECODE(B.ISOUT,'1',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) OUT5
from sel_realconsinfo a, sel_askvehicleplaninfl b
where
b.askplan_id = a.askplan_id(+)
{2}
 and trunc(a.plandate) between to_date('{0}','yyyyMMdd') and to_date('{1}','yyyyMMdd')
 and b.transtype ='101101' 
 and b.AFFIRMSTATUS = '1'
 and b.pl = '4001HB1' ", strBegin, strEnd, vFlag);

            // Runs the statement through the shared DbManager instance rather than the
            // clientOperate server call used by the print methods.
            return SaleCommonOperation.Data.DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql);
        }
        /// <summary>
        /// 汇总日期区间内的运费、过路费和服务费
        /// </summary>
        /// <param name="strBegin"></param>
        /// <param name="strEnd"></param>
        /// <param name="vFlag"></param>
        public DataSet GetZbBalanceData(string strBegin, string strEnd, string vFlag)
        {
            // Same shape and inputs as GetHbBalanceData; only the column names (ZB, OUTZ) and the
            // fixed b.PL code differ.
            string strSql = string.Format(@"select 
NVL(SUM(DECODE(B.ISOUT,'0',a.TRANSCHARGE,0)),0) ZB1, 
NVL(SUM(DECODE(B.ISOUT,'0',a.RoadCharge,0)),0) ZB2, 
NVL(SUM(DECODE(B.ISOUT,'0',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) ZB3, 
NVL(SUM(DECODE(B.ISOUT,'0',a.SERVICECHARGE,0)),0) ZB4, 
NVL(SUM(DECODE(B.ISOUT,'0',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) ZB5, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.TRANSCHARGE,0)),0) OUTZ1, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.RoadCharge,0)),0) OUTZ2, 
 NVL(SUM(DECODE(B.ISOUT,'1',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) OUTZ3, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.SERVICECHARGE,0)),0) OUTZ4, 
 NVL(SUM(DECODE(B.ISOUT,'1',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) OUTZ5 
from sel_realconsinfo a, sel_askvehicleplaninfl b
where
b.askplan_id = a.askplan_id(+)
{2} 
 and trunc(a.plandate) between to_date('{0}','yyyyMMdd') and to_date('{1}','yyyyMMdd')
 and b.transtype ='101101' 
 and b.AFFIRMSTATUS = '1'
 AND B.PL = '4001ZB1'", strBegin, strEnd, vFlag);



            return SaleCommonOperation.Data.DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql);
        }
        /// <summary>
        /// 汇总日期区间内的运费、过路费和服务费
        /// </summary>
        /// <param name="strBegin"></param>
        /// <param name="strEnd"></param>
        /// <param name="vFlag"></param>
        public DataSet GetCxBalanceData(string strBegin, string strEnd, string vFlag)
        {
            // Same shape as GetHbBalanceData, with CX and OUTCX columns and its own fixed b.PL
            // code.
            string strSql = string.Format(@"select 
NVL(SUM(DECODE(B.ISOUT,'0',a.TRANSCHARGE,0)),0) CX1, 
NVL(SUM(DECODE(B.ISOUT,'0',a.RoadCharge,0)),0) CX2, 
NVL(SUM(DECODE(B.ISOUT,'0',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) CX3, 
NVL(SUM(DECODE(B.ISOUT,'0',a.SERVICECHARGE,0)),0) CX4, 
NVL(SUM(DECODE(B.ISOUT,'0',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) CX5, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.TRANSCHARGE,0)),0) OUTCX1, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.RoadCharge,0)),0) OUTCX2, 
 NVL(SUM(DECODE(B.ISOUT,'1',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) OUTCX3, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.SERVICECHARGE,0)),0) OUTCX4, 
 NVL(SUM(DECODE(B.ISOUT,'1',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) OUTCX5 
from sel_realconsinfo a, sel_askvehicleplaninfl b
where
b.askplan_id = a.askplan_id(+)
{2} 
 and trunc(a.plandate) between to_date('{0}','yyyyMMdd') and to_date('{1}','yyyyMMdd')
 and b.transtype ='101101' 
 and b.AFFIRMSTATUS = '1'
 AND B.PL = '4001GX1'", strBegin, strEnd, vFlag);



            return SaleCommonOperation.Data.DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql);
        }
        /// <summary>
        /// 汇总日期区间内的运费、过路费和服务费
        /// </summary>
        /// <param name="strBegin"></param>
        /// <param name="strEnd"></param>
        /// <param name="vFlag"></param>
        public DataSet GetCrBalanceData(string strBegin, string strEnd, string vFlag)
        {
            // Same shape as GetHbBalanceData, with CR and OUTCR columns and its own fixed b.PL
            // code.
            string strSql = string.Format(@"select 
NVL(SUM(DECODE(B.ISOUT,'0',a.TRANSCHARGE,0)),0) CR1, 
NVL(SUM(DECODE(B.ISOUT,'0',a.RoadCharge,0)),0) CR2, 
NVL(SUM(DECODE(B.ISOUT,'0',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) CR3, 
NVL(SUM(DECODE(B.ISOUT,'0',a.SERVICECHARGE,0)),0) CR4, 
NVL(SUM(DECODE(B.ISOUT,'0',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) CR5, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.TRANSCHARGE,0)),0) OUTCR1, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.RoadCharge,0)),0) OUTCR2, 
 NVL(SUM(DECODE(B.ISOUT,'1',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) OUTCR3, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.SERVICECHARGE,0)),0) OUTCR4, 
 NVL(SUM(DECODE(B.ISOUT,'1',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) OUTCR5 
from sel_realconsinfo a, sel_askvehicleplaninfl b
where
b.askplan_id = a.askplan_id(+)
{2} 
 and trunc(a.plandate) between to_date('{0}','yyyyMMdd') and to_date('{1}','yyyyMMdd')
 and b.transtype ='101101' 
 and b.AFFIRMSTATUS = '1'
 AND B.PL = '4001GX2'", strBegin, strEnd, vFlag);



            return SaleCommonOperation.Data.DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql);
        }

        /// <summary>
        /// 汇总日期区间内的运费、过路费和服务费
        /// </summary>
        /// <param name="strBegin"></param>
        /// <param name="strEnd"></param>
        /// <param name="vFlag"></param>
        public DataSet GetBcBalanceData(string strBegin, string strEnd, string vFlag)
        {
            // Same shape as GetHbBalanceData, with BC and OUTBC columns and its own fixed b.PL
            // code.
            string strSql = string.Format(@"select 
NVL(SUM(DECODE(B.ISOUT,'0',a.TRANSCHARGE,0)),0) BC1, 
NVL(SUM(DECODE(B.ISOUT,'0',a.RoadCharge,0)),0) BC2, 
NVL(SUM(DECODE(B.ISOUT,'0',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) BC3, 
NVL(SUM(DECODE(B.ISOUT,'0',a.SERVICECHARGE,0)),0) BC4, 
NVL(SUM(DECODE(B.ISOUT,'0',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) BC5, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.TRANSCHARGE,0)),0) OUTBC1, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.RoadCharge,0)),0) OUTBC2, 
 NVL(SUM(DECODE(B.ISOUT,'1',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) OUTBC3, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.SERVICECHARGE,0)),0) OUTBC4, 
 NVL(SUM(DECODE(B.ISOUT,'1',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) OUTBC5 
from sel_realconsinfo a, sel_askvehicleplaninfl b
where
b.askplan_id = a.askplan_id(+)
{2} 
 and trunc(a.plandate) between to_date('{0}','yyyyMMdd') and to_date('{1}','yyyyMMdd')
 and b.transtype ='101101' 
 and b.AFFIRMSTATUS = '1'
 AND B.PL = '4001BC1'", strBegin, strEnd, vFlag);



            return SaleCommonOperation.Data.DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql);
        }
        /// <summary>
        /// 汇总日期区间内的运费、过路费和服务费
        /// </summary>
        /// <param name="strBegin"></param>
        /// <param name="strEnd"></param>
        /// <param name="vFlag"></param>
        public DataSet DsBalance_3SQ(string strBegin, string strEnd, string vFlag)
        {
            // Same five-plus-five totals, but drawn from sel_realconsinfo_SQ joined to
            // tbj01_dliv_dir on dliv_dirno. Only the two date arguments are formatted in, and rows
            // are limited by dliv_tp 'T', dliv_prog_cd '03' and PROD_LINE 'H'.
            string strSql = string.Format(@"select 
NVL(SUM(DECODE(B.ISOUT,'0',a.TRANSCHARGE,0)),0) RZ1, 
NVL(SUM(DECODE(B.ISOUT,'0',a.RoadCharge,0)),0) RZ2, 
NVL(SUM(DECODE(B.ISOUT,'0',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) RZ3, 
NVL(SUM(DECODE(B.ISOUT,'0',a.SERVICECHARGE,0)),0) RZ4, 
NVL(SUM(DECODE(B.ISOUT,'0',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) RZ5, 
NVL(SUM(DECODE(B.ISOUT,'1',a.TRANSCHARGE,0)),0) OUTRZ1, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.RoadCharge,0)),0) OUTRZ2, 
 NVL(SUM(DECODE(B.ISOUT,'1',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) OUTRZ3, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.SERVICECHARGE,0)),0) OUTRZ4, 
 NVL(SUM(DECODE(B.ISOUT,'1',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) OUTRZ5
from sel_realconsinfo_SQ a, tbj01_dliv_dir b
where
b.dliv_dirno = a.askplan_id(+)
 and trunc(a.plandate) between to_date('{0}','yyyyMMdd') and to_date('{1}','yyyyMMdd')
 and b.dliv_tp='T' 
 and b.dliv_prog_cd = '03'
and b.PROD_LINE='H' ", strBegin, strEnd);

            return SaleCommonOperation.Data.DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql);
        }
        /// <summary>
        /// 汇总日期区间内的运费、过路费和服务费
        /// </summary>
        /// <param name="strBegin"></param>
        /// <param name="strEnd"></param>
        /// <param name="vFlag"></param>
        public DataSet DsBalance_3SQlz(string strBegin, string strEnd, string vFlag)
        {
            // Same as DsBalance_3SQ, with LZ and OUTLZ columns, and it counts PROD_LINE 'L' and
            // 'C' together.
            string strSql = string.Format(@"select 
NVL(SUM(DECODE(B.ISOUT,'0',a.TRANSCHARGE,0)),0) LZ1, 
NVL(SUM(DECODE(B.ISOUT,'0',a.RoadCharge,0)),0) LZ2, 
NVL(SUM(DECODE(B.ISOUT,'0',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) LZ3, 
NVL(SUM(DECODE(B.ISOUT,'0',a.SERVICECHARGE,0)),0) LZ4, 
NVL(SUM(DECODE(B.ISOUT,'0',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) LZ5, 
NVL(SUM(DECODE(B.ISOUT,'1',a.TRANSCHARGE,0)),0) OUTLZ1, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.RoadCharge,0)),0) OUTLZ2, 
 NVL(SUM(DECODE(B.ISOUT,'1',NVL(a.TRANSCHARGE,0)+NVL(a.RoadCharge,0),0)),0) OUTLZ3, 
 NVL(SUM(DECODE(B.ISOUT,'1',a.SERVICECHARGE,0)),0) OUTLZ4, 
 NVL(SUM(DECODE(B.ISOUT,'1',nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0),0)),0) OUTLZ5
from sel_realconsinfo_SQ a, tbj01_dliv_dir b
where
b.dliv_dirno = a.askplan_id(+)
 and trunc(a.plandate) between to_date('{0}','yyyyMMdd') and to_date('{1}','yyyyMMdd')
 and b.dliv_tp='T' 
 and b.dliv_prog_cd = '03'
and b.PROD_LINE in('L','C') ", strBegin, strEnd);

            return SaleCommonOperation.Data.DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql);
        }

        /// <summary>
        /// 按客户汇总运费、过路费和服务费
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strWhere1"></param>
        /// <param name="strwhere2"></param>
        public DataSet DsBalance_Sum(string strWhere, string strWhere1, string strwhere2)
        {
            // strWhere1 picks the source: five codes read only SEL_REALCONSINFO filtered by
            // strWhere, three codes read only the SQ tables filtered by strwhere2, and any other
            // value, including an empty string, unions both. Every branch returns BUYERCODE (a
            // customer name, not a code), CON (row count), TRANSCHARGE (all three charges),
            // TRANSMONEY (transport plus road) and SERVICECHARGE.
            string strSql = "";
            if (strWhere1 == "4001BC1" || strWhere1 == "4001GX2" || strWhere1 == "4001GX1" || strWhere1 == "4001ZB1" || strWhere1 == "4001HB1")
            {

                // Each buyer name comes from a scalar subquery on sel_buyerbaseinfo. A buyer with
                // two rows, one of 100 transport, 20 road and 5 service and one of 50 transport
                // only, gives CON 2, TRANSMONEY 170, SERVICECHARGE 5 and TRANSCHARGE 175.
                strSql = string.Format(@"SELECT (select c.buyername from sel_buyerbaseinfo c where c.buyercode=B.BUYERCODE)BUYERCODE,count(1)CON,SUM(nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0)) TRANSCHARGE, 
SUM(nvl(A.TRANSCHARGE,0)+nvl(A.ROADCHARGE,0))TRANSMONEY, 
SUM(nvl(A.SERVICECHARGE,0))SERVICECHARGE
FROM SEL_REALCONSINFO A , SEL_ASKVEHICLEPLANINFL B WHERE A.ASKPLAN_ID=B.ASKPLAN_ID 
 AND  B.transtype ='101101' and B.AFFIRMSTATUS = '1' 
{0}group by b.BUYERCODE ORDER BY BUYERCODE ", strWhere);
            }
            else if (strWhere1 == "4001RZ1" || strWhere1 == "4001LZ1" || strWhere1 == "4001LT1")
            {
                // The table aliases are reversed here: b is the charge table and a the delivery
                // table, which supplies CUST_CD for the name lookup in TBZ00_CUSTOMER.
                strSql = string.Format(@"SELECT (SELECT CUST_NM 
FROM TBZ00_CUSTOMER WHERE CUST_CD = a.CUST_CD) BUYERCODE,count(1)CON, SUM(nvl(b.TRANSCHARGE,0)+nvl(b.ROADCHARGE,0))TRANSMONEY, 
SUM(nvl(b.SERVICECHARGE,0))SERVICECHARGE,
SUM(nvl(b.servicecharge,0)+nvl(b.transcharge,0)+nvl(b.roadcharge,0)) TRANSCHARGE 
FROM SEL_REALCONSINFO_SQ b ,tbj01_dliv_dir a WHERE b.ASKPLAN_ID=a.DLIV_DIRNO 
 AND a.dliv_tp = 'T' 
 AND a.DLIV_PROG_CD = '03'
{0} group by a.CUST_CD ORDER BY BUYERCODE ", strwhere2);
            
            }
            else
            {
                // Both sources are grouped inside the union and then regrouped by name, so
                // customers with the same name in both sources merge into one row whose counts and
                // amounts are added together.
                strSql = string.Format(@"SELECT BUYERCODE,SUM(CON) CON,SUM(nvl(TRANSCHARGE,0)) TRANSCHARGE,SUM(nvl(TRANSMONEY,0)) TRANSMONEY,SUM(nvl(SERVICECHARGE,0)) SERVICECHARGE FROM 
(SELECT (select c.buyername from sel_buyerbaseinfo c 
 where c.buyercode=B.BUYERCODE)BUYERCODE,count(1)CON,SUM(nvl(a.servicecharge,0)+nvl(a.transcharge,0)+nvl(a.roadcharge,0)) TRANSCHARGE , 
SUM(nvl(a.TRANSCHARGE,0)+nvl(a.ROADCHARGE,0))TRANSMONEY, 
SUM(nvl(a.SERVICECHARGE,0))SERVICECHARGE
FROM SEL_REALCONSINFO A , SEL_ASKVEHICLEPLANINFL B WHERE A.ASKPLAN_ID=B.ASKPLAN_ID 
 AND  B.transtype ='101101' and B.AFFIRMSTATUS = '1' 

{0} 
 group by BUYERCODE

 UNION ALL
 SELECT (SELECT CUST_NM 
FROM TBZ00_CUSTOMER WHERE CUST_CD = a.CUST_CD) BUYERCODE,count(1)CON, SUM(nvl(b.servicecharge,0)+nvl(b.transcharge,0)+nvl(b.roadcharge,0)) TRANSCHARGE,
SUM(nvl(b.TRANSCHARGE,0)+nvl(b.ROADCHARGE,0)) TRANSMONEY, SUM(b.SERVICECHARGE) SERVICECHARGE 
FROM SEL_REALCONSINFO_SQ b ,tbj01_dliv_dir a WHERE b.ASKPLAN_ID=a.DLIV_DIRNO 
 AND a.dliv_tp = 'T' 
 AND a.DLIV_PROG_CD = '03'
{1} 
 group by CUST_CD
) GROUP BY BUYERCODE ORDER BY BUYERCODE", strWhere, strwhere2);
            
            }
            

            return SaleCommonOperation.Data.DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql);
        }
        #endregion

        /// <summary>
        /// Unlike the other print paths, it checks no filter boxes before printing; the date range
        /// is included only when its check box is ticked.
        /// </summary>
        private void PrintMontPact()
        {
            this.Cursor = Cursors.WaitCursor;
            StructBaseOperateResult vResult = clientOperate.Query_Result("Core.Weldatia.SaleServer.BalanceManager", "DsBalance_Sum", GetPritWhere(), GetSqlWhere1(), GetPrtStrWhereSQ());
            // vDataSet is replaced with the local DsBalance_Sum result built from the same three
            // filters, while vFlag from the server call still decides whether printing goes ahead.
            vResult.vDataSet = DsBalance_Sum(GetPritWhere(), GetSqlWhere1(), GetPrtStrWhereSQ());
            if (vResult.vFlag == false) { this.Cursor = Cursors.Default; return; }
            try
            {
                ReportDocument crp = new ReportDocument();
                crp.FileName = "TransitHC_1.rpt";
                // TransitHC_1.rpt binds to a DataSet named TRANSCHARGE with the summary in a table
                // named "date".
                vResult.vDataSet.DataSetName = "TRANSCHARGE";
                vResult.vDataSet.Tables[0].TableName = "date";

                DataTable dtdate = new DataTable();
                // Both range ends are passed as yyyy-MM-dd strings, so the report receives them as
                // text rather than dates.
                dtdate.Columns.Add("PLANDATE", typeof(string));
                dtdate.Columns.Add("ENDDATE", typeof(string));
                dtdate.Rows.Add(dateTimePicker1.Value.ToString("yyyy-MM-dd"), dateTimePicker2.Value.ToString("yyyy-MM-dd"));
                vResult.vDataSet.Tables.Add(dtdate);
                // The parameter table ends up at index 1 when the summary returns a single table,
                // and it is then named DATAPlan for the report.
                if (vResult.vDataSet.Tables.Count > 1)
                    vResult.vDataSet.Tables[1].TableName = "DATAPlan";
                crp.SetDataSource(vResult.vDataSet);
                crp.PrintOptions.PaperSize = PaperSize.PaperA4;
                crp.PrintToPrinter(1, true, 0, 0);
                crp.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.Cursor = Cursors.Default;
        }
    }
}
