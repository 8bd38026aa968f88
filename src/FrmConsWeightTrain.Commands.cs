using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Core.Weldatia.SaleCommon;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Core.Weldatia.Balance
{
    public partial class FrmConsWeightTrain
    {
        #region 查询
        /// <summary>
        /// 查询所选产线的火车发运数据：日期类型 "0" 按计划日期，"1" 按结算日期。
        /// Runs on the query thread (toolbar) and on the UI thread (comboBox1); the rows are
        /// merged into dsMain on the UI thread.
        /// </summary>
        private void DoQuery()
        {
            DataSet ds = null;
            try
            {
                string vBegin = dateTimePicker1.Value.ToString("yyyy-MM-dd 00:00:00");
                string vEnd = dateTimePicker2.Value.ToString("yyyy-MM-dd 23:59:59");
                int[] pbState = new int[] { 10, 60, 80, 90 };
                if (GetNoNullStr(ultCmd_date.Value) == "1")
                    ds = GetConsWeightDB_1(vBegin, vEnd, GetSqlWhere(), GetSqlWhere1(), GetSqlWhere2(), pbState);
                else
                    ds = GetConsWeightDB(vBegin, vEnd, GetSqlWhere(), GetSqlWhere1(), GetSqlWhere2(), pbState);
            }
            catch (Exception ex)
            {
                pbStatus.Invoke(new MethodInvoker(delegate { MessageBox.Show(ex.Message); }));
            }
            pbStatus.Invoke(new MethodInvoker(delegate
            {
                if (ds != null)
                {
                    dsMain.Clear();
                    ds.Tables[0].TableName = dsMain.Tables[0].TableName;
                    dsMain.Merge(ds.Tables[0]);
                    dsMain.AcceptChanges();
                }
                UpdateProcessBar(100);
            }));
        }

        /// <summary>
        /// 热轧、冷轧产线（b = TBJ01_DLIV_DIR, a = SEL_REALCONSINFO_SQ）的查询条件；
        /// 计划日期取 b.dliv_dir_date，结算日期取 a.plandate。
        /// </summary>
        private string GetSqlWhere2()
        {
            string strWhere = "";
            if (checkBox4.Checked)
            {
                if (GetNoNullStr(ultCmd_date.Value) == "1")
                    strWhere += string.Format(" and a.plandate between to_date('{0}', 'yyyyMMdd') and to_date('{1}', 'yyyyMMdd')", dateTimePicker1.Value.ToString("yyyyMMdd"), dateTimePicker2.Value.ToString("yyyyMMdd"));
                else
                    strWhere += string.Format(" and b.dliv_dir_date between  '{0}'  and '{1}'", dateTimePicker1.Value.ToString("yyyyMMdd"), dateTimePicker2.Value.ToString("yyyyMMdd"));
            }
            if (checkBox3.Checked && textBox1.Text.Trim().Length > 0)
            {
                strWhere += string.Format(" and C.TRAINWAGON = '{0}' ", textBox1.Text.Trim().Replace("'", "''"));
            }
            if (checkBox5.Checked && textBox2.Text.Trim().Length > 0)
            {
                strWhere += string.Format(" and b.Dliv_Dirno = '{0}'", textBox2.Text.Trim().Replace("'", "''"));
            }
            if (checkBox6.Checked)
            {
                strWhere += string.Format(" and b.isout = '{0}' ", comboBox1.SelectedIndex);
            }
            return strWhere;
        }

        /// <summary>
        /// 投资冷轧五分厂（4001LT1）火车发运：TBJ01_DLIV_DIR 中 PROD_LINE 为 'T' 的发货及 TBC02_COIL_COMM 的卷。
        /// </summary>
        private string GetTbcCoilCommConWgtSql(string strWhere2)
        {
            return string.Format(@"select  case when b.GET_ON_PCD='100010' then '热轧厂' else '冷轧厂' END loadposition,'' category, c.coun,c.TRAINWAGON askplan_id, b.Dliv_Dirno askplan_id1,    C.pickstoragetime CONSDATE,a.BILLNO, a.SERVICECHARGE,a.TRANSCHARGE,a.RoadCharge, nvl(a.servicecharge, 0) + nvl(a.transcharge, 0) +   nvl(a.roadcharge, 0) allcharge, c.ACADWEIGHT,(select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE FORECAST_NO=b.Dliv_Dirno)REALWEIGHT,B.TRAIN_DLIVNO VEHICLEPLANNO,SUBSTR(B.ORDERNO,1,LENGTH(ORDERNO)-3) pactno,   b.Dliv_Dirno askplanid, invoiceno, (select CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = B.CUST_CD) BUYERCODE, F_GET_SHDW(B.ORDERNO,'2')REINCEPTCORP,  (SELECT CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = B.ORD_CUST_CD)  INCEPTCORPCODE,  (SELECT TBZ00_COMMCD.SM_CFNM  FROM TBZ00_COMMCD   WHERE TBZ00_COMMCD.SM_CD = B.DEST_PCD AND TBZ00_COMMCD.LG_CD = 'A01009') stationcode,(SELECT  SM_CFNM FROM TBZ00_COMMCD WHERE LG_CD = 'A01009'  AND SM_CD=B.ARRIVAL_CD)SHUIYUN,  TO_DATE(B.DLIV_DIR_DATE,'YYYY-MM-DD') plandate, A.BPRQ PLANDATE1, ''  traintype, a.ispatch,C.REMARK   from SEL_REALCONSINFO_SQ a, TBJ01_DLIV_DIR  b, (select TRANS_CAR_NO TRAINWAGON, DLIV_DIRNO PLANVEHICLEID,max(SHIP_DIR_DTIME)  CONSDATE,  sum(act_wgt) ACADWEIGHT, count(1) coun, max(CASE WHEN LENGTH(SHIP_DIR_DTIME)<8 THEN NULL ELSE TO_DATE(SUBSTR(SHIP_DIR_DTIME,0,8),'YYYY-MM-DD')END ) pickstoragetime, '' REMARK   from TBC02_COIL_COMM   where 1=1   group by TRANS_CAR_NO, DLIV_DIRNO) c  where b.Dliv_Dirno = a.askplan_id(+)    and c.PLANVEHICLEID(+) = b.Dliv_Dirno   and b.dliv_tp='T' AND B.PROD_LINE='T'    and b.dliv_prog_cd = '03'   {0} ", strWhere2);
        }
        #endregion

        #region 修改、导入
        /// <summary>
        /// 修改：保存当前行的票号、运费、服务费和护路费，再重新查询。
        /// </summary>
        private void DoEdit()
        {
            UltraGridRow ultraGridRow = ultraGrid1.ActiveRow;
            if (ultraGridRow == null || ultraGridRow.IsGroupByRow)
                return;
            DataTable table = NewConsWeightTable();
            table.Rows.Add(eTrainsNo.Text.Trim(), ultraNumericEditor2.Value, ultraNumericEditor1.Value,
                ultraGridRow.Cells["ASKPLANID"].Value, ultraGridRow.Cells["PLANDATE"].Value, "0", Environment.UserName, ultraNumericEditor3.Value);
            if (SaveConsWeight(table))
                DoQuery();
        }

        /// <summary>
        /// 导入：读取导出Excel格式的文件（首行为列标题），按发货号码保存票号、运费、服务费、护路费和计划日期。
        /// </summary>
        private void Import_Table()
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            DataTable table = NewConsWeightTable();
            try
            {
                using (FileStream stream = File.OpenRead(openFileDialog1.FileName))
                {
                    ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                    Dictionary<string, int> col = new Dictionary<string, int>();
                    foreach (ICell cell in sheet.GetRow(0))
                        col[cell.StringCellValue] = cell.ColumnIndex;
                    for (int i = 1; i <= sheet.LastRowNum; i++)
                    {
                        IRow row = sheet.GetRow(i);
                        object planId = row == null ? DBNull.Value : ReadCell(row, col["发货号码"]);
                        if (planId == DBNull.Value)
                            continue;
                        table.Rows.Add(ReadCell(row, col["票号"]), ReadCell(row, col["服务费"]), ReadCell(row, col["运费"]),
                            planId.ToString(), ReadCell(row, col["计划日期"]), "0", Environment.UserName, ReadCell(row, col["护路费"]));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            if (SaveConsWeight(table))
            {
                DoQuery();
                MessageBox.Show(string.Format("共导入{0}条记录！", table.Rows.Count));
            }
        }

        /// <summary>
        /// A blank cell gives DBNull; a date cell its date, a number its value, text its text.
        /// </summary>
        private object ReadCell(IRow row, int index)
        {
            ICell cell = row.GetCell(index);
            if (cell == null || cell.CellType == CellType.Blank || cell.ToString().Trim().Length == 0)
                return DBNull.Value;
            if (cell.CellType == CellType.Numeric)
                return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
            return cell.StringCellValue.Trim();
        }

        /// <summary>
        /// 运费保存表，与 FrmConsWeightTrainSQ 的 Table1 同结构。
        /// </summary>
        private DataTable NewConsWeightTable()
        {
            DataTable table = new DataTable("Table1");
            table.Columns.Add("BILLNO");
            table.Columns.Add("SERVICECHARGE", typeof(decimal));
            table.Columns.Add("TRANSCHARGE", typeof(decimal));
            table.Columns.Add("ASKPLAN_ID");
            table.Columns.Add("PLANDATE", typeof(DateTime));
            table.Columns.Add("ISPATCH");
            table.Columns.Add("PERSON");
            table.Columns.Add("ROADCHARGE", typeof(decimal));
            return table;
        }

        private bool SaveConsWeight(DataTable table)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(table);
            return clientOperate.Query_Result("Core.Weldatia.SaleServer.BalanceManager", "UpdateConsWeight", ds).vFlag;
        }
        #endregion

        #region 打印
        /// <summary>
        /// 日报表条件：dateTimePicker1 当天（勾选日期时）及内贸/外贸（勾选内/外贸时）。
        /// 老产线 a = SEL_REALCONSINFO, b = SEL_ASKVEHICLEPLANINFL；热轧卷见 GetPrtStrWhereSQ。
        /// </summary>
        private string GetPrtStrWhere(string planAlias = "a", string outAlias = "b")
        {
            string strWhere = "";
            if (checkBox4.Checked)
            {
                strWhere = string.Format(" and {0}.plandate = to_date('{1}', 'yyyyMMdd' )", planAlias, dateTimePicker1.Value.ToString("yyyyMMdd"));
            }
            if (checkBox6.Checked)
            {
                strWhere += string.Format(" and {0}.isout = '{1}' ", outAlias, comboBox1.SelectedIndex.ToString());
            }
            return strWhere;
        }

        /// <summary>
        /// 热轧卷日报表条件（b = SEL_REALCONSINFO_SQ, a = TBJ01_DLIV_DIR）。
        /// </summary>
        private string GetPrtStrWhereSQ()
        {
            return GetPrtStrWhere("b", "a");
        }

        /// <summary>
        /// 汇总数据：各产线 dateTimePicker1 至 dateTimePicker2 的运费、护路费和服务费（数据集 DsBalance_3）。
        /// </summary>
        private DataSet GetPrtAllData()
        {
            string strBegin = dateTimePicker1.Value.ToString("yyyyMMdd");
            string strEnd = dateTimePicker2.Value.ToString("yyyyMMdd");
            DataSet ds = GetHbBalanceData(strBegin, strEnd, "");
            ds.DataSetName = "DsBalance_3";
            ds.Tables[0].TableName = "dtMain";

            DataTable dtdate = new DataTable("dtAddones");
            dtdate.Columns.Add("BEGINDATE", typeof(DateTime));
            dtdate.Columns.Add("ENDDATE", typeof(DateTime));
            dtdate.Rows.Add(dateTimePicker1.Value.Date, dateTimePicker2.Value.Date);
            ds.Tables.Add(dtdate);

            DataSet[] parts = { GetZbBalanceData(strBegin, strEnd, ""), GetCxBalanceData(strBegin, strEnd, ""), GetCrBalanceData(strBegin, strEnd, ""),
                GetBcBalanceData(strBegin, strEnd, ""), DsBalance_3SQ(strBegin, strEnd, ""), DsBalance_3SQlz(strBegin, strEnd, "") };
            string[] names = { "dtAddzb", "dtAddCX1", "dtAddCX2", "dtAddBC1", "dtAddRZ1", "dtAddLZ1" };
            for (int i = 0; i < parts.Length; i++)
            {
                DataTable table = parts[i].Tables[0].Copy();
                table.TableName = names[i];
                ds.Tables.Add(table);
            }
            ds.AcceptChanges();
            return ds;
        }

        private void DoPrtAll()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ReportDocument crp = new ReportDocument();
                crp.FileName = "CrySaleBalance_4.rpt";
                crp.SetDataSource(GetPrtAllData());
                crp.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
                crp.PrintToPrinter(1, true, 0, 0);
                crp.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.Cursor = Cursors.Default;
        }

        private void DoPrtTotal()
        {
            string strTemp = @"c:\" + this.Text + DateTime.Today.ToString("yyMMdd") + ".xls";
            if (!SaleCommon.CommonExportExcel(ref strTemp))
                return;
            try
            {
                DataSetXls.Write(GetPrtAllData(), strTemp);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
    }
}
