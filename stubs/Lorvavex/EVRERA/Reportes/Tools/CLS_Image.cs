// Part of the stand-in for the maker's framework (LORVAVEX.EVRERA): image tools; turns an image into
// the bytes of a file of the given format (menu icons, the background image).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace LORVAVEX.EVRERA.Reportes.Tools
{
    public static class CLS_Image
    {
        /// <summary>
        /// Regresa la imagen codificada en el formato indicado, o null si no hay imagen.
        /// </summary>
        public static byte[] ConvertImageToByteArray(Image Image, ImageFormat Format)
        {
            if (Image == null)
                return null;
            try
            {
                using (var stream = new MemoryStream())
                {
                    Image.Save(stream, Format ?? ImageFormat.Png);
                    return stream.ToArray();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ConvertImageToByteArray: {0}", ex.Message));
            }
        }
    }
}
