/*
 * Turns loosely typed Hashtable export requests into the dashboard library's export option
 * objects. ParseExportInfo is the entry point: it reads format, mode, file name, viewer size and
 * font settings, and calls ParseExportOptions for page, scaling, per-item and per-format options.
 * It then walks every entry of the client's itemsState to build each item's caption area, viewer
 * area, sorting, scroll and item-specific state. GetFileFormat and GetContentType use the built
 * options to give a file extension and a MIME type. The private GetValue and GetCellingIntValue
 * helpers supply defaults for missing tables and keys, while most direct hashtable reads expect
 * the key to be present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using DevExpress.Data;
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.Printing;
using DevExpress.DashboardCommon.Service;
using DevExpress.XtraPrinting;

namespace DevExpress.DashboardWeb {
	static class ExportRequestArgsParser {
		/// <summary>
		/// Returned by GetFileFormat when an image or Excel format matches none of its known cases.
		/// </summary>
		const string UnknownFileFormat = "unknown";
		/// <summary>
		/// Builds DashboardReportOptions from the client's document options for one export.
		/// documentOptionsHash and its pdfExportOptions, imageExportOptions and excelExportOptions
		/// sub-tables are read with no null checks, so all of them must be present even when only
		/// one format is exported. itemType selects the per-item content options; null, empty or
		/// "GROUP" means the whole dashboard.
		/// </summary>
		public static DashboardReportOptions ParseExportOptions(string itemType, Hashtable documentOptionsHash, DashboardExportFormat format) {
			Hashtable pdfOptionsHash = (Hashtable)documentOptionsHash["pdfExportOptions"];
			Hashtable imageOptionsHash = (Hashtable)documentOptionsHash["imageExportOptions"];
			Hashtable excelOptionsHash = (Hashtable)documentOptionsHash["excelExportOptions"];
			DashboardPdfExportOptions pdfOptions = new DashboardPdfExportOptions();
			DashboardImageExportOptions imageOptions = new DashboardImageExportOptions();
			// Both scale factors are read here, but only the one that matches the export format is
			// carried into finalScaleFactor below.
			float pdfPageScale = (float)Convert.ToDouble(pdfOptionsHash["ScaleFactor"]);
			int pdfAutoFitPageCount = Convert.ToInt32(pdfOptionsHash["AutoFitPageCount"]);
			bool landscape = (string)pdfOptionsHash["PageLayout"] == "Landscape";
			pdfOptions.PageLayout = landscape ? DashboardExportPageLayout.Landscape : DashboardExportPageLayout.Portrait;
			// PaperKind and DocumentScaleMode are parsed ignoring case. The size-mode enums below
			// are parsed case-sensitively, and a string that matches no member throws
			// ArgumentException.
			pdfOptions.PaperKind = (PaperKind)Enum.Parse(typeof(PaperKind), (string)pdfOptionsHash["PaperKind"], true);
			pdfOptions.DocumentScaleMode = (DashboardExportDocumentScaleMode)Enum.Parse(typeof(DashboardExportDocumentScaleMode), (string)pdfOptionsHash["DocumentScaleMode"], true);
			pdfOptions.DashboardAutomaticPageLayout = Convert.ToBoolean(pdfOptionsHash["DashboardAutomaticPageLayout"]);
			pdfOptions.ChartAutomaticPageLayout = Convert.ToBoolean(pdfOptionsHash["ChartAutomaticPageLayout"]);
			pdfOptions.ChartSizeMode = (DevExpress.DashboardCommon.ChartExportSizeMode)Enum.Parse(typeof(DevExpress.DashboardCommon.ChartExportSizeMode), (string)pdfOptionsHash["ChartSizeMode"]);
			pdfOptions.GridFitToPageWidth = Convert.ToBoolean(pdfOptionsHash["GridFitToPageWidth"]);
			pdfOptions.GridPrintHeadersOnEveryPage = Convert.ToBoolean(pdfOptionsHash["GridPrintHeadersOnEveryPage"]);
			pdfOptions.PivotPrintHeadersOnEveryPage = Convert.ToBoolean(pdfOptionsHash["PivotPrintHeadersOnEveryPage"]);
			pdfOptions.CardAutoArrangeContent = Convert.ToBoolean(pdfOptionsHash["CardAutoArrangeContent"]);
			pdfOptions.GaugeAutoArrangeContent = Convert.ToBoolean(pdfOptionsHash["GaugeAutoArrangeContent"]);
			pdfOptions.PieAutoArrangeContent = Convert.ToBoolean(pdfOptionsHash["PieAutoArrangeContent"]);
			pdfOptions.TreemapAutomaticPageLayout = Convert.ToBoolean(pdfOptionsHash["TreemapAutomaticPageLayout"]);
			pdfOptions.TreemapSizeMode = (DevExpress.DashboardCommon.TreemapExportSizeMode)Enum.Parse(typeof(DevExpress.DashboardCommon.TreemapExportSizeMode), (string)pdfOptionsHash["TreemapSizeMode"]);
			pdfOptions.MapAutomaticPageLayout = Convert.ToBoolean(pdfOptionsHash["MapAutomaticPageLayout"]);
			pdfOptions.MapSizeMode = (DevExpress.DashboardCommon.MapExportSizeMode)Enum.Parse(typeof(DevExpress.DashboardCommon.MapExportSizeMode), (string)pdfOptionsHash["MapSizeMode"]);
			pdfOptions.RangeFilterAutomaticPageLayout = Convert.ToBoolean(pdfOptionsHash["RangeFilterAutomaticPageLayout"]);
			pdfOptions.RangeFilterSizeMode = (DevExpress.DashboardCommon.RangeFilterExportSizeMode)Enum.Parse(typeof(DevExpress.DashboardCommon.RangeFilterExportSizeMode), (string)pdfOptionsHash["RangeFilterSizeMode"]);
			float imagePageScale = (float)Convert.ToDouble(imageOptionsHash["ScaleFactor"]);
			string imageFormat = imageOptionsHash["Format"].ToString();
			// The same format string feeds GetDashboardImageFormat here and GetImageFormat in the
			// object below. Both run for every export, PDF and Excel included, and throw
			// NotSupportedException unless the string is exactly "Png", "Jpg" or "Gif".
			imageOptions.Format = GetDashboardImageFormat(imageFormat);
			imageOptions.Resolution = Convert.ToInt32(imageOptionsHash["Resolution"]);
			// The Excel format string must be exactly "Csv", "Xls" or "Xlsx", and its
			// DashboardStatePosition is parsed case-sensitively. ScalingOptions starts empty and
			// gets ScaleFactor and AutoFitPageCount only after the scale-mode rules below.
			var exportOptions = new DashboardReportOptions {
				PageOptions = new PageOptions {
					PaperOptions = new PaperOptions {
						PaperKind = pdfOptions.PaperKind,
						Landscape = landscape,
						UseCustomMargins = false
					},
					ScalingOptions = new ScalingOptions()
				},
				FormatOptions = new FormatOptions {
					ImageOptions = new ImageExportOptions {
						Format = GetImageFormat(imageFormat),
						Resolution = imageOptions.Resolution
					},
					PdfOptions = new PdfExportOptions(),
					ExcelOptions = new DashboardExcelExportOptions {
						Format = GetExcelFormat(excelOptionsHash["Format"].ToString()),
						CsvValueSeparator = excelOptionsHash["CsvValueSeparator"].ToString(),
						DashboardStatePosition = (DashboardStateExcelExportPosition)Enum.Parse(typeof(DashboardStateExcelExportPosition), (string)excelOptionsHash["DashboardStatePosition"]),
						ExportFilters = Convert.ToBoolean(excelOptionsHash["ExportFilters"]),
						ExportParameters = Convert.ToBoolean(excelOptionsHash["ExportParameters"])
					}
				}
			};
			// Excel exports keep a factor of 1; PDF and image exports take their own ScaleFactor.
			float finalScaleFactor = 1;
			if(format == DashboardExportFormat.Pdf)
				finalScaleFactor = pdfPageScale;
			if(format == DashboardExportFormat.Image)
				finalScaleFactor = imagePageScale;
			var pageOptions = new AutomaticPageOptions();
			// The PDF DocumentScaleMode applies to every format and leaves at most one of scale
			// factor and page count in effect. Example: a PDF export with ScaleFactor 0.8 and
			// AutoFitPageCount 2 gives 0.8 and 0 under UseScaleFactor, 1 and 2 under
			// AutoFitToPagesWidth, and 1 and 0 under None.
			switch(pdfOptions.DocumentScaleMode) {
				case DashboardExportDocumentScaleMode.None:
					finalScaleFactor = 1;
					pdfAutoFitPageCount = 0;
					break;
				case DashboardExportDocumentScaleMode.UseScaleFactor:
					pdfAutoFitPageCount = 0;
					break;
				case DashboardExportDocumentScaleMode.AutoFitToPagesWidth:
					finalScaleFactor = 1;
					break;
			}
			// Automatic page layout applies only to whole-dashboard or group exports. It overrides
			// the scale-mode result by clearing both the scale factor and the page count and
			// letting page size and orientation adapt instead.
			if(pdfOptions.DashboardAutomaticPageLayout) {
				if(string.IsNullOrEmpty(itemType) || itemType == "GROUP") {
					finalScaleFactor = 1;
					pdfAutoFitPageCount = 0;
					pageOptions.AutoFitToPageSize = true;
					pageOptions.AutoRotate = true;
				}
			}
			// The final values are copied to the scaling options and to both format option objects
			// so all three agree; change them together.
			exportOptions.PageOptions.ScalingOptions.ScaleFactor = finalScaleFactor;
			exportOptions.PageOptions.ScalingOptions.AutoFitPageCount = pdfAutoFitPageCount;
			pdfOptions.AutoFitPageCount = pdfAutoFitPageCount;
			pdfOptions.ScaleFactor = finalScaleFactor;
			imageOptions.ScaleFactor = finalScaleFactor;
			var itemContentOptions = new ItemContentOptions {
				ArrangerOptions = new ArrangerOptions(),
				HeadersOptions = new HeadersOptions(),
				SizeMode = ItemSizeMode.None
			};
			var documentContentOptions = new DocumentContentOptions();
			// Item types are matched as exact upper-case strings. Any other value, including null
			// or "GROUP", keeps SizeMode None with default header and arranger settings. The
			// chart, treemap, map and range-filter size-mode strings are parsed a second time into
			// ItemSizeMode, so they must also name ItemSizeMode members.
			switch(itemType) {
				case "CHART":
					itemContentOptions.SizeMode = (ItemSizeMode)Enum.Parse(typeof(ItemSizeMode), (string)pdfOptionsHash["ChartSizeMode"]);
					// For these item types, AutoRotate follows the item's own automatic-layout
					// flag. The dashboard-level rule above runs only when no item type is given.
					pageOptions.AutoRotate = pdfOptions.ChartAutomaticPageLayout;
					break;
				case "GRID":
					itemContentOptions.SizeMode = pdfOptions.GridFitToPageWidth ? ItemSizeMode.FitWidth : ItemSizeMode.None;
					itemContentOptions.HeadersOptions.PrintHeadersOnEveryPage = pdfOptions.GridPrintHeadersOnEveryPage;
					break;
				case "PIVOT":
					itemContentOptions.HeadersOptions.PrintHeadersOnEveryPage = pdfOptions.PivotPrintHeadersOnEveryPage;
					break;
				case "CARD":
					itemContentOptions.ArrangerOptions.AutoArrangeContent = pdfOptions.CardAutoArrangeContent;
					break;
				case "GAUGE":
					itemContentOptions.ArrangerOptions.AutoArrangeContent = pdfOptions.GaugeAutoArrangeContent;
					break;
				case "PIE":
					itemContentOptions.ArrangerOptions.AutoArrangeContent = pdfOptions.PieAutoArrangeContent;
					break;
				case "TREEMAP":
					itemContentOptions.SizeMode = (ItemSizeMode)Enum.Parse(typeof(ItemSizeMode), (string)pdfOptionsHash["TreemapSizeMode"]);
					pageOptions.AutoRotate = pdfOptions.TreemapAutomaticPageLayout;
					break;
				case "CHOROPLETHMAP": case "GEOPOINTMAP": case "BUBBLEMAP": case "PIEMAP":
					itemContentOptions.SizeMode = (ItemSizeMode)Enum.Parse(typeof(ItemSizeMode), (string)pdfOptionsHash["MapSizeMode"]);
					pageOptions.AutoRotate = pdfOptions.MapAutomaticPageLayout;
					break;
				case "RANGEFILTER":
					itemContentOptions.SizeMode = (ItemSizeMode)Enum.Parse(typeof(ItemSizeMode), (string)pdfOptionsHash["RangeFilterSizeMode"]);
					pageOptions.AutoRotate = pdfOptions.RangeFilterAutomaticPageLayout;
					break;
				// Custom items are always zoomed and never auto-rotated, whatever the client
				// options say.
				case "CUSTOMITEM":
					itemContentOptions.SizeMode = ItemSizeMode.Zoom;
					pageOptions.AutoRotate = false;
					break;
			}
			// Title and content settings come from the options table of the exported format, and
			// Excel leaves documentContentOptions at its defaults. Each chained assignment stores
			// one parsed value both in documentContentOptions and in that format's own options.
			if(format == DashboardExportFormat.Pdf) {
				documentContentOptions.Title = pdfOptionsHash["Title"].ToString();
				documentContentOptions.ShowTitle = Convert.ToBoolean(pdfOptionsHash["ShowTitle"]);
				pdfOptions.ShowTitle = documentContentOptions.ShowTitle ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
				documentContentOptions.ExportFilters = pdfOptions.ExportFilters = Convert.ToBoolean(pdfOptionsHash["ExportFilters"]);
				documentContentOptions.ExportParameters = pdfOptions.ExportParameters = Convert.ToBoolean(pdfOptionsHash["ExportParameters"]);
				documentContentOptions.IncludeHiddenParameters = pdfOptions.IncludeHiddenParameters = Convert.ToBoolean(pdfOptionsHash["IncludeHiddenParameters"]);
				documentContentOptions.DashboardStatePosition = pdfOptions.DashboardStatePosition = (DashboardStateExportPosition)Enum.Parse(typeof(DashboardStateExportPosition), (string)pdfOptionsHash["DashboardStatePosition"]);
			}
			if(format == DashboardExportFormat.Image) {
				documentContentOptions.Title = imageOptionsHash["Title"].ToString();
				documentContentOptions.ShowTitle = Convert.ToBoolean(imageOptionsHash["ShowTitle"]);
				imageOptions.ShowTitle = documentContentOptions.ShowTitle ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
				documentContentOptions.ExportFilters = imageOptions.ExportFilters = Convert.ToBoolean(imageOptionsHash["ExportFilters"]);
				documentContentOptions.ExportParameters = imageOptions.ExportParameters = Convert.ToBoolean(imageOptionsHash["ExportParameters"]);
				documentContentOptions.IncludeHiddenParameters = imageOptions.IncludeHiddenParameters = Convert.ToBoolean(imageOptionsHash["IncludeHiddenParameters"]);
			}
			// The dashboard-specific PDF and image options are attached next to the printing-level
			// PdfOptions and ImageOptions set in the initializer.
			exportOptions.FormatOptions.PdfExportOptions = pdfOptions;
			exportOptions.FormatOptions.ImageExportOptions = imageOptions;
			exportOptions.DocumentContentOptions = documentContentOptions;
			exportOptions.AutoPageOptions = pageOptions;
			exportOptions.ItemContentOptions = itemContentOptions;
			return exportOptions;
		}
		/// <summary>
		/// Entry point for an export request. Format and Mode must be present and name enum members
		/// (case is ignored), because a missing key yields an empty string that Enum.Parse rejects.
		/// ClientState and its itemsState list are also required, since the item loop indexes
		/// clientStateHash directly.
		/// </summary>
		public static ExportInfo ParseExportInfo(Hashtable exportInfoHash) {
			Hashtable clientStateHash = GetValue<Hashtable>(exportInfoHash, "ClientState", null);
			Hashtable clientSize = GetValue<Hashtable>(clientStateHash, "clientSize", null);
			Dictionary<string, ItemViewerClientState> itemsState = new Dictionary<string, ItemViewerClientState>();
			DashboardExportFormat exportFormat = (DashboardExportFormat)Enum.Parse(typeof(DashboardExportFormat), GetValue<string>(exportInfoHash, "Format", string.Empty), true);
			var documentOptionsHash = GetValue<Hashtable>(exportInfoHash, "DocumentOptions", null);
			// Sizes are rounded up to whole pixels by GetCellingIntValue, and a missing clientSize
			// table gives 0 by 0. Item and group paddings are fixed at 5 and 15 rather than read
			// from the request.
			var exportInfo = new ExportInfo {
				ExportOptions = ParseExportOptions(GetValue<string>(exportInfoHash, "ItemType", null), documentOptionsHash, exportFormat),
				Mode = (DashboardExportMode)Enum.Parse(typeof(DashboardExportMode), GetValue<string>(exportInfoHash, "Mode", string.Empty), true),
				ViewerState = new ViewerState {
					Size = new Size(GetCellingIntValue(clientSize, "width"), GetCellingIntValue(clientSize, "height")),
					ItemsState = itemsState,
					TitleHeight = GetCellingIntValue(clientStateHash, "titleHeight"),
					ItemPadding = new DashboardItemPadding(5),
					GroupPadding = new DashboardItemPadding(15)
				},
				GroupName = GetValue<string>(exportInfoHash, "GroupName", string.Empty)
			};
			// FileName is cast directly, so it must be a string or absent. The format is set here
			// because ParseExportOptions does not set it.
			exportInfo.ExportOptions.FileName = (string)exportInfoHash["FileName"];
			exportInfo.ExportOptions.FormatOptions.Format = exportFormat;
			if(documentOptionsHash != null) {
				// Font settings come from the PDF options for PDF exports and from the image
				// options for every other format, Excel included.
				var optionsHash = exportFormat == DashboardExportFormat.Pdf ? (Hashtable)documentOptionsHash["pdfExportOptions"] : (Hashtable)documentOptionsHash["imageExportOptions"];
				var fontInfoHash = GetValue<Hashtable>(optionsHash, "FontInfo", null);
				if(fontInfoHash != null) {
					var fontInfo = new ExportFontInfo();
					// ConvertToByte returns a value here because fontInfoHash is non-null; a
					// missing GdiCharSet key converts to 0.
					fontInfo.GdiCharSet = ConvertToByte(fontInfoHash, "GdiCharSet").Value;
					fontInfo.Name = GetValue<string>(fontInfoHash, "Name", null);
					// GetValue unboxes directly, so UseCustomFontInfo must be a boxed bool; a
					// number or a string throws InvalidCastException.
					fontInfo.UseCustomFontInfo = GetValue<bool>(fontInfoHash, "UseCustomFontInfo", false);
					exportInfo.FontInfo = fontInfo.GetDashboardFontInfo();
				}
			}
			if(exportFormat == DashboardExportFormat.Pdf)
				exportInfo.ExportOptions.FormatOptions.PdfOptions = new PdfExportOptions();
			// Each itemsState entry must be a Hashtable. Its position, scroll and size fields
			// become one ItemViewerClientState keyed by the item's name.
			foreach(object itemStateObj in (IEnumerable)clientStateHash["itemsState"]) {
				Hashtable itemStateHash = (Hashtable)itemStateObj;
				var positionHash = GetValue<Hashtable>(itemStateHash, "position", null);
				var scrollHash = GetValue<Hashtable>(itemStateHash, "scroll", null);
				var virtualSizeHash = (Hashtable)itemStateHash["virtualSize"];
				var sortInfoArr = GetValue<ArrayList>(itemStateHash, "sortInfo", null);
				var topLeft = new Point(GetCellingIntValue(positionHash, "left"), GetCellingIntValue(positionHash, "top"));
				var size = new Size(GetCellingIntValue(itemStateHash, "width"), GetCellingIntValue(itemStateHash, "height"));
				var headerHeight = GetCellingIntValue(itemStateHash, "headerHeight");
				// The header sits above the content. For an item at top 20 with height 300.4 and
				// headerHeight 30, the caption area spans top 20, height 30, and the viewer area
				// spans top 50, height 271, after rounding up.
				var contentHeight = size.Height - headerHeight;
				// A missing scroll table makes scrollBarSize 0 and both scroll flags false, so no
				// scrolling state is created.
				var scrollBarSize = GetCellingIntValue(scrollHash, "size");
				var itemViewerClientState = new ItemViewerClientState {
					ViewerArea = new ClientArea { Left = topLeft.X, Top = topLeft.Y + headerHeight, Width = size.Width, Height = contentHeight },
					CaptionArea = new ClientArea { Left = topLeft.X, Top = topLeft.Y, Width = size.Width, Height = headerHeight }
				};
				itemViewerClientState.GridActiveFilterString = GetValue<string>(itemStateHash, "combinedFilter", string.Empty);
				// Sort entries are keyed by dataField. A repeated field, or two entries without
				// one (both keyed as the empty string), makes Dictionary.Add throw
				// ArgumentException. Only a sortOrder of exactly "desc" sorts descending.
				if(sortInfoArr != null) {
					itemViewerClientState.GridColumnSortInfo = new Dictionary<string, ColumnSortOrder>();
					foreach(Hashtable sortInfoHash in sortInfoArr) {
						itemViewerClientState.GridColumnSortInfo.Add(GetValue <string> (sortInfoHash, "dataField", string.Empty),
							GetColumnSortOrder(GetValue<string>(sortInfoHash, "sortOrder", string.Empty)));
					}
				}
				if(GetValue<bool>(scrollHash, "vertical", false)) {
					// When the virtualSize table is missing, the content height is used as the
					// virtual height. A table that lacks the height key gives 0 instead.
					itemViewerClientState.VScrollingState = CreateScrollingState(GetCellingIntValue(scrollHash, "top"), GetValue<ArrayList>(scrollHash, "topPath", null),
						GetCellingIntValue(virtualSizeHash, "height", contentHeight), scrollBarSize);
				}
				if(GetValue<bool>(scrollHash, "horizontal", false)) {
					itemViewerClientState.HScrollingState = CreateScrollingState(GetCellingIntValue(scrollHash, "left"), GetValue<ArrayList>(scrollHash, "leftPath", null),
						GetCellingIntValue(virtualSizeHash, "width", size.Width), scrollBarSize);
				}
				itemViewerClientState.SpecificState = CreateSpecificState(itemStateHash);
				// Items are keyed by name, so two items with the same name, or two unnamed items
				// sharing the empty key, throw ArgumentException.
				itemsState.Add(GetValue<string>(itemStateHash, "name", string.Empty), itemViewerClientState);
			}
			return exportInfo;
		}
		/// <summary>
		/// Matching is exact and case-sensitive; "Jpg" maps to Jpeg, and any other string throws
		/// NotSupportedException.
		/// </summary>
		static ImageFormat GetImageFormat(string stringValue) {
			switch(stringValue) {
				case "Png":
					return ImageFormat.Png;
				case "Jpg":
					return ImageFormat.Jpeg;
				case "Gif":
					return ImageFormat.Gif;
			}
			throw new NotSupportedException();
		}
		static DevExpress.DashboardCommon.DashboardExportImageFormat GetDashboardImageFormat(string stringValue) {
			switch(stringValue) {
				case "Png":
					return DevExpress.DashboardCommon.DashboardExportImageFormat.Png;
				case "Jpg":
					return DevExpress.DashboardCommon.DashboardExportImageFormat.Jpg;
				case "Gif":
					return DevExpress.DashboardCommon.DashboardExportImageFormat.Gif;
			}
			throw new NotSupportedException();
		}
		static DevExpress.DashboardCommon.ExcelFormat GetExcelFormat(string stringValue) {
			switch(stringValue) {
				case "Csv":
					return DevExpress.DashboardCommon.ExcelFormat.Csv;
				case "Xls":
					return DevExpress.DashboardCommon.ExcelFormat.Xls;
				case "Xlsx":
					return DevExpress.DashboardCommon.ExcelFormat.Xlsx;
			}
			throw new NotSupportedException();
		}
		/// <summary>
		/// Returns null only for a missing table. A present table without the key converts null to
		/// 0, and values outside 0 to 255 throw OverflowException.
		/// </summary>
		static byte? ConvertToByte(Hashtable hashtable, string name) {
			if(hashtable != null)
				return Convert.ToByte(hashtable[name]);
			return null;
		}
		/// <summary>
		/// Maps built options to a lower-case file extension. PDF is fixed. Image and Excel formats
		/// are read from their own option objects and fall back to "unknown" when none matches, and
		/// any other export format throws NotSupportedException.
		/// </summary>
		public static string GetFileFormat(FormatOptions opts) {
			string retVal = UnknownFileFormat;
			switch(opts.Format) {
				case DashboardExportFormat.Pdf:
					retVal = "pdf";
					break;
				case DashboardExportFormat.Image:
					ImageFormat format = opts.ImageOptions.Format;
					if(format.Equals(ImageFormat.Png)) { retVal = "png"; }
					if(format.Equals(ImageFormat.Jpeg)) { retVal = "jpeg"; }
					if(format.Equals(ImageFormat.Gif)) { retVal = "gif"; }
					break;
				case DashboardExportFormat.Excel:
					switch(opts.ExcelOptions.Format) {
						case DevExpress.DashboardCommon.ExcelFormat.Xls:
							retVal = "xls";
							break;
						case DevExpress.DashboardCommon.ExcelFormat.Xlsx:
							retVal = "xlsx";
							break;
						case DevExpress.DashboardCommon.ExcelFormat.Csv:
							retVal = "csv";
							break;
						default:
							retVal = UnknownFileFormat;
							break;
					}
					break;
				default:
					throw new NotSupportedException();
			}
			return retVal;
		}
		/// <summary>
		/// Prefixes the extension with "image" for image exports and "application" otherwise. For
		/// example, ("png", Image) gives image/png and ("xlsx", Excel) gives application/xlsx.
		/// </summary>
		public static string GetContentType(string fileFormat, DashboardExportFormat format) {
			string mimeType = (format == DashboardExportFormat.Image) ? "image" : "application";
			return String.Format("{0}/{1}", mimeType, fileFormat);
		}
		static ColumnSortOrder GetColumnSortOrder(string columnSortOrder) {
			switch(columnSortOrder) {
				case "desc":
					return ColumnSortOrder.Descending;
			}
			return ColumnSortOrder.Ascending;
		}
		/// <summary>
		/// A row path from the client takes precedence; otherwise the position is the scroll offset
		/// divided by the virtual size, so 150 over 600 gives 0.25. The division is done in double,
		/// so a virtual size of 0 yields Infinity or NaN instead of throwing.
		/// </summary>
		static ScrollingState CreateScrollingState(int scrollTop, ArrayList scrollPath, int virtualSize, int scrollBarSize) {
			var scrollingState = new ScrollingState {
				VirtualSize = virtualSize,
				ScrollBarSize = scrollBarSize
			};
			if(scrollPath != null)
				scrollingState.PositionListSourceRow = scrollPath.ToArray();
			else
				scrollingState.PositionRatio = (double)scrollTop / virtualSize;
			return scrollingState;
		}
		/// <summary>
		/// Collects optional per-item state under fixed string keys. A key is added only when its
		/// source table is present, so consumers must expect any subset. Card margins and padding
		/// are stored as the raw client values without conversion.
		/// </summary>
		static Dictionary<string, object> CreateSpecificState(Hashtable itemStateHash) {
			var layoutMeasurementHash = GetValue<Hashtable>(itemStateHash, "layoutMeasurement", null);
			var marginHash = GetValue<Hashtable>(itemStateHash, "itemMargin", null);
			var viewportHash = GetValue<Hashtable>(itemStateHash, "viewport", null);
			var widthOptionsHash = GetValue<Hashtable>(itemStateHash, "widthOptions", null);
			var chartViewportHash = GetValue<Hashtable>(itemStateHash, "chartViewport", null);
			var customItemExportInfo = GetValue<Hashtable>(itemStateHash, "customItemExportInfo", null);
			var result = new Dictionary<string, object>();
			if(layoutMeasurementHash != null) {
				result.Add("LayoutCardMargin", layoutMeasurementHash["margin"]);
				result.Add("LayoutCardContentPadding", layoutMeasurementHash["contentPadding"]);
			}
			if(marginHash != null) {
				result.Add("CardMarginX", marginHash["width"]);
				result.Add("CardMarginY", marginHash["height"]);
			}
			if(viewportHash != null) {
				result.Add("MapViewportState", new MapViewportState {
					BottomLatitude = DashboardCommon.Native.Helper.ConvertToDouble(viewportHash["BottomLatitude"]),
					TopLatitude = DashboardCommon.Native.Helper.ConvertToDouble(viewportHash["TopLatitude"]),
					LeftLongitude = DashboardCommon.Native.Helper.ConvertToDouble(viewportHash["LeftLongitude"]),
					RightLongitude = DashboardCommon.Native.Helper.ConvertToDouble(viewportHash["RightLongitude"]),
					CenterPointLatitude = DashboardCommon.Native.Helper.ConvertToDouble(viewportHash["CenterPointLatitude"]),
					CenterPointLongitude = DashboardCommon.Native.Helper.ConvertToDouble(viewportHash["CenterPointLongitude"])
				});
			}
			// Grid width options need a columnsOptions list whose entries are Hashtables. Mode and
			// widthType are parsed ignoring case, and a missing value parses the empty string and
			// throws.
			if(widthOptionsHash != null) {
				var widthOptions = new DashboardCommon.Native.WidthOptions();
				widthOptions.Mode = (GridColumnWidthMode)Enum.Parse(typeof(GridColumnWidthMode), GetValue<string>(widthOptionsHash, "mode", string.Empty), true);
				var columnsOptions = (ArrayList)widthOptionsHash["columnsOptions"];
				foreach(Hashtable columnOptionsHash in columnsOptions) {
					widthOptions.ColumnsOptions.Add(new DashboardCommon.Native.ColumnWidthOptions {
						Weight = DashboardCommon.Native.Helper.ConvertToDouble(columnOptionsHash["weight"]),
						WidthType = (GridColumnFixedWidthType)Enum.Parse(typeof(GridColumnFixedWidthType), GetValue<string>(columnOptionsHash, "widthType", string.Empty),
							true)
					});
				}
				result.Add("ColumnsWidthOptionsState", widthOptions);
			}
			if(chartViewportHash != null) {
				result.Add("ChartAxisXMinValue", GetValue<ArrayList>(chartViewportHash, "min", null));
				result.Add("ChartAxisXMaxValue", GetValue<ArrayList>(chartViewportHash, "max", null));
			}
			if(customItemExportInfo != null) {
				result.Add("CustomItemImage", GetValue<string>(customItemExportInfo, "image", null));
			}
			return result;
		}
		/// <summary>
		/// Unboxes or casts obj directly, so a stored value must already be of type TValue; null
		/// gives the default.
		/// </summary>
		static TValue GetValue<TValue>(object obj, TValue defaultValue) {
			return obj != null ? (TValue)obj : defaultValue;
		}
		static TValue GetValue<TValue>(Hashtable hashtable, string name, TValue defaultValue) {
			if(hashtable != null)
				return GetValue<TValue>(hashtable[name], defaultValue);
			return defaultValue;
		}
		static int GetCellingIntValue(Hashtable hashtable, string name) {
			return GetCellingIntValue(hashtable, name, 0);
		}
		static int GetCellingIntValue(Hashtable hashtable, string name, int defaultValue) {
			if(hashtable != null)
				return (int)Math.Ceiling(Convert.ToDouble(hashtable[name]));
			return defaultValue;
		}
	}
}
