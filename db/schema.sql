-- Tables of the order schedule screen (database "dbo", so that dbo.TABLE names a table).
CREATE DATABASE IF NOT EXISTS dbo CHARACTER SET utf8mb4 COLLATE utf8mb4_bin;
USE dbo;

DROP TABLE IF EXISTS MST_VENDOR, mstOrderBook_Level, VEOS_LEVELS_CO, VEOS_LEVELS_CAT, VEOS_LEVELS_PROD,
  VEOS_LEVELS_LOC, wrkOrderBook_Input, wrkOrderBook_GetLetter, wrkOrderBook_Schedule, OrderBook_Input,
  OrderBook_GetLetter, OrderBook_Schedule, logOrderBook_Schedule;

-- Vendors: EOS class 0 none, 1 EOS, 2 FAX; schedule (bin) support and designated-day support 1/0.
CREATE TABLE MST_VENDOR (
  V_ベンダーCD INT PRIMARY KEY,
  V_ベンダー名 VARCHAR(60) NOT NULL,
  V_ベンダー名カナ VARCHAR(60) NOT NULL,
  V_EOS区分 INT NOT NULL,
  V_便対応 INT NOT NULL,
  V_指定日対応 INT NOT NULL
);

-- Order types (levels) 0-9.
CREATE TABLE mstOrderBook_Level (
  Schedulelevel INT PRIMARY KEY,
  Name VARCHAR(40) NOT NULL
);

CREATE TABLE VEOS_LEVELS_CO (
  V_地域階層_1 INT PRIMARY KEY,
  V_地域階層名_1 VARCHAR(40) NOT NULL
);

CREATE TABLE VEOS_LEVELS_CAT (
  V_売価リスト INT PRIMARY KEY,
  V_売価リスト名 VARCHAR(40) NOT NULL,
  V_カタログ INT NOT NULL
);

CREATE TABLE VEOS_LEVELS_PROD (
  V_商品階層_2 INT PRIMARY KEY,
  V_商品階層名_2 VARCHAR(40) NOT NULL,
  V_商品階層_1 INT NOT NULL,
  V_商品階層名_1 VARCHAR(40) NOT NULL
);

CREATE TABLE VEOS_LEVELS_LOC (
  V_店舗CD INT PRIMARY KEY,
  V_店舗名 VARCHAR(40) NOT NULL
);

-- Vendor header: the work copy also holds the key being edited (0 where the level does not use it).
CREATE TABLE wrkOrderBook_Input (
  PurchaserCD INT PRIMARY KEY,
  PurchaserName VARCHAR(60) NOT NULL DEFAULT '',
  EOSClassification INT NOT NULL DEFAULT 0,
  AppointmentCorrespond INT NOT NULL DEFAULT 0,
  TimesCorrespond INT NOT NULL DEFAULT 0,
  NumberOfTimes INT NOT NULL DEFAULT 1,
  RegionCD INT NOT NULL DEFAULT 0,
  Catalogue INT NOT NULL DEFAULT 0,
  PriceList INT NOT NULL DEFAULT 0,
  GroupCD INT NOT NULL DEFAULT 0,
  DepartmentCD INT NOT NULL DEFAULT 0,
  DeliveryDestinationCD INT NOT NULL DEFAULT 0
);
CREATE TABLE OrderBook_Input LIKE wrkOrderBook_Input;

-- Letter (order pick-up) time of each bin.
CREATE TABLE wrkOrderBook_GetLetter (
  PurchaserCD INT NOT NULL,
  TimesID INT NOT NULL,
  GetLetterTime VARCHAR(5) NOT NULL DEFAULT '00:00',
  PRIMARY KEY (PurchaserCD, TimesID)
);
CREATE TABLE OrderBook_GetLetter LIKE wrkOrderBook_GetLetter;

-- Per key, order weekday (1 = 日 ... 7 = 土) and bin: the delivery weekdays that are ticked.
CREATE TABLE wrkOrderBook_Schedule (
  PurchaserCD INT NOT NULL,
  Schedulelevel INT NOT NULL,
  RegionLayer_1 INT NOT NULL DEFAULT 0,
  Catalogue INT NOT NULL DEFAULT 0,
  PriceList INT NOT NULL DEFAULT 0,
  ProcductLayer_1 INT NOT NULL DEFAULT 0,
  ProcductLayer_2 INT NOT NULL DEFAULT 0,
  DeliveryDestinationCD INT NOT NULL DEFAULT 0,
  WeekDay INT NOT NULL,
  TimesID INT NOT NULL,
  Delivery_1 INT NOT NULL DEFAULT 0,
  Delivery_2 INT NOT NULL DEFAULT 0,
  Delivery_3 INT NOT NULL DEFAULT 0,
  Delivery_4 INT NOT NULL DEFAULT 0,
  Delivery_5 INT NOT NULL DEFAULT 0,
  Delivery_6 INT NOT NULL DEFAULT 0,
  Delivery_7 INT NOT NULL DEFAULT 0,
  PRIMARY KEY (PurchaserCD, Schedulelevel, RegionLayer_1, Catalogue, PriceList, ProcductLayer_1,
    ProcductLayer_2, DeliveryDestinationCD, WeekDay, TimesID)
);
CREATE TABLE OrderBook_Schedule LIKE wrkOrderBook_Schedule;

-- Who changed which key of a vendor's registered schedule, how and when.
CREATE TABLE logOrderBook_Schedule (
  LogID INT AUTO_INCREMENT PRIMARY KEY,
  UserID VARCHAR(20) NOT NULL,
  PurchaserCD INT NOT NULL,
  Schedulelevel INT NOT NULL,
  RegionLayer_1 INT NOT NULL,
  Catalogue INT NOT NULL,
  PriceList INT NOT NULL,
  ProcductLayer_1 INT NOT NULL,
  ProcductLayer_2 INT NOT NULL,
  DeliveryDestinationCD INT NOT NULL,
  Operation VARCHAR(3) NOT NULL,
  LogTime DATETIME NOT NULL
);

-- The numbers 1 to 7: order weekdays, delivery weekdays and bins.
CREATE OR REPLACE VIEW vwOrderBook_Number AS
  SELECT 1 AS n UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4 UNION ALL SELECT 5 UNION ALL SELECT 6 UNION ALL SELECT 7;
