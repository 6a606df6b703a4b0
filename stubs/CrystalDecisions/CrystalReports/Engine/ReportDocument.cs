// Stand-in for Crystal Reports (Engine): a report. It cannot read or lay out an .rpt file here: Load
// checks that the file exists and keeps its name (the report then has no tables or subreports),
// SetParameterValue keeps the values, and ExportToDisk writes a one-page PDF with the report's name and
// its parameters as text lines.
using System.Collections.Generic;
using System.IO;
using CrystalDecisions.Native;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
        string name = "Report";
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public Database Database { get; } = new Database();
        public Subreports Subreports { get; } = new Subreports();

        public void Load(string filename, OpenReportMethod openMethod)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed.", filename);
            name = Path.GetFileNameWithoutExtension(filename);
        }

        public void SetParameterValue(string name, object val)
        {
            parameters[name] = val;
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            var lines = new List<string>();
            foreach (var parameter in parameters)
                lines.Add(parameter.Key + " = " + parameter.Value);
            SimplePdf.WritePage(fileName, name, lines);
        }

        // The stand-in holds no report job or temporary copy: closing and disposing only forget the parameters.
        public void Close()
        {
            parameters.Clear();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
