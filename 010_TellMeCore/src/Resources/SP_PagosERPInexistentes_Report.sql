-- Pagos ERP inexistentes: pagos registrados en el ERP entre @INITIALDATE y @FINALDATE de los que no
-- se ha recibido el complemento de pago. Lee las tablas del sistema de comprobantes (PASCPAGO,
-- PasCat, PasCeb).
SELECT b.Id,
	b.Num_Referencia,
	b.Secuencia,
	b.NumeroPeriodo AS Periodo,
	(SELECT CONCAT(p.RfcPasCat, ' ', p.NomPerCebFic) FROM PasCat p INNER JOIN PasCeb c ON p.RgCabFic = c.RgCabFic WHERE p.RgCabFic = b.IdEmpresa) AS Empresa,
	b.Fecha_Pago AS FechaPago,
	b.Imp_ComCargo AS ImporteComision,
	b.Imp_IVA AS ImporteIVA
FROM PASCPAGO b
WHERE b.Fecha_Pago >= @INITIALDATE AND b.Fecha_Pago < DATEADD(DAY, 1, @FINALDATE)
	AND ISNULL(b.UUIDComplemento, '') = ''
ORDER BY b.Fecha_Pago, b.Id;
