-- Writes a log row for each registered key of the vendor that the condition below names;
-- the caller turns on the one line of the operation it logs.
INSERT INTO dbo.logOrderBook_Schedule (UserID, PurchaserCD, Schedulelevel, RegionLayer_1, Catalogue, PriceList,
  ProcductLayer_1, ProcductLayer_2, DeliveryDestinationCD, Operation, LogTime)
SELECT DISTINCT '@UserID', PurchaserCD, Schedulelevel, RegionLayer_1, Catalogue, PriceList, ProcductLayer_1,
  ProcductLayer_2, DeliveryDestinationCD,
--@Del 'DEL',
--@Upd 'UPD',
--@Ins 'INS',
  NOW()
FROM dbo.OrderBook_Schedule
WHERE PurchaserCD = @supplier AND (
@Condition
)
