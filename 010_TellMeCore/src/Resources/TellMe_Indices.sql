-- Indices de los books de Tell Me. Los nombres de las tablas se obtienen del catalogo de books
-- (dbCONF_BLOQ, dbMaestra); cada indice se vuelve a crear y un indice que no se puede crear no
-- detiene a los demas.
DECLARE @SQL NVARCHAR(MAX);

CREATE TABLE #TMIndices (Libro NVARCHAR(100), Detalle INT, Campo NVARCHAR(100));

INSERT INTO #TMIndices (Libro, Detalle, Campo) VALUES
	('TMVariables', 1, 'NUM_DOC'),
	('TMAlertas', 0, 'IdVariable'),
	('TMAlertas', 1, 'NUM_DOC'),
	('TMBitacora', 0, 'IdVariable'),
	('TMBitacora', 1, 'NUM_DOC'),
	('TMBitacora_Backup', 0, 'IdVariable'),
	('TMBitacora_Backup', 1, 'NUM_DOC'),
	('TMNotificaciones', 0, 'IdAlerta'),
	('TMNotificaciones', 0, 'IdBitacora'),
	('TMNotificaciones', 0, 'IdEscalacionControl'),
	('TMNotificaciones_Backup', 0, 'IdBitacora'),
	('TMNotificacionTemplate', 0, 'IdVariable'),
	('TMRuleEscalation', 0, 'IdRegla'),
	('TMRuleEscalation', 1, 'NUM_DOC'),
	('TMEscalationControl', 0, 'IdEscalation'),
	('TMEscalationControl', 0, 'IdBitacora'),
	('TMBitacoraEscalacion', 0, 'IdEscalation'),
	('TMUserPreferences', 0, 'User'),
	('TMUserPreferences', 1, 'NUM_DOC');

SET @SQL = N'';

SELECT @SQL = @SQL
	+ N'BEGIN TRY' + CHAR(13) + CHAR(10)
	+ N'DROP INDEX IF EXISTS ' + QUOTENAME(CONCAT(N'IX_', T.Tabla, N'_', T.Campo)) + N' ON ' + QUOTENAME(T.Tabla) + N';' + CHAR(13) + CHAR(10)
	+ N'CREATE NONCLUSTERED INDEX ' + QUOTENAME(CONCAT(N'IX_', T.Tabla, N'_', T.Campo)) + N' ON ' + QUOTENAME(T.Tabla) + N' (' + QUOTENAME(T.Campo) + N');' + CHAR(13) + CHAR(10)
	+ N'END TRY' + CHAR(13) + CHAR(10)
	+ N'BEGIN CATCH' + CHAR(13) + CHAR(10)
	+ N'PRINT ERROR_MESSAGE();' + CHAR(13) + CHAR(10)
	+ N'END CATCH;' + CHAR(13) + CHAR(10)
FROM (
	SELECT CASE WHEN I.Detalle = 1 THEN M.TAB_DET ELSE M.TAB_ENC END AS Tabla, I.Campo
	FROM #TMIndices I
	INNER JOIN dbCONF_BLOQ C ON C.DES_BLOQ = I.Libro
	INNER JOIN dbMaestra M ON M.CVE_BLOQ = C.CVE_BLOQ
) T
WHERE T.Tabla IS NOT NULL AND T.Tabla <> '';

IF OBJECT_ID('TMLogsTrigger', 'U') IS NOT NULL
	SET @SQL = @SQL
		+ N'BEGIN TRY' + CHAR(13) + CHAR(10)
		+ N'DROP INDEX IF EXISTS [IX_TMLogsTrigger_idBitacora] ON [TMLogsTrigger];' + CHAR(13) + CHAR(10)
		+ N'CREATE NONCLUSTERED INDEX [IX_TMLogsTrigger_idBitacora] ON [TMLogsTrigger] ([idBitacora]);' + CHAR(13) + CHAR(10)
		+ N'END TRY' + CHAR(13) + CHAR(10)
		+ N'BEGIN CATCH' + CHAR(13) + CHAR(10)
		+ N'PRINT ERROR_MESSAGE();' + CHAR(13) + CHAR(10)
		+ N'END CATCH;' + CHAR(13) + CHAR(10);

DROP TABLE #TMIndices;

IF LEN(@SQL) > 0
	EXEC sp_executesql @SQL;
