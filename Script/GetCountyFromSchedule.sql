SELECT DISTINCT RegionLayer_1 FROM dbo.OrderBook_Schedule WHERE PurchaserCD = @supplier AND Schedulelevel = 1
