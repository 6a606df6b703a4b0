// Stand-in for the maker's TellMeServices web service (billing and phone calls): answers no credits
// unless a test sets them; records calls.
// This file: the service's data (credit balances, purchases, recorded calls), kept in one XML file
// (TellMeServices.xml) in the data folder so that it survives across requests and processes.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Web.Hosting;
using System.Xml.Serialization;

namespace TellMeServices
{
    /// <summary>Credits left to one licence and project.</summary>
    public class CreditBalance
    {
        public int Licencia { get; set; }
        public int Proyecto { get; set; }
        public int SMS { get; set; }
        public int WhatsApps { get; set; }
        public int Llamadas { get; set; }
    }

    /// <summary>A purchase of credits, made by the test hook SetCredits.</summary>
    public class PurchaseRecord
    {
        public int Licencia { get; set; }
        public int Proyecto { get; set; }
        public NotificationPurchase Purchase { get; set; }
    }

    /// <summary>A call the service was asked to place (GenerateCall or GenerateEscalationCall).</summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public class RecordedCall
    {
        /// <summary>GenerateCall or GenerateEscalationCall.</summary>
        public string Metodo { get; set; }
        public string Numero { get; set; }
        /// <summary>GenerateCall's prioridad (0 for an escalation call).</summary>
        public int Prioridad { get; set; }
        /// <summary>GenerateCall's nivel (0 for an escalation call).</summary>
        public int Nivel { get; set; }
        /// <summary>GenerateEscalationCall's estatus (0 for a call).</summary>
        public int Estatus { get; set; }
        public DateTime Fecha { get; set; }
        /// <summary>What the service answered: true when a call credit remained.</summary>
        public bool Resultado { get; set; }

        public override string ToString()
        {
            return Metodo == "GenerateEscalationCall"
                ? String.Format("{0}({1}, estatus={2}) = {3}", Metodo, Numero, Estatus, Resultado)
                : String.Format("{0}({1}, prioridad={2}, nivel={3}) = {4}", Metodo, Numero, Prioridad, Nivel, Resultado);
        }
    }

    /// <summary>Everything the service keeps.</summary>
    [XmlRoot("TellMeServices")]
    public class BillingState
    {
        public int LastPurchaseId { get; set; }
        public List<CreditBalance> Balances { get; set; } = new List<CreditBalance>();
        public List<PurchaseRecord> Purchases { get; set; } = new List<PurchaseRecord>();
        public List<RecordedCall> Calls { get; set; } = new List<RecordedCall>();

        /// <summary>The balance of a licence and project; a new one (no credits) when there is none.</summary>
        public CreditBalance Balance(int licencia, int proyecto)
        {
            CreditBalance balance = Balances.Find(b => b.Licencia == licencia && b.Proyecto == proyecto);
            if (balance == null)
            {
                balance = new CreditBalance { Licencia = licencia, Proyecto = proyecto };
                Balances.Add(balance);
            }
            return balance;
        }

        /// <summary>The latest purchase of a licence and project, or null.</summary>
        public NotificationPurchase LastPurchase(int licencia, int proyecto)
        {
            PurchaseRecord last = null;
            foreach (PurchaseRecord p in Purchases)
            {
                if (p.Licencia == licencia && p.Proyecto == proyecto)
                {
                    last = p;
                }
            }
            return last?.Purchase;
        }
    }

    /// <summary>
    /// Reads and writes the data file. Each use, under a lock, opens the file without sharing, reads the
    /// state, lets the caller change it and writes it back.
    /// </summary>
    public static class BillingStore
    {
        private const string FileName = "TellMeServices.xml";
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(BillingState));
        private static readonly object Lock = new object();

        /// <summary>The data folder: TELLMESERVICES_DATA, else appSettings DataFolder, else App_Data.</summary>
        public static string DataFolder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("TELLMESERVICES_DATA");
                if (String.IsNullOrWhiteSpace(folder))
                {
                    folder = ConfigurationManager.AppSettings["DataFolder"];
                }
                if (String.IsNullOrWhiteSpace(folder))
                {
                    folder = "App_Data";
                }
                string appFolder = HostingEnvironment.ApplicationPhysicalPath ?? AppDomain.CurrentDomain.BaseDirectory;
                return Path.GetFullPath(Path.Combine(appFolder, folder.Trim()));
            }
        }

        /// <summary>Runs an action on the stored state and saves what it changed.</summary>
        public static T Use<T>(Func<BillingState, T> action)
        {
            lock (Lock)
            {
                string folder = DataFolder;
                Directory.CreateDirectory(folder);
                using (FileStream stream = OpenExclusive(Path.Combine(folder, FileName)))
                {
                    BillingState state = null;
                    if (stream.Length > 0)
                    {
                        state = (BillingState)Serializer.Deserialize(stream);
                    }
                    state = state ?? new BillingState();

                    T result = action(state);

                    stream.SetLength(0);
                    stream.Position = 0;
                    Serializer.Serialize(stream, state);
                    stream.Flush();
                    return result;
                }
            }
        }

        private static FileStream OpenExclusive(string path)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    return new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                }
                catch (IOException) when (attempt < 200)
                {
                    Thread.Sleep(50);
                }
            }
        }
    }
}
