/*
 * Lets a handler set the client trust level to Restricted; it starts at Full, so without a change
 * the value read back is Full.
 */
using System;

namespace DevExpress.DashboardWeb {
    public delegate void VerifyClientTrustLevelEventHandler(object sender, VerifyClientTrustLevelEventArgs e);
    public class VerifyClientTrustLevelEventArgs : EventArgs {
        public VerifyClientTrustLevelEventArgs() {
            ClientTrustLevel = ClientTrustLevel.Full;
        }
        public ClientTrustLevel ClientTrustLevel { get; set; }
    }
}
