using System;
using LORVAVEX.EVRERA.BusinessLayer;

namespace ExecuteExample
{
    /// <summary>
    /// Ejemplo del host remoto: pasa a CLS_Execute los argumentos (USUARIO CONTRASENA TMH IdVariable, o USUARIO
    /// CONTRASENA TMJ) y la carpeta de la instalacion, la del programa, e imprime el resultado.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var Response = (CLS_ServerZeroClient.Response)new CLS_Execute().ExecuteOption("1", String.Join(" ", args), AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine("OK: {0}", Response.OK);
            Console.WriteLine("Description: {0}", Response.Description);
            return Response.OK ? 0 : 1;
        }
    }
}
