/*
 * Gives each database test a fresh installation. The constructor copies the example Lorvavex.xml
 * from the test binaries' folder into a new temporary folder, applies any setting overrides and
 * loads it into GLOBAL.CONFIG. It then copies the configuration's three connection strings into
 * the CONN_STRING fields. Dispose clears those globals and deletes the folder. Parallel tests are
 * turned off for the assembly, since GLOBAL.CONFIG and GLOBAL.gUsuario are static state that every
 * test shares.
 */
using System;
using System.IO;
using System.Xml.Linq;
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

        /// <summary>
        /// TMData.xml beside the test binaries is deleted on creation and on disposal, so no test
        /// sees one left by another.
        /// </summary>
        private static readonly string Schedule = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TMData.xml");

        /// <param name="Settings">Extra elements of the configuration, as name and value pairs.</param>
        public TestDatabase(params string[] Settings)
        {
            Directory.CreateDirectory(Folder);
            File.Delete(Schedule);
            var config = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lorvavex.xml"));
            // Settings are read in pairs. A trailing name without a value is ignored: ("A", "1",
            // "B") sets only A.
            for (int i = 0; i + 1 < Settings.Length; i += 2)
                config.Root.SetElementValue(Settings[i], Settings[i + 1]);
            config.Save(Path.Combine(Folder, "Lorvavex.xml"));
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
            File.Delete(Schedule);
            // An IOException while removing the folder is swallowed, so cleanup never fails the
            // test.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
