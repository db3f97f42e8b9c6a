-- cyriZa fixed-asset database (MariaDB, lower_case_table_names=1, utf8mb4)

-- master data
CREATE TABLE lt_wmsdata (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lno VARCHAR(64) NULL,
  Lclass VARCHAR(100) NULL,
  LClsTypeName VARCHAR(100) NULL,
  LClsTypeId INT NULL,
  Lname VARCHAR(100) NULL,
  Ltype VARCHAR(100) NULL,
  LGdate VARCHAR(20) NULL,
  LAmount DOUBLE NULL,
  LAcquisition VARCHAR(100) NULL,
  LHaoHm VARCHAR(100) NULL,
  LMonths INT NULL,
  LUse VARCHAR(255) NULL,
  Lqty INT NULL,
  LCdate VARCHAR(20) NULL,
  LSID INT NULL,
  LHTNo VARCHAR(100) NULL,
  LBXDate VARCHAR(20) NULL,
  LXLH VARCHAR(100) NULL,
  LPZ VARCHAR(100) NULL,
  LRemark VARCHAR(255) NULL,
  LNewUser VARCHAR(64) NULL,
  LNewDate VARCHAR(20) NULL,
  LStatus INT NULL DEFAULT 0,
  Ltid VARCHAR(64) NULL,
  LPuid INT NULL
);

CREATE TABLE lt_wmsdata_subsidiary (
  Lsuid INT NULL,
  Ltype VARCHAR(100) NULL,
  Lname VARCHAR(100) NULL,
  LGuige VARCHAR(100) NULL,
  Lqty VARCHAR(20) NULL,
  LAmount VARCHAR(20) NULL,
  Lunit VARCHAR(20) NULL,
  Lpz VARCHAR(100) NULL,
  Lcf VARCHAR(100) NULL,
  LStatus INT NULL DEFAULT 0,
  Lremark VARCHAR(255) NULL
);

CREATE TABLE lt_wmsdata_image (
  Lsuid INT NULL,
  Limage LONGBLOB NULL,
  LimageName VARCHAR(255) NULL
);

CREATE TABLE lt_stock (
  LAuid INT NULL,
  Lepc VARCHAR(64) NULL UNIQUE,
  LSUser VARCHAR(64) NULL,
  LSYDepUid INT NULL DEFAULT 0,
  LSYDepName VARCHAR(100) NULL,
  LFUser VARCHAR(64) NULL,
  LStatus INT NULL DEFAULT 0,
  LWqty INT NOT NULL DEFAULT 0
);

CREATE TABLE lt_suppliers (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lno VARCHAR(64) NULL,
  Lname VARCHAR(100) NULL,
  Lbuyer VARCHAR(64) NULL,
  Lsource VARCHAR(100) NULL,
  LContact VARCHAR(100) NULL,
  LAddress VARCHAR(255) NULL,
  LRemark VARCHAR(255) NULL,
  LNewUser VARCHAR(64) NULL,
  LNewDate VARCHAR(20) NULL
);

