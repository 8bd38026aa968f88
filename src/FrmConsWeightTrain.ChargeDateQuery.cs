/*
 * Builds one SQL text for a report of plan charges and loaded weights, runs it, and returns the
 * rows as a DataSet. GetConsWeightDB_1 picks the text by the value of strWhere1. It fills
 * placeholders with the begin and end times and with filter fragments the caller passes as raw
 * SQL. It then passes pbState[0] to UpdateProcessBar through pbStatus.Invoke and hands the text to
 * DbManager. Plan-keyed branches start from SEL_ASKVEHICLEPLANINFL and join charges and per-wagon
 * pick totals; delivery-keyed branches start from TBJ01_DLIV_DIR and total coil tables instead.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Core.Mes.ClientFrameWork;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Core.Weldatia.SaleCommon.SaleCommonOperation.Data;

namespace Core.Weldatia.Balance
{
    public partial class FrmConsWeightTrain : FrmBase
    {

        /// <summary>
        /// 重载方法
        /// </summary>
        /// <param name="vBegin">开始时间</param>
        /// <param name="vEnd">结束时间</param>
        /// <param name="strWhere">钢种代码条件</param>
        /// <param name="strWhere1">出库类型条件</param>
        /// <param name="strWhere2">出库类型条件2</param>
        /// <param name="pbState">显示</param>
        /// <returns>返回数据集</returns>
        public DataSet GetConsWeightDB_1(string vBegin, string vEnd, string strWhere, string strWhere1, string strWhere2, int[] pbState)
        {
            // Stays empty unless a case below assigns it. If strWhere1 matches no label, this
            // empty text is what reaches ReturnDataSetFromSqlStr. That includes a null strWhere1,
            // because a null string matches no case label, not even the empty one.
            string strSql1 = "";
            // The key picks the query shape and also decides which arguments are used. The
            // plan-keyed cases write strWhere1 back into the SQL as the required B.PL value, so
            // the label and the filter always agree. The 4001RZ1, 4001LZ1 and 4001LT1 cases use
            // only strWhere2 and ignore vBegin, vEnd and strWhere. The empty key uses every
            // argument except strWhere1.
            switch (strWhere1)
            {

                // 4001HB1 reads plan rows with TRANSTYPE '101101', AFFIRMSTATUS '1' and PL equal
                // to the key, and attaches C, a total of pick records per wagon and plan. C is
                // aggregated twice. KCH, KCJ (only serials starting with H or Z) and KCZ are each
                // grouped by TRAINWAGON and PLANVEHICLEID, then their union is grouped again, so a
                // pair found in two tables gives one row. Example: three KCH rows of ADDWEIGHT 10
                // and two KCZ rows of 15 become (30, 3) and (30, 2), then ACADWEIGHT 60 and COUN
                // 5.
                case "4001HB1":
                    // Placeholders: {0} is vBegin, {1} is vEnd, {2} is strWhere appended verbatim
                    // after the last condition, and {3} is strWhere1. String.Format fills every
                    // repeat of {0}, so vBegin bounds both the plan-date range and the pick
                    // window. Both times must match 'YYYY-MM-DD HH24:MI:SS', or TO_DATE fails the
                    // whole query. The pick window runs from 30 days before vBegin up to SYSDATE,
                    // not vEnd, so a pick made after vEnd still counts for a plan inside the
                    // range. strWhere must be empty or start with AND; a null argument formats as
                    // empty.
                    strSql1 = string.Format(
                  @"SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                           NVL(A.SERVICECHARGE,0)+NVL(A.TRANSCHARGE,0)+NVL(A.ROADCHARGE,0)     ALLCHARGE,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE = B.BUYERCODE)           BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                            (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH,C.REMARK
                    FROM SEL_REALCONSINFO A,SEL_ASKVEHICLEPLANINFL B,
                   (select TRAINWAGON , PLANVEHICLEID, MAX(CONSDATE) CONSDATE, SUM(ACADWEIGHT) ACADWEIGHT,sum(coun) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK from
       (SELECT TRAINWAGON, PLANVEHICLEID, MAX(PICKSTORAGETIME) CONSDATE, SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
        FROM KCH_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND  ISVALID='2'
                   AND SENDTYPE IN('0','6')
                   AND VEHICLETYPE='101101'
                   AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON, PLANVEHICLEID
     UNION ALL   SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND (SERIALNUMBER LIKE 'H%' OR SERIALNUMBER LIKE 'Z%')       AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCZ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) group by  TRAINWAGON,PLANVEHICLEID) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.PLANVEHICLEID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL ='{3}'
                    AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                  {2} ", vBegin, vEnd, strWhere,strWhere1);
                    // A plan whose picks span two wagons joins two C rows, so it appears twice in
                    // the result, once per wagon, each row with that wagon's own weight and count.
                    break;

                // 4001ZB1 runs the same SQL text as 4001HB1; only the B.PL value differs, and it
                // arrives through {3}. A change to the columns, the stock-table union or the
                // filters has to be made in both cases and in the matching branches of the
                // empty-key text, or the per-key and combined results no longer agree.
                case "4001ZB1":
                    // Joins use the (+) outer-join marker. C is optional: a plan with no pick
                    // records still appears, with null COUN, ACADWEIGHT, CONSDATE and wagon
                    // column. A is marked optional too, but the A.PLANDATE range carries no marker
                    // and a null date never satisfies BETWEEN. So only plans with a
                    // SEL_REALCONSINFO row dated inside the range are returned. The DUMMYSENDFLAG
                    // test needs its IS NULL arm, because null <> '1' is unknown and would drop
                    // unflagged rows.
                    strSql1 = string.Format(
           @"SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                          NVL(A.SERVICECHARGE, 0) + NVL(A.TRANSCHARGE, 0) +  NVL(A.ROADCHARGE, 0) ALLCHARGE,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE=B.BUYERCODE)BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                           (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH,C.REMARK
                    FROM SEL_REALCONSINFO A,
                        SEL_ASKVEHICLEPLANINFL B,
                        (select TRAINWAGON , PLANVEHICLEID, MAX(CONSDATE) CONSDATE, SUM(ACADWEIGHT) ACADWEIGHT,sum(coun) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK from
       (SELECT TRAINWAGON, PLANVEHICLEID, MAX(PICKSTORAGETIME) CONSDATE, SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCH_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND  ISVALID='2'
                   AND SENDTYPE IN('0','6')
                   AND VEHICLETYPE='101101'
                    AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON, PLANVEHICLEID
     UNION ALL   SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND (SERIALNUMBER LIKE 'H%' OR SERIALNUMBER LIKE 'Z%')       AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCZ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) group by  TRAINWAGON,PLANVEHICLEID) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.PLANVEHICLEID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL ='{3}'
                    AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                  {2} ", vBegin, vEnd, strWhere, strWhere1);
                    break;

                // The empty key returns every line at once by chaining seven SELECTs with UNION
                // ALL. First come the HB1, ZB1, GX1, GX2 and BC1 plan queries, with PL written as
                // literals because {3} would be empty here. Then come two delivery queries over
                // TBJ01_DLIV_DIR: one for PROD_LINE 'H' or 'L' totalled from tbh02_coil_comm, and
                // one for PROD_LINE 'C' totalled from C_TBL02_COIL_COMM. Unlike the standalone GX1
                // and GX2 cases, the KCX parts in this text carry no PLD condition.
                case "":
                    // UNION ALL keeps duplicates and takes column names from the first SELECT, so
                    // every branch must list the same number of columns in the same order with
                    // compatible types. That is why the BC1 branch supplies '' REMARK (its C has
                    // no REMARK) and the delivery branches supply '' CATEGORY and '' TRAINTYPE.
                    // {0}, {1} and {2} recur in each plan branch. {4}, which is strWhere2, is
                    // appended to the two delivery branches, where its aliases A, B and C name
                    // different tables.
                    strSql1 = string.Format(
                   @"SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                          NVL(A.SERVICECHARGE, 0) + NVL(A.TRANSCHARGE, 0) +  NVL(A.ROADCHARGE, 0) allcharge,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE=B.BUYERCODE)BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                           (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH,C.REMARK
                    FROM SEL_REALCONSINFO A,
                        SEL_ASKVEHICLEPLANINFL B,
                        (select TRAINWAGON , PLANVEHICLEID, MAX(CONSDATE) CONSDATE, SUM(ACADWEIGHT) ACADWEIGHT,sum(coun) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK from
       (SELECT TRAINWAGON, PLANVEHICLEID, MAX(PICKSTORAGETIME) CONSDATE, SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCH_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND  ISVALID='2'
                   AND SENDTYPE IN('0','6')
                   AND VEHICLETYPE='101101'
                   AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON, PLANVEHICLEID
     UNION ALL   SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND (SERIALNUMBER LIKE 'H%' OR SERIALNUMBER LIKE 'Z%')       AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCZ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) group by  TRAINWAGON,PLANVEHICLEID) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.PLANVEHICLEID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL = '4001HB1'
                    AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                  {2} UNION
                  ALL
                  SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                         NVL(A.SERVICECHARGE, 0) + NVL(A.TRANSCHARGE, 0) +  NVL(A.ROADCHARGE, 0) ALLCHARGE,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE=B.BUYERCODE)BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                           (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH,C.REMARK
                    FROM SEL_REALCONSINFO A,
                        SEL_ASKVEHICLEPLANINFL B,
                        (select TRAINWAGON , PLANVEHICLEID, MAX(CONSDATE) CONSDATE, SUM(ACADWEIGHT) ACADWEIGHT,sum(coun) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK from
       (SELECT TRAINWAGON, PLANVEHICLEID, MAX(PICKSTORAGETIME) CONSDATE, SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCH_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND  ISVALID='2'
                   AND SENDTYPE IN('0','6')
                   AND VEHICLETYPE='101101'
                    AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON, PLANVEHICLEID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND (SERIALNUMBER LIKE 'H%' OR SERIALNUMBER LIKE 'Z%')       AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCZ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) group by  TRAINWAGON,PLANVEHICLEID) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.PLANVEHICLEID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL = '4001ZB1'
                    AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                   {2}
                   UNION
                   ALL
                   SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                          NVL(A.SERVICECHARGE, 0) + NVL(A.TRANSCHARGE, 0) +  NVL(A.ROADCHARGE, 0) ALLCHARGE,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE=B.BUYERCODE)BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                            (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH,C.REMARK
                    FROM SEL_REALCONSINFO A,
                        SEL_ASKVEHICLEPLANINFL B,
                        (SELECT TRAINWAGON, PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCX_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND SENDTYPE IN('0','6')
                   AND VEHICLETYPE='101101'
                    AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON, PLANVEHICLEID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND SERIALNUMBER LIKE 'Y%' AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.PLANVEHICLEID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL = '4001GX1'
                    AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                   {2}
                   UNION
                   ALL
           SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                         NVL(A.SERVICECHARGE, 0) + NVL(A.TRANSCHARGE, 0) +  NVL(A.ROADCHARGE, 0) ALLCHARGE,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE=B.BUYERCODE)BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                            (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH,C.REMARK
                    FROM SEL_REALCONSINFO A,
                        SEL_ASKVEHICLEPLANINFL B,
                        (SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCX_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND SENDTYPE IN('0','6')
                   AND VEHICLETYPE='101101'
                    AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND SERIALNUMBER LIKE 'E%' AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.PLANVEHICLEID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL = '4001GX2'
               AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                   {2}
                   UNION
                   ALL
               SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                            NVL(A.SERVICECHARGE, 0) + NVL(A.TRANSCHARGE, 0) +  NVL(A.ROADCHARGE, 0) ALLCHARGE,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE=B.BUYERCODE)BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                            (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH,'' REMARK
                    FROM SEL_REALCONSINFO A,
                        SEL_ASKVEHICLEPLANINFL B,
                        (SELECT TRANSNO TRAINWAGON,ASKPLAN_ID,MAX(REALSENDTIME) CONSDATE,SUM(SENDWEIGHT) ACADWEIGHT,SUM(SENDQUANTITY) COUN,
         MAX(REALSENDTIME) PICKSTORAGETIME
                   FROM SEL_ASKVEHICLEPLANINFL
                   WHERE PL='4001BC1'
                   GROUP BY TRANSNO,ASKPLAN_ID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID ASKPLAN_ID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND SERIALNUMBER LIKE 'B%' AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.ASKPLAN_ID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL = '4001BC1'
                    AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                  {2}
                   UNION
                    ALL
                    SELECT CASE WHEN B.GET_ON_PCD='100010' THEN '热轧厂'  ELSE '冷轧厂'  END LOADPOSITION,'' CATEGORY, C.COUN,
C.TRAINWAGON ASKPLAN_ID,B.DLIV_DIRNO ASKPLAN_ID1, C.PICKSTORAGETIME CONSDATE,
A.BILLNO, A.SERVICECHARGE,A.TRANSCHARGE,A.ROADCHARGE, NVL(A.SERVICECHARGE,0)+NVL(A.TRANSCHARGE,0)+NVL(A.ROADCHARGE,0) ALLCHARGE,
C.ACADWEIGHT,(select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.DLIV_DIRNO)REALWEIGHT,B.TRAIN_DLIVNO VEHICLEPLANNO,SUBSTR(B.ORDERNO,1,LENGTH(ORDERNO)-3) PACTNO,
B.DLIV_DIRNO ASKPLANID, INVOICENO,(select CUST_NM  FROM TBZ00_CUSTOMER WHERE CUST_CD = B.CUST_CD) BUYERCODE,F_GET_SHDW(B.ORDERNO,'2')REINCEPTCORP,
(SELECT CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD =B.ORD_CUST_CD)      INCEPTCORPCODE,
(SELECT TBZ00_COMMCD.SM_CFNM FROM TBZ00_COMMCD WHERE TBZ00_COMMCD.SM_CD = B.DEST_PCD AND TBZ00_COMMCD.LG_CD = 'A01009')  STATIONCODE,
(SELECT  SM_CFNM FROM TBZ00_COMMCD WHERE LG_CD = 'A01009'  AND SM_CD=B.ARRIVAL_CD)SHUIYUN,
TO_DATE(B.DLIV_DIR_DATE,'YYYY-MM-DD') PLANDATE,A.BPRQ  PLANDATE1,
'' TRAINTYPE, A.ISPATCH,C.REMARK
FROM  SEL_REALCONSINFO_SQ A, TBJ01_DLIV_DIR B,
(select TRANS_CAR_NO TRAINWAGON, DLIV_DIRNO PLANVEHICLEID,max(SHIP_DIR_DTIME) CONSDATE,
   sum(act_wgt) ACADWEIGHT, count(1) coun, max(CASE WHEN LENGTH(SHIP_DIR_DTIME)<8 THEN NULL ELSE
TO_DATE(SUBSTR(SHIP_DIR_DTIME,0,8),'YYYY-MM-DD')END ) pickstoragetime,
'' REMARK
from tbh02_coil_comm
group by TRANS_CAR_NO, DLIV_DIRNO) C WHERE B.DLIV_DIRNO = A.ASKPLAN_ID(+) AND C.PLANVEHICLEID(+) = B.DLIV_DIRNO AND B.DLIV_TP='T' AND (B.PROD_LINE='H' OR  B.PROD_LINE='L') AND B.DLIV_PROG_CD = '03'
{4}
 UNION
ALL
  SELECT CASE WHEN B.GET_ON_PCD='100010' THEN '热轧厂'  ELSE '冷轧厂'  END LOADPOSITION,'' CATEGORY, C.COUN,
C.TRAINWAGON ASKPLAN_ID,B.DLIV_DIRNO ASKPLAN_ID1,  C.PICKSTORAGETIME CONSDATE,
A.BILLNO,
A.SERVICECHARGE,A.TRANSCHARGE,A.ROADCHARGE,
NVL(A.SERVICECHARGE,0)+NVL(A.TRANSCHARGE,0)+NVL(A.ROADCHARGE,0) ALLCHARGE,
C.ACADWEIGHT,(select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.DLIV_DIRNO)REALWEIGHT,B.TRAIN_DLIVNO VEHICLEPLANNO,SUBSTR(B.ORDERNO,1,LENGTH(ORDERNO)-3) PACTNO,
B.DLIV_DIRNO ASKPLANID,
 INVOICENO,
(select CUST_NM  FROM TBZ00_CUSTOMER WHERE CUST_CD = B.CUST_CD) BUYERCODE,
F_GET_SHDW(B.ORDERNO,'2')REINCEPTCORP,
   (SELECT CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = B.ORD_CUST_CD)  INCEPTCORPCODE,
   (SELECT TBZ00_COMMCD.SM_CFNM  FROM TBZ00_COMMCD   WHERE TBZ00_COMMCD.SM_CD = B.DEST_PCD AND TBZ00_COMMCD.LG_CD = 'A01009') STATIONCODE,
(SELECT  SM_CFNM FROM TBZ00_COMMCD WHERE LG_CD = 'A01009'  AND SM_CD=B.ARRIVAL_CD)SHUIYUN,
TO_DATE(B.DLIV_DIR_DATE,'YYYY-MM-DD') PLANDATE,A.BPRQ  PLANDATE1,'' TRAINTYPE,
A.ISPATCH,C.REMARK
from SEL_REALCONSINFO_SQ a,   TBJ01_DLIV_DIR  b,
(select TRANS_CAR_NO TRAINWAGON, DLIV_DIRNO PLANVEHICLEID,max(SHIP_DIR_DTIME) CONSDATE,
   sum(act_wgt) ACADWEIGHT, count(1) coun, max( CASE WHEN LENGTH(SHIP_DIR_DTIME)<8 THEN NULL ELSE
TO_DATE(SUBSTR(SHIP_DIR_DTIME,0,8),'YYYY-MM-DD')END ) pickstoragetime,'' REMARK
   from C_TBL02_COIL_COMM
   group by TRANS_CAR_NO, DLIV_DIRNO) C
    WHERE B.DLIV_DIRNO = A.ASKPLAN_ID(+)
     AND C.PLANVEHICLEID(+) = B.DLIV_DIRNO    AND B.DLIV_TP='T' AND  B.PROD_LINE='C' AND B.DLIV_PROG_CD = '03'
{4}  ", vBegin, vEnd, strWhere,strWhere1,strWhere2);
                    // strWhere reaches only the five plan branches and strWhere2 only the two
                    // delivery branches, so one filter cannot narrow the whole combined result. No
                    // ORDER BY ends the text, so rows come back in whatever order the database
                    // yields.
                    break;

                // 4001GX1 builds C in one level. KCX rows with PLD '4001GX1' and SENDTYPE '0' or
                // '6' are grouped per TRAINWAGON and PLANVEHICLEID, KCJ rows whose serial starts
                // with 'Y' are grouped the same way, and the two are appended without regrouping.
                // A wagon and plan pair found in both tables therefore yields two C rows, and the
                // plan appears once for each.
                case "4001GX1":
                    // Same placeholders as the HB1 case: {0} is vBegin, {1} is vEnd, {2} is
                    // strWhere and {3} is strWhere1 used as B.PL. Only the KCX half filters on
                    // SENDTYPE and PLD; the KCJ half is narrowed by its serial prefix instead.
                    strSql1 = string.Format(
                   @"SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                          NVL(A.SERVICECHARGE, 0) + NVL(A.TRANSCHARGE, 0) +  NVL(A.ROADCHARGE, 0) ALLCHARGE,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE=B.BUYERCODE)BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                            (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH,C.REMARK
                    FROM SEL_REALCONSINFO A,
                        SEL_ASKVEHICLEPLANINFL B,
                        (SELECT TRAINWAGON, PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCX_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND PLD='4001GX1'
                   AND SENDTYPE IN('0','6')
                   AND  ISVALID='2'
                   AND VEHICLETYPE='101101'
                    AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND SERIALNUMBER LIKE 'Y%'AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.PLANVEHICLEID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL='{3}'
                    AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                   {2}",vBegin, vEnd, strWhere, strWhere1);
                    break;

                // 4001GX2 mirrors 4001GX1, with PLD '4001GX2' on the KCX half and a KCJ serial
                // prefix of 'E' instead of 'Y'. The same one-level union applies, so a pair
                // present in both tables gives two rows.
                case "4001GX2":
                    // REALWEIGHT is a correlated scalar subquery over GY_T_MAT_FORECAST through
                    // the link_tqmes database link, keyed by the plan number. NVL only covers a
                    // found row whose ZDHB_JZ is null; when no forecast row exists, the subquery
                    // yields null. The BUYERCODE, INCEPTCORPCODE, STATIONCODE and TRAINTYPE
                    // subqueries must each find at most one row per key, or the database raises an
                    // error for the entire query. SHUIYUN joins two MAX values with five spaces,
                    // which alone remain when no dock row matches.
                    strSql1 = string.Format(
                   @"SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                         NVL(A.SERVICECHARGE, 0) + NVL(A.TRANSCHARGE, 0) +  NVL(A.ROADCHARGE, 0) ALLCHARGE,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE=B.BUYERCODE)BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                            (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH,C.REMARK
                    FROM SEL_REALCONSINFO A,
                        SEL_ASKVEHICLEPLANINFL B,
                        (SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCX_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND PLD='4001GX2'
                   AND SENDTYPE IN('0','6')
                   AND  ISVALID='2'
                   AND VEHICLETYPE='101101'
                    AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME,MIN(REMARK) REMARK
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND SERIALNUMBER LIKE 'E%' AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.PLANVEHICLEID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL='{3}'
                    AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                   {2}", vBegin, vEnd, strWhere, strWhere1);
                    break;
                // 4001BC1 builds C from two sources. The first is SEL_ASKVEHICLEPLANINFL itself:
                // rows with PL '4001BC1', grouped by TRANSNO and ASKPLAN_ID, with no time window.
                // The second is KCJ rows whose serial starts with 'B', inside the usual window.
                // UNION ALL names columns after its first SELECT, so the KCJ PLANVEHICLEID is
                // reached as C.ASKPLAN_ID, which is why the join uses that name. The column list
                // ends at A.ISPATCH, so this case's DataSet has no REMARK column.
                case "4001BC1":
                    // COUN differs by source: the plan half sums SENDQUANTITY while the KCJ half
                    // counts rows. Example: two plan rows with SENDQUANTITY 4 and 6 give COUN 10,
                    // while three KCJ rows give COUN 3. ALLCHARGE wraps each charge in NVL because
                    // a single null term would make the whole sum null. With SERVICECHARGE 120,
                    // TRANSCHARGE null and ROADCHARGE 30, ALLCHARGE is 150.
                    strSql1 = string.Format(
                   @"SELECT B.LOADPOSITION,
                           B.STEELCODE                                         CATEGORY,
                           C.COUN,
                           C.TRAINWAGON                                       ASKPLAN_ID,
                           B.ASKPLAN_ID                                        ASKPLAN_ID1,
                           TRUNC(C.PICKSTORAGETIME)                            CONSDATE,
                           A.BILLNO,
                           A.SERVICECHARGE,
                           A.TRANSCHARGE,
                           A.ROADCHARGE,
                         NVL(A.SERVICECHARGE, 0) + NVL(A.TRANSCHARGE, 0) +  NVL(A.ROADCHARGE, 0) ALLCHARGE,
                           C.ACADWEIGHT,
                           (select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.ASKPLAN_ID)REALWEIGHT,
                           B.VEHICLEPLANNO,
                           B.PACTNO,
                           B.ASKPLAN_ID                                        ASKPLANID,
                           INVOICENO,
                           (SELECT BUYERNAME FROM SEL_BUYERBASEINFO WHERE BUYERCODE=B.BUYERCODE)BUYERCODE,
                           F_GET_SHDW(B.PACTNO,'1')REINCEPTCORP,
                           (SELECT INCEPTCORPNAME FROM SEL_INCEPTCORPINFO WHERE INCEPTCORPCODE=B.INCEPTCORPCODE)INCEPTCORPCODE,
                           (SELECT STATIONNAME FROM SEL_STATIONINFO WHERE STATIONCODE=B.STATIONCODE)STATIONCODE,
                            (SELECT MAX(LOADDOCK)||'     '||MAX(UNLOADDOCK) FROM SEL_STATIONINFO M,SEL_PACTDETAIL N WHERE M.STATIONCODE=N.DOCKCODE AND N.PACTINDEX=B.ORDERNO)SHUIYUN,
                           B.PLANDATE,A.BPRQ  PLANDATE1,
                           (SELECT NAME_ FROM SCM_BASE_INFO WHERE ID_=B.TRAINTYPE)TRAINTYPE,
                           A.ISPATCH
                    FROM SEL_REALCONSINFO A,
                        SEL_ASKVEHICLEPLANINFL B,
                        (SELECT TRANSNO TRAINWAGON,ASKPLAN_ID,MAX(REALSENDTIME) CONSDATE,SUM(SENDWEIGHT) ACADWEIGHT,SUM(SENDQUANTITY) COUN,
         MAX(REALSENDTIME) PICKSTORAGETIME
                   FROM SEL_ASKVEHICLEPLANINFL
                   WHERE PL='4001BC1'
                   GROUP BY TRANSNO,ASKPLAN_ID
     UNION ALL SELECT TRAINWAGON,PLANVEHICLEID,MAX(PICKSTORAGETIME) CONSDATE,SUM(ADDWEIGHT) ACADWEIGHT,COUNT(1) COUN,
         MAX(PICKSTORAGETIME) PICKSTORAGETIME
                   FROM KCJ_TURNOFFSENDLIST
                   WHERE (DUMMYSENDFLAG<>'1' OR DUMMYSENDFLAG IS NULL)
                   AND ISVALID='2'
                   AND VEHICLETYPE='101101'
                   AND SERIALNUMBER LIKE 'B%' AND PICKSTORAGETIME BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS')-30 AND SYSDATE
                   GROUP BY TRAINWAGON,PLANVEHICLEID
      ) C
                   WHERE B.ASKPLAN_ID=A.ASKPLAN_ID(+)
                       AND C.ASKPLAN_ID(+) = B.ASKPLAN_ID
                   AND B.TRANSTYPE='101101'
                   AND B.AFFIRMSTATUS='1'
                   AND B.PL='{3}'
                    AND A.PLANDATE BETWEEN TO_DATE('{0}', 'YYYY-MM-DD HH24:MI:SS') AND  TO_DATE('{1}', 'YYYY-MM-DD HH24:MI:SS')
                   {2}", vBegin, vEnd, strWhere, strWhere1);
                    break;
                // 4001RZ1 reports delivery directives rather than vehicle plans. It reads
                // TBJ01_DLIV_DIR rows with DLIV_TP 'T', PROD_LINE 'H' and DLIV_PROG_CD '03',
                // joined optionally to SEL_REALCONSINFO_SQ charges and to coil totals from
                // tbh02_coil_comm grouped per TRANS_CAR_NO and DLIV_DIRNO. No date range is built
                // in, so any limit has to come through strWhere2, the only argument used.
                // LOADPOSITION is the first fixed plant label when GET_ON_PCD is '100010' and the
                // second otherwise.
                case "4001RZ1":
                    // The only placeholder is {0}, filled with strWhere2; it is appended after the
                    // dliv_prog_cd condition and may reference aliases a, b and c. PACTNO drops
                    // the last three characters of ORDERNO, so a 12-character order number keeps
                    // its first 9. PICKSTORAGETIME parses the first eight characters of
                    // SHIP_DIR_DTIME only when the value is at least eight long; shorter values
                    // become null first. MAX skips nulls, so a group of only short values gives a
                    // null CONSDATE, and CONSDATE is not passed through TRUNC here.
                    strSql1 = string.Format(
                        @"select  case when b.GET_ON_PCD='100010' then '热轧厂' else '冷轧厂' END loadposition,'' category, c.coun,c.TRAINWAGON askplan_id, b.Dliv_Dirno askplan_id1,    C.pickstoragetime CONSDATE,a.BILLNO, a.SERVICECHARGE,a.TRANSCHARGE,a.RoadCharge, nvl(a.servicecharge, 0) + nvl(a.transcharge, 0) +   nvl(a.roadcharge, 0) allcharge, c.ACADWEIGHT,(select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.Dliv_Dirno)REALWEIGHT,B.TRAIN_DLIVNO VEHICLEPLANNO,SUBSTR(B.ORDERNO,1,LENGTH(ORDERNO)-3) pactno,   b.Dliv_Dirno askplanid, invoiceno, (select CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = B.CUST_CD) BUYERCODE,F_GET_SHDW(B.ORDERNO,'2')REINCEPTCORP,   (SELECT CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = B.ORD_CUST_CD)  INCEPTCORPCODE,  (SELECT TBZ00_COMMCD.SM_CFNM  FROM TBZ00_COMMCD   WHERE TBZ00_COMMCD.SM_CD = B.DEST_PCD AND TBZ00_COMMCD.LG_CD='A01009') stationcode, (SELECT  SM_CFNM FROM TBZ00_COMMCD WHERE LG_CD = 'A01009'  AND SM_CD=B.ARRIVAL_CD)SHUIYUN, TO_DATE(B.DLIV_DIR_DATE,'YYYY-MM-DD') plandate, A.BPRQ PLANDATE1, ''  traintype, a.ispatch,C.REMARK   from SEL_REALCONSINFO_SQ a, TBJ01_DLIV_DIR  b, (select TRANS_CAR_NO TRAINWAGON, DLIV_DIRNO PLANVEHICLEID,max(SHIP_DIR_DTIME)  CONSDATE,  sum(act_wgt) ACADWEIGHT, count(1) coun, max(CASE WHEN LENGTH(SHIP_DIR_DTIME)<8 THEN NULL ELSE TO_DATE(SUBSTR(SHIP_DIR_DTIME,0,8),'YYYY-MM-DD')END ) pickstoragetime, '' REMARK   from tbh02_coil_comm   where 1=1   group by TRANS_CAR_NO, DLIV_DIRNO) c  where b.Dliv_Dirno = a.askplan_id(+)    and c.PLANVEHICLEID(+) = b.Dliv_Dirno   and b.dliv_tp='T' AND B.PROD_LINE='H'    and b.dliv_prog_cd = '03'   {0} ", strWhere2);
                    break;
                // 4001LZ1 is the 4001RZ1 query with coil totals taken from C_TBL02_COIL_COMM and
                // PROD_LINE 'C', so the two texts have to change together. As there, an ORDERNO of
                // three characters or fewer gives SUBSTR a length below one, which yields a null
                // PACTNO.
                case "4001LZ1":
                    // The where 1=1 inside C applies no filter, so every coil row is totalled per
                    // TRANS_CAR_NO and DLIV_DIRNO before the outer join. The (+) on c means a
                    // directive with no coil rows still appears, with null weight and count.
                    // F_GET_SHDW receives ORDERNO with '2' here, where the plan-keyed queries pass
                    // PACTNO with '1'.
                    strSql1 = string.Format(
                        @"select  case when b.GET_ON_PCD='100010' then '热轧厂' else '冷轧厂' END loadposition,'' category, c.coun,c.TRAINWAGON askplan_id, b.Dliv_Dirno askplan_id1,    C.pickstoragetime CONSDATE,a.BILLNO, a.SERVICECHARGE,a.TRANSCHARGE,a.RoadCharge, nvl(a.servicecharge, 0) + nvl(a.transcharge, 0) +   nvl(a.roadcharge, 0) allcharge, c.ACADWEIGHT,(select nvl(ZDHB_JZ,0)  FROM GY_T_MAT_FORECAST@link_tqmes WHERE  FORECAST_NO=b.Dliv_Dirno)REALWEIGHT,B.TRAIN_DLIVNO VEHICLEPLANNO,SUBSTR(B.ORDERNO,1,LENGTH(ORDERNO)-3) pactno,   b.Dliv_Dirno askplanid, invoiceno, (select CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = B.CUST_CD) BUYERCODE, F_GET_SHDW(B.ORDERNO,'2')REINCEPTCORP,  (SELECT CUST_NM FROM TBZ00_CUSTOMER WHERE CUST_CD = B.ORD_CUST_CD)  INCEPTCORPCODE,  (SELECT TBZ00_COMMCD.SM_CFNM  FROM TBZ00_COMMCD   WHERE TBZ00_COMMCD.SM_CD = B.DEST_PCD AND TBZ00_COMMCD.LG_CD = 'A01009') stationcode,(SELECT  SM_CFNM FROM TBZ00_COMMCD WHERE LG_CD = 'A01009'  AND SM_CD=B.ARRIVAL_CD)SHUIYUN,  TO_DATE(B.DLIV_DIR_DATE,'YYYY-MM-DD') plandate, A.BPRQ PLANDATE1, ''  traintype, a.ispatch,C.REMARK   from SEL_REALCONSINFO_SQ a, TBJ01_DLIV_DIR  b, (select TRANS_CAR_NO TRAINWAGON, DLIV_DIRNO PLANVEHICLEID,max(SHIP_DIR_DTIME)  CONSDATE,  sum(act_wgt) ACADWEIGHT, count(1) coun, max(CASE WHEN LENGTH(SHIP_DIR_DTIME)<8 THEN NULL ELSE TO_DATE(SUBSTR(SHIP_DIR_DTIME,0,8),'YYYY-MM-DD')END ) pickstoragetime, '' REMARK   from C_TBL02_COIL_COMM   where 1=1   group by TRANS_CAR_NO, DLIV_DIRNO) c  where b.Dliv_Dirno = a.askplan_id(+)    and c.PLANVEHICLEID(+) = b.Dliv_Dirno   and b.dliv_tp='T' AND B.PROD_LINE='C'    and b.dliv_prog_cd = '03'   {0} ", strWhere2);
                    break;
                // 4001LT1 takes its whole text from GetTbcCoilCommConWgtSql, which receives only
                // strWhere2; vBegin, vEnd and strWhere never reach that query.
                case "4001LT1":
                    strSql1 = GetTbcCoilCommConWgtSql(strWhere2);
                    break;
            }
            // Runs before the query, so the progress value is reported even if the query later
            // throws. pbState must hold at least one element: an empty array throws
            // IndexOutOfRangeException and a null one throws NullReferenceException, both before
            // any database work. Only the first element is read; any further elements are ignored.
            pbStatus.Invoke(new UpdateUIControl(this.UpdateProcessBar), pbState[0]);
            // The finished text goes to the database layer as is, and this method returns that
            // DataSet without changing it. In every branch the wagon value travels under the alias
            // ASKPLAN_ID and the plan or directive number under ASKPLAN_ID1 and ASKPLANID, so
            // readers of the result must not take ASKPLAN_ID for a plan number.
            return DbManager.GetInstance().ReturnDataSetFromSqlStr(strSql1);
        }
    }
}
