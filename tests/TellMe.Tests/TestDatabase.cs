using System;
using System.IO;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BusinessLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TellMe.Tests
{
    /// <summary>
    /// A new installation in a temporary folder: the example configuration, read as the programs read it.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "tellme-" + Guid.NewGuid().ToString("N"));

        public TestDatabase()
        {
            Directory.CreateDirectory(Folder);
            string example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lorvavex.xml");
            File.Copy(example, Path.Combine(Folder, "Lorvavex.xml"));
            GLOBAL.CONFIG = new CLS_Config99("Lorvavex", Folder);
            GLOBAL.CONFIG.Read();
            GLOBAL.CONFIG.CONN_STRING_SIST = GLOBAL.CONFIG.EstuderConnectionString;
            GLOBAL.CONFIG.CONN_STRING_PASS = GLOBAL.CONFIG.PassConnectionString;
            GLOBAL.CONFIG.CONN_STRING_BOOK = GLOBAL.CONFIG.SystemConnectionString;
        }

        public void Dispose()
        {
            GLOBAL.CONFIG = null;
            GLOBAL.gUsuario = null;
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
