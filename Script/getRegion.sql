SELECT [V_地域階層_1], [V_地域階層名_1] FROM dbo.VEOS_LEVELS_CO ORDER BY [V_地域階層_1]
