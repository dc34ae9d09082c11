SELECT DISTINCT DeliveryDestinationCD FROM dbo.OrderBook_Schedule WHERE PurchaserCD = @supplier AND Schedulelevel = 8
