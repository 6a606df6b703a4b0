/*
 * Carries a result flag and a description; a new instance starts as not OK with an empty
 * description.
 */
using System.Web;

namespace EntityObjects
{
    public class CLS_ResponseInfo
    {
        public CLS_ResponseInfo()
        {
            OK = false;
            Description = string.Empty;
        }

        public bool OK { get; set; }

        public string Description { get; set; }
    }
}