CREATE TABLE lt_assetstype (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lluid INT NULL DEFAULT 0,
  Lname VARCHAR(100) NULL,
  Ljczl VARCHAR(100) NULL,
  LUnit VARCHAR(20) NULL,
  Lzj VARCHAR(100) NULL,
  Lxz VARCHAR(100) NULL,
  LRemark VARCHAR(255) NULL,
  LStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_department (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lluid INT NULL DEFAULT 0,
  Lname VARCHAR(100) NULL,
  LPrincipal VARCHAR(64) NULL,
  LPhone VARCHAR(64) NULL,
  LRemark VARCHAR(255) NULL,
  LStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_cargoarea (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lname VARCHAR(100) NULL,
  Lprincipal VARCHAR(64) NULL,
  Lmj VARCHAR(64) NULL,
  Lrn VARCHAR(64) NULL,
  Laddress VARCHAR(255) NULL,
  Lreamrk VARCHAR(255) NULL,
  LEnabled TINYINT(1) NULL DEFAULT 0
);

CREATE TABLE lt_warehouse (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lname VARCHAR(100) NULL,
  Lprincipal VARCHAR(64) NULL,
  Lmj VARCHAR(64) NULL,
  LHJCount VARCHAR(64) NULL,
  LEmployee VARCHAR(64) NULL,
  LAssets VARCHAR(64) NULL,
  LCuid INT NULL,
  Lremark VARCHAR(255) NULL,
  LEnabled TINYINT(1) NULL DEFAULT 0
);

CREATE TABLE lt_positions (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lname VARCHAR(100) NULL,
  Lno VARCHAR(64) NULL,
  Lprincipal VARCHAR(64) NULL,
  LrnCount VARCHAR(64) NULL,
  LWuid INT NULL,
  Lremark VARCHAR(255) NULL,
  LEnabled TINYINT(1) NULL DEFAULT 0
);

-- documents
CREATE TABLE lt_assetuse (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LNo VARCHAR(64) NULL,
  LLUser VARCHAR(64) NULL,
  LLDate VARCHAR(20) NULL,
  LSUser VARCHAR(64) NULL,
  LDepID INT NULL,
  LDepName VARCHAR(100) NULL,
  LFUser VARCHAR(64) NULL,
  LReamrk VARCHAR(255) NULL,
  Luser VARCHAR(64) NULL,
  LDate VARCHAR(20) NULL,
  LStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_assetuse_sub (
  Lsuid INT NULL,
  Lepc VARCHAR(64) NULL,
  LAuid INT NULL
);

CREATE TABLE lt_borrow (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LNo VARCHAR(64) NULL,
  LJYUser VARCHAR(64) NULL,
  LJYDate VARCHAR(20) NULL,
  LJYRea VARCHAR(255) NULL,
  LGHDate VARCHAR(20) NULL,
  LReamrk VARCHAR(255) NULL,
  Luser VARCHAR(64) NULL,
  LDate VARCHAR(20) NULL,
  LStatus INT NULL DEFAULT 0,
  LJYStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_borrow_sub (
  Lsuid INT NULL,
  Lepc VARCHAR(64) NULL,
  LAuid INT NULL
);

CREATE TABLE lt_service (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LNo VARCHAR(64) NULL,
  LWUser VARCHAR(64) NULL,
  LWDate VARCHAR(20) NULL,
  LWRea VARCHAR(255) NULL,
  LReamrk VARCHAR(255) NULL,
  Luser VARCHAR(64) NULL,
  LDate VARCHAR(20) NULL,
  LStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_service_sub (
  Lsuid INT NULL,
  Lepc VARCHAR(64) NULL,
  LAuid INT NULL,
  LGHDate VARCHAR(20) NULL,
  LJYStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_return (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LNo VARCHAR(64) NULL,
  LTUser VARCHAR(64) NULL,
  LTDate VARCHAR(20) NULL,
  LReason VARCHAR(255) NULL,
  LRemark VARCHAR(255) NULL,
  LUser VARCHAR(64) NULL,
  LDate VARCHAR(20) NULL,
  LStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_return_sub (
  Lsuid INT NULL,
  Lepc VARCHAR(64) NULL,
  LAuid INT NULL,
  LYSuser VARCHAR(64) NULL,
  LYDep VARCHAR(100) NULL,
  LYFuser VARCHAR(64) NULL
);

CREATE TABLE lt_transfer (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LNo VARCHAR(64) NULL,
  LSUser VARCHAR(64) NULL,
  LZYDate VARCHAR(20) NULL,
  LSYDepUid INT NULL,
  LSYDepName VARCHAR(100) NULL,
  LFUser VARCHAR(64) NULL,
  LRemark VARCHAR(255) NULL,
  LUser VARCHAR(64) NULL,
  LDate VARCHAR(20) NULL,
  LStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_transfer_sub (
  Lsuid INT NULL,
  Lepc VARCHAR(64) NULL,
  LAuid INT NULL,
  LYSuser VARCHAR(64) NULL,
  LYDep VARCHAR(100) NULL,
  LYFuser VARCHAR(64) NULL
);

CREATE TABLE lt_scrapped (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LNo VARCHAR(64) NULL,
  LBUser VARCHAR(64) NULL,
  LBDate VARCHAR(20) NULL,
  LReason VARCHAR(255) NULL,
  LRemark VARCHAR(255) NULL,
  LUser VARCHAR(64) NULL,
  LDate VARCHAR(20) NULL,
  LStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_scrapped_sub (
  Lsuid INT NULL,
  Lepc VARCHAR(64) NULL,
  LAuid INT NULL,
  LYSuser VARCHAR(64) NULL,
  LYDep VARCHAR(100) NULL,
  LYFuser VARCHAR(64) NULL
);

CREATE TABLE lt_change (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LNo VARCHAR(64) NULL,
  LSUser VARCHAR(64) NULL,
  LBDate VARCHAR(20) NULL,
  LReason VARCHAR(255) NULL,
  LRemark VARCHAR(255) NULL,
  LUser VARCHAR(64) NULL,
  LDate VARCHAR(20) NULL,
  LStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_change_sub (
  Lsuid INT NULL,
  Lepc VARCHAR(64) NULL,
  LAuid INT NULL,
  LYSuser VARCHAR(64) NULL
);

CREATE TABLE lt_inventory (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lno VARCHAR(64) NULL,
  Ltype VARCHAR(64) NULL,
  LPdate VARCHAR(20) NULL,
  LDepId INT NULL,
  LDepName VARCHAR(100) NULL,
  LRemark VARCHAR(255) NULL,
  Luser VARCHAR(64) NULL,
  LdateTime VARCHAR(20) NULL,
  LPUser VARCHAR(64) NULL,
  LPTime VARCHAR(20) NULL
);

CREATE TABLE lt_inventory_sub (
  LSuid INT NULL,
  LAuid INT NULL,
  Lepc VARCHAR(64) NULL,
  LStatus INT NULL DEFAULT 0
);

CREATE TABLE lt_shippingnotice (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lno VARCHAR(64) NULL,
  Ltype VARCHAR(64) NULL,
  LUser INT NULL,
  LStatus INT NULL DEFAULT 0,
  LRemark VARCHAR(255) NULL,
  LNewUser VARCHAR(64) NULL,
  LNewDate VARCHAR(20) NULL
);

CREATE TABLE lt_shippingnotice_sub (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lsuid INT NULL,
  LAuid INT NULL,
  Lqty INT NULL DEFAULT 0,
  LYqty INT NULL DEFAULT 0
);

-- records and logs
CREATE TABLE lt_outboundrecord (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LAuid INT NULL,
  Lepc VARCHAR(64) NULL,
  Lxlh VARCHAR(100) NULL,
  LUsers VARCHAR(255) NULL,
  LDatetime VARCHAR(20) NULL
);

CREATE TABLE lt_inboundrecord (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LAuid INT NULL,
  Lepc VARCHAR(64) NULL,
  Lxlh VARCHAR(100) NULL,
  LUsers VARCHAR(255) NULL,
  LDatetime VARCHAR(20) NULL
);

CREATE TABLE lt_alarmlog (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lname VARCHAR(64) NULL,
  LDateTime VARCHAR(20) NULL,
  LReason VARCHAR(255) NULL
);

CREATE TABLE lt_wmslog (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Luser VARCHAR(64) NULL,
  Ldate DATETIME NULL,
  Lip VARCHAR(64) NULL,
  LContent TEXT NULL,
  Lsql TEXT NULL
);

-- users, permissions, settings
CREATE TABLE lt_users (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Ltid VARCHAR(64) NULL,
  Lno VARCHAR(64) NULL,
  Lrose INT NULL,
  Lname VARCHAR(64) NULL,
  Lpwd VARCHAR(64) NULL,
  Lwxid VARCHAR(64) NULL,
  LRemark VARCHAR(255) NULL,
  LStatus TINYINT(1) NULL DEFAULT 0
);

CREATE TABLE lt_user_character (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  Lname VARCHAR(64) NULL UNIQUE,
  LEnabled TINYINT(1) NULL DEFAULT 0,
  LDescription VARCHAR(255) NULL
);

CREATE TABLE lt_user_character_names (
  Luid INT PRIMARY KEY,
  Lnames VARCHAR(64) NULL
);

CREATE TABLE lt_user_character_sub (
  Lcuid INT NULL,
  LnameUid INT NULL,
  Lqx_in TINYINT(1) NULL DEFAULT 0,
  Lqx_up TINYINT(1) NULL DEFAULT 0,
  Lqx_de TINYINT(1) NULL DEFAULT 0,
  Lqx_cx TINYINT(1) NULL DEFAULT 0,
  Lqx_sh TINYINT(1) NULL DEFAULT 0,
  Lqx_fsh TINYINT(1) NULL DEFAULT 0
);

CREATE TABLE lt_sysconfig (
  LTitle VARCHAR(100) NULL,
  LPrefix VARCHAR(20) NULL,
  LISReview TINYINT(1) NULL DEFAULT 0
);

CREATE TABLE lt_numberdays (
  days INT NULL
);

CREATE TABLE lt_readers (
  Lip VARCHAR(64) NULL,
  Lport VARCHAR(20) NULL,
  Ltype INT NULL DEFAULT 0,
  Ltypes INT NULL DEFAULT 0,
  Lxlh VARCHAR(100) NULL,
  Lwz VARCHAR(100) NULL
);

CREATE TABLE lt_readerscom (
  LCOM INT NULL,
  LfBaud INT NULL,
  LEnable TINYINT(1) NULL DEFAULT 0
);

CREATE TABLE lt_template (
  Luid INT AUTO_INCREMENT PRIMARY KEY,
  LName VARCHAR(100) NULL
);

CREATE TABLE lt_wxid (
  Lname VARCHAR(64) NULL,
  LwxID VARCHAR(64) NULL
);

CREATE TABLE lt_counter (
  Lkey VARCHAR(100) PRIMARY KEY,
  Lnum INT NOT NULL
);

-- views
CREATE VIEW lt_pcgetqxmenu AS
SELECT u.Luid, n.Lnames, s.Lcuid, s.LnameUid, s.Lqx_in, s.Lqx_up, s.Lqx_de, s.Lqx_cx, s.Lqx_sh, s.Lqx_fsh
FROM lt_users u
JOIN lt_user_character_sub s ON s.Lcuid = u.Lrose
JOIN lt_user_character_names n ON n.Luid = s.LnameUid;

CREATE VIEW v_wmsdata AS
SELECT w.Luid, w.Lno, w.Lname, w.Ltype, w.Lclass, w.LNewDate, w.Lqty,
  p.Lname AS Pname, h.Lname AS Wname, c.Lname AS Cname, w.LStatus, w.Ltid, t.LUnit, s.Lname AS SupName,
  w.LXLH, w.LPZ, w.LUse, p.Lno AS Pno, w.LGdate, w.LNewDate AS LRKDate, w.LAmount, w.LAcquisition, w.LHaoHm,
  w.LBXDate, w.LRemark, w.LNewUser,
  EXISTS (SELECT 1 FROM lt_stock st WHERE st.LAuid = w.Luid AND st.LStatus <> 0) AS LSYStatus,
  w.LMonths,
  DATEDIFF(DATE_ADD(w.LGdate, INTERVAL IFNULL(w.LMonths, 0) MONTH), CURDATE()) AS days,
  DATE_FORMAT(DATE_ADD(w.LGdate, INTERVAL IFNULL(w.LMonths, 0) MONTH), '%Y-%m-%d') AS DQDate,
  w.LClsTypeId, w.LClsTypeName, w.LSID, w.LPuid
FROM lt_wmsdata w
LEFT JOIN lt_positions p ON p.Luid = w.LPuid
LEFT JOIN lt_warehouse h ON h.Luid = p.LWuid
LEFT JOIN lt_cargoarea c ON c.Luid = h.LCuid
LEFT JOIN lt_suppliers s ON s.Luid = w.LSID
LEFT JOIN lt_assetstype t ON t.Luid = w.LClsTypeId;

CREATE VIEW v_zw_wmsdata AS
SELECT st.LAuid, w.Lno, st.Lepc, w.Lname, w.Ltype, w.Lclass, w.LNewDate,
  p.Lname AS Pname, h.Lname AS Wname, c.Lname AS Cname, st.LStatus,
  w.LClsTypeName, w.LGdate, w.LUse, s.Lname AS LSName, st.LSUser, st.LSYDepName, st.LFUser
FROM lt_stock st
JOIN lt_wmsdata w ON w.Luid = st.LAuid
LEFT JOIN lt_positions p ON p.Luid = w.LPuid
LEFT JOIN lt_warehouse h ON h.Luid = p.LWuid
LEFT JOIN lt_cargoarea c ON c.Luid = h.LCuid
LEFT JOIN lt_suppliers s ON s.Luid = w.LSID;

CREATE VIEW v_stock_view AS
SELECT st.LAuid, st.Lepc, w.Lno, w.Lname, w.Ltype, w.Lclass, w.LClsTypeName, w.LGdate, w.LUse,
  c.Lname AS Cname, h.Lname AS Wname, p.Lname AS Pname, p.Lno AS Pno, s.Lname AS SupName, s.Lname AS LSName,
  w.LNewDate AS LDateTime, w.LAcquisition AS LRType,
  st.LSUser, st.LSYDepUid, st.LSYDepName, st.LFUser, st.LStatus
FROM lt_stock st
JOIN lt_wmsdata w ON w.Luid = st.LAuid
LEFT JOIN lt_positions p ON p.Luid = w.LPuid
LEFT JOIN lt_warehouse h ON h.Luid = p.LWuid
LEFT JOIN lt_cargoarea c ON c.Luid = h.LCuid
LEFT JOIN lt_suppliers s ON s.Luid = w.LSID;

CREATE VIEW v_stock_detail AS
SELECT LAuid, Lepc, Lno, Lname, Ltype, LGdate, Cname, Wname, Pno, LUse, SupName, LDateTime, LRType, LStatus
FROM v_stock_view;

CREATE VIEW v_assetsuse AS
SELECT a.Luid, a.LNo, a.LLUser, a.LLDate, a.LSUser, a.LDepName, a.LDepID, a.LFUser, b.Lepc, b.LAuid,
  w.Lno AS LWno, w.Lclass, w.LClsTypeName, w.Lname, w.Ltype, w.LGdate, w.LUse,
  a.LStatus, a.LReamrk, a.Luser, a.LDate
FROM lt_assetuse a
JOIN lt_assetuse_sub b ON b.Lsuid = a.Luid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid;

CREATE VIEW v_borrowview AS
SELECT a.Luid, a.LNo, a.LJYUser, a.LJYDate, a.LJYRea, a.LGHDate, b.Lepc, b.LAuid,
  w.Lno AS LWno, w.Lclass, w.LClsTypeId, w.LClsTypeName, w.Lname, w.Ltype, w.LGdate, w.LUse,
  a.LStatus, a.LJYStatus, a.LReamrk, a.Luser, a.LDate
FROM lt_borrow a
JOIN lt_borrow_sub b ON b.Lsuid = a.Luid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid;

CREATE VIEW v_serviceview AS
SELECT a.Luid, a.LNo, a.LWUser, a.LWDate, a.LWDate AS LJYDate, a.LWRea, b.LGHDate, b.Lepc, b.LAuid,
  w.Lno AS LWno, w.Lclass, w.LClsTypeId, w.LClsTypeName, w.Lname, w.Ltype, w.LGdate, w.LUse,
  a.LStatus, b.LJYStatus, a.LReamrk, a.Luser, a.LDate
FROM lt_service a
JOIN lt_service_sub b ON b.Lsuid = a.Luid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid;

CREATE VIEW v_returnview AS
SELECT a.Luid, a.LNo, a.LTUser, a.LTDate, a.LReason, b.Lepc, b.LAuid,
  w.Lno AS LWno, w.Lclass, st.LSYDepUid AS LDepID, w.LClsTypeName, w.Lname, w.Ltype, w.LGdate, w.LUse,
  a.LStatus, a.LRemark, a.LUser AS Luser, a.LDate, b.LYSuser, b.LYDep, b.LYFuser
FROM lt_return a
JOIN lt_return_sub b ON b.Lsuid = a.Luid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid
LEFT JOIN lt_stock st ON st.Lepc = b.Lepc;

CREATE VIEW v_scrappedview AS
SELECT a.Luid, a.LNo, a.LBUser, a.LBDate, a.LReason, b.Lepc, b.LAuid,
  w.Lno AS LWno, w.Lclass, st.LSYDepUid AS LDepID, w.LClsTypeName, w.Lname, w.Ltype, w.LGdate, w.LUse,
  a.LStatus, a.LRemark, a.LUser AS Luser, a.LDate, b.LYSuser, b.LYDep, b.LYFuser
FROM lt_scrapped a
JOIN lt_scrapped_sub b ON b.Lsuid = a.Luid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid
LEFT JOIN lt_stock st ON st.Lepc = b.Lepc;

CREATE VIEW v_changeview AS
SELECT a.Luid, a.LNo, a.LSUser, a.LBDate, a.LReason, b.Lepc, b.LAuid,
  w.Lno AS LWno, w.Lclass, st.LSYDepUid AS LDepID, w.LClsTypeName, w.Lname, w.Ltype, w.LGdate, w.LUse,
  a.LStatus, a.LRemark, a.LUser AS Luser, a.LDate, b.LYSuser
FROM lt_change a
JOIN lt_change_sub b ON b.Lsuid = a.Luid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid
LEFT JOIN lt_stock st ON st.Lepc = b.Lepc;

CREATE VIEW v_transferview AS
SELECT a.Luid, a.LNo, a.LSUser, a.LSYDepName, a.LFUser, a.LZYDate, b.Lepc, b.LAuid,
  w.Lno AS LWno, w.Lclass, a.LSYDepUid AS LDepID, w.LClsTypeName, w.Lname, w.Ltype, w.LGdate, w.LUse,
  a.LStatus, a.LRemark, a.LUser AS Luser, a.LDate, b.LYSuser, b.LYDep, b.LYFuser
FROM lt_transfer a
JOIN lt_transfer_sub b ON b.Lsuid = a.Luid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid;

CREATE VIEW v_transferrecord AS
SELECT a.Luid, b.LYSuser AS LUser, a.LSUser AS Loldname, w.Lno, w.Lname, w.Ltype, a.LZYDate AS LDatetime
FROM lt_transfer a
JOIN lt_transfer_sub b ON b.Lsuid = a.Luid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid
WHERE a.LStatus = 1;

CREATE VIEW v_shippingnotice AS
SELECT n.Luid, n.Lno, n.Ltype, u.Lname AS UserName, w.Lno AS WmsNo, w.Lname AS WmsName, w.Ltype AS WmsType,
  b.Lqty, b.LYqty, n.LStatus, n.LRemark, n.LNewUser, n.LNewDate
FROM lt_shippingnotice n
LEFT JOIN lt_shippingnotice_sub b ON b.Lsuid = n.Luid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid
LEFT JOIN lt_users u ON u.Luid = n.LUser;

CREATE VIEW v_noticeunmanned AS
SELECT b.Luid, b.Lsuid AS LSuid, b.LAuid, w.Lno AS WmsNo, w.Lname AS WmsName, w.Ltype AS WmsType,
  u.Lname AS UserName, b.Lqty, b.LYqty
FROM lt_shippingnotice_sub b
JOIN lt_shippingnotice n ON n.Luid = b.Lsuid
LEFT JOIN lt_wmsdata w ON w.Luid = b.LAuid
LEFT JOIN lt_users u ON u.Luid = n.LUser
WHERE n.LStatus = 1 AND b.LYqty < b.Lqty;

CREATE VIEW v_inboundrecordview AS
SELECT r.Luid, r.Lepc, w.Lno AS WmsNo, w.Lname AS WmsName, w.Ltype AS WmsType, w.LGdate, w.LUse,
  c.Lname AS Cname, h.Lname AS Wname, r.Lxlh, r.LDatetime, r.LUsers
FROM lt_inboundrecord r
LEFT JOIN lt_wmsdata w ON w.Luid = r.LAuid
LEFT JOIN lt_positions p ON p.Luid = w.LPuid
LEFT JOIN lt_warehouse h ON h.Luid = p.LWuid
LEFT JOIN lt_cargoarea c ON c.Luid = h.LCuid;

CREATE VIEW v_outboundrecordview AS
SELECT r.Luid, r.Lepc, r.LUsers, w.Lno AS WmsNo, w.Lname AS WmsName, w.Ltype AS WmsType, w.LGdate, w.LUse,
  c.Lname AS Cname, h.Lname AS Wname, r.Lxlh, r.LDatetime
FROM lt_outboundrecord r
LEFT JOIN lt_wmsdata w ON w.Luid = r.LAuid
LEFT JOIN lt_positions p ON p.Luid = w.LPuid
LEFT JOIN lt_warehouse h ON h.Luid = p.LWuid
LEFT JOIN lt_cargoarea c ON c.Luid = h.LCuid;

CREATE VIEW v_pcinventoryview AS
SELECT Luid, Lno, Ltype, LPdate, LDepName, LRemark, Luser, LdateTime, LPUser, LPTime
FROM lt_inventory;

CREATE VIEW v_inventorysubview AS
SELECT i.LSuid, i.LAuid, i.Lepc, w.Lno, w.Lname, w.Ltype, w.LGdate, st.LSUser, st.LSYDepName, st.LFUser, i.LStatus
FROM lt_inventory_sub i
LEFT JOIN lt_wmsdata w ON w.Luid = i.LAuid
LEFT JOIN lt_stock st ON st.Lepc = i.Lepc;

-- procedures
DELIMITER //
CREATE PROCEDURE GetNumber(IN Table_setName VARCHAR(64), IN Table_cln VARCHAR(20), OUT out_str VARCHAR(100))
BEGIN
  DECLARE v_id BIGINT;
  DECLARE v_seq BIGINT;
  SELECT IFNULL(MAX(AUTO_INCREMENT), 0) INTO v_id FROM information_schema.TABLES
    WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = LOWER(Table_setName);
  INSERT INTO lt_counter (Lkey, Lnum) VALUES ('GetNumber', LAST_INSERT_ID(1))
    ON DUPLICATE KEY UPDATE Lnum = LAST_INSERT_ID(Lnum + 1);
  SET v_seq = LAST_INSERT_ID();
  SET out_str = CONCAT(v_id, ',', REGEXP_REPLACE(IFNULL(Table_cln, ''), '[^0-9A-Za-z]', ''),
    DATE_FORMAT(NOW(), '%Y%m%d'), LPAD(v_seq, GREATEST(6, LENGTH(v_seq)), '0'));
END//

CREATE PROCEDURE GetLNoNumber(IN Table_setName VARCHAR(64), IN Table_cln VARCHAR(20), OUT out_str VARCHAR(100))
BEGIN
  DECLARE v_id BIGINT;
  DECLARE v_seq BIGINT;
  DECLARE v_day CHAR(8) DEFAULT DATE_FORMAT(NOW(), '%Y%m%d');
  SELECT IFNULL(MAX(AUTO_INCREMENT), 0) INTO v_id FROM information_schema.TABLES
    WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = LOWER(Table_setName);
  INSERT INTO lt_counter (Lkey, Lnum) VALUES (CONCAT(LOWER(Table_setName), ',', IFNULL(Table_cln, ''), ',', v_day), LAST_INSERT_ID(1))
    ON DUPLICATE KEY UPDATE Lnum = LAST_INSERT_ID(Lnum + 1);
  SET v_seq = LAST_INSERT_ID();
  SET out_str = CONCAT(v_id, ',', IFNULL(Table_cln, ''), v_day, LPAD(v_seq, GREATEST(4, LENGTH(v_seq)), '0'));
END//
DELIMITER ;

-- seed rows
INSERT INTO lt_sysconfig (LTitle, LPrefix, LISReview) VALUES ('固定资产管理系统', 'ZC', 1);

INSERT INTO lt_numberdays (days) VALUES (30);

INSERT INTO lt_department (Lluid, Lname, LStatus) VALUES (0, '行政部', 1);

INSERT INTO lt_user_character (Luid, Lname, LEnabled, LDescription) VALUES (1, '管理员', 1, '系统管理员');

INSERT INTO lt_user_character_names (Luid, Lnames) VALUES
  (3, '供应商'), (9, '出库通知'), (27, '资产领用'), (28, '资产转移'), (29, '资产变更'),
  (30, '资产维修'), (31, '资产借用'), (32, '资产报废'), (34, '盘点'),
  (40, '归还记录'), (41, '领用记录'), (42, '资产退库'), (43, '维修申请'), (44, '退库申请'),
  (45, '提醒天数'), (46, '数据库配置');

INSERT INTO lt_user_character_sub (Lcuid, LnameUid, Lqx_in, Lqx_up, Lqx_de, Lqx_cx, Lqx_sh, Lqx_fsh)
SELECT 1, Luid, 1, 1, 1, 1, 1, 1 FROM lt_user_character_names ORDER BY Luid;

INSERT INTO lt_users (Luid, Ltid, Lno, Lrose, Lname, Lpwd, Lwxid, LRemark, LStatus)
VALUES (1, NULL, 'U001', 1, 'admin', 'i/UpWVObpv2E6wF5KLrzliz9r7H5BbnA', NULL, NULL, 1);

INSERT INTO lt_readerscom (LCOM, LfBaud, LEnable) VALUES (1, 57600, 0);

INSERT INTO lt_template (Luid, LName) VALUES (1, '资产标签');
