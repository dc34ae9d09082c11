-- Stored procedures of the order schedule screen. Columns are always named through their table,
-- because a bare name that is also a parameter's name reads the parameter.
USE dbo;
DELIMITER //

-- The value that level lvl stores for one part of its key (region, price = catalogue and price
-- list, dept = group and department, store): the code, or 0 where the level does not use that
-- part or the code is "-1" or "".
CREATE OR REPLACE FUNCTION fnOrderBookKey(lvl INT, part VARCHAR(6), val VARCHAR(20)) RETURNS INT DETERMINISTIC
RETURN IF(val IS NULL OR val IN ('', '-1')
  OR NOT ((part = 'region' AND lvl IN (1, 3, 5, 7)) OR (part = 'price' AND lvl IN (2, 3, 6, 7))
    OR (part = 'dept' AND lvl IN (4, 5, 6, 7, 9)) OR (part = 'store' AND lvl IN (8, 9))),
  0, CAST(val AS SIGNED)) //

-- Loads the vendor's registered schedule, bin times and header into the work tables; returns its bins.
CREATE OR REPLACE PROCEDURE sp_OrdSchedsPurchChanInit(IN PurchaserCD INT)
BEGIN
  DELETE FROM wrkOrderBook_Schedule;
  DELETE FROM wrkOrderBook_GetLetter;
  DELETE FROM wrkOrderBook_Input;
  INSERT INTO wrkOrderBook_Input SELECT r.* FROM OrderBook_Input r WHERE r.PurchaserCD = PurchaserCD;
  INSERT INTO wrkOrderBook_Input (PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond)
    SELECT v.V_ベンダーCD, v.V_ベンダー名, v.V_EOS区分, v.V_指定日対応, v.V_便対応 FROM MST_VENDOR v
    WHERE v.V_ベンダーCD = PurchaserCD AND NOT EXISTS (SELECT 1 FROM wrkOrderBook_Input);
  INSERT INTO wrkOrderBook_GetLetter SELECT r.* FROM OrderBook_GetLetter r WHERE r.PurchaserCD = PurchaserCD;
  INSERT IGNORE INTO wrkOrderBook_GetLetter (PurchaserCD, TimesID) VALUES (PurchaserCD, 1);
  INSERT INTO wrkOrderBook_Schedule SELECT r.* FROM OrderBook_Schedule r WHERE r.PurchaserCD = PurchaserCD;
  SELECT DISTINCT s.TimesID FROM wrkOrderBook_Schedule s ORDER BY s.TimesID;
END //

-- Writes the work header: the vendor and the key being edited.
CREATE OR REPLACE PROCEDURE sp_OrderSchedulesWriteInput(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN NumberOfTimes INT,
  IN RegionCD INT, IN Catalogue INT, IN PriceList INT, IN GroupCD INT, IN DepartmentCD INT, IN DeliveryDestinationCD INT)
BEGIN
  DELETE FROM wrkOrderBook_Input;
  INSERT INTO wrkOrderBook_Input VALUES (PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes,
    RegionCD, Catalogue, PriceList, GroupCD, DepartmentCD, DeliveryDestinationCD);
END //

