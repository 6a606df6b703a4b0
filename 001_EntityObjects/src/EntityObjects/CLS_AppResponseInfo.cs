/*
 * Carries an app response as a success flag, a description and a payload, starting as failed,
 * empty and null.
 */
namespace EntityObjects
{
    public class CLS_AppResponseInfo
    {
        public CLS_AppResponseInfo() {
            //default
            OK = false;
            Description = string.Empty;
            Data = null;
        }

        public bool OK { get; set; }
        public string Description { get; set; }
        public object Data { get; set; }
       

    }
}
