/*
 * Holds two data request settings, an item request mode and a hidden item loading mode, which
 * Assign copies over from another instance.
 */
namespace DevExpress.DashboardWeb {
    using System.ComponentModel;
    using DevExpress.Utils;

    public class DataRequestOptions {
        public ItemDataRequestMode ItemDataRequestMode { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public ItemDataLoadingMode ItemDataLoadingMode { get; set; }

        /// <summary>
        /// Reads both properties from the argument, so a null argument throws.
        /// </summary>
        internal void Assign(DataRequestOptions options) {
            this.ItemDataRequestMode = options.ItemDataRequestMode;
            this.ItemDataLoadingMode = options.ItemDataLoadingMode;
        }
    }
}
