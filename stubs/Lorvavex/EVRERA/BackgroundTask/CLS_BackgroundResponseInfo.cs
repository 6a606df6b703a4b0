// Stand-in for the maker's framework (LORVAVEX.EVRERA.BackgroundTask): one step a background task
// reports to its screen: the step's name and what goes with it.
namespace LORVAVEX.EVRERA.BackgroundTask
{
    public class CLS_BackgroundResponseInfo
    {
        public string StepCustom { get; set; }
        public string MssgGral { get; set; }
        public string MssgDet { get; set; }
        public object Obj { get; set; }
        public int IntValue { get; set; }
        public string StrValue { get; set; }
    }
}
