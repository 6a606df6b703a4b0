[ACCIONAREALIZAR] TRIGGER [NOMBREDELDISPARADOR]
ON [NOMBREDELATABLA]
AFTER [LISTADEEVENTOS]
AS
BEGIN
	-- Disparador de Tell Me para la variable [IDDELAVARIABLE]: registra en la bitacora (book TMBitacora)
	-- una lectura con los valores del registro afectado y deja su folio en TMLogsTrigger para que el
	-- monitor evalue las reglas de la variable.
	SET NOCOUNT ON;

	IF NOT EXISTS (SELECT 1 FROM [VIRTUALTABLE])
		RETURN;

	DECLARE @SQL NVARCHAR(MAX), @TMBitacora NVARCHAR(260), @TMBitacoraDet NVARCHAR(260), @NUM_DOC INT, @Registros INT;

	SELECT @TMBitacora = QUOTENAME(M.TAB_ENC), @TMBitacoraDet = QUOTENAME(M.TAB_DET)
	FROM dbMaestra M
	INNER JOIN dbCONF_BLOQ C ON C.CVE_BLOQ = M.CVE_BLOQ
	WHERE C.DES_BLOQ = 'TMBitacora';

	IF @TMBitacora IS NULL
		RETURN;

	SELECT @Registros = COUNT(*) FROM [VIRTUALTABLE];

	CREATE TABLE #TMFolioBitacora (NUM_DOC INT);
	SET @SQL = N'INSERT INTO #TMFolioBitacora (NUM_DOC) SELECT ISNULL(MAX(ABS(NUM_DOC)), 0) + 1 FROM ' + @TMBitacora + N' WITH (TABLOCKX, HOLDLOCK);';
	EXEC SP_EXECUTESQL @SQL;
	SELECT @NUM_DOC = NUM_DOC FROM #TMFolioBitacora;
	DROP TABLE #TMFolioBitacora;

	SET @SQL = N'INSERT INTO ' + @TMBitacora + N'(NUM_DOC,FHA_ALTA,IdVariable,DateUpdate,Value) VALUES ('
		+ CAST(@NUM_DOC AS NVARCHAR(20)) + N',GETDATE(),[IDDELAVARIABLE],GETDATE(),' + CAST(@Registros AS NVARCHAR(20)) + N');';
	EXEC SP_EXECUTESQL @SQL

[INSERT_PARAMETERS]
	INSERT INTO TMLogsTrigger (idBitacora) VALUES (@NUM_DOC);
END