CREATE OR REPLACE PROCEDURE sp_OrdSchedsPurchChanNameUpd(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN NumberOfTimes INT)
  CALL sp_OrderSchedulesWriteInput(PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes, 0, 0, 0, 0, 0, 0) //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdatePurchaserBas(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN NumberOfTimes INT)
  CALL sp_OrderSchedulesWriteInput(PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes, 0, 0, 0, 0, 0, 0) //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdateRegion(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN RegionCD INT, IN NumberOfTimes INT)
  CALL sp_OrderSchedulesWriteInput(PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes, RegionCD, 0, 0, 0, 0, 0) //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdateRegAndDep(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN RegionCD INT, IN NumberOfTimes INT, IN GroupCD INT, IN DepartmentCD INT)
  CALL sp_OrderSchedulesWriteInput(PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes, RegionCD, 0, 0, GroupCD, DepartmentCD, 0) //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdatePriceList(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN Catalogue INT, IN PriceList INT, IN NumberOfTimes INT)
  CALL sp_OrderSchedulesWriteInput(PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes, 0, Catalogue, PriceList, 0, 0, 0) //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdatePriAndDep(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN Catalogue INT, IN PriceList INT, IN GroupCD INT, IN DepartmentCD INT, IN NumberOfTimes INT)
  CALL sp_OrderSchedulesWriteInput(PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes, 0, Catalogue, PriceList, GroupCD, DepartmentCD, 0) //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdatePurchaserStor(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN NumberOfTimes INT, IN DeliveryDestinationCD INT)
  CALL sp_OrderSchedulesWriteInput(PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes, 0, 0, 0, 0, 0, DeliveryDestinationCD) //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdatePurchaserDept(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN NumberOfTimes INT, IN DeliveryDestinationCD INT, IN GroupCD INT, IN DepartmentCD INT)
  CALL sp_OrderSchedulesWriteInput(PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes, 0, 0, 0, GroupCD, DepartmentCD, DeliveryDestinationCD) //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdateDept(IN PurchaserCD INT, IN PurchaserName VARCHAR(60), IN EOSClassification INT, IN AppointmentCorrespond INT, IN TimesCorrespond INT, IN NumberOfTimes INT, IN GroupCD INT, IN DepartmentCD INT)
  CALL sp_OrderSchedulesWriteInput(PurchaserCD, PurchaserName, EOSClassification, AppointmentCorrespond, TimesCorrespond, NumberOfTimes, 0, 0, 0, GroupCD, DepartmentCD, 0) //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdateNumberOfTimes(IN NumberOfTimes INT)
  UPDATE wrkOrderBook_Input i SET i.NumberOfTimes = NumberOfTimes //

-- One letter-time row per bin 1..ScheduleTimes.
CREATE OR REPLACE PROCEDURE sp_SetOrderSchedulesTimes(IN PurchaserCD INT, IN ScheduleTimes VARCHAR(2))
BEGIN
  DELETE FROM wrkOrderBook_GetLetter WHERE wrkOrderBook_GetLetter.TimesID > CAST(ScheduleTimes AS SIGNED);
  INSERT IGNORE INTO wrkOrderBook_GetLetter (PurchaserCD, TimesID)
    SELECT PurchaserCD, b.n FROM vwOrderBook_Number b WHERE b.n <= CAST(ScheduleTimes AS SIGNED);
END //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesUpdateTimes(IN Times INT, IN GetLetterTime VARCHAR(5))
  UPDATE wrkOrderBook_GetLetter g SET g.GetLetterTime = GetLetterTime WHERE g.TimesID = Times //

-- For one key and order weekday: each bin of the header's bin count with its ticked delivery days.
CREATE OR REPLACE PROCEDURE sp_getOrderSchedulesData(IN Schedulelevel VARCHAR(20), IN PurchaserCD VARCHAR(20), IN WeekDay VARCHAR(20), IN RegionCD VARCHAR(20), IN Cataloguel VARCHAR(20), IN PriceList VARCHAR(20), IN GroupCD VARCHAR(20), IN DepCD VARCHAR(20), IN DeliveryDestination VARCHAR(20))
BEGIN
  DECLARE lvl INT DEFAULT CAST(Schedulelevel AS SIGNED);
  SELECT b.n AS TimesID,
    IF(s.Delivery_1 = 1, 'True', 'False') AS Delivery_1,
    IF(s.Delivery_2 = 1, 'True', 'False') AS Delivery_2,
    IF(s.Delivery_3 = 1, 'True', 'False') AS Delivery_3,
    IF(s.Delivery_4 = 1, 'True', 'False') AS Delivery_4,
    IF(s.Delivery_5 = 1, 'True', 'False') AS Delivery_5,
    IF(s.Delivery_6 = 1, 'True', 'False') AS Delivery_6,
    IF(s.Delivery_7 = 1, 'True', 'False') AS Delivery_7
  FROM vwOrderBook_Number b
  LEFT JOIN wrkOrderBook_Schedule s ON s.TimesID = b.n AND s.Schedulelevel = lvl
    AND s.PurchaserCD = CAST(PurchaserCD AS SIGNED) AND s.WeekDay = CAST(WeekDay AS SIGNED)
    AND s.RegionLayer_1 = fnOrderBookKey(lvl, 'region', RegionCD)
    AND s.Catalogue = fnOrderBookKey(lvl, 'price', Cataloguel) AND s.PriceList = fnOrderBookKey(lvl, 'price', PriceList)
    AND s.ProcductLayer_1 = fnOrderBookKey(lvl, 'dept', GroupCD) AND s.ProcductLayer_2 = fnOrderBookKey(lvl, 'dept', DepCD)
    AND s.DeliveryDestinationCD = fnOrderBookKey(lvl, 'store', DeliveryDestination)
  WHERE b.n <= (SELECT MAX(i.NumberOfTimes) FROM wrkOrderBook_Input i)
  ORDER BY b.n;
