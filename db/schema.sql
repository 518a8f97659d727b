-- The master tables that the screens read and write (T-SQL, SQL Server).
-- LAST_UPDATE is stamped by the update commands and read by the "update with portal" download.

CREATE TABLE CURRENCY (
    CODE nvarchar(3) NOT NULL PRIMARY KEY,
    DESCRIPTION nvarchar(35) NULL
);

CREATE TABLE XRATE (
    CURRENCY nvarchar(3) NOT NULL,
    STRDATE datetime NOT NULL,
    ENDDATE datetime NULL,
    IMPRATE float NULL,
    EXPRATE float NULL,
    LAST_UPDATE datetime NULL DEFAULT (getdate()),
    PRIMARY KEY (CURRENCY, STRDATE)
);

CREATE TABLE PORT (
    CODE nvarchar(5) NOT NULL PRIMARY KEY,
    DESCRIPTION nvarchar(35) NULL
);

CREATE TABLE CUSTOMS_STATION (
    CODE nvarchar(3) NOT NULL PRIMARY KEY,
    DESCRIPTION nvarchar(35) NULL
);

CREATE TABLE STUFFPT (
    CODE nvarchar(6) NOT NULL PRIMARY KEY,
    DESC1 nvarchar(35) NULL,
    BY_USER nvarchar(10) NULL,
    BEENUSED bit NULL,
    PORT nvarchar(5) NULL,
    STATION nvarchar(3) NULL,
    LAST_UPDATE datetime NULL DEFAULT (getdate())
);

CREATE TABLE VESSEL (
    VSL_ID nvarchar(9) NOT NULL PRIMARY KEY,
    VSL_DESC nvarchar(35) NULL
);

CREATE TABLE SCN (
    SCN nvarchar(35) NOT NULL PRIMARY KEY,
    VESSELID nvarchar(9) NULL,
    VOYAGE nvarchar(17) NULL,
    ETADate datetime NULL,
    ETDDate datetime NULL,
    LAST_UPDATE datetime NULL DEFAULT (getdate())
);

CREATE TABLE TARIFF (
    TC_CODE nvarchar(11) NOT NULL PRIMARY KEY,
    TC_DESC nvarchar(250) NULL,
    TC_IMPDUTY float NULL,
    TC_IMPQTY float NULL,
    TC_STDUTY float NULL,
    TC_STQTY float NULL,
    TC_STUNIT nvarchar(3) NULL,
    TC_EXDUTY float NULL,
    TC_EXQTY float NULL,
    TC_EXWITHCESS bit NULL DEFAULT 0,
    TC_GAZETTED bit NULL DEFAULT 0,
    TC_EXPERMIT bit NULL DEFAULT 0
);

CREATE TABLE TARIFF_AHTN_ITEM (
    TC_CODE nvarchar(10) NOT NULL PRIMARY KEY,
    TC_DESC nvarchar(250) NULL,
    TC_IMPDUTY float NULL,
    TC_IMPQTY float NULL,
    TC_STDUTY float NULL,
    TC_STQTY float NULL,
    TC_STUNIT nvarchar(3) NULL,
    TC_EXDUTY float NULL,
    TC_EXQTY float NULL,
    TC_EXWITHCESS bit NULL DEFAULT 0,
    TC_GAZETTED bit NULL DEFAULT 0,
    TC_EXPERMIT bit NULL DEFAULT 0
);

CREATE TABLE SUBCODE (
    SUB_CODE nvarchar(1) NOT NULL PRIMARY KEY,
    SUB_DESC nvarchar(70) NULL,
    SUB_TYPE nvarchar(1) NULL
);

CREATE TABLE COMMODITY (
    CODE nvarchar(20) NOT NULL PRIMARY KEY,
    DESC1 nvarchar(70) NULL,
    DESC2 nvarchar(70) NULL,
    BRANCH nvarchar(3) NULL,
    TC_CODE nvarchar(11) NULL,
    HS_TYPE nvarchar(1) NULL,
    AHTN_CODE nvarchar(10) NULL,
    SUB_CODE nvarchar(1) NULL,
    LAST_UPDATE datetime NULL DEFAULT (getdate())
);

