using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.MINETRA.WinForms;
using Xunit;

namespace TellMe.Tests
{
    /// <summary>
    /// The waits of the screen tests. A screen whose Load starts its load on a worker thread gives bEnableEvents back
    /// at once, and shows its rows and fields later (a reload may turn bEnableEvents off until it ends, and the screen's
    /// handlers ignore clicks meanwhile): a test waits for what it reads, for 30 seconds at most.
    /// </summary>
    internal static class Screens
    {
        /// <summary>
        /// What Find gives once it is not null (a failure, as of a window that closes meanwhile, counts as not yet).
        /// </summary>
        internal static T WaitFor<T>(Func<T> Find, string What) where T : class
        {
            Exception last = null;
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    T found = Find();
                    if (found != null)
                        return found;
                }
                catch (Exception ex) { last = ex; }
                Thread.Sleep(100);
            }
            string windows;
            try { windows = string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'")); } catch (Exception ex) { windows = ex.Message; }
            throw new Exception("No se vio " + What + (last == null ? "" : " (" + last.Message + ")") + "; ventanas: " + windows);
        }

        internal static void WaitUntil(Func<bool> Condition, string What)
        {
            WaitFor(() => Condition() ? "" : null, What);
        }

        /// <summary>
        /// What Work gives, run on the thread of the control's screen.
        /// </summary>
        internal static T OnUi<T>(Control Control, Func<T> Work)
        {
            return (T)Control.Invoke(Work);
        }

        internal static void OnUi(Control Control, Action Work)
        {
            Control.Invoke(Work);
        }

        /// <summary>
        /// Whether the screen is through its load: its Load has ended (until then Mono's Invoke runs on the calling
        /// thread, InvokeRequired being false), bEnableEvents is on and the worker of its CallBack, if any, has ended (each
        /// step it reported has been handled on the screen's thread).
        /// </summary>
        internal static bool Loaded(Form Screen)
        {
            return Screen.InvokeRequired && (bool)Screen.Invoke(new Func<bool>(() => !(Screen is eBookGeneralRibbonForm ribbon && !ribbon.bEnableEvents)
                && !((Screen.GetType().GetField("CallBack", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(Screen) as CLS_BackgroundCallBack)?.IsBusy ?? false)));
        }

        /// <summary>
        /// The rows the screen's grid view shows, once its load has ended showing some.
        /// </summary>
        internal static int Rows(Form Screen, string View)
        {
            var view = (DevExpress.XtraGrid.Views.Base.ColumnView)Screen.GetType().GetField(View, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Screen);
            Func<int> count = () => OnUi(Screen, () => view.RowCount);
            WaitUntil(() => Loaded(Screen) && count() > 0, "renglones en " + View);
            return count();
        }

        /// <summary>
        /// Checks what the screen shows, once it shows what is expected or the wait is over.
        /// </summary>
        internal static void Shows<T>(Control Screen, T Expected, Func<T> Read)
        {
            T shown = default(T);
            try { WaitUntil(() => Equals(shown = (T)Screen.Invoke(Read), Expected), "lo esperado"); } catch (Exception) { }
            Assert.Equal(Expected, shown);
        }

        /// <summary>
        /// Runs a click on the screen's thread, once the screen is through any load, and waits until that thread has begun
        /// it (Mono may run a later Invoke before an earlier BeginInvoke): what the test does next comes after the click,
        /// or meets the dialog it opens.
        /// </summary>
        internal static void Click(Form Screen, Action Click)
        {
            WaitUntil(() => Loaded(Screen), "la carga de " + Screen.Name);
            var begun = new ManualResetEventSlim();
            Screen.BeginInvoke(new Action(() => { begun.Set(); Click(); }));
            if (!begun.Wait(30000))
                throw new Exception("No se vio el clic en " + Screen.Name);
        }

        /// <summary>
        /// Waits until a message box the test answered has closed (the next one may follow at once).
        /// </summary>
        internal static void Closed(Form Box)
        {
            WaitUntil(() => Box.IsDisposed || !Box.Visible, "que se cerrara el mensaje");
        }
    }
}
