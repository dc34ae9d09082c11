SELECT mstOrderBook_Level.[Schedulelevel], mstOrderBook_Level.[Name]
FROM dbo.mstOrderBook_Level
WHERE 1 = 1
