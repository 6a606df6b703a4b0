/*
 * Response returned by ProcessNotificationByRequest; a new instance starts as not OK with an empty
 * description.
 */
using System;

namespace EntityObjects
{
   public class CLS_ResponseInfo
    {
        public CLS_ResponseInfo() {
            this.OK = false;
            this.Description = String.Empty;
        }
        public bool OK { set; get; }

        public string Description { set; get; }


    }
}
