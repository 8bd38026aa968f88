// Stand-in for the sale application server's BalanceManager (Core.Weldatia.SaleServer), written from
// the calls of both forms; its SQL follows the project's own queries in src/ (same tables, aliases
// and columns). The where fragments that the forms hand over are appended as they come:
// older lines a = SEL_REALCONSINFO, b = SEL_ASKVEHICLEPLANINFL; hot-rolled and cold lines
// b = SEL_REALCONSINFO_SQ, a = TBJ01_DLIV_DIR.
using System;
using System.Data;
using Core.Weldatia.SaleCommon.SaleCommonOperation.Data;

namespace Core.Weldatia.SaleServer
{
    public class BalanceManager
    {
        /// <summary>The lines kept in the hot-rolled and cold tables, and their PROD_LINE.</summary>
        private static readonly string[] SqLines = { "4001RZ1", "4001LZ1", "4001LT1" };
        private static readonly string[] SqProdLines = { "H", "C", "T" };

        private const string DailyOld = @"SELECT B.VEHICLEPLANNO, B.ASKPLAN_ID ASKPLANID,
 (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE = B.BUYERCODE) BUYERCODE,
 (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE = B.STATIONCODE) STATIONCODE,
 A.BILLNO, A.PLANDATE, A.TRANSCHARGE, A.ROADCHARGE, A.SERVICECHARGE,
 NVL(A.SERVICECHARGE,0)+NVL(A.TRANSCHARGE,0)+NVL(A.ROADCHARGE,0) ALLCHARGE
 FROM SEL_REALCONSINFO A, SEL_ASKVEHICLEPLANINFL B WHERE A.ASKPLAN_ID = B.ASKPLAN_ID
 AND B.TRANSTYPE = '101101' AND B.AFFIRMSTATUS = '1' AND (@p0 = '' OR B.PL = @p0) {0}";

        private const string DailySQ = @"SELECT a.TRAIN_DLIVNO VEHICLEPLANNO, a.DLIV_DIRNO ASKPLANID,
 (SELECT CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = a.CUST_CD) BUYERCODE,
 (SELECT SM_CFNM FROM TBZ00_COMMCD WHERE LG_CD = 'A01009' AND SM_CD = a.DEST_PCD) STATIONCODE,
 b.BILLNO, b.PLANDATE, b.TRANSCHARGE, b.ROADCHARGE, b.SERVICECHARGE,
 NVL(b.SERVICECHARGE,0)+NVL(b.TRANSCHARGE,0)+NVL(b.ROADCHARGE,0) ALLCHARGE
 FROM SEL_REALCONSINFO_SQ b, TBJ01_DLIV_DIR a WHERE b.ASKPLAN_ID = a.DLIV_DIRNO
 AND a.DLIV_TP = 'T' AND a.DLIV_PROG_CD = '03' AND (@p1 = '' OR a.PROD_LINE = @p1) {0}";

        private const string SumOld = @"SELECT (SELECT c.BUYERNAME FROM SEL_BUYERBASEINFO c WHERE c.BUYERCODE = B.BUYERCODE) BUYERCODE, COUNT(1) CON,
 SUM(NVL(A.SERVICECHARGE,0)+NVL(A.TRANSCHARGE,0)+NVL(A.ROADCHARGE,0)) TRANSCHARGE,
 SUM(NVL(A.TRANSCHARGE,0)+NVL(A.ROADCHARGE,0)) TRANSMONEY, SUM(NVL(A.SERVICECHARGE,0)) SERVICECHARGE
 FROM SEL_REALCONSINFO A, SEL_ASKVEHICLEPLANINFL B WHERE A.ASKPLAN_ID = B.ASKPLAN_ID
 AND B.TRANSTYPE = '101101' AND B.AFFIRMSTATUS = '1' AND (@p0 = '' OR B.PL = @p0) {0} GROUP BY B.BUYERCODE";

