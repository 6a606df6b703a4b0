// Stand-in for DevExpress (DashboardCommon.Service): what an export is asked for: options, mode, the
// viewer's state (its size and, per item name, where the item is and how it is scrolled), the group, the
// font, and the map viewport; item padding.
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data;
using DevExpress.DashboardCommon.Printing;

namespace DevExpress.DashboardCommon.Service
{
    public class ExportInfo
    {
        public DashboardReportOptions ExportOptions { get; set; }
        public DashboardExportMode Mode { get; set; }
        public ViewerState ViewerState { get; set; }
        public string GroupName { get; set; }
        public DashboardFontInfo FontInfo { get; set; }
        /// <summary>
        /// The dashboard state a server-side export is asked for (a browser's export sends its state in
        /// the export models instead).
        /// </summary>
        internal DashboardState DashboardState { get; set; }
    }

    public class ViewerState
    {
        public Size Size { get; set; }
        public Dictionary<string, ItemViewerClientState> ItemsState { get; set; } = new Dictionary<string, ItemViewerClientState>();
        public int TitleHeight { get; set; }
        public DashboardItemPadding ItemPadding { get; set; }
        public DashboardItemPadding GroupPadding { get; set; }
    }

    public class ItemViewerClientState
    {
        public ClientArea ViewerArea { get; set; }
        public ClientArea CaptionArea { get; set; }
        public string GridActiveFilterString { get; set; }
        public Dictionary<string, ColumnSortOrder> GridColumnSortInfo { get; set; }
        public ScrollingState VScrollingState { get; set; }
        public ScrollingState HScrollingState { get; set; }
        public Dictionary<string, object> SpecificState { get; set; }
    }

    public class ClientArea
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public class ScrollingState
    {
        public int VirtualSize { get; set; }
        public int ScrollBarSize { get; set; }
        public object[] PositionListSourceRow { get; set; }
        public double PositionRatio { get; set; }
    }

    public class DashboardItemPadding
    {
        public DashboardItemPadding(int all) : this(all, all, all, all)
        {
        }
        public DashboardItemPadding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }
        public int Left { get; private set; }
        public int Right { get; private set; }
        public int Top { get; private set; }
        public int Bottom { get; private set; }
    }

    public class MapViewportState
    {
        public double TopLatitude { get; set; }
        public double BottomLatitude { get; set; }
        public double LeftLongitude { get; set; }
        public double RightLongitude { get; set; }
        public double CenterPointLatitude { get; set; }
        public double CenterPointLongitude { get; set; }
    }
}
