-- Variable de Tell Me: empresas cuya cantidad de comprobantes descargados en el mes actual difiere
-- de la registrada en sus metadatos (PASDCDS). Una fila por empresa.
SELECT p.RFC + ' - ' + p.Nombre AS Empresa,
	'PASDCDS' AS Referencia,
	d.VersionCFDI AS Periodo,
	d.CantidadSignature AS CantidadFacturas,
	d.FolioActual AS UltimaDescarga,
	(SELECT u.Nombre FROM TSProcnusuario u WHERE u.id = d.IdUsuario) AS Usuario
FROM PASDCDS d
INNER JOIN TSPERSONA p ON p.Clave = d.IdEmpresa
WHERE MONTH(d.Fecha) = MONTH(GETDATE()) AND YEAR(d.Fecha) = YEAR(GETDATE())
	AND ISNULL(d.CantidadSignature, 0) <> ISNULL(d.FolioActual, 0)
ORDER BY Empresa;
