DELETE FROM dbo.wrkOrderBook_Schedule;
DELETE FROM dbo.wrkOrderBook_GetLetter;
DELETE FROM dbo.wrkOrderBook_Input;
