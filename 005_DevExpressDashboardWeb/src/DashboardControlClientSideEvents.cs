/*
 * Declares the client-side event handlers a dashboard control exposes, each as a string property
 * kept by the base callback events class under a fixed key. A getter calls GetEventHandler and a
 * setter calls SetEventHandler with the same literal name, so that name is the only link between a
 * property and its stored handler. AddEventNames adds this control's names to the base class's
 * list of event names, after the base ones and in a fixed order. Every property carries the same
 * kinds of attributes for serialization and design-time editing. CustomDataCallback is the one
 * property that reuses the base class's own property instead of a keyed lookup.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Utils.Serializing;
using DevExpress.Web;

namespace DevExpress.DashboardWeb {
	/// <summary>
	/// Handler text is held by the base class, not in fields here. A value set through a property
	/// is read back by that same property because both accessors use one key string.
	/// </summary>
	public class DashboardControlClientSideEvents : CallbackClientSideEventsBase {
		/// <summary>
		/// XtraSerializableProperty marks the property for DevExpress serialization.
		/// NotifyParentProperty(true) tells a property grid to refresh the owning property when
		/// this one changes. Localizable(false) keeps it out of localized resources. The Editor
		/// attribute names its design-time editor by an assembly-qualified string, so that assembly
		/// is needed only where a designer loads the editor. The same attribute set repeats on
		/// every property below.
		/// </summary>
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,CustomizeMenuItems"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string CustomizeMenuItems {
			// The key "CustomizeMenuItems" must stay identical in the getter, the setter and
			// AddEventNames; a spelling change in one place would make the getter and setter use
			// different entries.
			get { return GetEventHandler("CustomizeMenuItems"); }
			set { SetEventHandler("CustomizeMenuItems", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,DashboardStateChanged"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string DashboardStateChanged {
			get { return GetEventHandler("DashboardStateChanged"); }
			set { SetEventHandler("DashboardStateChanged", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,DashboardChanged"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string DashboardChanged {
			get { return GetEventHandler("DashboardChanged"); }
			set { SetEventHandler("DashboardChanged", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,BeforeRender"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string BeforeRender {
			get { return GetEventHandler("BeforeRender"); }
			set { SetEventHandler("BeforeRender", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,CustomDataCallback"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public new string CustomDataCallback {
			get { return base.CustomDataCallback; }
			set { base.CustomDataCallback = value; }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,ItemActionAvailabilityChanged"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ActionAvailabilityChanged {
			get { return GetEventHandler("ActionAvailabilityChanged"); }
			set { SetEventHandler("ActionAvailabilityChanged", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,DynamicLookUpValuesLoaded"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string DynamicLookUpValuesLoaded {
			get { return GetEventHandler("DynamicLookUpValuesLoaded"); }
			set { SetEventHandler("DynamicLookUpValuesLoaded", value); }
		}
		/// <summary>
		/// ItemBeginUpdate and ItemEndUpdate use separate keys, so setting one handler leaves the
		/// other unchanged.
		/// </summary>
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,ItemBeginUpdate"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemBeginUpdate {
			get { return GetEventHandler("ItemBeginUpdate"); }
			set { SetEventHandler("ItemBeginUpdate", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,ItemEndUpdate"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemEndUpdate {
			get { return GetEventHandler("ItemEndUpdate"); }
			set { SetEventHandler("ItemEndUpdate", value); }
		}
		/// <summary>
		/// DashboardBeginUpdate and DashboardEndUpdate come right after the item pair, both in this
		/// class and in AddEventNames.
		/// </summary>
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,DashboardBeginUpdate"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string DashboardBeginUpdate {
			get { return GetEventHandler("DashboardBeginUpdate"); }
			set { SetEventHandler("DashboardBeginUpdate", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardControlClientSideEvents,DashboardEndUpdate"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string DashboardEndUpdate {
			get { return GetEventHandler("DashboardEndUpdate"); }
			set { SetEventHandler("DashboardEndUpdate", value); }
		}
		/// <summary>
		/// ItemCaptionToolbarUpdated and DashboardTitleToolbarUpdated are declared here but
		/// appended last in AddEventNames, so the order of properties in this class does not set
		/// the order of the list.
		/// </summary>
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemCaptionToolbarUpdated"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemCaptionToolbarUpdated {
			get { return GetEventHandler("ItemCaptionToolbarUpdated"); }
			set { SetEventHandler("ItemCaptionToolbarUpdated", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,DashboardTitleToolbarUpdated"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string DashboardTitleToolbarUpdated {
			get { return GetEventHandler("DashboardTitleToolbarUpdated"); }
			set { SetEventHandler("DashboardTitleToolbarUpdated", value); }
		}
		/// <summary>
		/// ItemClick, ItemVisualInteractivity and ItemSelectionChanged keep the same relative order
		/// in AddEventNames as they are declared here.
		/// </summary>
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemClick"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemClick {
			get { return GetEventHandler("ItemClick"); }
			set { SetEventHandler("ItemClick", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemVisualInteractivity"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemVisualInteractivity {
			get { return GetEventHandler("ItemVisualInteractivity"); }
			set { SetEventHandler("ItemVisualInteractivity", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemSelectionChanged"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemSelectionChanged {
			get { return GetEventHandler("ItemSelectionChanged"); }
			set { SetEventHandler("ItemSelectionChanged", value); }
		}
		/// <summary>
		/// ItemElementCustomColor is declared before the widget events but appended after them in
		/// AddEventNames.
		/// </summary>
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemElementCustomColor"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemElementCustomColor {
			get { return GetEventHandler("ItemElementCustomColor"); }
			set { SetEventHandler("ItemElementCustomColor", value); }
		}
		/// <summary>
		/// ItemWidgetCreated, ItemWidgetUpdating and ItemWidgetUpdated are three independent keys,
		/// each read and written in this class only through its own property.
		/// </summary>
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemWidgetCreated"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemWidgetCreated {
			get { return GetEventHandler("ItemWidgetCreated"); }
			set { SetEventHandler("ItemWidgetCreated", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemWidgetUpdating"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemWidgetUpdating {
			get { return GetEventHandler("ItemWidgetUpdating"); }
			set { SetEventHandler("ItemWidgetUpdating", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemWidgetUpdated"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemWidgetUpdated {
			get { return GetEventHandler("ItemWidgetUpdated"); }
			set { SetEventHandler("ItemWidgetUpdated", value); }
		}
		/// <summary>
		/// ItemMasterFilterStateChanged and ItemDrillDownStateChanged are the last two properties
		/// and are appended just before the two toolbar events in AddEventNames.
		/// </summary>
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemMasterFilterStateChanged"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemMasterFilterStateChanged {
			get { return GetEventHandler("ItemMasterFilterStateChanged"); }
			set { SetEventHandler("ItemMasterFilterStateChanged", value); }
		}
		[XtraSerializableProperty, DXDescription("DevExpress.DashboardWeb.DashboardClientSideEvents,ItemDrillDownStateChanged"), DefaultValue(""), NotifyParentProperty(true), Localizable(false), Editor("DevExpress.Web.Design.CommonDesignerEditor, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		public string ItemDrillDownStateChanged {
			get { return GetEventHandler("ItemDrillDownStateChanged"); }
			set { SetEventHandler("ItemDrillDownStateChanged", value); }
		}
		/// <summary>
		/// Receives the list the base class fills and adds this control's names without replacing
		/// the base ones. Each add is unconditional, so every name is listed whether or not a
		/// handler has been set.
		/// </summary>
		protected override void AddEventNames(List<string> names) {
			// Calling the base first puts the base class's names ahead of these. List<string>
			// accepts duplicates, so nothing here stops a name from appearing twice if the base
			// already holds it.
			base.AddEventNames(names);
			// For every name that has a property in this class, the literal below matches the key
			// that property passes to GetEventHandler and SetEventHandler.
			names.Add("CustomizeMenuItems");
			names.Add("DashboardStateChanged");
			names.Add("DashboardChanged");
			names.Add("BeforeRender");
			names.Add("ActionAvailabilityChanged");
			names.Add("DynamicLookUpValuesLoaded");
			names.Add("ItemBeginUpdate");
			names.Add("ItemEndUpdate");
			names.Add("DashboardBeginUpdate");
			names.Add("DashboardEndUpdate");
			names.Add("ItemClick");
			names.Add("ItemVisualInteractivity");
			names.Add("ItemSelectionChanged");
			names.Add("ItemWidgetCreated");
			names.Add("ItemWidgetUpdating");
			names.Add("ItemWidgetUpdated");
			names.Add("ItemBeforeWidgetDisposed");
			names.Add("ItemElementCustomColor");
			names.Add("ItemMasterFilterStateChanged");
			names.Add("ItemDrillDownStateChanged");
			names.Add("ItemCaptionToolbarUpdated");
			names.Add("DashboardTitleToolbarUpdated");
		}
	}
}
