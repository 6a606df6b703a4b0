// Stand-in for DevExpress (DataProcessing): contract checks that throw the exception type they name.
using System;

namespace DevExpress.DataProcessing
{
    public static class DXContract
    {
        public static void Requires<TException>(bool condition) where TException : Exception, new()
        {
            if (!condition)
                throw new TException();
        }
    }
}
