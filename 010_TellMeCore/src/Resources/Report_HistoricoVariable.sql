-- Historial de las lecturas de una variable (@Variable): fecha, valor y parametros de cada lectura
-- de la bitacora (book TMBitacora), de la mas reciente a la mas antigua.
DECLARE @idVariable INT, @SQL NVARCHAR(MAX), @TMVariables NVARCHAR(128), @TMBitacora NVARCHAR(128), @TMBitacoraDet NVARCHAR(128);

SET @idVariable = @Variable;

SELECT @TMVariables = M.TAB_ENC
FROM dbMaestra M INNER JOIN dbCONF_BLOQ C ON C.CVE_BLOQ = M.CVE_BLOQ
WHERE C.DES_BLOQ = 'TMVariables';

SELECT @TMBitacora = M.TAB_ENC, @TMBitacoraDet = M.TAB_DET
FROM dbMaestra M INNER JOIN dbCONF_BLOQ C ON C.CVE_BLOQ = M.CVE_BLOQ
WHERE C.DES_BLOQ = 'TMBitacora';

IF @TMVariables IS NULL OR @TMBitacora IS NULL
BEGIN
	RAISERROR('No se encontraron los books de variables y bitacora de Tell Me (TMVariables, TMBitacora).', 16, 1);
	RETURN;
END

SET @SQL = N'SELECT B.NUM_DOC AS Folio, V.Name AS Variable, B.DateUpdate AS Fecha, B.WeekUpdate AS Semana, B.DayUpdate AS Dia, B.HourUpdate AS Hora, B.Value AS Valor';

IF @TMBitacoraDet IS NOT NULL
	SET @SQL = @SQL + N', (SELECT STRING_AGG(CAST(P.Nombre AS NVARCHAR(MAX)) + N'': '' + CAST(ISNULL(P.Valor, N'''') AS NVARCHAR(MAX)), N'', '') FROM '
		+ QUOTENAME(@TMBitacoraDet) + N' P WHERE P.NUM_DOC = B.NUM_DOC) AS Parametros';

SET @SQL = @SQL + N' FROM ' + QUOTENAME(@TMBitacora) + N' B'
	+ N' INNER JOIN ' + QUOTENAME(@TMVariables) + N' V ON V.NUM_DOC = B.IdVariable'
	+ N' WHERE B.NUM_DOC > 0 AND V.NUM_DOC > 0 AND B.IdVariable = @idVariable'
	+ N' ORDER BY B.DateUpdate DESC, B.NUM_DOC DESC';

EXEC sp_executesql @SQL, N'@idVariable INT', @idVariable = @idVariable;
