-- Diferencia Empresa vs SAT: comprobantes del periodo @MESINT/@ANIO que estan solo en la empresa o
-- solo en el SAT, para las empresas del usuario con iniciales @INICIALES. Lee las tablas del sistema
-- de comprobantes (PASDCDS, TSPERSONA, TSProcnusuario).
SELECT p.RFC AS Empresa,
	CASE WHEN ISNULL(d.CantidadSignature, 0) > ISNULL(d.FolioActual, 0) THEN 'Solo en la empresa' ELSE 'Solo en el SAT' END AS Referencia,
	d.VersionCFDI AS Periodo,
	ABS(ISNULL(d.CantidadSignature, 0) - ISNULL(d.FolioActual, 0)) AS CantidadFacturas,
	d.FolioActual AS UltimaDescarga,
	u.Nombre AS Usuario
FROM PASDCDS d
INNER JOIN TSPERSONA p ON p.Clave = d.IdEmpresa
INNER JOIN TSProcnusuario u ON u.id = d.IdUsuario
WHERE MONTH(d.Fecha) = @MESINT AND YEAR(d.Fecha) = @ANIO
	AND u.Iniciales = @INICIALES
	AND ISNULL(d.CantidadSignature, 0) <> ISNULL(d.FolioActual, 0)
ORDER BY p.RFC;
