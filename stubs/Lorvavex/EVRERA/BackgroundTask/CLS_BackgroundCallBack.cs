// Stand-in for the maker's framework (LORVAVEX.EVRERA.BackgroundTask): runs a screen's work on a
// thread of its own (RunMethod) and brings each step it reports (FireEvent) to the screen's thread, so
// that the GralCallBack handlers may touch the controls. A step reported from the screen's thread is
// handled at once; one from the worker waits until the screen has handled it.
using System;
using System.Threading;

namespace LORVAVEX.EVRERA.BackgroundTask
{
    public class CLS_BackgroundCallBack
    {
        private readonly SynchronizationContext uiContext;
        private readonly int uiThread;
        private Thread worker;

        public CLS_BackgroundCallBack()
        {
            uiContext = SynchronizationContext.Current;
            uiThread = Thread.CurrentThread.ManagedThreadId;
        }

        public event EventHandler<CLS_BackgroundResponse> GralCallBack;

        public bool IsBusy { get { return worker != null && worker.IsAlive; } }

        public void RunMethod(Thread Worker)
        {
            worker = Worker;
            worker.IsBackground = true;
            worker.Start();
        }

        public void FireEvent(CLS_BackgroundResponseInfo Response)
        {
            var args = new CLS_BackgroundResponse(Response);
            if (uiContext == null || Thread.CurrentThread.ManagedThreadId == uiThread)
                GralCallBack?.Invoke(this, args);
            else
                uiContext.Send(state => GralCallBack?.Invoke(this, args), null);
        }

        public void Abort()
        {
            try
            {
                if (worker != null && worker.IsAlive)
                    worker.Abort();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Abort: {0}", ex.Message));
            }
        }
    }
}
