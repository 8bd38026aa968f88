// The rules that the jobs rest on: the Oracle client stand-in's rewrite, the servers' sums and
// saves, and the keys and switches of the forms' edit and filter areas.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Core.Mes.ClientFrameWork;
using Core.Weldatia.SaleCommon.SaleCommonOperation.Data;
using Core.Weldatia.SaleServer;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Balance.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// Each test starts from cleared data with three plans on Day1, where P1 and P3 carry "0"
        /// and P2 carries "1", but only P1 and P2 get a charge. This leaves P3 as the plan without
        /// a charge for the outer-join and sum checks.
        /// </summary>
        public RulesTests()
        {
            Data.Clear();
            Data.OldPlan("P1", "4001GX1", "0", Data.Day1, "4812345", "B1");
            Data.OldPlan("P2", "4001GX1", "1", Data.Day1, "4912345", "B2");
            Data.OldPlan("P3", "4001GX1", "0", Data.Day1, "4712345", "B2");
            Data.Charge("SEL_REALCONSINFO", "P1", "BL1", 800m, 300m, 24m, Data.Day1);
            Data.Charge("SEL_REALCONSINFO", "P2", "BL2", 100m, 50m, 10m, Data.Day2);
        }

        /// <summary>
        /// Runs the SQL through the shared DbManager instance and returns only the first table of
        /// the result set.
        /// </summary>
        private static DataTable Query(string sql)
        {
            return DbManager.GetInstance().ReturnDataSetFromSqlStr(sql).Tables[0];
        }

        [Fact]
        public void OuterJoinMark_KeepsPlansWithoutCharges_WhileOtherConditionsStillFilter()
        {
            // Both join conditions carry the (+) mark, so all three plans come back. Only P1
            // matches BL1, so P2 and P3 get DBNull in place of a bill number.
            DataTable rows = Query(@"select b.askplan_id, a.billno from sel_realconsinfo a, sel_askvehicleplaninfl b
 where b.askplan_id = a.askplan_id(+) and a.billno(+) = 'BL1' order by b.askplan_id");
            Assert.Equal(new object[] { "P1", "BL1", "P2", DBNull.Value, "P3", DBNull.Value }, rows.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
            // Without (+) on the billno filter, the condition applies after the join and drops the
            // null rows, leaving just P1.
            Assert.Single(Query("select b.askplan_id from sel_realconsinfo a, sel_askvehicleplaninfl b where b.askplan_id = a.askplan_id(+) and a.billno = 'BL1'").Rows);
        }

        [Fact]
        public void Results_ComeAsOracleGivesThem_AndLiteralsStayAsWritten()
        {
            // Date arithmetic is day based: 2024-01-05 minus 30 days gives 2023-12-06. The string
            // literal contains (+) and SYSDATE and must not be rewritten.
            DataTable row = Query(@"select count(1) n, to_date('20240105', 'YYYY-MM-DD') - 30 d, 'a@b (+) SYSDATE' t
 from (select 1 x from dual union all select 2 from dual)");
            Assert.Equal(new object[] { 2m, new DateTime(2023, 12, 6), "a@b (+) SYSDATE" }, row.Rows[0].ItemArray);
            // Unquoted aliases come back upper-cased, and count comes back as a decimal.
            Assert.Equal(new[] { "N", "D", "T" }, row.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        [Fact]
        public void LineSummary_SumsTheLinesDomesticAndExportCharges_AndTakesTheWhere()
        {
            // This charge is dated five days after Day2, outside the begin–end range, so its 999
            // must not show up in any sum.
            Data.Charge("SEL_REALCONSINFO", "P3", "BL3", 999m, 0m, 0m, Data.Day2.AddDays(5));
            string begin = Data.Day1.ToString("yyyyMMdd"), end = Data.Day2.ToString("yyyyMMdd");
            DataRow sums = new BalanceManager().DsBalance_32(begin, end, "").Tables[0].Rows[0];
            // P1's 800 and 24 give 824, and adding 300 gives 1124. P2's 100 and 10 give 110, and
            // adding 50 gives 160. The first five columns hold P1's figures and the last five hold
            // P2's.
            Assert.Equal(new object[] { 800m, 24m, 824m, 300m, 1124m, 100m, 10m, 110m, 50m, 160m }, sums.ItemArray);
            Assert.Equal("CX1", sums.Table.Columns[0].ColumnName);
            Assert.Equal("OUTCX5", sums.Table.Columns[9].ColumnName);
            // A where clause that matches nothing still yields one row, with every sum 0 and none
            // DBNull.
            Assert.All(new BalanceManager().DsBalance_32(begin, end, " and 1=2").Tables[0].Rows[0].ItemArray, v => Assert.Equal(0m, v));
        }

        [Fact]
        public void SavingAnExistingCharge_UpdatesIt_AndKeepsItsSupplementDate()
        {
            // Sets BPRQ first, because the saved row carries no BPRQ column and the test then
            // checks that the update leaves it as Day2.
            DbManager.GetInstance().ExecuteSql("UPDATE SEL_REALCONSINFO SET BPRQ = @p0 WHERE ASKPLAN_ID = 'P1'", Data.Day2);
            DataSet ds = new DataSet();
            DataTable table = ds.Tables.Add("Table1");
            foreach (string column in new[] { "BILLNO", "SERVICECHARGE", "TRANSCHARGE", "ASKPLAN_ID", "PLANDATE", "ISPATCH", "PERSON", "ROADCHARGE" })
                table.Columns.Add(column, typeof(object));
            table.Rows.Add("BL9", 1m, 2m, "P1", Data.Day1, "0", "tester", 3m);
            new BalanceManager().UpdateConsWeight(ds);

            DataRow saved = Data.Saved("SEL_REALCONSINFO", "P1");
            Assert.Equal(new object[] { "BL9", 1m, 2m, 3m, Data.Day2, "tester" },
                new[] { saved["BILLNO"], saved["SERVICECHARGE"], saved["TRANSCHARGE"], saved["ROADCHARGE"], saved["BPRQ"], saved["PERSON"] });
            // Still two rows, so the save updated P1 instead of inserting.
            Assert.Equal(2, Query("select * from sel_realconsinfo").Rows.Count);
        }

        /// <summary>
        /// On the SQ form, the service fee is 12.5 times the road fee for 24, 24.4 and 28. A fee of
        /// 25 leaves the preset 99 in place. The other form sets 0.
        /// </summary>
        [Theory]
        [InlineData("FrmConsWeightTrainSQ", 24, 300)]
        [InlineData("FrmConsWeightTrainSQ", 24.4, 305)]
        [InlineData("FrmConsWeightTrainSQ", 28, 350)]
        [InlineData("FrmConsWeightTrainSQ", 25, 99)]
        [InlineData("FrmConsWeightTrain", 24, 0)]
        public void RoadFeeEnter_SetsTheServiceFee(string formName, double roadFee, double serviceFee)
        {
            FrmBase form = FormDriver.Open(formName);
            // The preset 99 makes an untouched field visible.
            form.Get<UltraNumericEditor>("ultraNumericEditor2").Value = 99m;
            form.Get<UltraNumericEditor>("ultraNumericEditor3").Value = (decimal)roadFee;
            // The key handler is called by name with an Enter key event, not through a real
            // keystroke.
            form.Call("ultraNumericEditor3_KeyDown", form, new KeyEventArgs(Keys.Enter));
            Assert.Equal((decimal)serviceFee, form.Get<UltraNumericEditor>("ultraNumericEditor2").Value);
            form.Close();
        }

        [Fact]
        public void GroupAndFilterBoxes_ShowTheGroupByBoxAndTheFilterRow()
        {
            // Two plans dated today, so the SQ form loads both on opening.
            Data.SqPlan("D1", "H", "0", DateTime.Today, "5012345", "B1");
            Data.SqPlan("D2", "H", "0", DateTime.Today, "5212345", "B2");
            FrmBase form = FormDriver.Open("FrmConsWeightTrainSQ");
            Assert.Equal(2, form.Grid().Rows.Count);

            // checkBox1 shows and hides the group-by box.
            form.Get<CheckBox>("checkBox1").Checked = true;
            Assert.False(form.Grid().DisplayLayout.GroupByBox.Hidden);
            form.Get<CheckBox>("checkBox1").Checked = false;
            Assert.True(form.Grid().DisplayLayout.GroupByBox.Hidden);

            // checkBox2 turns on the filter row.
            form.Get<CheckBox>("checkBox2").Checked = true;
            Assert.Equal(DefaultableBoolean.True, form.Grid().DisplayLayout.Override.AllowRowFiltering);
            form.Grid().Controls.Find("Filter_BUYERCODE", true)[0].Text = "乙";
            // Pumping messages lets the typed filter take effect before the rows are read.
            FormDriver.Pump();
            Assert.Equal(new[] { "D2" }, form.Column("ASKPLANID"));
            // Unchecking clears the filter, so both plans return.
            form.Get<CheckBox>("checkBox2").Checked = false;
            FormDriver.Pump();
            Assert.Equal(2, form.Grid().Rows.Count);
            form.Close();
        }
    }
}
