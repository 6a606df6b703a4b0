/*
 * Builds the map from localization resource base names to the assemblies that hold them. Each type
 * in the first array adds "<namespace>.PropertyNamesRes", each type in the second array adds
 * "<namespace>.LocalizationRes", and four fixed names point at the assembly of ResFinder.
 */
namespace DevExpress.DashboardWeb.Native {
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public static class LocalizationInitializerHelper {
        public static Dictionary<string, Assembly> GetLocalizationResources() {
            var types = new Type[] { typeof(DevExpress.Data.ResFinder), typeof(XtraPivotGrid.ResFinder), typeof(XtraReports.ResFinder), typeof(DashboardCommon.ResFinder), typeof(DataAccess.Expression) };
            var singleTypes = new Type[] { typeof(XtraPivotGrid.ResFinder), typeof(XtraReports.ResFinder), typeof(DashboardCommon.ResFinder), typeof(DashboardWeb.ResFinder), typeof(DataAccess.Expression) };
            Dictionary<string, Assembly> localizationResources = new Dictionary<string, Assembly>();
            // Dictionary.Add throws on a repeated key. A type can appear in both arrays because
            // the suffixes differ: XtraPivotGrid.ResFinder yields one PropertyNamesRes key and one
            // LocalizationRes key. Two types that share a namespace within the same array would
            // throw.
            foreach(var type in types) {
                localizationResources.Add(type.Namespace + ".PropertyNamesRes", type.Assembly);
            }
            foreach(var type in singleTypes) {
                localizationResources.Add(type.Namespace + ".LocalizationRes", type.Assembly);
            }
            // These fixed names share ResFinder's assembly and must stay distinct from the
            // generated keys above.
            localizationResources.Add("DevExpress.DashboardWeb.ResFiles.Dashboard.Win.LocalizationRes", typeof(ResFinder).Assembly);
            localizationResources.Add("DevExpress.DashboardWeb.ResFiles.XtraCharts.LocalizationRes", typeof(ResFinder).Assembly);
            localizationResources.Add("DevExpress.DashboardWeb.ResFiles.XtraReports.Web.LocalizationRes", typeof(ResFinder).Assembly);
            localizationResources.Add("DevExpress.DashboardWeb.ResFiles.WebDashboardDesigner", typeof(ResFinder).Assembly);
            return localizationResources;
        }
    }
}
