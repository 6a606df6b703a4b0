CREATE PROCEDURE [dbo].[SP_TellMe_CleanLogs]
	@Dias INT = 30
AS
BEGIN
	-- Depura las bitacoras de Tell Me: pasa a los books de respaldo (TMNotificaciones_Backup y
	-- TMBitacora_Backup) las notificaciones y las lecturas con mas de @Dias dias y las quita de los
	-- books de trabajo. Se conservan la ultima lectura de cada variable, las lecturas de notificaciones
	-- que se conservan, las de escalaciones sin finalizar, las pendientes de procesar (TMLogsTrigger) y
	-- el ultimo folio de cada book, para que los folios nuevos no repitan uno respaldado.
	SET NOCOUNT ON;

	DECLARE @Fecha DATETIME, @SQL NVARCHAR(MAX), @Columnas NVARCHAR(MAX),
		@Bitacora NVARCHAR(128), @BitacoraDet NVARCHAR(128),
		@BitacoraBackup NVARCHAR(128), @BitacoraBackupDet NVARCHAR(128),
		@Notificaciones NVARCHAR(128), @NotificacionesBackup NVARCHAR(128),
		@EscalationControl NVARCHAR(128);

	IF @Dias IS NULL OR @Dias < 0
		SET @Dias = 30;

	SET @Fecha = DATEADD(DAY, -@Dias, GETDATE());

	SELECT @Bitacora = M.TAB_ENC, @BitacoraDet = M.TAB_DET
	FROM dbMaestra M INNER JOIN dbCONF_BLOQ C ON C.CVE_BLOQ = M.CVE_BLOQ
	WHERE C.DES_BLOQ = 'TMBitacora';

	SELECT @BitacoraBackup = M.TAB_ENC, @BitacoraBackupDet = M.TAB_DET
	FROM dbMaestra M INNER JOIN dbCONF_BLOQ C ON C.CVE_BLOQ = M.CVE_BLOQ
	WHERE C.DES_BLOQ = 'TMBitacora_Backup';

	SELECT @Notificaciones = M.TAB_ENC
	FROM dbMaestra M INNER JOIN dbCONF_BLOQ C ON C.CVE_BLOQ = M.CVE_BLOQ
	WHERE C.DES_BLOQ = 'TMNotificaciones';

	SELECT @NotificacionesBackup = M.TAB_ENC
	FROM dbMaestra M INNER JOIN dbCONF_BLOQ C ON C.CVE_BLOQ = M.CVE_BLOQ
	WHERE C.DES_BLOQ = 'TMNotificaciones_Backup';

	SELECT @EscalationControl = M.TAB_ENC
	FROM dbMaestra M INNER JOIN dbCONF_BLOQ C ON C.CVE_BLOQ = M.CVE_BLOQ
	WHERE C.DES_BLOQ = 'TMEscalationControl';

	IF @Bitacora IS NULL OR @BitacoraBackup IS NULL OR @Notificaciones IS NULL OR @NotificacionesBackup IS NULL
	BEGIN
		RAISERROR('No se encontraron los books de bitacora y notificaciones de Tell Me (TMBitacora, TMBitacora_Backup, TMNotificaciones, TMNotificaciones_Backup).', 16, 1);
		RETURN;
	END

	CREATE TABLE #TMNotificacionesDepurar (NUM_DOC INT);
	CREATE TABLE #TMBitacorasDepurar (NUM_DOC INT);

	BEGIN TRY
		BEGIN TRANSACTION;

		-- Notificaciones anteriores a la fecha de corte, excepto las de una escalacion sin finalizar.
		SET @SQL = N'INSERT INTO #TMNotificacionesDepurar (NUM_DOC) SELECT N.NUM_DOC FROM ' + QUOTENAME(@Notificaciones) + N' N WHERE N.FHA_ALTA < @Fecha'
			+ N' AND ABS(N.NUM_DOC) <> (SELECT MAX(ABS(X.NUM_DOC)) FROM ' + QUOTENAME(@Notificaciones) + N' X)';
		IF @EscalationControl IS NOT NULL
			SET @SQL = @SQL + N' AND NOT EXISTS (SELECT 1 FROM ' + QUOTENAME(@EscalationControl) + N' E WHERE E.NUM_DOC > 0 AND E.NUM_DOC = N.IdEscalacionControl AND ISNULL(E.Finalizada, 0) = 0)';
		EXEC sp_executesql @SQL, N'@Fecha DATETIME', @Fecha = @Fecha;

		-- Lecturas anteriores a la fecha de corte que ya no se necesitan.
		SET @SQL = N'INSERT INTO #TMBitacorasDepurar (NUM_DOC) SELECT B.NUM_DOC FROM ' + QUOTENAME(@Bitacora) + N' B WHERE B.DateUpdate < @Fecha'
			+ N' AND ABS(B.NUM_DOC) <> (SELECT MAX(ABS(X.NUM_DOC)) FROM ' + QUOTENAME(@Bitacora) + N' X)'
			+ N' AND B.NUM_DOC <> ISNULL((SELECT MAX(U.NUM_DOC) FROM ' + QUOTENAME(@Bitacora) + N' U WHERE U.IdVariable = B.IdVariable), 0)'
			+ N' AND NOT EXISTS (SELECT 1 FROM ' + QUOTENAME(@Notificaciones) + N' N WHERE (N.IdBitacora = ABS(B.NUM_DOC) OR N'','' + REPLACE(ISNULL(N.IdsBitacora, N''''), N'' '', N'''') + N'','' LIKE N''%,'' + CAST(ABS(B.NUM_DOC) AS NVARCHAR(20)) + N'',%'')'
			+ N' AND N.NUM_DOC NOT IN (SELECT D.NUM_DOC FROM #TMNotificacionesDepurar D))';
		IF @EscalationControl IS NOT NULL
			SET @SQL = @SQL + N' AND NOT EXISTS (SELECT 1 FROM ' + QUOTENAME(@EscalationControl) + N' E WHERE E.NUM_DOC > 0 AND ISNULL(E.Finalizada, 0) = 0'
				+ N' AND (E.IdBitacora = ABS(B.NUM_DOC) OR N'','' + REPLACE(ISNULL(E.IdsBitacora, N''''), N'' '', N'''') + N'','' LIKE N''%,'' + CAST(ABS(B.NUM_DOC) AS NVARCHAR(20)) + N'',%''))';
		IF OBJECT_ID('TMLogsTrigger', 'U') IS NOT NULL
			SET @SQL = @SQL + N' AND NOT EXISTS (SELECT 1 FROM TMLogsTrigger T WHERE T.idBitacora = ABS(B.NUM_DOC))';
		EXEC sp_executesql @SQL, N'@Fecha DATETIME', @Fecha = @Fecha;

		-- Respaldo de las notificaciones (columnas comunes a ambos books).
		SET @Columnas = NULL;
		SELECT @Columnas = ISNULL(@Columnas + N', ', N'') + QUOTENAME(O.COLUMN_NAME)
		FROM INFORMATION_SCHEMA.COLUMNS O
		WHERE O.TABLE_NAME = @Notificaciones
			AND EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS D WHERE D.TABLE_NAME = @NotificacionesBackup AND D.COLUMN_NAME = O.COLUMN_NAME)
		ORDER BY O.ORDINAL_POSITION;

		SET @SQL = N'INSERT INTO ' + QUOTENAME(@NotificacionesBackup) + N' (' + @Columnas + N') SELECT ' + @Columnas + N' FROM ' + QUOTENAME(@Notificaciones)
			+ N' WHERE NUM_DOC IN (SELECT D.NUM_DOC FROM #TMNotificacionesDepurar D);';
		EXEC sp_executesql @SQL;

		SET @SQL = N'DELETE FROM ' + QUOTENAME(@Notificaciones) + N' WHERE NUM_DOC IN (SELECT D.NUM_DOC FROM #TMNotificacionesDepurar D);';
		EXEC sp_executesql @SQL;

		-- Respaldo de las lecturas.
		SET @Columnas = NULL;
		SELECT @Columnas = ISNULL(@Columnas + N', ', N'') + QUOTENAME(O.COLUMN_NAME)
		FROM INFORMATION_SCHEMA.COLUMNS O
		WHERE O.TABLE_NAME = @Bitacora
			AND EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS D WHERE D.TABLE_NAME = @BitacoraBackup AND D.COLUMN_NAME = O.COLUMN_NAME)
		ORDER BY O.ORDINAL_POSITION;

		SET @SQL = N'INSERT INTO ' + QUOTENAME(@BitacoraBackup) + N' (' + @Columnas + N') SELECT ' + @Columnas + N' FROM ' + QUOTENAME(@Bitacora)
			+ N' WHERE NUM_DOC IN (SELECT D.NUM_DOC FROM #TMBitacorasDepurar D);';
		EXEC sp_executesql @SQL;

		-- Respaldo de los parametros de las lecturas (sin la llave propia del detalle, idDet).
		IF @BitacoraDet IS NOT NULL AND @BitacoraBackupDet IS NOT NULL
		BEGIN
			SET @Columnas = NULL;
			SELECT @Columnas = ISNULL(@Columnas + N', ', N'') + QUOTENAME(O.COLUMN_NAME)
			FROM INFORMATION_SCHEMA.COLUMNS O
			WHERE O.TABLE_NAME = @BitacoraDet AND O.COLUMN_NAME <> 'idDet'
				AND EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS D WHERE D.TABLE_NAME = @BitacoraBackupDet AND D.COLUMN_NAME = O.COLUMN_NAME)
			ORDER BY O.ORDINAL_POSITION;

			SET @SQL = N'INSERT INTO ' + QUOTENAME(@BitacoraBackupDet) + N' (' + @Columnas + N') SELECT ' + @Columnas + N' FROM ' + QUOTENAME(@BitacoraDet)
				+ N' WHERE ABS(NUM_DOC) IN (SELECT ABS(D.NUM_DOC) FROM #TMBitacorasDepurar D);';
			EXEC sp_executesql @SQL;

			SET @SQL = N'DELETE FROM ' + QUOTENAME(@BitacoraDet) + N' WHERE ABS(NUM_DOC) IN (SELECT ABS(D.NUM_DOC) FROM #TMBitacorasDepurar D);';
			EXEC sp_executesql @SQL;
		END

		SET @SQL = N'DELETE FROM ' + QUOTENAME(@Bitacora) + N' WHERE NUM_DOC IN (SELECT D.NUM_DOC FROM #TMBitacorasDepurar D);';
		EXEC sp_executesql @SQL;

		COMMIT TRANSACTION;
	END TRY
	BEGIN CATCH
		IF @@TRANCOUNT > 0
			ROLLBACK TRANSACTION;
		THROW;
	END CATCH

	DROP TABLE #TMNotificacionesDepurar;
	DROP TABLE #TMBitacorasDepurar;
END
