// The jobs of FrmConsWeightTrainSQ (hot-rolled coil), driven through the form as a user would.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core.Mes.ClientFrameWork;
using Infragistics.Win.UltraWinEditors;
using NPOI.HSSF.UserModel;
using Xunit;

namespace Balance.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts from freshly cleared tables
    /// and a newly opened form. Dispose closes the form afterwards. Test parallelization is
    /// switched off for the assembly because all tests share the database and the UI thread.
    /// </summary>
    public class FrmConsWeightTrainSQTests : IDisposable
    {
        private readonly FrmBase form;

        public FrmConsWeightTrainSQTests()
        {
            Data.Clear();
            // D1 and D2 are domestic hot-rolled deliveries on Day1 and Day2. D3 is an export
            // delivery on Day1. D4 belongs to the cold line (C), so it must never appear in this
            // form, whose query keeps only PROD_LINE 'H'.
            Data.SqPlan("D1", "H", "0", Data.Day1, "5012345", "B1");
            Data.SqPlan("D2", "H", "0", Data.Day2, "5212345", "B2");
            Data.SqPlan("D3", "H", "1", Data.Day1, "5312345", "B1");
            Data.SqPlan("D4", "C", "0", Data.Day1, "5412345", "B1");
            // Only D1 has a charge row: transport 900, service 305, road 24.4. Every other
            // delivery starts uncharged.
            Data.Charge("SEL_REALCONSINFO_SQ", "D1", "BS1", 900m, 305m, 24.4m, Data.Day1);
            form = FormDriver.Open("FrmConsWeightTrainSQ");
            // The query range is Day1 to Day2, which covers all four deliveries by date.
            form.Get<DateTimePicker>("dateTimePicker1").Value = Data.Day1;
            form.Get<DateTimePicker>("dateTimePicker2").Value = Data.Day2;
        }

        public void Dispose()
        {
            form.Close();
        }

        [Fact]
        public void Query_ShowsTheHotRolledRowsOfTheDatesAndTheTrade()
        {
            form.ClickTool("query");
            // With the default trade choice only the domestic rows D1 and D2 are shown; D3 is
            // export and D4 is cold. The transport summary shows 900 because D1 is the only
            // charged row.
            Assert.Equal(new[] { "D1", "D2" }, form.Column("ASKPLANID").OrderBy(s => s));
            Assert.Equal("900", form.Grid().Controls.Find("Summary_TRANSCHARGE", true)[0].Text);

            // Selecting the export entry (index 1) reloads the grid without another query click.
            // The pump lets that run before the column is read.
            form.Get<ComboBox>("comboBox1").SelectedIndex = 1;
            FormDriver.Pump();
            Assert.Equal(new[] { "D3" }, form.Column("ASKPLANID"));
        }

        [Fact]
        public void SelectingARow_FillsTheEditFields()
        {
            form.ClickTool("query");
            form.Grid().ActiveRow = form.Grid().Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().First(r => r.Cells["ASKPLANID"].Value.Equals("D1"));
            // Activating D1 copies its charge row into the edit area: BILLNO into eTrainsNo, then
            // transport, service and road into editors 1, 2 and 3.
            Assert.Equal("BS1", form.Get<TextBox>("eTrainsNo").Text);
            Assert.Equal(900m, form.Get<UltraNumericEditor>("ultraNumericEditor1").Value);
            Assert.Equal(305m, form.Get<UltraNumericEditor>("ultraNumericEditor2").Value);
            Assert.Equal(24.4m, form.Get<UltraNumericEditor>("ultraNumericEditor3").Value);
        }

        [Fact]
        public void Edit_SavesTheChargesAndShowsThemAfterTheRequery()
        {
            form.ClickTool("query");
            Activate("D2");
            form.Get<TextBox>("eTrainsNo").Text = "BS2";
            form.Get<UltraNumericEditor>("ultraNumericEditor1").Value = 1200m;
            form.Get<UltraNumericEditor>("ultraNumericEditor2").Value = 350m;
            form.Get<UltraNumericEditor>("ultraNumericEditor3").Value = 28m;
            // D2 has no charge row yet, so the save's UPDATE matches no rows and the INSERT
            // creates one.
            form.ClickTool("edit");

            DataRow saved = Data.Saved("SEL_REALCONSINFO_SQ", "D2");
            // PLANDATE is saved as Day2, D2's own delivery date, and ISPATCH is "0" because this
            // is an ordinary edit.
            Assert.Equal(new object[] { "BS2", 1200m, 350m, 28m, "0", Data.Day2 },
                new[] { saved["BILLNO"], saved["TRANSCHARGE"], saved["SERVICECHARGE"], saved["ROADCHARGE"], saved["ISPATCH"], saved["PLANDATE"] });
            // The grid cell shows 1200 after the edit, so the edit tool requeries the grid.
            Assert.Equal(1200m, Cell("D2", "TRANSCHARGE"));
        }

        [Fact]
        public void SupplementaryTicket_PutsTheRowIntoTheDailyReportOfItsDate()
        {
            form.ClickTool("query");
            Activate("D2");
            form.Get<UltraNumericEditor>("ultraNumericEditor1").Value = 500m;
            // dateTimePicker3 holds the date of the supplementary ticket. Setting it to Day1 moves
            // D2, delivered on Day2, into Day1's charges.
            form.Get<DateTimePicker>("dateTimePicker3").Value = Data.Day1;
            // The supplementary save has no toolbar tool, so its click handler is invoked through
            // reflection.
            form.Call("button2_Click", form, EventArgs.Empty);
            // With ISPATCH "1" the save copies PLANDATE into BPRQ, so BPRQ equals Day1.
            Assert.Equal(Data.Day1, Data.Saved("SEL_REALCONSINFO_SQ", "D2")["BPRQ"]);

            DataSet report = Report("prt", "CrySaleBalance_1");
            // The daily report for Day1 now lists D2 beside D1, because both charge rows are dated
            // Day1.
            Assert.Equal(new[] { "D1", "D2" }, report.Tables["dtMain"].Rows.Cast<DataRow>().Select(r => r["ASKPLANID"]).OrderBy(s => s));
            Assert.Equal("热轧线", report.Tables["dtAddones"].Rows[0]["PL"]);
        }

        [Fact]
        public void ContractUnitReports_CarryTheDaysRowsAndTheCustomerSums()
        {
            // D3's charges add up to 700 + 300 + 24 = 1024.
            Data.Charge("SEL_REALCONSINFO_SQ", "D3", "BS3", 700m, 300m, 24m, Data.Day1);
            // With the export entry selected, D1 and D2 drop out, and only D3 is left for both
            // reports.
            form.Get<ComboBox>("comboBox1").SelectedIndex = 1;
            Assert.Equal(new object[] { "D3" }, Report("PRTPRACT", "CrySaleBalance_1").Tables["dtMain"].Rows.Cast<DataRow>().Select(r => r["ASKPLANID"]));

            DataTable sums = Report("PRTMONT", "TransitHC_1").Tables["date"];
            // The monthly sum has one row for 甲公司 (B1), holding D3 alone: CON is 1, and
            // TRANSCHARGE is all three charges together, 1024.
            Assert.Equal(new object[] { "甲公司", 1m, 1024m }, new[] { sums.Rows[0]["BUYERCODE"], sums.Rows[0]["CON"], sums.Rows[0]["TRANSCHARGE"] });
        }

        [Fact]
        public void SummaryPrintAndExport_CarryEachLinesSums()
        {
            // Z1 is an older-line plan on 4001ZB1 with transport 800, which feeds the ZB columns
            // of the dtAddzb table.
            Data.OldPlan("Z1", "4001ZB1", "0", Data.Day1, "4512345", "B1");
            Data.Charge("SEL_REALCONSINFO", "Z1", "BZ1", 800m, 300m, 24m, Data.Day1);
            DataSet report = Report("prtAll", "CrySaleBalance_4-1");
            // RZ1 is the domestic transport sum of the hot-rolled line, and D1's 900 is the only
            // charge behind it.
            Assert.Equal(900m, report.Tables["dtMain"].Rows[0]["RZ1"]);
            Assert.Equal(800m, report.Tables["dtAddzb"].Rows[0]["ZB1"]);

            // The file is deleted first, so an export that writes nothing cannot pass on a file
            // left by an earlier run.
            string path = Path.GetFullPath("summary-sq.xls");
            File.Delete(path);
            FormDriver.Answering(() => form.Call("DoPrtTotal"), path);
            HSSFWorkbook book = new HSSFWorkbook(File.OpenRead(path));
            // Each table of the summary becomes one sheet named after it, in this order.
            Assert.Equal(new[] { "dtMain", "dtAddones", "dtAddzb", "dtAddCX1", "dtAddCX2", "dtAddBC1" }, Enumerable.Range(0, book.NumberOfSheets).Select(i => book.GetSheetName(i)));
            // Row 0 of a sheet holds the headers, so the first data value, RZ1 = 900, sits in row
            // 1.
            Assert.Equal(900, book.GetSheet("dtMain").GetRow(1).GetCell(0).NumericCellValue);
        }

        [Fact]
        public void ReadOnlyKey_HidesTheEditAreaAndTheEditTool()
        {
            // Opening a second form with "menu@8" gives the read-only layout: the edit area and
            // the edit tool are hidden, and querying stays available.
            FrmBase readOnly = FormDriver.Open("FrmConsWeightTrainSQ", "menu@8");
            Assert.False(readOnly.Get<Control>("ultraExpandableGroupBox1").Visible);
            Assert.False(FormDriver.All(readOnly).OfType<Button>().First(b => b.Name == "edit").Visible);
            Assert.True(FormDriver.All(readOnly).OfType<Button>().First(b => b.Name == "query").Visible);
            readOnly.Close();
        }

        private void Activate(string planId)
        {
            // Setting ActiveRow fires the form's row handler, which fills the edit fields. First
            // throws if the plan is not in the grid.
            form.Grid().ActiveRow = form.Grid().Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().First(r => r.Cells["ASKPLANID"].Value.Equals(planId));
        }

        private object Cell(string planId, string key)
        {
            return (form.Grid().Rows.Cast<Infragistics.Win.UltraWinGrid.UltraGridRow>().First(r => r.Cells["ASKPLANID"].Value.Equals(planId)).Cells[key].Value);
        }

        /// <summary>Clicks a print tool and reads the DataSet that the report stand-in wrote.</summary>
        private DataSet Report(string toolKey, string reportName)
        {
            // The XML is deleted before the click, so a print that writes nothing fails in ReadXml
            // instead of reading an older file. Paths are relative to the working directory.
            File.Delete(reportName + ".xml");
            form.ClickTool(toolKey);
            DataSet ds = new DataSet();
            ds.ReadXml(reportName + ".xml");
            return ds;
        }
    }
}
