-- Tables, columns and the function F_GET_SHDW that the Oracle SQL of the train freight screens
-- (src/) and the server replacements (stubs/) read, in PostgreSQL DDL, plus the reference rows
-- the screens need. Loaded once into a fresh database after CREATE EXTENSION orafce and
-- stubs/compat.sql; re-runnable (every table is dropped first). No sample business data.
-- Date columns are orafce's oracle.date (a timestamp(0), like Oracle's DATE).

SET client_encoding = 'UTF8';

DROP TABLE IF EXISTS SCM_BASE_INFO, SEL_ASKVEHICLEPLANINFL, SEL_REALCONSINFO, SEL_REALCONSINFO_SQ,
    KCH_TURNOFFSENDLIST, KCJ_TURNOFFSENDLIST, KCZ_TURNOFFSENDLIST, KCX_TURNOFFSENDLIST,
    GY_T_MAT_FORECAST, SEL_BUYERBASEINFO, SEL_INCEPTCORPINFO, SEL_STATIONINFO, SEL_PACTDETAIL,
    SEL_PACTINFO, TBJ01_DLIV_DIR, TBA01_ORD_COMM, TBZ00_CUSTOMER, TBZ00_COMMCD,
    TBH02_COIL_COMM, C_TBL02_COIL_COMM, TBC02_COIL_COMM CASCADE;

-- Reference rows: TYPE_ is 'PL_SALE' (production lines), 'LOADPOINT', 'STEELCATEGORY', 'TRAINTYPE'.
CREATE TABLE SCM_BASE_INFO (
    ID_   varchar(20)  NOT NULL,
    NAME_ varchar(100) NOT NULL,
    TYPE_ varchar(20)  NOT NULL,
    PRIMARY KEY (TYPE_, ID_)
);

-- ---------------------------------------------------------------------------------------------
-- Older lines (a = SEL_REALCONSINFO, b = SEL_ASKVEHICLEPLANINFL, c = wagons)
-- ---------------------------------------------------------------------------------------------

-- Train delivery plans. For the 4001BC1 line the plan row also carries the wagon actually sent.
CREATE TABLE SEL_ASKVEHICLEPLANINFL (
    ASKPLAN_ID     varchar(20) PRIMARY KEY,
    VEHICLEPLANNO  varchar(20),
    PL             varchar(20),              -- production line (SCM_BASE_INFO 'PL_SALE')
    TRANSTYPE      varchar(10),              -- '101101' = train
    AFFIRMSTATUS   varchar(1),               -- '1' = affirmed
    ISOUT          char(1),                  -- '0' domestic, '1' export
    PLANDATE       oracle.date,
    LOADPOSITION   varchar(20),              -- SCM_BASE_INFO 'LOADPOINT'
    STEELCODE      varchar(20),              -- SCM_BASE_INFO 'STEELCATEGORY'
    TRAINTYPE      varchar(20),              -- SCM_BASE_INFO 'TRAINTYPE'
    PACTNO         varchar(30),              -- contract (SEL_PACTINFO)
    ORDERNO        varchar(30),              -- contract line (SEL_PACTDETAIL.PACTINDEX)
    INVOICENO      varchar(30),
    BUYERCODE      varchar(20),              -- SEL_BUYERBASEINFO
    INCEPTCORPCODE varchar(20),              -- SEL_INCEPTCORPINFO
    STATIONCODE    varchar(20),              -- SEL_STATIONINFO
    TRANSNO        varchar(20),              -- wagon sent (4001BC1)
    REALSENDTIME   oracle.date,
    SENDWEIGHT     numeric(14,3),
    SENDQUANTITY   numeric(10)
);

-- Freight of a plan (one row per plan once charged).
CREATE TABLE SEL_REALCONSINFO (
    ASKPLAN_ID    varchar(20) PRIMARY KEY,
    BILLNO        varchar(20),
    SERVICECHARGE numeric(14,2),
    TRANSCHARGE   numeric(14,2),
    ROADCHARGE    numeric(14,2),
    PLANDATE      oracle.date,
    BPRQ          oracle.date,
    ISPATCH       char(1),
    PERSON        varchar(50)
);

