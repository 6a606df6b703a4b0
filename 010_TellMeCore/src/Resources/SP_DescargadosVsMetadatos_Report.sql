-- Comparacion de cantidades (reporte DescargadosVsMetadatosCantidades): por empresa, comprobantes
-- descargados del periodo @MES/@ANIO frente a los registrados en sus metadatos. Lee las tablas del
-- sistema de comprobantes (PASDCDS, TSPERSONA, TSProcnusuario).
SELECT p.RFC + ' - ' + p.Nombre AS Empresa,
	'[INFORMACION DCDS DESCARGADA DEL SISTEMA PACE (SP)]' AS Referencia,
	d.VersionCFDI AS Periodo,
	d.CantidadSignature AS CantidadFacturas,
	d.FolioActual AS UltimaDescarga,
	(SELECT u.Nombre FROM TSProcnusuario u WHERE u.id = d.IdUsuario) AS Usuario
FROM PASDCDS d
INNER JOIN TSPERSONA p ON p.Clave = d.IdEmpresa
WHERE MONTH(d.Fecha) = @MES AND YEAR(d.Fecha) = @ANIO
ORDER BY Empresa;
