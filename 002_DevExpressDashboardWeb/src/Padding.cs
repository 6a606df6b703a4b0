/*
 * A mutable four-sided spacing value that converts to the internal dashboard item padding type.
 */
using DevExpress.DashboardCommon.Service;

namespace DevExpress.DashboardWeb {
	public class Padding {
		int left, right, bottom, top;
		/// <summary>
		/// Parameters run left, right, top, bottom rather than clockwise, and the conversion passes
		/// them on in that same order.
		/// </summary>
		public Padding(int left, int right, int top, int bottom) {
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
		public Padding(int all) : this(all, all, all, all) { }
		public int Left { get { return left; } set { left = value; } }
		public int Right { get { return right; } set { right = value; } }
		public int Top { get { return top; } set { top = value; } }
		public int Bottom { get { return bottom; } set { bottom = value; } }
		internal DashboardItemPadding ToInternalPadding() {
			return new DashboardItemPadding(left, right, top, bottom);
		}
	}
}
