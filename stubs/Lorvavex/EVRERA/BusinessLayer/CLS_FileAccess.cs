// Part of the stand-in for the maker's framework (LORVAVEX.EVRERA): writes a file's bytes to disk,
// creating its folder when needed.
using System;
using System.IO;

namespace LORVAVEX.EVRERA.BusinessLayer
{
    public static class CLS_FileAccess
    {
        public static void WriteFile(string FilePath, byte[] Data)
        {
            try
            {
                if (string.IsNullOrEmpty(FilePath))
                    throw new Exception("No se recibio la ruta del archivo");
                if (Data == null)
                    throw new Exception(String.Format("No hay datos para el archivo {0}", FilePath));
                string folder = Path.GetDirectoryName(Path.GetFullPath(FilePath));
                if (!string.IsNullOrEmpty(folder))
                    Directory.CreateDirectory(folder);
                File.WriteAllBytes(FilePath, Data);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("WriteFile: {0}", ex.Message));
            }
        }
    }
}
