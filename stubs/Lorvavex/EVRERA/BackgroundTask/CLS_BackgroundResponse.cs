// Stand-in for the maker's framework (LORVAVEX.EVRERA.BackgroundTask): the event data of a reported step.
using System;

namespace LORVAVEX.EVRERA.BackgroundTask
{
    public class CLS_BackgroundResponse : EventArgs
    {
        public CLS_BackgroundResponse(CLS_BackgroundResponseInfo Response)
        {
            this.Response = Response;
        }

        public CLS_BackgroundResponseInfo Response { get; }
    }
}
