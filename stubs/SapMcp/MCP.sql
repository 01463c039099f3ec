-- Stands in for the SAP server's database (catalog MCP, schema mcp) that Planning > SAP Connect (frmSAPConnect)
-- and the actual-cost report (RepActCosts) read: the tables and columns their queries name, no rows. The SQL
-- Server stand-in (stubs/SqlClient) runs this script as sa when catalog MCP is first opened, after creating
-- the database; the login below is the one the setting SAPConnectionString names.
CREATE LOGIN sap_mcp WITH PASSWORD = 'sap_mcp';
CREATE USER sap_mcp FOR LOGIN sap_mcp;
-- employees (PA0001) and org-unit texts (HRP1000)
CREATE TABLE mcp.PA0001 (PERNR varchar(8), ENAME varchar(40), WERKS varchar(4), PERSK varchar(2), ORGEH varchar(8));
CREATE TABLE mcp.HRP1000 (OBJID varchar(8), OTYPE varchar(2), ENDDA varchar(8), STEXT varchar(40));
-- vendors (LFA1) and purchase orders (EKKO head, EKPO lines)
CREATE TABLE mcp.LFA1 (LIFNR varchar(10), NAME1 varchar(35));
CREATE TABLE mcp.EKKO (EBELN varchar(10), LIFNR varchar(10));
CREATE TABLE mcp.EKPO (EBELN varchar(10), WERKS varchar(4));
-- materials (MARA, MAKT) and material groups (T023T)
CREATE TABLE mcp.MARA (MATNR varchar(18), MEINS varchar(3), MATKL varchar(9));
CREATE TABLE mcp.MAKT (MATNR varchar(18), MAKTX varchar(40));
CREATE TABLE mcp.T023T (MATKL varchar(9), WGBEZ varchar(20));
-- services (ASMD, ASMDT)
CREATE TABLE mcp.ASMD (ASNUM varchar(18), MATKL varchar(9), ASTYP varchar(4), MEINS varchar(3));
CREATE TABLE mcp.ASMDT (ASNUM varchar(18), ASKTX varchar(40));
-- equipment (EQUI, EQUZ, EQKT)
CREATE TABLE mcp.EQUI (EQUNR varchar(18), EQART varchar(10));
CREATE TABLE mcp.EQUZ (EQUNR varchar(18), IWERK varchar(4), DATBI varchar(8));
CREATE TABLE mcp.EQKT (EQUNR varchar(18), EQKTX varchar(40));
-- cost centres (CSKS, CSKT) and orders (AUFK)
CREATE TABLE mcp.CSKS (KOSTL varchar(10), GSBER varchar(4), VERAK varchar(20));
CREATE TABLE mcp.CSKT (KOSTL varchar(10), KTEXT varchar(20));
CREATE TABLE mcp.AUFK (AUFNR varchar(12), KTEXT varchar(40), WERKS varchar(4));
-- project structure (PRPS, PRHI) and controlling line items (COEP)
CREATE TABLE mcp.PRPS (OBJNR varchar(22), POSID varchar(24), WERKS varchar(4));
CREATE TABLE mcp.PRHI (POSNR varchar(8), PSPHI varchar(8), UP varchar(8), DOWN varchar(8));
CREATE TABLE mcp.COEP (OBJNR varchar(22), GSBER varchar(4), WRTTP varchar(2), KSTAR bigint, MATNR varchar(18), EBELN varchar(10), PAROB varchar(22), WTGBTR float);
