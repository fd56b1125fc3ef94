-- Stand-in ERP database for the SQL Server stand-in, written for this project: only the tables and
-- the procedure the screen reads (no rows), plus helpers that let PostgreSQL accept the T-SQL shapes
-- of the given SQL (getdate(), getdate()-30, '+' on strings).

CREATE TABLE USER_COMPANY (
    U_ID int,
    U_CMPID int,
    U_CMPNAME varchar(100),
    U_WHID int,
    U_REQDATE boolean,
    U_REQDATE_FROM timestamp
);

CREATE TABLE WAREHOUSE (
    WH_CODE int,
    WH_NAME1 varchar(100)
);

CREATE TABLE PMNAME (
    PNAME varchar(50),
    PMORDER varchar(100),
    PMNAME varchar(100)
);

CREATE TABLE STOCK_ITEM (
    stoic_id int PRIMARY KEY,
    stoic_code varchar(30),
    stoic_name varchar(100),
    brand_name varchar(50),
    grp_name varchar(50),
    is_active int NOT NULL DEFAULT 1
);

-- One row per stock document (the master rows).
CREATE TABLE STOCK_DOC (
    StockID int PRIMARY KEY,
    stoic_id int REFERENCES STOCK_ITEM,
    company_id int,
    mov_date timestamp,
    FormName varchar(50),
    BarCode varchar(50),
    MAT_REF varchar(50),
    sto_qty float,
    sto_qtywip float,
    stoPURCH float,
    stoMOV float,
    sto_sale_only float,
    jf_at varchar(50),
    jf_prlstno varchar(50),
    dpr_date timestamp,
    REQ_DATE timestamp,
    REQ_QTY float,
    custfield1 varchar(100),
    custfield2 varchar(100),
    custfield3 varchar(100),
    custfield4 varchar(100),
    custfield5 varchar(100),
    cost_fin_pcs float,
    cost_fin_pr float,
    MKT_CST float,
    FC_MKT_CST float,
    ZFCNT float,
    ZFCNT2 float,
    ZFCNT3 float,
    ZFCNT4 float,
    OKQNT float,
    OUTQNT float,
    ZCRATIO float,
    USERQNT2 float
);

-- The detail rows of a stock document.
CREATE TABLE STOCK_DOC_LINE (
    dtl_id int PRIMARY KEY,
    StockID int REFERENCES STOCK_DOC,
    FormName varchar(50),
    BarCode varchar(50),
    MAT_REF varchar(50),
    sto_qty float,
    jf_at varchar(50),
    jf_prlstno varchar(50),
    dpr_date timestamp,
    custfield1 varchar(100),
    custfield2 varchar(100),
    custfield3 varchar(100),
    custfield4 varchar(100),
    custfield5 varchar(100),
    cost_fin_pcs float,
    cost_fin_pr float,
    MKT_CST float,
    FC_MKT_CST float,
    ZFCNT float,
    ZFCNT2 float,
    ZFCNT3 float,
    ZFCNT4 float,
    OKQNT float,
    OUTQNT float,
    ZCRATIO float,
    USERQNT2 float
);

-- The procedure: the latest document date of a company, no row when it has none.
CREATE FUNCTION proc_StoPr_0047(cust int) RETURNS TABLE ("REG_DATE" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT max(mov_date) FROM STOCK_DOC WHERE company_id = cust HAVING max(mov_date) IS NOT NULL
$$;

-- T-SQL helpers.
CREATE FUNCTION getdate() RETURNS timestamp
LANGUAGE sql STABLE AS $$ SELECT localtimestamp $$;

-- datetime - n: n days earlier.
CREATE FUNCTION tsql_minus_days(timestamp, integer) RETURNS timestamp
LANGUAGE sql IMMUTABLE AS $$ SELECT $1 - make_interval(days => $2) $$;
CREATE OPERATOR - (LEFTARG = timestamp, RIGHTARG = integer, FUNCTION = tsql_minus_days);

-- '+' on strings concatenates (NULL gives NULL, as in T-SQL); an int operand is turned into text.
CREATE FUNCTION tsql_concat(text, text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$ SELECT $1 || $2 $$;
CREATE FUNCTION tsql_concat(integer, text) RETURNS text
LANGUAGE sql IMMUTABLE AS $$ SELECT $1::text || $2 $$;
CREATE FUNCTION tsql_concat(text, integer) RETURNS text
LANGUAGE sql IMMUTABLE AS $$ SELECT $1 || $2::text $$;
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql_concat);
CREATE OPERATOR + (LEFTARG = integer, RIGHTARG = text, FUNCTION = tsql_concat);
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = integer, FUNCTION = tsql_concat);
