DELETE FROM dbo.wrkOrderBook_Schedule WHERE TimesID = @TimesID
