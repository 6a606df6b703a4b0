-- Variable de Tell Me: empresas con comprobantes del mes actual que estan solo en la empresa o solo
-- en el SAT (PASDCDS). Una fila por empresa.
SELECT p.RFC AS Empresa,
	'PASDCDS' AS Referencia,
	d.VersionCFDI AS Periodo,
	ABS(ISNULL(d.CantidadSignature, 0) - ISNULL(d.FolioActual, 0)) AS CantidadFacturas,
	d.FolioActual AS UltimaDescarga,
	(SELECT u.Nombre FROM TSProcnusuario u WHERE u.id = d.IdUsuario) AS Usuario
FROM PASDCDS d
INNER JOIN TSPERSONA p ON p.Clave = d.IdEmpresa
WHERE MONTH(d.Fecha) = MONTH(GETDATE()) AND YEAR(d.Fecha) = YEAR(GETDATE())
	AND ISNULL(d.CantidadSignature, 0) <> ISNULL(d.FolioActual, 0)
ORDER BY p.RFC;