        private const string SumSQ = @"SELECT (SELECT CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = a.CUST_CD) BUYERCODE, COUNT(1) CON,
 SUM(NVL(b.SERVICECHARGE,0)+NVL(b.TRANSCHARGE,0)+NVL(b.ROADCHARGE,0)) TRANSCHARGE,
 SUM(NVL(b.TRANSCHARGE,0)+NVL(b.ROADCHARGE,0)) TRANSMONEY, SUM(NVL(b.SERVICECHARGE,0)) SERVICECHARGE
 FROM SEL_REALCONSINFO_SQ b, TBJ01_DLIV_DIR a WHERE b.ASKPLAN_ID = a.DLIV_DIRNO
 AND a.DLIV_TP = 'T' AND a.DLIV_PROG_CD = '03' AND (@p1 = '' OR a.PROD_LINE = @p1) {0} GROUP BY a.CUST_CD";

        /// <summary>日报表：当天的发运及运费，按运号。</summary>
        public DataSet DsBalance_1(string strWhere, string pl, string strWhereSQ)
        {
            return QueryLines("SELECT * FROM ({0}) T ORDER BY PLANDATE, VEHICLEPLANNO", DailyOld, strWhere, DailySQ, strWhereSQ, pl);
        }

        /// <summary>日报表（合同单位）：同日报表，按客户排列。</summary>
        public DataSet DsBalance_0001(string strWhere, string pl, string strWhereSQ)
        {
            return QueryLines("SELECT * FROM ({0}) T ORDER BY BUYERCODE, VEHICLEPLANNO", DailyOld, strWhere, DailySQ, strWhereSQ, pl);
        }

        /// <summary>月报表（合同单位）：按客户汇总运费、护路费和服务费。</summary>
        public DataSet DsBalance_Sum(string strWhere, string pl, string strWhereSQ)
        {
            return QueryLines(@"SELECT BUYERCODE, SUM(CON) CON, SUM(TRANSCHARGE) TRANSCHARGE, SUM(TRANSMONEY) TRANSMONEY,
 SUM(SERVICECHARGE) SERVICECHARGE FROM ({0}) T GROUP BY BUYERCODE ORDER BY BUYERCODE", SumOld, strWhere, SumSQ, strWhereSQ, pl);
        }

        /// <summary>
        /// The older lines' part (strWhere appended) and the hot-rolled and cold part (strWhereSQ
        /// appended) of the line pl: the one that holds it, or both when pl is empty.
        /// </summary>
        private static DataSet QueryLines(string outer, string oldSql, string strWhere, string sqSql, string strWhereSQ, string pl)
        {
            int sq = Array.IndexOf(SqLines, pl);
            string parts;
            if (pl == "")
                parts = string.Format(oldSql, strWhere) + " UNION ALL " + string.Format(sqSql, strWhereSQ);
            else if (sq >= 0)
                parts = string.Format(sqSql, strWhereSQ);
            else
                parts = string.Format(oldSql, strWhere);
            return DbManager.GetInstance().ReturnDataSetFromSqlStr(string.Format(outer, parts), pl, sq >= 0 ? SqProdLines[sq] : "");
        }

        /// <summary>职教 4001ZB1 的汇总（ZB1..ZB5 内贸, OUTZ1..OUTZ5 外贸）。</summary>
        public DataSet DsBalance_31(string strBegin, string strEnd, string strWhere)
        {
            return LineSummary("ZB", "OUTZ", "4001ZB1", strBegin, strEnd, strWhere);
        }

        /// <summary>轧焊提出 4001GX1 的汇总。</summary>
        public DataSet DsBalance_32(string strBegin, string strEnd, string strWhere)
        {
            return LineSummary("CX", "OUTCX", "4001GX1", strBegin, strEnd, strWhere);
        }

        /// <summary>轧焊尾提 4001GX2 的汇总。</summary>
        public DataSet DsBalance_33(string strBegin, string strEnd, string strWhere)
        {
            return LineSummary("CR", "OUTCR", "4001GX2", strBegin, strEnd, strWhere);
        }

        /// <summary>杯材 4001BC1 的汇总。</summary>
        public DataSet DsBalance_34(string strBegin, string strEnd, string strWhere)
        {
            return LineSummary("BC", "OUTBC", "4001BC1", strBegin, strEnd, strWhere);
        }

        /// <summary>
        /// One older line's charges from strBegin to strEnd (yyyyMMdd) in one row: transport, road,
        /// both, service and all charges, domestic (ISOUT '0') then export ('1').
        /// </summary>
        private static DataSet LineSummary(string prefix, string outPrefix, string pl, string strBegin, string strEnd, string strWhere)
        {
            string strSql = "SELECT " + SummaryColumns(prefix, outPrefix) + @" FROM SEL_REALCONSINFO a, SEL_ASKVEHICLEPLANINFL b
 WHERE b.ASKPLAN_ID = a.ASKPLAN_ID(+) " + strWhere + @"
 AND TRUNC(a.PLANDATE) BETWEEN TO_DATE(@p0, 'yyyyMMdd') AND TO_DATE(@p1, 'yyyyMMdd')
 AND b.TRANSTYPE = '101101' AND b.AFFIRMSTATUS = '1' AND b.PL = @p2";
            return DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql, strBegin, strEnd, pl);
        }

