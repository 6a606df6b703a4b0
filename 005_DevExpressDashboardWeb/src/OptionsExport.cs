/*
 * Defines web-side export option groups that mirror their settings onto the shared export option
 * objects from DashboardCommon. Each group keeps its own backing fields with defaults. Each setter
 * also writes the value, converted where the enums differ, to any attached internal
 * PdfExportOptions or ImageExportOptions. While those targets are null, values stay local. Assign
 * copies from another group of the same type through the setters, so the mirroring runs again.
 * DashboardItemExportOptions reads, and can seed, the title setting of a
 * DocumentContentExportOptions it is given.
 */
using DevExpress.DashboardWeb.Native;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
namespace DevExpress.DashboardWeb {
    /// <summary>
    /// Holds the image format and resolution and forwards both to an attached DashboardCommon image
    /// export options object.
    /// </summary>
    [Obsolete("The DashboardImageExportOptions class is obsolete now. Use the DashboardImageExportOptions class from the DevExpress.DashboardCommon namespace instead. To learn more, see the following KB article: https://support.example/Question/Details/T488764")]
    public class ImageFormatExportOptions : OptionsBase {
        /// <summary>
        /// These constants feed both the field initializers and the DefaultValue attributes, so the
        /// two stay in step.
        /// </summary>
        const DashboardExportImageFormat DefaultFormat = DashboardExportImageFormat.Png;
        const int DefaultResolution = 96;
        #region Native Conversion Methods
        /// <summary>
        /// Maps the web enum to the DashboardCommon enum case by case. Any value outside Png, Gif
        /// and Jpg, such as an out-of-range integer cast to the enum, falls back to Png.
        /// </summary>
        DevExpress.DashboardCommon.DashboardExportImageFormat ConvertExportImageFormat(DashboardExportImageFormat webImageFormat) {
            switch(webImageFormat) {
                case DashboardExportImageFormat.Png:
                    return DevExpress.DashboardCommon.DashboardExportImageFormat.Png;
                case DashboardExportImageFormat.Gif:
                    return DevExpress.DashboardCommon.DashboardExportImageFormat.Gif;
                case DashboardExportImageFormat.Jpg:
                    return DevExpress.DashboardCommon.DashboardExportImageFormat.Jpg;
                default:
                    return DevExpress.DashboardCommon.DashboardExportImageFormat.Png;
            }
        }
        #endregion
        /// <summary>
        /// Set from elsewhere in the assembly. While it is null, Format and Resolution only update
        /// their local fields.
        /// </summary>
        internal DevExpress.DashboardCommon.DashboardImageExportOptions ImageExportOptions { get; set; }
        DashboardExportImageFormat format = DefaultFormat;
        int resolution = DefaultResolution;
        [Obsolete("This property is obsolete now. Use the DashboardImageExportOptions.Format property instead. To learn more, see the following KB article: https://support.example/Question/Details/T488764")]
        [NotifyParentProperty(true), DevExpress.Utils.DXDescription("DevExpress.DashboardWeb.ImageFormatExportOptions,Format"), DefaultValue(DefaultFormat)]
        public DashboardExportImageFormat Format {
            get { return format; }
            set {
                // The local field keeps the web enum value, while the attached object receives the
                // converted one.
                format = value;
                if(ImageExportOptions != null)
                    ImageExportOptions.Format = ConvertExportImageFormat(value);
            }
        }
        [NotifyParentProperty(true), Obsolete("This property is obsolete now. Use the DashboardImageExportOptions.Resolution property instead. To learn more, see the following KB article: https://support.example/Question/Details/T488764"), DevExpress.Utils.DXDescription("DevExpress.DashboardWeb.ImageFormatExportOptions,Resolution"), DefaultValue(DefaultResolution)]
        public int Resolution {
            get { return resolution; }
            set {
                // Resolution needs no conversion and is passed to the attached object as is.
                resolution = value;
                if(ImageExportOptions != null)
                    ImageExportOptions.Resolution = value;
            }
        }
        /// <summary>
        /// The getters read the properties when serialization asks for them, so later changes to
        /// Format or Resolution show up in the JSON.
        /// </summary>
        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("format", () => Format));
            jSonPropertyInfo.Add(new JSONPropertyInfo("resolution", () => Resolution));
        }
        public override void Assign(OptionsBase options) {
            // A null source, or one of another type, leaves this instance unchanged.
            ImageFormatExportOptions source = options as ImageFormatExportOptions;
            if(source != null) {
                // Copying through the setters rather than the fields also pushes the values onto
                // any attached image export options.
                Format = source.Format;
                Resolution = source.Resolution;
            }
        }
    }
    /// <summary>
    /// Holds title and filter-state settings and spreads them over optional PDF and image export
    /// targets.
    /// </summary>
    [Obsolete("The DocumentContentExportOptions class is obsolete now. Use the ExportFilters/DashboardStatePosition and ShowTitle properties exposed by the \u00A0DashboardPdfExportOptions, DashboardImageExportOptions and DashboardExcelExportOptions classes. To learn more, see the following KB article: https://support.example/Question/Details/T488764")]
    public class DocumentContentExportOptions : OptionsBase {
        internal const DefaultBoolean DefaultShowTitle = DefaultBoolean.Default;
        const DashboardExportFilterState DefaultFilterState = DashboardExportFilterState.None;
        /// <summary>
        /// Both targets are optional, and ShowTitle and FilterState write to whichever of them is
        /// attached.
        /// </summary>
        internal DevExpress.DashboardCommon.DashboardPdfExportOptions PdfExportOptions { get; set; }
        internal DevExpress.DashboardCommon.DashboardImageExportOptions ImageExportOptions { get; set; }
        DefaultBoolean showTitle = DefaultShowTitle;
        DashboardExportFilterState filterState = DefaultFilterState;
        [DXDescription("DevExpress.DashboardWeb.DocumentContentExportOptions,ShowTitle"), Obsolete("This property is obsolete now. Use the ShowTitle property exposed by the DashboardPdfExportOptions/DashboardImageExportOptions classes. To learn more, see the following KB article: https://support.example/Question/Details/T488764")]
        [NotifyParentProperty(true), DefaultValue(DefaultShowTitle)]
        public DefaultBoolean ShowTitle {
            get { return showTitle; }
            set {
                // The same DefaultBoolean value goes unchanged to both the PDF and the image
                // target.
                showTitle = value;
                if(PdfExportOptions != null)
                    PdfExportOptions.ShowTitle = value;
                if(ImageExportOptions != null)
                    ImageExportOptions.ShowTitle = value;
            }
        }
        [Obsolete("This property is obsolete now. Use the ExportFilters/DashboardStatePosition properties exposed by the DashboardPdfExportOptions/DashboardImageExportOptions classes. To learn more, see the following KB article: https://support.example/Question/Details/T488764")]
        [NotifyParentProperty(true), DevExpress.Utils.DXDescription("DevExpress.DashboardWeb.DocumentContentExportOptions,FilterState"), DefaultValue(DefaultFilterState)]
        public DashboardExportFilterState FilterState {
            get { return filterState; }
            set {
                filterState = value;
                // The single web setting is split into ExportFilters on both targets plus
                // DashboardStatePosition on the PDF target only. An enum value outside the three
                // cases changes only the local field.
                switch(value) {
                    // None turns filter export off and leaves any PDF DashboardStatePosition as it
                    // was.
                    case DashboardExportFilterState.None:
                        if(PdfExportOptions != null)
                            PdfExportOptions.ExportFilters = false;
                        if(ImageExportOptions != null)
                            ImageExportOptions.ExportFilters = false;
                        break;
                    // Below and SeparatePage differ only in the PDF state position. The image
                    // target gets ExportFilters = true in both cases, because it has no position
                    // to set.
                    case DashboardExportFilterState.Below:
                        if(PdfExportOptions != null) {
                            PdfExportOptions.ExportFilters = true;
                            PdfExportOptions.DashboardStatePosition = DevExpress.DashboardCommon.DashboardStateExportPosition.Below;
                        }
                        if(ImageExportOptions != null)
                            ImageExportOptions.ExportFilters = true;
                        break;
                    case DashboardExportFilterState.SeparatePage:
                        if(PdfExportOptions != null) {
                            PdfExportOptions.ExportFilters = true;
                            PdfExportOptions.DashboardStatePosition = DevExpress.DashboardCommon.DashboardStateExportPosition.SeparatePage;
                        }
                        if(ImageExportOptions != null)
                            ImageExportOptions.ExportFilters = true;
                        break;
                }
            }
        }
        public override void Assign(OptionsBase options) {
            DocumentContentExportOptions source = options as DocumentContentExportOptions;
            if(source != null) {
                // ShowTitle and FilterState touch different target properties, so the copy order
                // doesn't change the result.
                ShowTitle = source.ShowTitle;
                FilterState = source.FilterState;
            }
        }
    }
    /// <summary>
    /// Holds a per-item caption setting that both defers to and can seed the ShowTitle of the
    /// DocumentContentExportOptions given to the constructor.
    /// </summary>
    public class DashboardItemExportOptions : OptionsBase {
        const DefaultBoolean DefaultIncludeCaption = DefaultBoolean.Default;
        readonly DocumentContentExportOptions options;
        DefaultBoolean includeCaption = DefaultIncludeCaption;
        /// <summary>
        /// The object is kept by reference, so the includeCaption getter sees later ShowTitle
        /// changes made through it.
        /// </summary>
        public DashboardItemExportOptions(DocumentContentExportOptions options) {
            this.options = options;
        }
        internal DevExpress.DashboardCommon.DashboardPdfExportOptions PdfExportOptions { get; set; }
        internal DevExpress.DashboardCommon.DashboardImageExportOptions ImageExportOptions { get; set; }
        [NotifyParentProperty(true), DefaultValue(DefaultIncludeCaption), DXDescription("DevExpress.DashboardWeb.DashboardItemExportOptions,IncludeCaption")]
        public DefaultBoolean IncludeCaption {
            get { return includeCaption; }
            set {
                includeCaption = value;
                // Only an unset (Default) ShowTitle is overwritten. For example, with ShowTitle at
                // Default, setting IncludeCaption to False makes ShowTitle False. A later
                // IncludeCaption = True then leaves it False, because it is no longer Default.
                // Writing ShowTitle also reaches that object's PDF and image targets.
                if(options != null && options.ShowTitle == DefaultBoolean.Default)
                    options.ShowTitle = value;
            }
        }
        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            // An explicit ShowTitle wins: True gives true and False gives false whatever
            // IncludeCaption is. With ShowTitle at Default, the result is true only when
            // IncludeCaption is True.
            jSonPropertyInfo.Add(new JSONPropertyInfo("includeCaption", () => options.ShowTitle != DefaultBoolean.Default ? options.ShowTitle == DefaultBoolean.True : IncludeCaption == DefaultBoolean.True));
            // The caption entry is always the literal "Default".
            jSonPropertyInfo.Add(new JSONPropertyInfo("caption", () => "Default"));
            // The cast converts by numeric value between the two enums. It runs once, when the
            // property list is first built, so the lambda returns the FilterState in effect at
            // that moment.
            DevExpress.DashboardCommon.Printing.FilterStatePresentation filterStatePresentation = (DevExpress.DashboardCommon.Printing.FilterStatePresentation)options.FilterState;
            jSonPropertyInfo.Add(new JSONPropertyInfo("filterStatePresentation", () => filterStatePresentation));
        }
        public override void Assign(OptionsBase options) {
            DashboardItemExportOptions source = options as DashboardItemExportOptions;
            if(source != null) {
                // This goes through the setter, so copying can also fill an unset ShowTitle on
                // this instance's document options.
                IncludeCaption = source.IncludeCaption;
            }
        }
    }
    /// <summary>
    /// Holds chart sizing and page-layout settings and forwards them to an attached PDF export
    /// options object.
    /// </summary>
    [Obsolete("The ChartExportOptions class is obsolete now. Use properties with the 'Chart' prefix exposed by the DashboardPdfExportOptions class. To learn more, see the following KB article: https://support.example/Question/Details/T488764")]
    public class ChartExportOptions : OptionsBase {
        const ChartExportSizeMode DefaultSizeMode = ChartExportSizeMode.Zoom;
        const bool DefaultAutomaticPageLayout = true;
        internal DevExpress.DashboardCommon.DashboardPdfExportOptions PdfExportOptions { get; set; }
        #region NativeConversionMethods
        /// <summary>
        /// Maps the web enum to the DashboardCommon enum case by case. Unknown values fall back to
        /// Zoom, which is also the default size mode.
        /// </summary>
        DevExpress.DashboardCommon.ChartExportSizeMode ConvertExportSizeMode(ChartExportSizeMode webChartSizeMode) {
            switch(webChartSizeMode) {
                case ChartExportSizeMode.None:
                    return DevExpress.DashboardCommon.ChartExportSizeMode.None;
                case ChartExportSizeMode.Stretch:
                    return DevExpress.DashboardCommon.ChartExportSizeMode.Stretch;
                case ChartExportSizeMode.Zoom:
                    return DevExpress.DashboardCommon.ChartExportSizeMode.Zoom;
                default:
                    return DevExpress.DashboardCommon.ChartExportSizeMode.Zoom;
            }
        }
        #endregion
        ChartExportSizeMode sizeMode = DefaultSizeMode;
        bool automaticPageLayout = DefaultAutomaticPageLayout;
        [DevExpress.Utils.DXDescription("DevExpress.DashboardWeb.ChartExportOptions,SizeMode"), DefaultValue(DefaultSizeMode), Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.ChartSizeMode property instead. To learn more, see the following KB article: https://support.example/Question/Details/T488764")]
        [NotifyParentProperty(true)]
        public ChartExportSizeMode SizeMode {
            get { return sizeMode; }
            set {
                // The local value changes even with no PDF target. An attached target receives the
                // converted mode.
                sizeMode = value;
                if(PdfExportOptions != null)
                    PdfExportOptions.ChartSizeMode = ConvertExportSizeMode(value);
            }
        }
        [Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.ChartAutomaticPageLayout property instead. To learn more, see the following KB article: https://support.example/Question/Details/T488764"), DefaultValue(DefaultAutomaticPageLayout), NotifyParentProperty(true), DevExpress.Utils.DXDescription("DevExpress.DashboardWeb.ChartExportOptions,AutomaticPageLayout")]
        public bool AutomaticPageLayout {
            get { return automaticPageLayout; }
            set {
                // Passed through as is to the PDF target's ChartAutomaticPageLayout.
                automaticPageLayout = value;
                if(PdfExportOptions != null)
                    PdfExportOptions.ChartAutomaticPageLayout = value;
            }
        }
        /// <summary>
        /// Both entries read the live properties, so the JSON reflects the current chart settings.
        /// </summary>
        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("sizeMode", () => SizeMode));
            jSonPropertyInfo.Add(new JSONPropertyInfo("automaticPageLayout", () => AutomaticPageLayout));
        }
        public override void Assign(OptionsBase options) {
            ChartExportOptions source = options as ChartExportOptions;
            if(source != null) {
                // Going through the setters means an attached PDF target is updated with the
                // copied values as well.
                SizeMode = source.SizeMode;
                AutomaticPageLayout = source.AutomaticPageLayout;
            }
        }
    }
    /// <summary>
    /// Holds grid page-fitting and header-repeat settings and forwards them to an attached PDF
    /// export options object.
    /// </summary>
    [Obsolete("The GridExportOptions class is obsolete now. Use properties with the 'Grid' prefix exposed by the DashboardPdfExportOptions class. To learn more, see the following KB article: https://support.example/Question/Details/T488764")]
    public class GridExportOptions : OptionsBase {
        /// <summary>
        /// Both grid settings default to true, and these constants also back the DefaultValue
        /// attributes.
        /// </summary>
        const bool DefaultFitToPageWidth = true;
        const bool DefaultPrintHeadersOnEveryPage = true;
        internal DevExpress.DashboardCommon.DashboardPdfExportOptions PdfExportOptions { get; set; }
        bool fitToPageWidth = DefaultFitToPageWidth;
        bool printHeadersOnEveryPage = DefaultPrintHeadersOnEveryPage;
        [DefaultValue(DefaultFitToPageWidth), NotifyParentProperty(true), Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.GridFitToPageWidth property instead. To learn more, see the following KB article: https://support.example/Question/Details/T488764"), DevExpress.Utils.DXDescription("DevExpress.DashboardWeb.GridExportOptions,FitToPageWidth")]
        public bool FitToPageWidth {
            get { return fitToPageWidth; }
            set {
                // Stored locally first, then copied to GridFitToPageWidth only when a PDF target
                // is attached.
                fitToPageWidth = value;
                if(PdfExportOptions != null)
                    PdfExportOptions.GridFitToPageWidth = value;
            }
        }
        [Obsolete("This property is obsolete now. Use the DashboardPdfExportOptions.GridPrintHeadersOnEveryPage property instead. To learn more, see the following KB article: https://support.example/Question/Details/T488764"), NotifyParentProperty(true), DefaultValue(DefaultPrintHeadersOnEveryPage), DevExpress.Utils.DXDescription("DevExpress.DashboardWeb.GridExportOptions,PrintHeadersOnEveryPage")]
        public bool PrintHeadersOnEveryPage {
            get { return printHeadersOnEveryPage; }
            set {
                // Stored locally first, then copied to GridPrintHeadersOnEveryPage only when a PDF
                // target is attached.
                printHeadersOnEveryPage = value;
                if(PdfExportOptions != null)
                    PdfExportOptions.GridPrintHeadersOnEveryPage = value;
            }
        }
        /// <summary>
        /// The registration order fixes the index order that the base class reports through
        /// IJSONCustomObject.
        /// </summary>
        protected override void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
            jSonPropertyInfo.Add(new JSONPropertyInfo("fitToPageWidth", () => FitToPageWidth));
            jSonPropertyInfo.Add(new JSONPropertyInfo("printHeadersOnEveryPage", () => PrintHeadersOnEveryPage));
        }
        public override void Assign(OptionsBase options) {
            // The argument is the source of the copy despite the variable name. Anything that
            // isn't a GridExportOptions is ignored.
            GridExportOptions optionsTarget = options as GridExportOptions;
            if(optionsTarget != null) {
                // Each property maps to its own PDF setting, so copying PrintHeadersOnEveryPage
                // before FitToPageWidth has no effect on the result.
                PrintHeadersOnEveryPage = optionsTarget.PrintHeadersOnEveryPage;
                FitToPageWidth = optionsTarget.FitToPageWidth;
            }
        }
    }
}
