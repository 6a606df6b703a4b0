// Stand-in for DevExpress (Utils.Internal): the licence check of a DevExpress control. It asks the control
// type's LicenseProvider (LicenseManager.IsValid); the stand-in's providers hold no licence, so the answer is
// "not licensed": the check traces it and the control still works (a web control shows the notice on its page,
// see DevExpressWeb's ASPxWebClientUIControl).
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace DevExpress.Utils.Internal
{
    public static class LicenseUtils
    {
        public static void ValidateLicense(Type type)
        {
            if (!LicenseManager.IsValid(type))
                Trace.TraceWarning("DevExpress is not licensed for {0}.", type.Name);
        }
    }
}
