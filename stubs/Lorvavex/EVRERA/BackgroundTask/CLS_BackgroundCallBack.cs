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
        // Mono's WindowsFormsSynchronizationContext sends to the first thread that ever ran WinForms in the
        // process; a control made on the screen's own thread brings the steps to that thread instead.
        private readonly System.Windows.Forms.Control uiControl;

        public CLS_BackgroundCallBack()
        {
            uiContext = SynchronizationContext.Current;
            uiThread = Thread.CurrentThread.ManagedThreadId;
            if (uiContext is System.Windows.Forms.WindowsFormsSynchronizationContext)
            {
                uiControl = new System.Windows.Forms.Control();
                IntPtr handle = uiControl.Handle;
            }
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
            else if (uiControl != null)
                uiControl.Invoke(new Action(() => GralCallBack?.Invoke(this, args)));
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