END //

-- Delivery "d" ticks delivery weekday d of that key, weekday and bin; "9d" clears it (d 0 is the bin).
CREATE OR REPLACE PROCEDURE sp_SetOrderSchedulesData(IN Schedulelevel VARCHAR(20), IN PurchaserCD VARCHAR(20), IN WeekDay VARCHAR(20), IN RegionCD VARCHAR(20), IN Cataloguel VARCHAR(20), IN PriceList VARCHAR(20), IN GroupCD VARCHAR(20), IN DepCD VARCHAR(20), IN DeliveryDestination VARCHAR(20),
  IN Delivery VARCHAR(3), IN TimesID VARCHAR(3))
BEGIN
  DECLARE lvl INT DEFAULT CAST(Schedulelevel AS SIGNED);
  DECLARE d INT DEFAULT CAST(Delivery AS SIGNED) MOD 10;
  DECLARE v INT DEFAULT IF(CHAR_LENGTH(Delivery) = 1, 1, 0);
  IF d BETWEEN 1 AND 7 THEN
    INSERT IGNORE INTO wrkOrderBook_Schedule (PurchaserCD, Schedulelevel, RegionLayer_1, Catalogue, PriceList, ProcductLayer_1, ProcductLayer_2, DeliveryDestinationCD, WeekDay, TimesID)
      VALUES (CAST(PurchaserCD AS SIGNED), lvl, fnOrderBookKey(lvl, 'region', RegionCD),
        fnOrderBookKey(lvl, 'price', Cataloguel), fnOrderBookKey(lvl, 'price', PriceList),
        fnOrderBookKey(lvl, 'dept', GroupCD), fnOrderBookKey(lvl, 'dept', DepCD),
        fnOrderBookKey(lvl, 'store', DeliveryDestination), CAST(WeekDay AS SIGNED), CAST(TimesID AS SIGNED));
    UPDATE wrkOrderBook_Schedule s SET
      s.Delivery_1 = IF(d = 1, v, s.Delivery_1),
      s.Delivery_2 = IF(d = 2, v, s.Delivery_2),
      s.Delivery_3 = IF(d = 3, v, s.Delivery_3),
      s.Delivery_4 = IF(d = 4, v, s.Delivery_4),
      s.Delivery_5 = IF(d = 5, v, s.Delivery_5),
      s.Delivery_6 = IF(d = 6, v, s.Delivery_6),
      s.Delivery_7 = IF(d = 7, v, s.Delivery_7)
    WHERE s.PurchaserCD = CAST(PurchaserCD AS SIGNED) AND s.Schedulelevel = lvl
      AND s.WeekDay = CAST(WeekDay AS SIGNED) AND s.TimesID = CAST(TimesID AS SIGNED)
      AND s.RegionLayer_1 = fnOrderBookKey(lvl, 'region', RegionCD)
    AND s.Catalogue = fnOrderBookKey(lvl, 'price', Cataloguel) AND s.PriceList = fnOrderBookKey(lvl, 'price', PriceList)
    AND s.ProcductLayer_1 = fnOrderBookKey(lvl, 'dept', GroupCD) AND s.ProcductLayer_2 = fnOrderBookKey(lvl, 'dept', DepCD)
    AND s.DeliveryDestinationCD = fnOrderBookKey(lvl, 'store', DeliveryDestination);
  END IF;
END //