-- Wagons sent from the four stores (one row per item loaded on a wagon).
CREATE TABLE KCH_TURNOFFSENDLIST (
    SERIALNUMBER    varchar(30),
    TRAINWAGON      varchar(20),
    PLANVEHICLEID   varchar(20),             -- SEL_ASKVEHICLEPLANINFL.ASKPLAN_ID
    PICKSTORAGETIME oracle.date,
    ADDWEIGHT       numeric(14,3),
    REMARK          varchar(200),
    DUMMYSENDFLAG   varchar(1),
    ISVALID         varchar(1),
    SENDTYPE        varchar(1),
    VEHICLETYPE     varchar(10),
    PLD             varchar(20)              -- production line
);
CREATE TABLE KCJ_TURNOFFSENDLIST (LIKE KCH_TURNOFFSENDLIST);
CREATE TABLE KCZ_TURNOFFSENDLIST (LIKE KCH_TURNOFFSENDLIST);
CREATE TABLE KCX_TURNOFFSENDLIST (LIKE KCH_TURNOFFSENDLIST);

-- Weights weighed on the track scale (read over a database link in Oracle).
CREATE TABLE GY_T_MAT_FORECAST (
    FORECAST_NO varchar(20) PRIMARY KEY,
    ZDHB_JZ     numeric(14,3)
);

CREATE TABLE SEL_BUYERBASEINFO (
    BUYERCODE varchar(20) PRIMARY KEY,
    BUYERNAME varchar(100)
);

CREATE TABLE SEL_INCEPTCORPINFO (
    INCEPTCORPCODE varchar(20) PRIMARY KEY,
    INCEPTCORPNAME varchar(100)
);

CREATE TABLE SEL_STATIONINFO (
    STATIONCODE varchar(20) PRIMARY KEY,
    STATIONNAME varchar(100),
    LOADDOCK    varchar(100),
    UNLOADDOCK  varchar(100)
);

-- Contracts of the older lines and their lines.
CREATE TABLE SEL_PACTINFO (
    PACTNO       varchar(30) PRIMARY KEY,
    BUYERCODE    varchar(20),
    REINCEPTCORP varchar(100)                -- consignee
);

CREATE TABLE SEL_PACTDETAIL (
    PACTINDEX varchar(30) PRIMARY KEY,
    PACTNO    varchar(30),
    DOCKCODE  varchar(20)                    -- SEL_STATIONINFO.STATIONCODE
);

-- ---------------------------------------------------------------------------------------------
-- Hot-rolled / cold-rolled coil lines (TBJ01_DLIV_DIR, SEL_REALCONSINFO_SQ, coils)
-- ---------------------------------------------------------------------------------------------

-- Delivery directions. PROD_LINE 'H'/'L' hot-rolled (coils in TBH02_COIL_COMM), 'C' cold-rolled
-- (C_TBL02_COIL_COMM), 'T' the 4001LT1 line (TBC02_COIL_COMM).
CREATE TABLE TBJ01_DLIV_DIR (
    DLIV_DIRNO    varchar(20) PRIMARY KEY,
    DLIV_DIR_DATE varchar(8),                -- 'yyyyMMdd'
    DLIV_TP       varchar(1),                -- 'T' = train
    DLIV_PROG_CD  varchar(2),                -- '03' = delivered
    PROD_LINE     varchar(1),
    ISOUT         char(1),                   -- '0' domestic, '1' export
    TRAIN_DLIVNO  varchar(20),
    ORDERNO       varchar(30),               -- contract number + 3-digit line
    INVOICENO     varchar(30),
    CUST_CD       varchar(20),               -- TBZ00_CUSTOMER
    ORD_CUST_CD   varchar(20),               -- TBZ00_CUSTOMER
    GET_ON_PCD    varchar(10),               -- '100010' = hot-rolling mill
    DEST_PCD      varchar(10),               -- TBZ00_COMMCD 'A01009'
    ARRIVAL_CD    varchar(10)                -- TBZ00_COMMCD 'A01009'
);

