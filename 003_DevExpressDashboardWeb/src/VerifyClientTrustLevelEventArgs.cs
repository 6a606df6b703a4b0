/*
 * Lets a handler set the client trust level, which starts at Full.
 */
using System;
namespace DevExpress.DashboardWeb {
    public class VerifyClientTrustLevelEventArgs : EventArgs {
        public VerifyClientTrustLevelEventArgs() {
            ClientTrustLevel = ClientTrustLevel.Full;
        }
        public ClientTrustLevel ClientTrustLevel { get; set; }
    }
}