-- Gives the key being edited (the header's key, when it is complete for the level) the rows of
-- each order weekday and bin when it has none yet, so that the schedule grid shows it.
CREATE OR REPLACE PROCEDURE sp_SetWorkNohinWeekday(IN Schedulelevel INT)
  INSERT INTO wrkOrderBook_Schedule (PurchaserCD, Schedulelevel, RegionLayer_1, Catalogue, PriceList, ProcductLayer_1, ProcductLayer_2, DeliveryDestinationCD, WeekDay, TimesID)
    SELECT k.PurchaserCD, Schedulelevel, k.RegionLayer_1, k.Catalogue, k.PriceList, k.ProcductLayer_1, k.ProcductLayer_2,
      k.DeliveryDestinationCD, w.n, b.n
    FROM (SELECT i.PurchaserCD, i.NumberOfTimes, fnOrderBookKey(Schedulelevel, 'region', i.RegionCD) AS RegionLayer_1,
            fnOrderBookKey(Schedulelevel, 'price', i.Catalogue) AS Catalogue, fnOrderBookKey(Schedulelevel, 'price', i.PriceList) AS PriceList,
            fnOrderBookKey(Schedulelevel, 'dept', i.GroupCD) AS ProcductLayer_1, fnOrderBookKey(Schedulelevel, 'dept', i.DepartmentCD) AS ProcductLayer_2,
            fnOrderBookKey(Schedulelevel, 'store', i.DeliveryDestinationCD) AS DeliveryDestinationCD
          FROM wrkOrderBook_Input i) k
      CROSS JOIN vwOrderBook_Number w CROSS JOIN vwOrderBook_Number b
    WHERE Schedulelevel BETWEEN 0 AND 9 AND b.n <= k.NumberOfTimes
      AND (k.RegionLayer_1 > 0) = (Schedulelevel IN (1, 3, 5, 7)) AND (k.PriceList > 0) = (Schedulelevel IN (2, 3, 6, 7))
      AND (k.ProcductLayer_2 > 0) = (Schedulelevel IN (4, 5, 6, 7, 9)) AND (k.DeliveryDestinationCD > 0) = (Schedulelevel IN (8, 9))
      AND NOT EXISTS (SELECT 1 FROM wrkOrderBook_Schedule s WHERE s.Schedulelevel = Schedulelevel
        AND s.RegionLayer_1 = k.RegionLayer_1 AND s.Catalogue = k.Catalogue AND s.PriceList = k.PriceList
        AND s.ProcductLayer_1 = k.ProcductLayer_1 AND s.ProcductLayer_2 = k.ProcductLayer_2
        AND s.DeliveryDestinationCD = k.DeliveryDestinationCD) //

-- Registration: the vendor's registered tables are replaced by the work tables.
CREATE OR REPLACE PROCEDURE sp_OrderSchedulesRegisterDel(IN PurchaserCD INT)
BEGIN
  DELETE FROM OrderBook_Schedule WHERE OrderBook_Schedule.PurchaserCD = PurchaserCD;
  DELETE FROM OrderBook_GetLetter WHERE OrderBook_GetLetter.PurchaserCD = PurchaserCD;
  DELETE FROM OrderBook_Input WHERE OrderBook_Input.PurchaserCD = PurchaserCD;
END //

CREATE OR REPLACE PROCEDURE sp_OrderSchedulesRegisterReg()
BEGIN
  INSERT INTO OrderBook_Input SELECT i.* FROM wrkOrderBook_Input i;
  INSERT INTO OrderBook_GetLetter SELECT g.* FROM wrkOrderBook_GetLetter g;
  INSERT INTO OrderBook_Schedule SELECT s.* FROM wrkOrderBook_Schedule s
    JOIN wrkOrderBook_Input i ON i.PurchaserCD = s.PurchaserCD WHERE s.TimesID <= i.NumberOfTimes;
END //

-- Deletes one key's schedule from the work schedule. Level counts 0..7 for levels 0, 1, 2, 4, 5, 6,
-- 8, 9; a code of -1 is not part of the key.
CREATE OR REPLACE PROCEDURE sp_OrderSchedulesDelete(IN PurchaserCD INT, IN RegionCD INT, IN Catalogue INT,
  IN PriceList INT, IN GroupCD INT, IN DepartmentCD INT, IN DeliveryDestinationCD INT, IN Level INT)
  DELETE s FROM wrkOrderBook_Schedule s
  WHERE s.PurchaserCD = PurchaserCD AND s.Schedulelevel = ELT(Level + 1, 0, 1, 2, 4, 5, 6, 8, 9)
    AND s.RegionLayer_1 = GREATEST(RegionCD, 0) AND s.Catalogue = GREATEST(Catalogue, 0)
    AND s.PriceList = GREATEST(PriceList, 0) AND s.ProcductLayer_1 = GREATEST(GroupCD, 0)
    AND s.ProcductLayer_2 = GREATEST(DepartmentCD, 0) AND s.DeliveryDestinationCD = GREATEST(DeliveryDestinationCD, 0) //

DELIMITER ;
