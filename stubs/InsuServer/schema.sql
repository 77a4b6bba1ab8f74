-- Stand-in for the Iris services and the settlement centre: tables and seed rows.
-- Run once on a new main database with the tables file attached AS MedInsu_Tables.
-- Dates are TEXT 'yyyy-MM-dd HH:mm:ss', amounts REAL; seeded settlements fall in this month and last month.

CREATE TABLE MedInsu_Tables.Interface(ID INTEGER PRIMARY KEY, InterfaceID TEXT, HospitalDr INTEGER, HospitalNO TEXT,
  HospitalName TEXT, HospitalLevel TEXT, CenterURL TEXT, AreaCode TEXT, DLLName TEXT);
CREATE TABLE MedInsu_Tables.Dictionary(ID INTEGER PRIMARY KEY, InterfaceDr INTEGER, Type TEXT, Code TEXT, Name TEXT);
CREATE TABLE MedInsu_Tables.Settlement(ID INTEGER PRIMARY KEY, Hosp_Dr INTEGER, Interface_Dr INTEGER, AdmID TEXT, MdtrtID TEXT,
  SettlementID TEXT, PersonnelNO TEXT, PatientName TEXT, admType TEXT, InsuranceType TEXT, ClearingType TEXT, ClearingWay TEXT,
  ClearingOrgan TEXT, insuplc_admdvs TEXT, BillType INTEGER, Sumamt REAL, FundPaySumamt REAL, AccountPaySumamt REAL,
  PersonCashPay REAL, HealthInsurancePay REAL, SettlementTime TEXT, OccurTime TEXT, ValidFlag INTEGER);
CREATE TABLE MedInsu_Tables.ClearingRecord(ID INTEGER PRIMARY KEY, Hosp_Dr INTEGER, Interface_Dr INTEGER, ApplyID TEXT,
  OccurTime TEXT, ClrWay TEXT, ClrType TEXT, ClearYearMonth TEXT, PersonTime INTEGER, Sumamt REAL, MedAcceptSumamt REAL,
  FundPay REAL, CashPay REAL, AccountPay REAL, Begndate TEXT, Enddate TEXT, OthPlcFlag INTEGER, ValidFlag INTEGER,
  Operator TEXT, UpdateUserID TEXT);
CREATE TABLE MedInsu_Tables.Register(ID INTEGER PRIMARY KEY, HospitalDr INTEGER, InterfaceDr INTEGER, MdtrtID TEXT, AdmID TEXT,
  Type INTEGER, PsnNO TEXT, InsuType TEXT, MedicalType TEXT);
CREATE TABLE MedInsu_Tables.TradeLog(ID INTEGER PRIMARY KEY, InfNo TEXT, MsgID TEXT, InParam TEXT, OutParam TEXT, LogTime TEXT);
CREATE TABLE MedInsu_Tables.Directory(ID INTEGER PRIMARY KEY, InterfaceDr INTEGER, DirectoryType TEXT, Code TEXT, Name TEXT,
  VersionNO TEXT, Content TEXT);

-- The centre's own tables (main database): settlement ledger (refunds negative), files, clearing applications.
CREATE TABLE CenterSettlement(setl_id TEXT PRIMARY KEY, fixmedins_code TEXT, mdtrt_id TEXT, psn_no TEXT, insutype TEXT,
  clr_type TEXT, setl_optins TEXT, insuplc_admdvs TEXT, medfee_sumamt REAL, fund_pay_sumamt REAL, acct_pay REAL,
  cash_payamt REAL, setl_time TEXT, refd_setl_flag TEXT);
CREATE TABLE CenterFile(file_qury_no INTEGER PRIMARY KEY, filename TEXT, bytes BLOB, fixmedins_code TEXT, upload_time TEXT);
CREATE TABLE CenterClearing(clr_appy_evt_id INTEGER PRIMARY KEY, kind TEXT, fixmedins_code TEXT, clr_type TEXT, clr_way TEXT,
  setlym TEXT, med_sumfee REAL, medfee_sumamt REAL, fund_appy_sum REAL, acct_pay REAL, cash_payamt REAL,
  optins_pay_sumamt REAL, psntime INTEGER, begndate TEXT, enddate TEXT, valid INTEGER, appy_time TEXT);

INSERT INTO MedInsu_Tables.Interface VALUES
 (1, 'SCSYB', 55, 'H51010604235', '示例眼科医院股份有限公司', '3', 'http://127.0.0.1:5080/center', '510106', 'ChengDuMedInsu2.dll'),
 (5, 'CDSYB', 55, 'H51010604235', '示例眼科医院股份有限公司', '3', 'http://127.0.0.1:5080/center', '510106', 'ChengDuMedInsu2.dll'),
 (7, 'CDSYB', 63, 'H20', '演示诊所', '1', 'http://127.0.0.1:5080/center', '510106', 'ChengDuMedInsu2.dll');

INSERT INTO MedInsu_Tables.Dictionary(InterfaceDr, Type, Code, Name)
SELECT i.ID, d.column1, d.column2, d.column3 FROM MedInsu_Tables.Interface i, (VALUES
 ('insutype','310','职工基本医疗保险'), ('insutype','390','城乡居民基本医疗保险'), ('insutype','510','生育保险'),
 ('insutype','330','大额医疗费用补助'), ('clr_type','11','普通门诊'), ('clr_type','21','住院'), ('clr_type','99927','异地就医'),
 ('clr_way','1','按项目'), ('clr_way','2','按病种'), ('med_type','11','普通门诊'), ('med_type','21','普通住院'),
 ('gend','1','男'), ('gend','2','女'), ('naty','01','汉族'), ('psn_cert_type','01','居民身份证'),
 ('mdtrt_cert_type','01','医保电子凭证'), ('mdtrt_cert_type','02','居民身份证'), ('mdtrt_cert_type','03','社会保障卡'),
 ('psn_type','11','在职'), ('psn_type','21','退休'), ('fund_pay_type','310100','城镇职工基本医疗保险统筹基金'),
 ('fund_pay_type','310200','城镇职工基本医疗保险个人账户基金')) d;

