-- The schedule grid: one row per key and bin, the delivery days of each order weekday (日..土).
SELECT s.Schedulelevel, l.[Name],
  CASE s.Schedulelevel
    WHEN 0 THEN '全店'
    WHEN 1 THEN co.[V_地域階層名_1]
    WHEN 2 THEN cat.[V_売価リスト名]
    WHEN 3 THEN CONCAT(co.[V_地域階層名_1], '/', cat.[V_売価リスト名])
    WHEN 4 THEN prod.[V_商品階層名_2]
    WHEN 5 THEN CONCAT(prod.[V_商品階層名_2], '/', co.[V_地域階層名_1])
    WHEN 6 THEN CONCAT(prod.[V_商品階層名_2], '/', cat.[V_売価リスト名])
    WHEN 7 THEN CONCAT(prod.[V_商品階層名_2], '/', co.[V_地域階層名_1], '/', cat.[V_売価リスト名])
    WHEN 8 THEN CONCAT(s.DeliveryDestinationCD, ':', loc.[V_店舗名])
    WHEN 9 THEN CONCAT(s.DeliveryDestinationCD, ':', loc.[V_店舗名], '/', prod.[V_商品階層名_2])
  END AS Target,
  s.TimesID,
  COALESCE(MAX(CASE WHEN s.WeekDay = 1 THEN s.Days END), '') AS [日],
  COALESCE(MAX(CASE WHEN s.WeekDay = 2 THEN s.Days END), '') AS [月],
  COALESCE(MAX(CASE WHEN s.WeekDay = 3 THEN s.Days END), '') AS [火],
  COALESCE(MAX(CASE WHEN s.WeekDay = 4 THEN s.Days END), '') AS [水],
  COALESCE(MAX(CASE WHEN s.WeekDay = 5 THEN s.Days END), '') AS [木],
  COALESCE(MAX(CASE WHEN s.WeekDay = 6 THEN s.Days END), '') AS [金],
  COALESCE(MAX(CASE WHEN s.WeekDay = 7 THEN s.Days END), '') AS [土],
  s.ProcductLayer_1, s.ProcductLayer_2, s.RegionLayer_1, s.Catalogue, s.PriceList
FROM (SELECT w.*, CONCAT(IF(w.Delivery_1 = 1, '日', ''), IF(w.Delivery_2 = 1, '月', ''), IF(w.Delivery_3 = 1, '火', ''),
        IF(w.Delivery_4 = 1, '水', ''), IF(w.Delivery_5 = 1, '木', ''), IF(w.Delivery_6 = 1, '金', ''),
        IF(w.Delivery_7 = 1, '土', '')) AS Days
      FROM dbo.wrkOrderBook_Schedule w) s
  JOIN dbo.wrkOrderBook_Input i ON i.PurchaserCD = s.PurchaserCD AND s.TimesID <= i.NumberOfTimes
  JOIN dbo.mstOrderBook_Level l ON l.[Schedulelevel] = s.Schedulelevel
  LEFT JOIN dbo.VEOS_LEVELS_CO co ON co.[V_地域階層_1] = s.RegionLayer_1
  LEFT JOIN dbo.VEOS_LEVELS_CAT cat ON cat.[V_売価リスト] = s.PriceList
  LEFT JOIN dbo.VEOS_LEVELS_PROD prod ON prod.[V_商品階層_2] = s.ProcductLayer_2
  LEFT JOIN dbo.VEOS_LEVELS_LOC loc ON loc.[V_店舗CD] = s.DeliveryDestinationCD
GROUP BY s.Schedulelevel, l.[Name], s.RegionLayer_1, s.Catalogue, s.PriceList, s.ProcductLayer_1, s.ProcductLayer_2,
  s.DeliveryDestinationCD, s.TimesID, co.[V_地域階層名_1], cat.[V_売価リスト名], prod.[V_商品階層名_2], loc.[V_店舗名]
ORDER BY s.Schedulelevel, s.RegionLayer_1, s.Catalogue, s.PriceList, s.ProcductLayer_1, s.ProcductLayer_2,
  s.DeliveryDestinationCD, s.TimesID
