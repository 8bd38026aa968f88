// Test rows: each test starts from empty business tables and inserts what it needs; the
// reference rows of db/schema.sql stay.
using System;
using System.Data;
using Core.Weldatia.SaleCommon.SaleCommonOperation.Data;

namespace Balance.Tests
{
    static class Data
    {
        /// <summary>Two past days, so that the wagons' pick times lie before SYSDATE.</summary>
        public static readonly DateTime Day1 = DateTime.Today.AddDays(-12);
        public static readonly DateTime Day2 = DateTime.Today.AddDays(-11);

        static DbManager Db
        {
            get { return DbManager.GetInstance(); }
        }

        public static void Clear()
        {
            foreach (string table in new[] { "SEL_ASKVEHICLEPLANINFL", "SEL_REALCONSINFO", "SEL_REALCONSINFO_SQ", "KCH_TURNOFFSENDLIST",
                "KCJ_TURNOFFSENDLIST", "KCZ_TURNOFFSENDLIST", "KCX_TURNOFFSENDLIST", "GY_T_MAT_FORECAST", "SEL_BUYERBASEINFO",
                "TBJ01_DLIV_DIR", "TBZ00_CUSTOMER", "TBH02_COIL_COMM", "C_TBL02_COIL_COMM", "TBC02_COIL_COMM" })
                Db.ExecuteSql("DELETE FROM " + table);
            Db.ExecuteSql("INSERT INTO SEL_BUYERBASEINFO (BUYERCODE, BUYERNAME) VALUES ('B1', '甲公司'), ('B2', '乙公司')");
            Db.ExecuteSql("INSERT INTO TBZ00_CUSTOMER (CUST_CD, CUST_NM) VALUES ('B1', '甲公司'), ('B2', '乙公司')");
        }

        /// <summary>A plan of an older line loaded on wagon on planDate (a KCX store wagon for the
        /// 4001GX lines, a KCH one otherwise).</summary>
        public static void OldPlan(string planId, string pl, string isOut, DateTime planDate, string wagon, string buyer)
        {
            Db.ExecuteSql(@"INSERT INTO SEL_ASKVEHICLEPLANINFL (ASKPLAN_ID, VEHICLEPLANNO, PL, TRANSTYPE, AFFIRMSTATUS, ISOUT,
 PLANDATE, BUYERCODE, LOADPOSITION, STEELCODE) VALUES (@p0, @p0, @p1, '101101', '1', @p2, @p3, @p4, 'LP01', 'SC01')", planId, pl, isOut, planDate, buyer);
            Db.ExecuteSql("INSERT INTO " + (pl.StartsWith("4001GX") ? "KCX" : "KCH") + @"_TURNOFFSENDLIST (TRAINWAGON, PLANVEHICLEID,
 PICKSTORAGETIME, ADDWEIGHT, ISVALID, SENDTYPE, VEHICLETYPE, PLD) VALUES (@p0, @p1, @p2, 60.5, '2', '0', '101101', @p3)", wagon, planId, planDate, pl);
        }

        /// <summary>A delivery of the hot-rolled (H), cold (C) or 4001LT1 (T) line with one coil.</summary>
        public static void SqPlan(string dlivNo, string prodLine, string isOut, DateTime planDate, string wagon, string customer)
        {
            Db.ExecuteSql(@"INSERT INTO TBJ01_DLIV_DIR (DLIV_DIRNO, DLIV_DIR_DATE, DLIV_TP, DLIV_PROG_CD, PROD_LINE, ISOUT, TRAIN_DLIVNO,
 ORDERNO, CUST_CD, GET_ON_PCD) VALUES (@p0, @p1, 'T', '03', @p2, @p3, @p0, @p4, @p5, '100010')",
                dlivNo, planDate.ToString("yyyyMMdd"), prodLine, isOut, "HT" + dlivNo + "001", customer);
            string coils = prodLine == "C" ? "C_TBL02_COIL_COMM" : prodLine == "T" ? "TBC02_COIL_COMM" : "TBH02_COIL_COMM";
            Db.ExecuteSql("INSERT INTO " + coils + @" (COIL_NO, TRANS_CAR_NO, DLIV_DIRNO, SHIP_DIR_DTIME, ACT_WGT)
 VALUES (@p0, @p1, @p2, @p3, 21.25)", "K" + dlivNo, wagon, dlivNo, planDate.ToString("yyyyMMdd") + "0800");
        }

        /// <summary>The charges of a plan, dated planDate (the charge's own date).</summary>
        public static void Charge(string table, string planId, string billNo, decimal trans, decimal service, decimal road, DateTime planDate)
        {
            Db.ExecuteSql("INSERT INTO " + table + @" (ASKPLAN_ID, BILLNO, TRANSCHARGE, SERVICECHARGE, ROADCHARGE, PLANDATE, ISPATCH)
 VALUES (@p0, @p1, @p2, @p3, @p4, @p5, '0')", planId, billNo, trans, service, road, planDate);
        }

        public static DataRow Saved(string table, string planId)
        {
            DataTable rows = Db.ReturnDataSetFromSqlStr("SELECT * FROM " + table + " WHERE ASKPLAN_ID = @p0", planId).Tables[0];
            return rows.Rows.Count == 0 ? null : rows.Rows[0];
        }
    }
}
