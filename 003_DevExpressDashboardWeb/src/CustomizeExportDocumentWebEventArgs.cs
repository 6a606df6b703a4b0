/*
 * Lets web handlers inspect and replace the stream of an exported document. Stream and both Excel
 * option properties go through to a wrapped CustomizeExportDocumentEventArgs, which is also passed
 * to the shared export base.
 */
using System;
using System.ComponentModel;
using System.IO;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb
{
    public class CustomizeExportDocumentWebEventArgs : CustomExportBaseWebEventArgs
    {
        readonly CustomizeExportDocumentEventArgs innerArgs;
        public Stream Stream
        {
            get { return innerArgs.Stream; }
            set
            {
                // Null is refused before it reaches the wrapped arguments, so a handler can
                // replace the stream but cannot clear it. The exception names Stream as the
                // parameter.
                if (value == null)
                    throw new ArgumentNullException("Stream");
                innerArgs.Stream = value;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Obsolete("This property is obsolete now. Use the ExcelExportOptions property instead. To learn more, see the following KB article: https://support.example/kb/T488764")]
        public ExcelExportOptions ExcelOptions { get { return innerArgs.ExcelOptions; } }
        public DashboardExcelExportOptions ExcelExportOptions { get { return innerArgs.ExcelExportOptions; } }

        internal CustomizeExportDocumentWebEventArgs(string dashboardId, CustomizeExportDocumentEventArgs innerArgs) : base(dashboardId, innerArgs)
        {
            this.innerArgs = innerArgs;
        }
    }
}
