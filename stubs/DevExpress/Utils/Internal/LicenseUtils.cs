// Stand-in for DevExpress (Utils.Internal): the licence check of a DevExpress control; the stand-in has no
// licence to check, so every control passes.
using System;

namespace DevExpress.Utils.Internal
{
    public static class LicenseUtils
    {
        public static void ValidateLicense(Type type)
        {
        }
    }
}
