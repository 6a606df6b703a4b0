/*
 * These classes hold per-item export settings for pivot, pie, card, gauge, map, treemap and range
 * filter items, plus export font settings. Each keeps its own field copy of every value and
 * forwards each write to an attached DashboardPdfExportOptions; the font class also forwards to a
 * DashboardImageExportOptions. A write made while the internal reference is null stays only in the
 * local field, and no code in these classes replays it once the reference is attached. Assign
 * copies values through the public setters, so copying forwards too, and PrepareJSonPropertyInfo
 * registers camelCase keys with getter lambdas for OptionsBase.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.Printing;
using DevExpress.DashboardWeb.Native;
using DevExpress.Utils;
using DevExpress.Data.Filtering;

namespace DevExpress.DashboardWeb {
    [
    Obsolete("The PivotExportOptions class is obsolete now. Use properties with the 'Pivot' prefix exposed by the DashboardPdfExportOptions class. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764")
    ]
    public class PivotExportOptions : OptionsBase {
        /// <summary>
        /// One constant feeds both the field initializer and the DefaultValue attribute, so a fresh
        /// instance holds exactly the value that designers and serializers treat as unchanged;
        /// changing one without the other would make the default look modified.
        /// </summary>
        private const bool DefaultPrintHeadersOnEveryPage = true;

        bool printHeadersOnEveryPage = DefaultPrintHeadersOnEveryPage;

        /// <summary>
        /// Target for forwarded writes. While it is null the setter below only updates the local
        /// field, so the PDF options keep whatever they had.
        /// </summary>
        internal DashboardPdfExportOptions PdfExportOptions { get; set; }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.PivotExportOptions,PrintHeadersOnEveryPage"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.PivotPrintHeadersOnEveryPage property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultPrintHeadersOnEveryPage)
        ]
        public bool PrintHeadersOnEveryPage {
            get { return printHeadersOnEveryPage; }
            // The local field is written first and the getter reads only that field. If
            // PdfExportOptions.PivotPrintHeadersOnEveryPage is later changed directly, this getter
            // still reports the last value written here.
            set {
                printHeadersOnEveryPage = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.PivotPrintHeadersOnEveryPage = value;
                }
            }
        }

        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            // A lambda is registered rather than the current value, so the value emitted is
            // whatever PrintHeadersOnEveryPage holds when the lambda is invoked, not when this
            // list is built.
            jSonPropertyInfo.Add(new JSONPropertyInfo("printHeadersOnEveryPage", () => PrintHeadersOnEveryPage));
        }
        /// <summary>
        /// A null argument or one of another OptionsBase type is ignored without error. Copying
        /// goes through the setter, so the value is forwarded to this instance's PdfExportOptions,
        /// not to the source's.
        /// </summary>
        public override void Assign(OptionsBase options) {
            PivotExportOptions pivotExportOptions = options as PivotExportOptions;
            if(pivotExportOptions != null) {
                this.PrintHeadersOnEveryPage = pivotExportOptions.PrintHeadersOnEveryPage;
            }
        }
    }

    [
    Obsolete("The PieExportOptions class is obsolete now. Use properties with the 'Pie' prefix exposed by the DashboardPdfExportOptions class. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764")
    ]
    public class PieExportOptions : OptionsBase {
        /// <summary>
        /// True on construction and also the DefaultValue for the property, keeping the initial
        /// state and the serialized default in step.
        /// </summary>
        const bool DefaultAutoArrangeContent = true;

        bool autoArrangeContent = DefaultAutoArrangeContent;

        internal DashboardPdfExportOptions PdfExportOptions { get; set; }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.PieExportOptions,AutoArrangeContent"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.PieAutoArrangeContent property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultAutoArrangeContent)]
        public bool AutoArrangeContent {
            get { return autoArrangeContent; }
            // Same write-then-forward pattern as the pivot setter, with the target being
            // PdfExportOptions.PieAutoArrangeContent; nothing is forwarded while PdfExportOptions
            // is null.
            set {
                autoArrangeContent = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.PieAutoArrangeContent = value;
                }
            }
        }

        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("autoArrangeContent", () => AutoArrangeContent));
        }
        /// <summary>
        /// Only a PieExportOptions source is copied; anything else, including null, leaves this
        /// instance unchanged.
        /// </summary>
        public override void Assign(OptionsBase options) {
            PieExportOptions pieExportOptions = options as PieExportOptions;
            if(pieExportOptions != null) {
                this.AutoArrangeContent = pieExportOptions.AutoArrangeContent;
            }
        }
    }

    [
    Obsolete("The CardExportOptions class is obsolete now. Use properties with the 'Card' prefix exposed by the DashboardPdfExportOptions class. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764")
    ]
    public class CardExportOptions : OptionsBase {
        /// <summary>
        /// Default shared by the field initializer and the DefaultValue attribute.
        /// </summary>
        const bool DefaultAutoArrangeContent = true;

        bool autoArrangeContent = DefaultAutoArrangeContent;

        internal DashboardPdfExportOptions PdfExportOptions { get; set; }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.CardExportOptions,AutoArrangeContent"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.CardAutoArrangeContent property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultAutoArrangeContent)
        ]
        public bool AutoArrangeContent {
            get { return autoArrangeContent; }
            // Forwards to PdfExportOptions.CardAutoArrangeContent when a target is attached; the
            // local field always keeps the written value for the getter and for JSON output.
            set {
                autoArrangeContent = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.CardAutoArrangeContent = value;
                }
            }
        }

        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("autoArrangeContent", () => AutoArrangeContent));
        }
        /// <summary>
        /// Copies only from another CardExportOptions; the setter forwards the copied value to this
        /// instance's own target.
        /// </summary>
        public override void Assign(OptionsBase options) {
            CardExportOptions pieExportOptions = options as CardExportOptions;
            if(pieExportOptions != null) {
                this.AutoArrangeContent = pieExportOptions.AutoArrangeContent;
            }
        }
    }

    [
    Obsolete("The GaugeExportOptions class is obsolete now. Use properties with the 'Gauge' prefix exposed by the DashboardPdfExportOptions class. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764")
    ]
    public class GaugeExportOptions : OptionsBase {
        /// <summary>
        /// Default shared by the field initializer and the DefaultValue attribute.
        /// </summary>
        const bool DefaultAutoArrangeContent = true;

        bool autoArrangeContent = DefaultAutoArrangeContent;

        internal DashboardPdfExportOptions PdfExportOptions { get; set; }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.GaugeExportOptions,AutoArrangeContent"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.GaugeAutoArrangeContent property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultAutoArrangeContent)
        ]
        public bool AutoArrangeContent {
            get { return autoArrangeContent; }
            // Forwards to PdfExportOptions.GaugeAutoArrangeContent when a target is attached,
            // after storing the value locally.
            set {
                autoArrangeContent = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.GaugeAutoArrangeContent = value;
                }
            }
        }
        /// <summary>
        /// A source of any other type, or null, is skipped. The copy runs through the setter so the
        /// attached PDF options receive it.
        /// </summary>
        public override void Assign(OptionsBase options) {
            GaugeExportOptions gaugeExportOptions = options as GaugeExportOptions;
            if(gaugeExportOptions != null) {
                this.AutoArrangeContent = gaugeExportOptions.AutoArrangeContent;
            }
        }
        /// <summary>
        /// Registers the same "autoArrangeContent" key as the pie and card options, each bound to
        /// its own instance's property.
        /// </summary>
        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("autoArrangeContent", () => AutoArrangeContent));
        }
    }

    [
    Obsolete("The MapExportOptions class is obsolete now. Use properties with the 'Map' prefix exposed by the DashboardPdfExportOptions class. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764")
    ]
    public class MapExportOptions : OptionsBase {
        /// <summary>
        /// Both defaults are used by the field initializers and by the DefaultValue attributes on
        /// the two properties.
        /// </summary>
        const MapExportSizeMode DefaultSizeMode = MapExportSizeMode.Zoom;
        const bool DefaultAutomaticPageLayout = true;

        MapExportSizeMode sizeMode = DefaultSizeMode;
        bool automaticPageLayout = DefaultAutomaticPageLayout;

        internal DashboardPdfExportOptions PdfExportOptions { get; set; }

        /// <summary>
        /// Translates the local size-mode enum to the DashboardCommon enum. Fit has no separate
        /// target and collapses to Zoom, and any value outside the listed cases, such as an integer
        /// cast to the enum, also becomes Zoom. For example, SizeMode = Fit stores Fit locally
        /// while MapSizeMode receives Zoom.
        /// </summary>
        DashboardCommon.MapExportSizeMode ConvertMapSizeMode(MapExportSizeMode webSizeMode) {
            switch(webSizeMode) {
                case MapExportSizeMode.None:
                    return DashboardCommon.MapExportSizeMode.None;
                case MapExportSizeMode.Fit:
                    return DashboardCommon.MapExportSizeMode.Zoom;
                case MapExportSizeMode.Zoom:
                    return DashboardCommon.MapExportSizeMode.Zoom;
            }
            return DashboardCommon.MapExportSizeMode.Zoom;
        }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.MapExportOptions,SizeMode"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.MapSizeMode property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultSizeMode)
        ]
        public MapExportSizeMode SizeMode {
            get { return sizeMode; }
            // The unconverted value is stored, so the getter and the JSON output report Fit even
            // though the forwarded PDF value is Zoom.
            set {
                sizeMode = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.MapSizeMode = ConvertMapSizeMode(value);
                }
            }
        }
        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.MapExportOptions,AutomaticPageLayout"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.MapAutomaticPageLayout property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultAutomaticPageLayout)
        ]
        public bool AutomaticPageLayout {
            get { return automaticPageLayout; }
            // Plain forward to PdfExportOptions.MapAutomaticPageLayout, with the local copy kept
            // for the getter.
            set {
                automaticPageLayout = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.MapAutomaticPageLayout = value;
                }
            }
        }

        /// <summary>
        /// SizeMode is emitted as the local enum value, not the converted one.
        /// </summary>
        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("sizeMode", () => SizeMode));
            jSonPropertyInfo.Add(new JSONPropertyInfo("automaticPageLayout", () => AutomaticPageLayout));
        }
        /// <summary>
        /// Both properties are copied independently through their setters, so each one forwards to
        /// this instance's target and SizeMode is converted again on the way.
        /// </summary>
        public override void Assign(OptionsBase options) {
            MapExportOptions mapExportOptions = options as MapExportOptions;
            if(mapExportOptions != null) {
                this.SizeMode = mapExportOptions.SizeMode;
                this.AutomaticPageLayout = mapExportOptions.AutomaticPageLayout;
            }
        }
    }

    [
    Obsolete("The TreemapExportOptions class is obsolete now. Use properties with the 'Treemap' prefix exposed by the DashboardPdfExportOptions class. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764")
    ]
    public class TreemapExportOptions : OptionsBase {
        /// <summary>
        /// Both defaults are used by the field initializers and by the DefaultValue attributes on
        /// the two properties.
        /// </summary>
        const TreemapExportSizeMode DefaultSizeMode = TreemapExportSizeMode.Zoom;
        const bool DefaultAutomaticPageLayout = true;

        TreemapExportSizeMode sizeMode = DefaultSizeMode;
        bool automaticPageLayout = DefaultAutomaticPageLayout;

        internal DashboardPdfExportOptions PdfExportOptions { get; set; }

        /// <summary>
        /// Same mapping rule as the map conversion: None stays None, while Fit, Zoom and any
        /// unlisted value all become DashboardCommon Zoom.
        /// </summary>
        DashboardCommon.TreemapExportSizeMode ConvertTreemapSizeMode(TreemapExportSizeMode webSizeMode) {
            switch(webSizeMode) {
                case TreemapExportSizeMode.None:
                    return DashboardCommon.TreemapExportSizeMode.None;
                case TreemapExportSizeMode.Fit:
                    return DashboardCommon.TreemapExportSizeMode.Zoom;
                case TreemapExportSizeMode.Zoom:
                    return DashboardCommon.TreemapExportSizeMode.Zoom;
            }
            return DashboardCommon.TreemapExportSizeMode.Zoom;
        }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.TreemapExportOptions,SizeMode"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.TreemapSizeMode property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultSizeMode)
        ]
        public TreemapExportSizeMode SizeMode {
            get { return sizeMode; }
            // The local field keeps the value as given, such as Fit, while
            // PdfExportOptions.TreemapSizeMode receives the converted value.
            set {
                sizeMode = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.TreemapSizeMode = ConvertTreemapSizeMode(value);
                }
            }
        }
        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.TreemapExportOptions,AutomaticPageLayout"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.TreemapAutomaticPageLayout property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultAutomaticPageLayout)
        ]
        public bool AutomaticPageLayout {
            get { return automaticPageLayout; }
            // Forwards to PdfExportOptions.TreemapAutomaticPageLayout when a target is attached.
            set {
                automaticPageLayout = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.TreemapAutomaticPageLayout = value;
                }
            }
        }
        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("sizeMode", () => SizeMode));
            jSonPropertyInfo.Add(new JSONPropertyInfo("automaticPageLayout", () => AutomaticPageLayout));
        }
        /// <summary>
        /// A non-treemap or null source is ignored. Otherwise both values pass through the setters,
        /// so the size mode is converted again for the target.
        /// </summary>
        public override void Assign(OptionsBase options) {
            TreemapExportOptions treemapExportOptions = options as TreemapExportOptions;
            if(treemapExportOptions != null) {
                this.SizeMode = treemapExportOptions.SizeMode;
                this.AutomaticPageLayout = treemapExportOptions.AutomaticPageLayout;
            }
        }
    }

    [
    Obsolete("The RangeFilterExportOptions class is obsolete now. Use properties with the 'RangeFilter' prefix exposed by the DashboardPdfExportOptions class. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764")
    ]
    public class RangeFilterExportOptions : OptionsBase {
        /// <summary>
        /// Stretch is the default here, not Zoom as in the map and treemap options, and it is also
        /// the fallback in the conversion below.
        /// </summary>
        const RangeFilterExportSizeMode DefaultSizeMode = RangeFilterExportSizeMode.Stretch;
        const bool DefaultAutomaticPageLayout = true;

        RangeFilterExportSizeMode sizeMode = DefaultSizeMode;
        bool automaticPageLayout = DefaultAutomaticPageLayout;

        internal DashboardPdfExportOptions PdfExportOptions { get; set; }

        /// <summary>
        /// Each listed value maps one-to-one to the DashboardCommon value with the same name. Only
        /// an unlisted value, such as an integer cast to the enum, falls back to Stretch, which
        /// matches the default.
        /// </summary>
        DashboardCommon.RangeFilterExportSizeMode ConvertRangeFilterExportSizeMode(RangeFilterExportSizeMode webSizeMode) {
            switch(webSizeMode) {
                case RangeFilterExportSizeMode.None:
                    return DashboardCommon.RangeFilterExportSizeMode.None;
                case RangeFilterExportSizeMode.Stretch:
                    return DashboardCommon.RangeFilterExportSizeMode.Stretch;
                case RangeFilterExportSizeMode.Zoom:
                    return DashboardCommon.RangeFilterExportSizeMode.Zoom;
            }
            return DashboardCommon.RangeFilterExportSizeMode.Stretch;
        }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.RangeFilterExportOptions,SizeMode"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.RangeFilterSizeMode property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultSizeMode)]
        public RangeFilterExportSizeMode SizeMode {
            get { return sizeMode; }
            // Stores the value locally, then forwards the converted value to
            // PdfExportOptions.RangeFilterSizeMode when a target is attached.
            set {
                sizeMode = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.RangeFilterSizeMode = ConvertRangeFilterExportSizeMode(value);
                }
            }
        }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.RangeFilterExportOptions,AutomaticPageLayout"),
        NotifyParentProperty(true),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.RangeFilterAutomaticPageLayout property instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        DefaultValue(DefaultAutomaticPageLayout)]
        public bool AutomaticPageLayout {
            get { return automaticPageLayout; }
            // Forwards to PdfExportOptions.RangeFilterAutomaticPageLayout when a target is
            // attached.
            set {
                automaticPageLayout = value;
                if(PdfExportOptions != null) {
                    PdfExportOptions.RangeFilterAutomaticPageLayout = value;
                }
            }
        }
        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("sizeMode", () => SizeMode));
            jSonPropertyInfo.Add(new JSONPropertyInfo("automaticPageLayout", () => AutomaticPageLayout));
        }
        /// <summary>
        /// Copies only from another RangeFilterExportOptions, and each value is forwarded through
        /// its setter.
        /// </summary>
        public override void Assign(OptionsBase options) {
            RangeFilterExportOptions rangeFilterExportOptions = options as RangeFilterExportOptions;
            if(rangeFilterExportOptions != null) {
                this.SizeMode = rangeFilterExportOptions.SizeMode;
                this.AutomaticPageLayout = rangeFilterExportOptions.AutomaticPageLayout;
            }
        }
    }

    [
    Obsolete("The ExportFontInfo class is obsolete now. Use the ExportFontInfo class from the DevExpress.DashboardCommon namespace instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764")
    ]
    public class ExportFontInfo : OptionsBase {
        /// <summary>
        /// These fields have no initializers, so a new instance starts with a null name, a null
        /// charset and custom font info off, matching the DefaultValue attributes below.
        /// </summary>
        string name;
        byte? gdiCharSet;
        bool useCustomFontInfo;

        /// <summary>
        /// Two independent targets: each setter writes to whichever of the PDF and image options is
        /// attached, either, both or neither.
        /// </summary>
        internal DashboardPdfExportOptions PdfExportOptions { get; set; }
        internal DashboardImageExportOptions ImageExportOptions { get; set; }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.ExportFontInfo,UseCustomFontInfo"),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.FontInfo.UseCustomFontInfo/DashboardImageExportOptions.FontInfo.UseCustomFontInfo properties instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        NotifyParentProperty(true),
        DefaultValue(false)]
        public bool UseCustomFontInfo {
            get { return useCustomFontInfo; }
            // The flag is stored locally, then written to the FontInfo of each attached target in
            // turn, PDF first and then image.
            set {
                useCustomFontInfo = value;
                if(PdfExportOptions != null) {
                	PdfExportOptions.FontInfo.UseCustomFontInfo = value;
                }
                if(ImageExportOptions != null) {
                	ImageExportOptions.FontInfo.UseCustomFontInfo = value;
                }
            }
        }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.ExportFontInfo,Name"),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.FontInfo.Name/DashboardImageExportOptions.FontInfo.Name properties instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        NotifyParentProperty(true),
        DefaultValue(null)]
        public string Name {
            get { return name; }
            // A null name is forwarded as null as well; this setter does not filter it.
            // GetDashboardFontInfo is the only place here that skips a null name.
            set {
                name = value;
                if(PdfExportOptions != null) {
                	PdfExportOptions.FontInfo.Name = value;
                }
                if(ImageExportOptions != null) {
                	ImageExportOptions.FontInfo.Name = value;
                }
            }
        }

        [
        DXDescriptionAttribute("DevExpress.DashboardWeb.ExportFontInfo,GdiCharSet"),
        Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.FontInfo.GdiCharSet/DashboardImageExportOptions.FontInfo.GdiCharSet properties instead. To learn more, see the following KB article: https://support.example/Support/Center/Question/Details/T488764"),
        NotifyParentProperty(true),
        DefaultValue(null)]
        public byte? GdiCharSet {
            get { return gdiCharSet; }
            // A null charset is forwarded as null to each attached target.
            set {
                gdiCharSet = value;
                if(PdfExportOptions != null) {
                	PdfExportOptions.FontInfo.GdiCharSet = value;
                }
                if(ImageExportOptions != null) {
                	ImageExportOptions.FontInfo.GdiCharSet = value;
                }
            }
        }

        /// <summary>
        /// UseCustomFontInfo and Name are always copied, even when Name is null, but GdiCharSet is
        /// copied only when the source has one. For example, if this instance holds charset 5 and
        /// the source holds null, this instance keeps 5 and nothing is forwarded for the charset.
        /// </summary>
        public override void Assign(OptionsBase options) {
            ExportFontInfo exportFontInfo = options as ExportFontInfo;
            if(exportFontInfo != null) {
                this.UseCustomFontInfo = exportFontInfo.UseCustomFontInfo;
                this.Name = exportFontInfo.Name;
                if(exportFontInfo.GdiCharSet != null) {
                    this.GdiCharSet = exportFontInfo.GdiCharSet;
                }
            }
        }
        /// <summary>
        /// Always returns a new DashboardFontInfo. When UseCustomFontInfo is false, the stored name
        /// and charset are ignored and the instance keeps DashboardFontInfo's own defaults. When it
        /// is true, only non-null values are copied: with Name "X" and GdiCharSet null, only Name
        /// is set on the result.
        /// </summary>
        internal DashboardFontInfo GetDashboardFontInfo() {
            DashboardFontInfo dashboardFontInfo = new DashboardFontInfo();
            if(UseCustomFontInfo) {
                if(Name != null) {
                    dashboardFontInfo.Name = Name;
                }
                if(GdiCharSet != null) {
                    dashboardFontInfo.GdiCharSet = GdiCharSet;
                }
            }
            return dashboardFontInfo;
        }

        /// <summary>
        /// All three keys are registered even when custom font info is off, so the name and charset
        /// are emitted regardless of the flag.
        /// </summary>
        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("useCustomFontInfo", () => UseCustomFontInfo));
            jSonPropertyInfo.Add(new JSONPropertyInfo("name", () => Name));
            jSonPropertyInfo.Add(new JSONPropertyInfo("gdiCharSet", () => GdiCharSet));
        }
    }
}