        /// <summary>The ten summary columns of the summary print, as in the form's Get*BalanceData.</summary>
        internal static string SummaryColumns(string prefix, string outPrefix)
        {
            string columns = "";
            foreach (string isOut in new[] { "0", "1" })
            {
                string name = isOut == "0" ? prefix : outPrefix;
                columns += string.Format(@"NVL(SUM(DECODE(B.ISOUT,'{0}',a.TRANSCHARGE,0)),0) {1}1,
 NVL(SUM(DECODE(B.ISOUT,'{0}',a.ROADCHARGE,0)),0) {1}2,
 NVL(SUM(DECODE(B.ISOUT,'{0}',NVL(a.TRANSCHARGE,0)+NVL(a.ROADCHARGE,0),0)),0) {1}3,
 NVL(SUM(DECODE(B.ISOUT,'{0}',a.SERVICECHARGE,0)),0) {1}4,
 NVL(SUM(DECODE(B.ISOUT,'{0}',NVL(a.SERVICECHARGE,0)+NVL(a.TRANSCHARGE,0)+NVL(a.ROADCHARGE,0),0)),0) {1}5", isOut, name);
                columns += isOut == "0" ? ",\n " : "";
            }
            return columns;
        }

        /// <summary>
        /// Saves each row (BILLNO, SERVICECHARGE, TRANSCHARGE, ROADCHARGE, ASKPLAN_ID, PLANDATE,
        /// ISPATCH, PERSON) into SEL_REALCONSINFO when ASKPLAN_ID is a plan of an older line, else
        /// into SEL_REALCONSINFO_SQ.
        /// </summary>
        public void UpdateConsWeight(DataSet ds)
        {
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                bool old = DbManager.GetInstance().ReturnDataSetFromSqlStr(
                    "SELECT ASKPLAN_ID FROM SEL_ASKVEHICLEPLANINFL WHERE ASKPLAN_ID = @p0", row["ASKPLAN_ID"]).Tables[0].Rows.Count > 0;
                SaveConsWeight(row, old ? "SEL_REALCONSINFO" : "SEL_REALCONSINFO_SQ");
            }
        }

        /// <summary>
        /// Updates the charges of the row's plan in table, or inserts them when the plan has none
        /// yet; a supplementary ticket (ISPATCH '1') also sets BPRQ to PLANDATE.
        /// </summary>
        internal static void SaveConsWeight(DataRow row, string table)
        {
            object[] values = { row["BILLNO"], row["SERVICECHARGE"], row["TRANSCHARGE"], row["ROADCHARGE"],
                row["PLANDATE"], row["ISPATCH"], row["PERSON"], row["ASKPLAN_ID"] };
            int count = DbManager.GetInstance().ExecuteSql("UPDATE " + table + @" SET BILLNO = @p0, SERVICECHARGE = @p1,
 TRANSCHARGE = @p2, ROADCHARGE = @p3, PLANDATE = @p4, ISPATCH = @p5, PERSON = @p6,
 BPRQ = CASE WHEN @p5 = '1' THEN @p4 ELSE BPRQ END WHERE ASKPLAN_ID = @p7", values);
            if (count == 0)
                DbManager.GetInstance().ExecuteSql("INSERT INTO " + table + @" (BILLNO, SERVICECHARGE, TRANSCHARGE, ROADCHARGE,
 PLANDATE, ISPATCH, PERSON, ASKPLAN_ID, BPRQ) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7,
 CASE WHEN @p5 = '1' THEN @p4 END)", values);
        }
    }
}
