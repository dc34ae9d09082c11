SELECT DISTINCT ProcductLayer_1, ProcductLayer_2 FROM dbo.OrderBook_Schedule WHERE PurchaserCD = @supplier AND Schedulelevel = 4
