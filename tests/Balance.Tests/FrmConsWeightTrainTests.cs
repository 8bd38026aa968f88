// The jobs of FrmConsWeightTrain (every production line), driven through the form as a user would.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core.Mes.ClientFrameWork;
using Core.Weldatia.SaleCommon.SaleCommonOperation.Data;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Balance.Tests
{
    /// <summary>
    /// Every test starts from these rows. P1 and P2 are 4001HB1 plans, domestic and export. P3 is a
    /// 4001GX1 plan, so its wagon goes to the KCX store. D1 is a hot-rolled delivery, and D5 is a
    /// 4001LT1 delivery on Day2. Only P1 and D1 are charged.
    /// </summary>
    public class FrmConsWeightTrainTests : IDisposable
    {
        private readonly FrmBase form;

        public FrmConsWeightTrainTests()
        {
            Data.Clear();
            Data.OldPlan("P1", "4001HB1", "0", Data.Day1, "4512345", "B1");
            Data.OldPlan("P2", "4001HB1", "1", Data.Day1, "4612345", "B2");
            Data.OldPlan("P3", "4001GX1", "0", Data.Day1, "4812345", "B2");
            Data.SqPlan("D1", "H", "0", Data.Day1, "5012345", "B1");
            Data.SqPlan("D5", "T", "0", Data.Day2, "5512345", "B2");
            // P1's charge is dated the day after its plan.
            Data.Charge("SEL_REALCONSINFO", "P1", "BL1", 1000m, 300m, 24m, Data.Day2);
            // D1 is charged 900 transport, 305 service and 24.4 road, all dated Day1.
            Data.Charge("SEL_REALCONSINFO_SQ", "D1", "BS1", 900m, 305m, 24.4m, Data.Day1);
            form = FormDriver.Open("FrmConsWeightTrain");
        }

        public void Dispose()
        {
            form.Close();
        }

        /// <summary>Chooses the line (null: all lines), the dates and the date kind, and queries.</summary>
        private List<string> Query(string line, DateTime begin, DateTime end, string dateKind = "0")
        {
            // checkBox7 turns the line filter on; with it off, every line is queried. comboBox2 is
            // set by line ID.
            form.Get<CheckBox>("checkBox7").Checked = line != null;
            if (line != null)
                form.Get<ComboBox>("comboBox2").SelectedValue = line;
            form.Get<DateTimePicker>("dateTimePicker1").Value = begin;
            form.Get<DateTimePicker>("dateTimePicker2").Value = end;
            // ultCmd_date picks the date the range applies to: "0" is the plan date and "1" is the
            // charge date.
            form.Get<UltraComboEditor>("ultCmd_date").Value = dateKind;
            ProgressBar bar = form.Get<ProgressBar>("pbStatus");
            // The query runs on another thread and marks completion by bringing pbStatus to 100.
            // Resetting the bar first keeps a previous query's 100 from ending the wait at once.
            bar.Value = 0;
            form.ClickTool("query");
            FormDriver.WaitFor(() => bar.Value == 100);
            FormDriver.Pump();
            return form.Column("ASKPLANID").OrderBy(s => s).ToList();
        }

        private void Activate(string planId)
        {
            form.Grid().ActiveRow = form.Grid().Rows.Cast<UltraGridRow>().First(r => r.Cells["ASKPLANID"].Value.Equals(planId));
        }

        [Fact]
        public void Open_ListsTheLines_AndTheReadOnlyKeyHidesEditing()
        {
            DataView lines = (DataView)form.Get<ComboBox>("comboBox2").DataSource;
            // The line list holds eight entries, including 4001LT1.
            Assert.Equal(8, lines.Count);
            Assert.Contains(lines.Cast<DataRowView>(), r => r["ID_"].Equals("4001LT1") && r["NAME_"].Equals("投资冷轧五分厂"));
            // The grid is empty right after opening, so no query runs at load.
            Assert.Empty(form.Column("ASKPLANID"));

            FrmBase readOnly = FormDriver.Open("FrmConsWeightTrain", "menu@8");
            Assert.False(readOnly.Get<Control>("ultraExpandableGroupBox1").Visible);
            Assert.False(FormDriver.All(readOnly).OfType<Button>().First(b => b.Name == "edit").Visible);
            readOnly.Close();
        }

        [Fact]
        public void Query_OldLine_ByPlanDateOrByChargeDate()
        {
            // A second coil of P1's wagon from the KCZ store, whose serial is neither H nor Z.
            DbManager.GetInstance().ExecuteSql(@"INSERT INTO KCZ_TURNOFFSENDLIST (TRAINWAGON,
 PLANVEHICLEID, PICKSTORAGETIME, ADDWEIGHT, ISVALID, VEHICLETYPE, SERIALNUMBER) VALUES ('4512345', 'P1', @p0, 10, '2', '101101', 'C1')", Data.Day1);
            // By plan date P1 is found on Day1. P2 is left out as an export plan.
            Assert.Equal(new[] { "P1" }, Query("4001HB1", Data.Day1, Data.Day1));
            // The wagon's weight adds the KCH row from Data.OldPlan (60.5) and the KCZ row above
            // (10), giving 70.5.
            Assert.Equal(70.5m, form.Grid().Rows[0].Cells["ACADWEIGHT"].Value);
            // By charge date Day1 finds nothing, because P1's charge is dated Day2; Day2 finds P1
            // with its 1000 transport charge.
            Assert.Empty(Query("4001HB1", Data.Day1, Data.Day1, "1"));
            Assert.Equal(new[] { "P1" }, Query("4001HB1", Data.Day2, Data.Day2, "1"));
            Assert.Equal(1000m, form.Grid().Rows[0].Cells["TRANSCHARGE"].Value);
            Assert.Equal(70.5m, form.Grid().Rows[0].Cells["ACADWEIGHT"].Value);
        }

        [Fact]
        public void Query_HotRolledAnd4001LT1Lines_ByPlanDateOrByChargeDate()
        {
            // Only D1 belongs to 4001RZ1; D5 is on the T line.
            Assert.Equal(new[] { "D1" }, Query("4001RZ1", Data.Day1, Data.Day2));
            // The grid's ASKPLAN_ID column holds the wagon number (5012345), while ASKPLANID holds
            // the delivery number.
            Assert.Equal("5012345", form.Grid().Rows[0].Cells["ASKPLAN_ID"].Value);
            Assert.Equal(new[] { "D5" }, Query("4001LT1", Data.Day1, Data.Day2));
            // D5's weight is its single coil of 21.25, read from the T line's coil table.
            Assert.Equal(21.25m, form.Grid().Rows[0].Cells["ACADWEIGHT"].Value);

            // Only D1 has a row in SEL_REALCONSINFO_SQ, so this update moves just D1's charge date
            // to Day2.
            DbManager.GetInstance().ExecuteSql("UPDATE SEL_REALCONSINFO_SQ SET PLANDATE = @p0", Data.Day2);
            Assert.Empty(Query("4001RZ1", Data.Day1, Data.Day1, "1"));
            Assert.Equal(new[] { "D1" }, Query("4001RZ1", Data.Day2, Data.Day2, "1"));
        }

        [Fact]
        public void Query_AllLines_WithTheTradeCarAndDeliveryFilters()
        {
            // With no line chosen and the domestic trade, the result is D1, P1 and P3; P2 is
            // export.
            Assert.Equal(new[] { "D1", "P1", "P3" }, Query(null, Data.Day1, Data.Day2));

            // Switching to export reloads the grid without a query click and leaves only P2.
            form.Get<ComboBox>("comboBox1").SelectedIndex = 1;
            FormDriver.Pump();
            Assert.Equal(new[] { "P2" }, form.Column("ASKPLANID"));

            form.Get<ComboBox>("comboBox1").SelectedIndex = 0;
            // The trade goes back to domestic first, and the wagon filter with P1's wagon 4512345
            // then leaves only P1.
            form.Get<CheckBox>("checkBox3").Checked = true;
            form.Get<TextBox>("textBox1").Text = "4512345";
            Assert.Equal(new[] { "P1" }, Query(null, Data.Day1, Data.Day2));

            form.Get<CheckBox>("checkBox3").Checked = false;
            // The wagon filter is cleared before the delivery filter is set, so the two filters do
            // not combine.
            form.Get<CheckBox>("checkBox5").Checked = true;
            form.Get<TextBox>("textBox2").Text = "D1";
            Assert.Equal(new[] { "D1" }, Query(null, Data.Day1, Data.Day2));
        }

        [Fact]
        public void SelectingARow_FillsTheEditFields()
        {
            Query("4001HB1", Data.Day1, Data.Day1);
            Activate("P1");
            Assert.Equal("BL1", form.Get<TextBox>("eTrainsNo").Text);
            Assert.Equal(1000m, form.Get<UltraNumericEditor>("ultraNumericEditor1").Value);
            Assert.Equal(0m, form.Get<UltraNumericEditor>("ultraNumericEditor2").Value);
            Assert.Equal(0m, form.Get<UltraNumericEditor>("ultraNumericEditor3").Value);
        }

        [Fact]
        public void Edit_SavesAnOldLineRowAndAHotRolledRow()
        {
            Query(null, Data.Day1, Data.Day2);
            // P3 has no charge row and is saved by insert; D1 has one and is saved by update.
            foreach (string planId in new[] { "P3", "D1" })
            {
                Activate(planId);
                form.Get<TextBox>("eTrainsNo").Text = "N" + planId;
                form.Get<UltraNumericEditor>("ultraNumericEditor1").Value = 1500m;
                form.Get<UltraNumericEditor>("ultraNumericEditor2").Value = 350m;
                form.Get<UltraNumericEditor>("ultraNumericEditor3").Value = 28m;
                form.ClickTool("edit");
                FormDriver.WaitFor(() => form.Get<ProgressBar>("pbStatus").Value == 100);
            }
            // P3 is found in SEL_ASKVEHICLEPLANINFL, so its charges go to SEL_REALCONSINFO, dated
            // with its plan date Day1.
            Assert.Equal("NP3", Data.Saved("SEL_REALCONSINFO", "P3")["BILLNO"]);
            Assert.Equal(Data.Day1, Data.Saved("SEL_REALCONSINFO", "P3")["PLANDATE"]);
            Assert.Equal(1500m, Data.Saved("SEL_REALCONSINFO_SQ", "D1")["TRANSCHARGE"]);
            // The older-line plan must not also land in the hot-rolled table.
            Assert.Null(Data.Saved("SEL_REALCONSINFO_SQ", "P3"));
            // Both edited rows show 1500 after the requery.
            Assert.Equal(new object[] { 1500m, 1500m }, form.Grid().Rows.Cast<UltraGridRow>()
                .Where(r => r.Cells["BILLNO"].Value.Equals("NP3") || r.Cells["BILLNO"].Value.Equals("ND1")).Select(r => r.Cells["TRANSCHARGE"].Value));
        }

        [Fact]
        public void ExportedAndEditedSheet_ImportsTheChangedCharges()
        {
            Query(null, Data.Day1, Data.Day2);
            string path = Path.GetFullPath("import.xls");
            File.Delete(path);
            // The export dialog is answered with path, and the file is then reopened with NPOI.
            FormDriver.Answering(() => form.ClickTool("exc"), path);
            HSSFWorkbook book = new HSSFWorkbook(File.OpenRead(path));
            NPOI.SS.UserModel.ISheet sheet = book.GetSheetAt(0);
            List<string> captions = sheet.GetRow(0).Cells.Select(c => c.StringCellValue).ToList();
            // The first column is the one whose key is ASKPLAN_ID (the wagon), and no header is
            // captioned with the key ASKPLANID.
            Assert.Equal(form.Grid().DisplayLayout.Bands[0].Columns["ASKPLAN_ID"].Header.Caption, captions[0]);
            Assert.DoesNotContain("ASKPLANID", captions);
            for (int i = 1; i <= sheet.LastRowNum; i++)
            {
                // Columns are found by their Chinese captions: the plan number, the transport
                // charge and the service charge.
                string planId = sheet.GetRow(i).GetCell(captions.IndexOf("发货号码")).StringCellValue;
                if (planId == "P1")
                    sheet.GetRow(i).GetCell(captions.IndexOf("运费")).SetCellValue(1111);
                if (planId == "D1")
                    sheet.GetRow(i).GetCell(captions.IndexOf("服务费")).SetCellValue(333);
            }
            // The workbook is written back over the same file, so the import reads the edited
            // values.
            using (FileStream stream = File.Create(path))
                book.Write(stream);

            // Three rows are imported, the three rows of the query (D1, P1 and P3).
            List<string> shown = FormDriver.Answering(() => form.ClickTool("IMPORT"), path);
            Assert.Contains("共导入3条记录！", shown);
            DataRow p1 = Data.Saved("SEL_REALCONSINFO", "P1"), d1 = Data.Saved("SEL_REALCONSINFO_SQ", "D1");
            // P1 keeps its other charges and bill number, and its PLANDATE comes back as Day1
            // although its charge was dated Day2.
            Assert.Equal(new object[] { 1111m, 300m, 24m, "BL1", Data.Day1 }, new[] { p1["TRANSCHARGE"], p1["SERVICECHARGE"], p1["ROADCHARGE"], p1["BILLNO"], p1["PLANDATE"] });
            // D1 changes only in service, to 333; transport 900 and road 24.4 stay.
            Assert.Equal(new object[] { 900m, 333m, 24.4m }, new[] { d1["TRANSCHARGE"], d1["SERVICECHARGE"], d1["ROADCHARGE"] });
        }
        private DataSet Report(string toolKey, string reportName)
        {
            File.Delete(reportName + ".xml");
            form.ClickTool(toolKey);
            DataSet ds = new DataSet();
            ds.ReadXml(reportName + ".xml");
            return ds;
        }

        private static IEnumerable<object> Values(DataTable table, string column)
        {
            // Ordering by ToString lets comparisons ignore the row order of the report.
            return table.Rows.Cast<DataRow>().Select(r => r[column]).OrderBy(v => v.ToString());
        }

        [Fact]
        public void DailyReport_NeedsALineAndATrade_ThenCarriesTheDaysRowsOfTheLine()
        {
            form.Get<CheckBox>("checkBox7").Checked = false;
            File.Delete("CrySaleBalance_1.xml");
            // Without a chosen line the print stops with a message.
            Assert.Equal(new[] { "请选择产线！" }, FormDriver.Answering(() => form.ClickTool("prt")));
            form.Get<CheckBox>("checkBox7").Checked = true;
            form.Get<CheckBox>("checkBox6").Checked = false;
            // With a line chosen but checkBox6 cleared, the print asks for the trade instead.
            Assert.Equal(new[] { "请选择是内贸还是外贸！" }, FormDriver.Answering(() => form.ClickTool("prt")));
            // Neither refusal writes the report file.
            Assert.False(File.Exists("CrySaleBalance_1.xml"));

            form.Get<CheckBox>("checkBox6").Checked = true;
            form.Get<ComboBox>("comboBox2").SelectedValue = "4001HB1";
            form.Get<DateTimePicker>("dateTimePicker1").Value = Data.Day2;
            // The daily report of 4001HB1 for Day2 lists P1, whose charge is dated Day2.
            DataSet report = Report("prt", "CrySaleBalance_1");
            Assert.Equal(new object[] { "P1" }, Values(report.Tables["dtMain"], "ASKPLANID"));
            // dtAddones carries the name printed for the chosen line.
            Assert.Equal("冷轧", report.Tables["dtAddones"].Rows[0]["PL"]);

            form.Get<ComboBox>("comboBox2").SelectedValue = "4001RZ1";
            form.Get<DateTimePicker>("dateTimePicker1").Value = Data.Day1;
            Assert.Equal(new object[] { "D1" }, Values(Report("prt", "CrySaleBalance_1").Tables["dtMain"], "ASKPLANID"));
        }

        [Fact]
        public void ContractUnitReports_OfAllLines()
        {
            // P3's charges add up to 800 + 300 + 24 = 1124, for 乙公司 (B2).
            Data.Charge("SEL_REALCONSINFO", "P3", "BL3", 800m, 300m, 24m, Data.Day1);
            // With D1's road charge set to NULL, the NVL in the sums counts it as 0: D1 adds 900 +
            // 305 = 1205.
            DbManager.GetInstance().ExecuteSql("UPDATE SEL_REALCONSINFO_SQ SET ROADCHARGE = NULL");
            form.Get<CheckBox>("checkBox7").Checked = false;
            form.Get<DateTimePicker>("dateTimePicker1").Value = Data.Day1;
            form.Get<DateTimePicker>("dateTimePicker2").Value = Data.Day2;
            // D1 and P3, whose charges are dated Day1, are listed; P1, charged on Day2, is not.
            Assert.Equal(new object[] { "D1", "P3" }, Values(Report("PRTPRACT", "CrySaleBalance_1").Tables["dtMain"], "ASKPLANID"));

            DataTable sums = Report("PRTMONT", "TransitHC_1").Tables["date"];
            DataRow first = sums.Rows.Cast<DataRow>().Single(r => r["BUYERCODE"].Equals("甲公司"));
            // 甲公司 combines D1 and P1: CON 2, all charges 1205 + 1324 = 2529, and transport with
            // road 900 + 1024 = 1924.
            Assert.Equal(new object[] { 2m, 2529m, 1924m }, new[] { first["CON"], first["TRANSCHARGE"], first["TRANSMONEY"] });
            // The older-line and hot-rolled parts are grouped by customer name, which gives one
            // row each for 甲公司 and 乙公司.
            Assert.Equal(2, sums.Rows.Count);
        }

        [Fact]
        public void SummaryPrintAndExport_CarryEachLinesSums()
        {
            form.Get<DateTimePicker>("dateTimePicker1").Value = Data.Day1;
            form.Get<DateTimePicker>("dateTimePicker2").Value = Data.Day2;
            DataSet report = Report("prtAll", "CrySaleBalance_4");
            // HB1 is P1's transport charge (1000), RZ1 is D1's (900), and LZ1 is 0 because NVL
            // turns the cold line's empty sum into 0.
            Assert.Equal(new object[] { 1000m, 900m, 0m }, new[] { report.Tables["dtMain"].Rows[0]["HB1"], report.Tables["dtAddRZ1"].Rows[0]["RZ1"], report.Tables["dtAddLZ1"].Rows[0]["LZ1"] });
            Assert.Equal(Data.Day2, report.Tables["dtAddones"].Rows[0]["ENDDATE"]);

            string path = Path.GetFullPath("summary.xls");
            File.Delete(path);
            // DoPrtTotal exports the summary, and its save dialog is answered with path.
            FormDriver.Answering(() => form.Call("DoPrtTotal"), path);
            HSSFWorkbook book = new HSSFWorkbook(File.OpenRead(path));
            // This form's export adds the hot-rolled and cold sheets after the six sheets of the
            // older lines.
            Assert.Equal(new[] { "dtMain", "dtAddones", "dtAddzb", "dtAddCX1", "dtAddCX2", "dtAddBC1", "dtAddRZ1", "dtAddLZ1" },
                Enumerable.Range(0, book.NumberOfSheets).Select(i => book.GetSheetName(i)));
            Assert.Equal(900, book.GetSheet("dtAddRZ1").GetRow(1).GetCell(0).NumericCellValue);
        }
    }
}
