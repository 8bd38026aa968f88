// Stand-in for the hot-rolled coil sale server "Sale2q_3q_Server" (Core.Weldatia.Sale2q_3q_Server),
// written from FrmConsWeightTrainSQ's calls; its SQL follows the project's own 4001RZ1 queries in
// src/ (hot-rolled coil: TBJ01_DLIV_DIR with PROD_LINE 'H', SEL_REALCONSINFO_SQ, tbh02_coil_comm).
// The where fragments that the form hands over are appended as they come.
using System.Data;
using Core.Weldatia.SaleCommon.SaleCommonOperation.Data;
using Core.Weldatia.SaleServer;

namespace Core.Weldatia.Sale2q_3q_Server
{
    public class SqSaleOperate
    {
        /// <summary>
        /// The grid's rows (b = TBJ01_DLIV_DIR, c = the wagons' coils, a = the charges); CONSDATE and
        /// PLANDATE come as 'yyyy-MM-dd' text, the type of the form's dtMain columns.
        /// </summary>
        public DataSet GetConsWeightDB(string strWhere)
        {
            return DbManager.GetInstance().ReturnDataSetFromSqlStr(@"select case when b.GET_ON_PCD='100010' then '热轧厂' else '冷轧厂' END loadposition, '' category,
 c.coun, c.TRAINWAGON askplan_id, b.Dliv_Dirno askplan_id1, TO_CHAR(C.pickstoragetime, 'YYYY-MM-DD') CONSDATE, a.BILLNO, a.SERVICECHARGE, a.TRANSCHARGE, a.RoadCharge,
 nvl(a.servicecharge, 0) + nvl(a.transcharge, 0) + nvl(a.roadcharge, 0) allcharge, c.ACADWEIGHT,
 (select nvl(ZDHB_JZ,0) FROM GY_T_MAT_FORECAST@link_tqmes WHERE FORECAST_NO=b.Dliv_Dirno) REALWEIGHT, B.TRAIN_DLIVNO VEHICLEPLANNO,
 SUBSTR(B.ORDERNO,1,LENGTH(ORDERNO)-3) pactno, b.Dliv_Dirno askplanid, invoiceno, (select CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = B.CUST_CD) BUYERCODE,
 F_GET_SHDW(B.ORDERNO,'2') REINCEPTCORP, (SELECT CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = B.ORD_CUST_CD) INCEPTCORPCODE,
 (SELECT TBZ00_COMMCD.SM_CFNM FROM TBZ00_COMMCD WHERE TBZ00_COMMCD.SM_CD = B.DEST_PCD AND TBZ00_COMMCD.LG_CD='A01009') stationcode,
 (SELECT SM_CFNM FROM TBZ00_COMMCD WHERE LG_CD = 'A01009' AND SM_CD=B.ARRIVAL_CD) SHUIYUN,
 TO_CHAR(TO_DATE(B.DLIV_DIR_DATE,'YYYY-MM-DD'), 'YYYY-MM-DD') plandate, A.BPRQ PLANDATE1, '' traintype, a.ispatch, C.REMARK
 from SEL_REALCONSINFO_SQ a, TBJ01_DLIV_DIR b, (select TRANS_CAR_NO TRAINWAGON, DLIV_DIRNO PLANVEHICLEID, max(SHIP_DIR_DTIME) CONSDATE, sum(act_wgt) ACADWEIGHT,
 count(1) coun, max(CASE WHEN LENGTH(SHIP_DIR_DTIME)<8 THEN NULL ELSE TO_DATE(SUBSTR(SHIP_DIR_DTIME,0,8),'YYYY-MM-DD') END) pickstoragetime, '' REMARK
 from tbh02_coil_comm group by TRANS_CAR_NO, DLIV_DIRNO) c
 where b.Dliv_Dirno = a.askplan_id(+) and c.PLANVEHICLEID(+) = b.Dliv_Dirno and b.dliv_tp='T' AND B.PROD_LINE='H' and b.dliv_prog_cd = '03' " + strWhere);
        }

        /// <summary>日报表：当天的发运及运费（b.plandate, a.isout）。</summary>
        public DataSet DsBalance_1(string strWhere)
        {
            return new BalanceManager().DsBalance_1("", "4001RZ1", strWhere);
        }

        /// <summary>日报表（合同单位）。</summary>
        public DataSet DsBalance_0001(string strWhere)
        {
            return new BalanceManager().DsBalance_0001("", "4001RZ1", strWhere);
        }

        /// <summary>月报表（合同单位）：按客户汇总。</summary>
        public DataSet DsBalance_Sum(string strWhere)
        {
            return new BalanceManager().DsBalance_Sum("", "4001RZ1", strWhere);
        }

        /// <summary>
        /// The hot-rolled line's charges from strBegin to strEnd (yyyyMMdd) in one row, as the form's
        /// DsBalance_3SQ, which leaves the where aside.
        /// </summary>
        public DataSet DsBalance_3(string strBegin, string strEnd, string strWhere)
        {
            return DbManager.GetInstance().ReturnDataSetFromSqlStr("select " + BalanceManager.SummaryColumns("RZ", "OUTRZ") + @"
 from sel_realconsinfo_SQ a, tbj01_dliv_dir b where b.dliv_dirno = a.askplan_id(+)
 and trunc(a.plandate) between to_date(@p0, 'yyyyMMdd') and to_date(@p1, 'yyyyMMdd')
 and b.dliv_tp = 'T' and b.dliv_prog_cd = '03' and b.PROD_LINE = 'H'", strBegin, strEnd);
        }

        /// <summary>Saves the charges of each row of the form's Table1 into SEL_REALCONSINFO_SQ.</summary>
        public void UpdateConsWeight(DataSet ds)
        {
            foreach (DataRow row in ds.Tables[0].Rows)
                BalanceManager.SaveConsWeight(row, "SEL_REALCONSINFO_SQ");
        }
    }
}
