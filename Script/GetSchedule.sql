-- The work schedule: columns 0-10 name a row, the delivery days after them are compared.
SELECT s.Schedulelevel, s.PurchaserCD, s.RegionLayer_1, s.Catalogue, s.PriceList, s.ProcductLayer_1, s.ProcductLayer_2,
  s.DeliveryDestinationCD, s.WeekDay, s.TimesID, l.[Name],
  CASE WHEN s.Delivery_1 = 1 THEN 'True' ELSE '' END AS Delivery_1,
  CASE WHEN s.Delivery_2 = 1 THEN 'True' ELSE '' END AS Delivery_2,
  CASE WHEN s.Delivery_3 = 1 THEN 'True' ELSE '' END AS Delivery_3,
  CASE WHEN s.Delivery_4 = 1 THEN 'True' ELSE '' END AS Delivery_4,
  CASE WHEN s.Delivery_5 = 1 THEN 'True' ELSE '' END AS Delivery_5,
  CASE WHEN s.Delivery_6 = 1 THEN 'True' ELSE '' END AS Delivery_6,
  CASE WHEN s.Delivery_7 = 1 THEN 'True' ELSE '' END AS Delivery_7
FROM dbo.wrkOrderBook_Schedule s
  JOIN dbo.mstOrderBook_Level l ON l.[Schedulelevel] = s.Schedulelevel
ORDER BY s.Schedulelevel, s.RegionLayer_1, s.Catalogue, s.PriceList, s.ProcductLayer_1, s.ProcductLayer_2,
  s.DeliveryDestinationCD, s.WeekDay, s.TimesID