INSERT INTO MedInsu_Tables.Register(HospitalDr, InterfaceDr, MdtrtID, AdmID, Type, PsnNO, InsuType, MedicalType)
VALUES (55, 5, '510100CD000111356848', '207324', 1, '51000051040000001000569473', '310', '21');

-- Hospital 55: interface 5 (city, setl_optins 510100), interface 1 (province 510000/519900, other-place 440100).
-- 510100CD000070000106 is only in HIS; 510100CD000070000107 (below) only at the centre. 103 is refunded by 104.
-- SettlementTime is first given in minutes from the start of this month (negative: last month), then made a date.
INSERT INTO MedInsu_Tables.Settlement(Hosp_Dr, Interface_Dr, AdmID, MdtrtID, SettlementID, PersonnelNO, PatientName, admType,
  InsuranceType, ClearingType, ClearingWay, ClearingOrgan, insuplc_admdvs, BillType, Sumamt, FundPaySumamt, AccountPaySumamt,
  ValidFlag, SettlementTime) VALUES
 (55,5,'207301','510100CD000100000101','510100CD000070000101','51000051040000001000000101','张一','2','310','21','1','510100','510106',1,1200.5,800.3,100,1,480),
 (55,5,'207302','510100CD000100000102','510100CD000070000102','51000051040000001000000102','张二','1','310','11','1','510100','510106',1,235.6,0,120,1,490),
 (55,5,'207303','510100CD000100000103','510100CD000070000103','51000051040000001000000103','张三','1','310','11','1','510100','510106',1,88,0,50,-1,500),
 (55,5,'207303','510100CD000100000103','510100CD000070000104','51000051040000001000000103','张三','1','310','11','1','510100','510106',-1,88,0,50,0,510),
 (55,5,'207305','510100CD000100000105','510100CD000070000105','51000051040000001000000105','张五','1','390','11','1','510100','510106',1,150,60,0,1,540),
 (55,5,'207306','510100CD000100000106','510100CD000070000106','51000051040000001000000106','张六','1','390','11','1','510100','510106',1,66.6,20,0,1,550),
 (55,1,'207311','510000CD000100000111','510000CD000070000111','51000051040000001000000111','李一','2','310','21','1','510000','519900',1,2300,1500,200,1,600),
 (55,1,'207312','510000CD000100000112','510000CD000070000112','51000051040000001000000112','李二','1','310','11','1','510000','510000',1,320.4,0,180,1,610),
 (55,1,'207313','440100CD000100000113','440100CD000070000113','44000051040000001000000113','王一','1','310','11','1','440100','440100',1,512.3,300,50,1,620),
 (55,1,'207314','440100CD000100000114','440100CD000070000114','44000051040000001000000114','王二','1','310','99927','1','440100','440100',1,623.7,0,142.29,1,630),
 (55,5,'207201','510100CD000100000201','510100CD000070000201','51000051040000001000000201','赵一','2','310','21','1','510100','510106',1,3100.8,2400.5,300,1,-30000),
 (55,5,'207202','510100CD000100000202','510100CD000070000202','51000051040000001000000202','赵二','1','390','11','1','510100','510106',1,76.5,30,0,1,-25000),
 (55,1,'207211','510000CD000100000211','510000CD000070000211','51000051040000001000000211','钱一','1','310','11','1','510000','510000',1,410.2,0,210.2,1,-20000),
 (55,1,'207212','440100CD000100000212','440100CD000070000212','44000051040000001000000212','孙一','1','310','11','1','440100','440100',1,289.9,150,40,1,-15000);
UPDATE MedInsu_Tables.Settlement SET SettlementTime = datetime('now', 'localtime', 'start of month', SettlementTime || ' minutes');
UPDATE MedInsu_Tables.Settlement SET OccurTime = SettlementTime, HealthInsurancePay = FundPaySumamt + AccountPaySumamt,
  PersonCashPay = round(Sumamt - FundPaySumamt - AccountPaySumamt, 2);

INSERT INTO CenterSettlement(fixmedins_code, setl_id, mdtrt_id, psn_no, insutype, clr_type, setl_optins, insuplc_admdvs,
  medfee_sumamt, fund_pay_sumamt, acct_pay, cash_payamt, setl_time, refd_setl_flag)
SELECT i.HospitalNO, s.SettlementID, s.MdtrtID, s.PersonnelNO, s.InsuranceType, s.ClearingType, s.ClearingOrgan, s.insuplc_admdvs,
  s.BillType * s.Sumamt, s.BillType * s.FundPaySumamt, s.BillType * s.AccountPaySumamt, s.BillType * s.PersonCashPay,
  s.SettlementTime, CASE WHEN s.BillType < 0 THEN '1' ELSE '0' END
FROM MedInsu_Tables.Settlement s JOIN MedInsu_Tables.Interface i ON i.ID = s.Interface_Dr
WHERE s.SettlementID <> '510100CD000070000106';
INSERT INTO CenterSettlement VALUES ('510100CD000070000107', 'H51010604235', '510100CD000100000107', '51000051040000001000000107',
  '390', '11', '510100', '510106', 99.9, 30, 0, 69.9, datetime('now', 'localtime', 'start of month', '+560 minutes'), '0');
