-- Variable de Tell Me: pagos registrados en el ERP en los ultimos 30 dias de los que no se ha
-- recibido el complemento de pago (PASCPAGO). Una fila por pago.
SELECT (SELECT CONCAT(p.RfcPasCat, ' ', p.NomPerCebFic) FROM PasCat p INNER JOIN PasCeb c ON p.RgCabFic = c.RgCabFic WHERE p.RgCabFic = b.IdEmpresa) AS Empresa,
	'PASCPAGO' AS Referencia,
	b.NumeroPeriodo AS Periodo,
	b.Num_Referencia AS Referencia_Pago,
	b.Fecha_Pago AS FechaPago,
	b.Imp_ComCargo AS ImporteComision
FROM PASCPAGO b
WHERE b.Fecha_Pago >= DATEADD(DAY, -30, GETDATE())
	AND ISNULL(b.UUIDComplemento, '') = ''
ORDER BY b.Fecha_Pago;
