/*
 * Response object that starts as not OK, with an empty Description and null Data, until the caller
 * sets them.
 */
namespace EntityObjects
{
    public class CLS_AppResponseInfo
    {
        public CLS_AppResponseInfo()
        {
            OK = false;
            Description = string.Empty;
            Data = null;
        }

        public bool OK { get; set; }
        public string Description { get; set; }
        public object Data { get; set; }
    }

}