CREATE TABLE TRADER_CATEGORY (
    CODE nvarchar(2) NOT NULL PRIMARY KEY,
    DESCRIPTION nvarchar(35) NULL,
    TYPE nvarchar(1) NULL
);

CREATE TABLE ORGANIZATION_TYPE (
    CODE nvarchar(6) NOT NULL PRIMARY KEY,
    DESCRIPTION nvarchar(35) NULL
);

CREATE TABLE DEPARTMENT (
    CODE nvarchar(3) NOT NULL PRIMARY KEY,
    DESCRIPTION nvarchar(35) NULL
);

CREATE TABLE TRADER (
    TRADER nvarchar(10) NOT NULL,
    BRANCH nvarchar(3) NULL,
    ROC_NO nvarchar(17) NOT NULL,
    NAME nvarchar(35) NULL,
    ADDRESS1 nvarchar(35) NULL,
    ADDRESS2 nvarchar(35) NULL,
    ADDRESS3 nvarchar(35) NULL,
    ADDRESS4 nvarchar(35) NULL,
    AUTH_CODE nvarchar(14) NULL,
    CATEGORY nvarchar(2) NULL,
    ORG_TYPE nvarchar(6) NULL,
    TEL_NO1 nvarchar(14) NULL,
    FAX_NO1 nvarchar(14) NULL,
    IMP_INCHARGE nvarchar(35) NULL,
    IMP_NRIC nvarchar(17) NULL,
    IMP_STATUS nvarchar(35) NULL,
    EXP_INCHARGE nvarchar(35) NULL,
    EXP_NRIC nvarchar(14) NULL,
    EXP_STATUS nvarchar(35) NULL,
    TEL_NO2 nvarchar(14) NULL,
    FAX_NO2 nvarchar(14) NULL,
    EDIMAILBOX nvarchar(35) NULL,
    DEL_ADD1 nvarchar(35) NULL,
    DEL_ADD2 nvarchar(35) NULL,
    DEL_ADD3 nvarchar(35) NULL,
    DEL_ADD4 nvarchar(35) NULL,
    BILLTO nvarchar(10) NULL,
    ACTIVE bit NULL,
    STATUS nvarchar(20) NULL,
    STATUSDATE datetime NULL,
    STATUSREMARK ntext NULL,
    EMAIL nvarchar(50) NULL,
    LAST_UPDATE datetime NULL DEFAULT (getdate()),
    PRIMARY KEY (TRADER, ROC_NO)
);

CREATE TABLE TRD_CONTACT (
    TRADER nvarchar(10) NOT NULL,
    BRANCH nvarchar(3) NOT NULL,
    STAFFNAME nvarchar(35) NOT NULL,
    STAFFLEVEL nvarchar(20) NULL,
    EXT_LINE nvarchar(5) NULL,
    PHONE nvarchar(14) NULL,
    DEPARTMENT nvarchar(3) NULL,
    RELIGION nvarchar(14) NULL,
    MAILLABEL bit NULL,
    EMAIL nvarchar(50) NULL,
    PRIMARY KEY (TRADER, BRANCH, STAFFNAME)
);

CREATE TABLE TRD_DOC (
    TRADER nvarchar(10) NOT NULL,
    DOC_ID nvarchar(6) NOT NULL,
    BRANCH nvarchar(3) NOT NULL,
    REF_NO nvarchar(35) NULL,
    ISSUE_DATE datetime NULL,
    EXP_DATE datetime NULL,
    DAYS float NULL,
    PRIMARY KEY (TRADER, BRANCH, DOC_ID)
);

CREATE TABLE TRD_PRODUCT (
    TRADER nvarchar(10) NOT NULL,
    PRODUCT_ID nvarchar(20) NOT NULL,
    BRANCH nvarchar(3) NOT NULL,
    PRO_DESC1 nvarchar(70) NULL,
    PRO_DESC2 nvarchar(70) NULL,
    TARIFF_CODE nvarchar(18) NULL,
    ORIGIN nvarchar(2) NULL,
    RATE_EXP float NULL,
    SRATE_EXP float NULL,
    STAX_EXP float NULL,
    WITHEXP bit NULL,
    PRIMARY KEY (TRADER, BRANCH, PRODUCT_ID)
);