CREATE TABLE SEL_REALCONSINFO_SQ (LIKE SEL_REALCONSINFO INCLUDING ALL);

-- Orders of the coil lines.
CREATE TABLE TBA01_ORD_COMM (
    ORDERNO      varchar(30) PRIMARY KEY,
    ORD_CUST_CD  varchar(20),
    RECV_CUST_NM varchar(100)                -- consignee
);

CREATE TABLE TBZ00_CUSTOMER (
    CUST_CD varchar(20) PRIMARY KEY,
    CUST_NM varchar(100)
);

-- Common codes; LG_CD 'A01009' = stations.
CREATE TABLE TBZ00_COMMCD (
    LG_CD   varchar(10),
    SM_CD   varchar(10),
    SM_CFNM varchar(100),
    PRIMARY KEY (LG_CD, SM_CD)
);

-- Coils shipped (one row per coil).
CREATE TABLE TBH02_COIL_COMM (
    COIL_NO        varchar(20) PRIMARY KEY,
    TRANS_CAR_NO   varchar(20),              -- wagon
    DLIV_DIRNO     varchar(20),              -- TBJ01_DLIV_DIR
    SHIP_DIR_DTIME varchar(14),              -- 'yyyyMMddHHmmss'
    ACT_WGT        numeric(14,3)
);
CREATE TABLE C_TBL02_COIL_COMM (LIKE TBH02_COIL_COMM INCLUDING ALL);
CREATE TABLE TBC02_COIL_COMM (LIKE TBH02_COIL_COMM INCLUDING ALL);

-- Consignee of a contract: kind '1' an older line's contract (PACTNO), kind '2' a coil order (ORDERNO).
CREATE OR REPLACE FUNCTION F_GET_SHDW(contract text, kind text) RETURNS text AS $$
    SELECT CASE kind
        WHEN '1' THEN (SELECT REINCEPTCORP FROM SEL_PACTINFO WHERE PACTNO = contract)
        WHEN '2' THEN (SELECT RECV_CUST_NM FROM TBA01_ORD_COMM WHERE ORDERNO = contract)
    END
$$ LANGUAGE sql STABLE;

-- ---------------------------------------------------------------------------------------------
-- Reference rows
-- ---------------------------------------------------------------------------------------------
INSERT INTO SCM_BASE_INFO (ID_, NAME_, TYPE_) VALUES
    ('4001HB1', '冷轧', 'PL_SALE'),
    ('4001ZB1', '职教', 'PL_SALE'),
    ('4001GX1', '轧焊提出', 'PL_SALE'),
    ('4001GX2', '轧焊尾提', 'PL_SALE'),
    ('4001BC1', '杯材', 'PL_SALE'),
    ('4001RZ1', '板卷热轧厂', 'PL_SALE'),
    ('4001LZ1', '板卷冷轧厂', 'PL_SALE'),
    ('4001LT1', '投资冷轧五分厂', 'PL_SALE'),
    ('LP01', '冷轧成品库', 'LOADPOINT'),
    ('LP02', '职教成品库', 'LOADPOINT'),
    ('LP03', '轧焊成品库', 'LOADPOINT'),
    ('LP04', '杯材成品库', 'LOADPOINT'),
    ('SC01', '冷轧板卷', 'STEELCATEGORY'),
    ('SC02', '镀锌板', 'STEELCATEGORY'),
    ('SC03', '焊管', 'STEELCATEGORY'),
    ('SC04', '杯材', 'STEELCATEGORY'),
    ('TT01', '敞车', 'TRAINTYPE'),
    ('TT02', '棚车', 'TRAINTYPE'),
    ('TT03', '平车', 'TRAINTYPE');
