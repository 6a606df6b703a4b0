/*
 * Hosts the web dashboard on a Web Forms page and supplies the options its client script starts
 * from. In the default mode the control owns a DashboardConfigurator. OnLoad binds data, reads the
 * URL state and runs InitializeControlMode. That method installs exactly one dashboard source,
 * forwards the configurator's events to this control's own events and builds the ActionExecutor
 * that postbacks and callbacks then use. With UseDashboardConfigurator set, OnLoad subscribes a
 * once-per-AppDomain HTTP handler over the shared DashboardConfigurator.Default instead, and the
 * per-control postback and callback paths throw. Client options travel by passing the control
 * itself as initOptions and serializing it through IJSONCustomObject.
 */
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.Native;
using DevExpress.DashboardWeb;
using DevExpress.DashboardWeb.Designer.Native;
using DevExpress.DashboardWeb.Native;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Internal;
using DevExpress.Utils.Localization;
using DevExpress.Web;
using DevExpress.Web.Internal;
using DevExpress.Web.Localization;
using DevExpress.Web.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Security;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.UI;
using System.Xml.Linq;
namespace DevExpress.DashboardWeb {
	[
	DXDocumentationProvider("Getting Started", "#Dashboard/CustomDocument115782"),
	ToolboxTabName("DX.18.1: Data & Analytics"),
	Description("A Web Dashboard control, which allows you to create new dashboards from scratch and display them to end-users."),
	DXWebToolboxItem(true),
	System.Drawing.ToolboxBitmap(typeof(ASPxDashboard), "Bitmaps256.ASPxDashboardDesigner.bmp"),
	LicenseProvider(typeof(DXDashboardLicenseProvider)),
	Designer("DevExpress.DashboardWeb.Design.ASPxDashboardControlDesigner, DevExpress.Dashboard.v18.1.Web.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")
	]
	public class ASPxDashboard : ASPxWebClientUIControl, DashboardCommon.Native.DashboardRestfulService.IDataSessionConsumer, IEventStorageProvider, IJSONCustomObject, IDashboardStateService {
		/// <summary>
		/// Handler path handed to the base class through DefaultHandlerPath.
		/// </summary>
		internal const string DefaultHandlerUri = "DXDD.axd";
		/// <summary>
		/// View-state keys for the options read and written through the Get*Property and
		/// Set*Property helpers below. Each key pairs with a Default constant that serves both as
		/// the fallback and as the [DefaultValue] argument, so the two must change together or the
		/// designer's default will differ from the runtime one.
		/// </summary>
		const string PropertyInitialDashboardId = "DashboardId";
		const string PropertyWorkingMode = "IsDesignMode";
		const string PropertyInitialDashboardState = "DashboardState";
		const string PropertyIncludeDashboardIdToUrl = "IncludeDashboardIdToUrl";
		const string PropertyIncludeDashboardStateToUrl = "IncludeDashboardStateToUrl";
		const string PropertyAllowCreateNewDashboard = "AllowCreateNewDashboard";
		const string PropertyAllowOpenDashboard = "AllowOpenDashboard";
		const string PropertyEnableCustomSql = "EnableCustomSql";
		const string PropertyAllowExecutingCustomSql = "AllowExecutingCustomSql";
		const string PropertyShowConfirmationOnBrowserClosing = "ShowConfirmDialogOnClose";
		const string PropertyLimitVisibleDataMode = "LimitVisibleDataMode";
		internal const bool DefaultUseCardLegacyLayout = false;
		internal const bool DefaultResizeByTimer = true;
		const string PropertyUseCardLegacyLayout = "UseCardLegacyLayout";
		const string PropertyResizeByTimer = "UseResizeByTimer";
		const string PropertyLoadDefaultDashboard = "LoadDefaultDashboard";
		internal const WorkingMode DefaultWorkingMode = WorkingMode.Designer;
		internal const bool DefaultIncludeDashboardIdToUrl = false;
		internal const bool DefaultIncludeDashboardStateToUrl = false;
		internal const bool DefaultAllowCreateNewDashboard = true;
		internal const bool DefaultAllowOpenDashboard = true;
		internal const bool DefaultEnableCustomSql = false;
		internal const bool DefaultAllowExecutingCustomSql = false;
		internal const bool DefaultShowConfirmationOnBrowserClosing = true;
		internal const string DefaultInitialDashboardId = "";
		internal const string DefaultDashboardXmlPath = "";
		internal const string DefaultDashboardStorageFolder = "";
		internal const bool DefaultLoadDefaultDashboard = true;
		internal const bool DefaultAllowMaximizeItems = true;
		internal const MobileLayoutMode DefaultMobileLayoutEnabled = MobileLayoutMode.Auto;
		internal const LimitVisibleDataMode DefaultLimitVisibleDataMode = LimitVisibleDataMode.Designer;
		const string PropertyMobileLayoutEnabled = "MobileLayoutEnabled";
		const string PropertyAllowMaximizeItems = "AllowMaximizeItems";
		protected const string PropertyUseDashboardConfigurator = "UseDashboardConfigurator";
		const bool DefaultUseDashboardConfigurator = false;
		/// <summary>
		/// These statics are shared by every instance in the AppDomain. The lock guards the
		/// one-time handler subscription in StaticInitialize. The verified flag is exposed to the
		/// base class through IsHttpHandlerSectionVerified, so once one dashboard marks the section
		/// verified, all of them skip the check.
		/// </summary>
		static object lockObject = new object();
		static bool isHandlerModuleSubscribed = false;
		static bool isHttpHandlerSectionVerified = false;
		/// <summary>
		/// Built lazily by JSonPropertyInfo on first access and then reused for the control's
		/// lifetime.
		/// </summary>
		List<JSONPropertyInfo> jsonPropertyInfo;
		/// <summary>
		/// Per-control configurator used whenever UseDashboardConfigurator is off and the render is
		/// not MVC; the shared DashboardConfigurator.Default serves the other cases.
		/// </summary>
		readonly DashboardConfigurator dashboardConfigurator;
		/// <summary>
		/// Dashboard sources set through properties or OpenDashboard. None of them takes effect
		/// until InitializeControlMode reads them during OnLoad.
		/// </summary>
		string dashboardXmlPath;
		string dashboardStorageFolder;
		XDocument dashboardDocument;
		Type dashboardType;
		ActionExecutor actionExecutor;
		/// <summary>
		/// Written by RaiseCallbackEvent and returned by GetCallbackResult, so it only carries the
		/// result of the callback processed in the current request.
		/// </summary>
		string response;
		DashboardExportOptions exportOptions = new DashboardExportOptions();
		DashboardPdfExportOptions pdfExportOptions = new DashboardPdfExportOptions();
		DashboardImageExportOptions imageExportOptions = new DashboardImageExportOptions();
		DashboardExcelExportOptions excelExportOptions = new DashboardExcelExportOptions();
		/// <summary>
		/// InitializeControlMode queries this container for an IObjectDataSourceCustomFillService;
		/// ServiceContainer.GetService returns null when none was added.
		/// </summary>
		System.ComponentModel.Design.IServiceContainer serviceContainer = new System.ComponentModel.Design.ServiceContainer();
		/// <summary>
		/// Identity-only keys into the inherited Events list, one per public event; the add, remove
		/// and raise code for an event must all use the same key.
		/// </summary>
		static readonly object dashboardLoading = new object();
		static readonly object dashboardSaving = new object();
		static readonly object requestDashboardIDs = new object();
		static readonly object dashboardAdding = new object();
		static readonly object setInitialDashboardState = new object();
		static readonly object validateDashboardCustomSqlQuery = new object();
		static readonly object dataLoading = new object();
		static readonly object connectionError = new object();
		static readonly object configureDataConnection = new object();
		static readonly object customExport = new object();
		static readonly object customizeExportDocument = new object();
		static readonly object beforeExportDocument = new object();
		static readonly object customPalette = new object();
		static readonly object customParameters = new object();
		static readonly object customAssemblyLoading = new object();
		static readonly object configureDataReloadingTimeout = new object();
		static readonly object configureItemDataCalculation = new object();
		static readonly object customFilterExpression = new object();
		static readonly object excelDataSourceBeforeFill = new object();
		/// <summary>
		/// Assigned in the static constructor: 100 percent wide and 850 pixels high. The instance
		/// constructor copies them into Width and Height.
		/// </summary>
		internal static readonly System.Web.UI.WebControls.Unit DefaultWidth;
		internal static readonly System.Web.UI.WebControls.Unit DefaultHeight;
		/// <summary>
		/// Subscribes the dashboard HTTP handler at most once per AppDomain, no matter how many
		/// controls load. The handler's RequestManager runs actions through
		/// DashboardConfigurator.Default, so requests served this way never reach a control's own
		/// configurator or its events. The check and the assignment of the flag happen under the
		/// lock, so concurrent first requests cannot subscribe twice.
		/// </summary>
		public static void StaticInitialize() {
			lock(lockObject){
				if(!isHandlerModuleSubscribed) {
					RequestManager requestManager = new RequestManager(new ActionExecutor(DashboardConfigurator.Default));
					ASPxHttpHandlerModule.Subscribe(new DashboardControlHandlerSubscriber(requestManager));
					isHandlerModuleSubscribed = true;
				}
			}
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public static Dictionary<string, string> GetClientLocalizedStrings() { 
			return DevExpress.DashboardWeb.Designer.Native.LocalizationInitializer.GetLocalization();
		}
		/// <summary>
		/// Runs once before the first instance is built, so DefaultWidth and DefaultHeight are set
		/// before the constructor copies them. The font subscriber gets a lambda rather than a
		/// value, so UseDevExtremeFontHandler is read each time the subscriber asks, not fixed at
		/// subscription.
		/// </summary>
		static ASPxDashboard() {
			DefaultWidth = System.Web.UI.WebControls.Unit.Percentage(100);
			DefaultHeight = System.Web.UI.WebControls.Unit.Pixel(850);
			ASPxWebClientUIControl.StaticInitialize();
			ASPxHttpHandlerModule.Subscribe(new DevExtremeFontProviderSubscriber(() => UseDevExtremeFontHandler), true);
			DevExpress.DashboardCommon.Native.ExtractCacheOptionsInitializer.InitializePersistenceCache();
		}
		protected override HtmlTextWriterTag TagKey {
			get { return HtmlTextWriterTag.Div; }
		}
		protected override string DefaultHandlerPath {
			get { return DefaultHandlerUri; }
		}
		protected override bool IsHttpHandlerSectionVerified {
			get { return isHttpHandlerSectionVerified; }
			set { isHttpHandlerSectionVerified = value; }
		}
		protected override string DisableHttpValidationPropertyDescription {
			get { return typeof(ASPxDashboard).FullName + ".DisableHttpHandlerValidation"; }
		}
		/// <summary>
		/// The handler section matters only when requests go through the shared HTTP handler. That
		/// is the UseDashboardConfigurator path outside MVC rendering; in the default control mode
		/// actions arrive as postbacks and callbacks instead.
		/// </summary>
		protected override bool ShouldValidateHttpHandlerSection() {
			return UseDashboardConfigurator && !IsMvcRender() && base.ShouldValidateHttpHandlerSection();
		}
		/// <summary>
		/// The getter unwraps EventDashboardStorageWrapper, so callers see the storage that was
		/// supplied and not the event layer. The setter stores a DashboardTypeStorage as is and
		/// wraps anything else, so the wrapper can raise DashboardLoading, DashboardSaving,
		/// DashboardAdding and RequestDashboardIDs through this control's IEventStorageProvider
		/// members. Both branches let the "is DashboardTypeStorage" check in InitializeControlMode
		/// see the real type.
		/// </summary>
		internal IDashboardStorage DashboardStorageWrapper {
			get {
				IDashboardStorage currentStorage = dashboardConfigurator.DashboardStorage;
				EventDashboardStorageWrapper wrapper = currentStorage as EventDashboardStorageWrapper;
				return wrapper == null ? currentStorage : wrapper.InnerStorage;
			}
			set {
				if(value is DashboardTypeStorage) {
					dashboardConfigurator.SetDashboardStorage(value);
				} else {
					dashboardConfigurator.SetDashboardStorage(new EventDashboardStorageWrapper(this, value));
				}
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public System.ComponentModel.Design.IServiceContainer ServiceContainer { get { return serviceContainer; } }
		/// <summary>
		/// Picks the per-control configurator only when UseDashboardConfigurator is false and the
		/// render is not MVC; in every other combination the shared default is used. This is the
		/// same condition that adds isCallbackMode to the client options.
		/// </summary>
		internal DashboardConfigurator ActualDashboardConfigurator { get { return !UseDashboardConfigurator && !IsMvcRender() ? dashboardConfigurator : DashboardConfigurator.Default; } }
		protected virtual IDashboardServiceProvider ActualDashboardService { get { return ActualDashboardConfigurator; } }
		protected ActionExecutor ActionExecutor { get { return actionExecutor; } }
		/// <summary>
		/// Each entry pairs a client option name with a getter lambda. The list is built once, but
		/// values are read only when the serializer calls GetPropertyValue, so property changes
		/// made after the first access still reach the client. The isCallbackMode entry is the
		/// exception: whether it is present is decided at first access.
		/// </summary>
		List<JSONPropertyInfo> JSonPropertyInfo {
			get {
				if(jsonPropertyInfo == null) {
					jsonPropertyInfo = new List<JSONPropertyInfo>();
					jsonPropertyInfo.Add(new JSONPropertyInfo("workingMode", () => { return WorkingMode; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("initialDashboardId", () => { return InitialDashboardId; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("initialDashboardState", () => { return InitialDashboardState; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("loadDefaultDashboard", () => { return LoadDefaultDashboard; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("encodeHtml", () => { return this.EncodeHtml; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("limitVisibleDataMode", () => { return LimitVisibleDataMode; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("useCardLegacyLayout", () => { return UseCardLegacyLayout; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("showConfirmationOnBrowserClosing", () => { return ShowConfirmationOnBrowserClosing; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("resizeByTimer", () => { return ResizeByTimer; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("allowCreateNewDashboard", () => { return AllowCreateNewDashboard; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("allowOpenDashboard", () => { return AllowOpenDashboard; }));
					jsonPropertyInfo.Add(new JSONPropertyInfo("allowMaximizeItems", () => { return AllowMaximizeItems; }));
					// Groups options by client extension name. For example, with
					// IncludeDashboardIdToUrl true and IncludeDashboardStateToUrl false,
					// "url-state" carries urlId = true and urlState = false. The export entry
					// hands over the same option objects exposed by PdfExportOptions,
					// ImageExportOptions and ExcelExportOptions.
					jsonPropertyInfo.Add(new JSONPropertyInfo("extensions", () => {
						return new Dictionary<string, object>() {
							{ "url-state", new { urlId = IncludeDashboardIdToUrl, urlState = IncludeDashboardStateToUrl } },
							{ "dashboard-export", new { enabled = AllowExportDashboard, dashboardItems = AllowExportDashboardItems, pdfExportOptions = PdfExportOptions, imageExportOptions = ImageExportOptions, excelExportOptions = ExcelExportOptions } },
							{ "data-source-wizard", new { enableCustomSql = EnableCustomSql } },
							{ "mobile-layout", new { mode = MobileLayoutEnabled } },
						};
					}));
					// All four endpoint sets build their URLs through GetUrl, so overriding GetUrl
					// redirects every endpoint the client calls.
					jsonPropertyInfo.Add(new JSONPropertyInfo("endpointCollection", () => {
						return new {
							DashboardEndpoints = new UrlContainerAdapter(new DashboardUrls(GetUrl)),
							DataServiceEndpoints = new UrlContainerAdapter(new DataServiceUrls(GetUrl)),
							DataSourceEndpoints = new UrlContainerAdapter(new DataSourcesUrls(GetUrl)),
							DataSourceWizardEndpoints = new UrlContainerAdapter(new DataSourceWizardUrls(GetUrl)),
						};
					}));
					jsonPropertyInfo.Add(new JSONPropertyInfo("localization", () => { return GetClientLocalizedStrings(); }));
					// Tells the client to send its requests back through this control's callbacks.
					// This matches the mode in which OnLoad creates the per-control
					// ActionExecutor.
					if(!UseDashboardConfigurator && !IsMvcRender())
						jsonPropertyInfo.Add(new JSONPropertyInfo("isCallbackMode", () => { return true; }));
				}
				return jsonPropertyInfo;
			}
		}
		/// <summary>
		/// The license is validated before anything else is set up. The dashboard options are then
		/// seeded with their defaults, and the control's own configurator is given an event-raising
		/// storage wrapper with no inner storage yet. It also gets an in-memory data source storage
		/// and this control as the state service, so SetInitialDashboardState can answer GetState.
		/// </summary>
		public ASPxDashboard() {
			LicenseUtils.ValidateLicense(typeof(ASPxDashboard));
			Width = DefaultWidth;
			Height = DefaultHeight;
			InitialDashboardId = DefaultInitialDashboardId;
			DashboardXmlPath = DefaultDashboardXmlPath;
			DashboardStorageFolder = DefaultDashboardStorageFolder;
			LoadDefaultDashboard = DefaultLoadDefaultDashboard;
			dashboardConfigurator = new DashboardConfigurator(this);
			// Starting with an inner storage of null lets ValidateDashboardStorage pass until a
			// real source is installed.
			dashboardConfigurator.SetDashboardStorage(new EventDashboardStorageWrapper(this, null));
			dashboardConfigurator.SetDataSourceStorage(new DataSourceInMemoryStorage());
			dashboardConfigurator.SetDashboardStateService(this);
			// The combined export options are fed the three per-format option objects before
			// InitializeExportOptions runs on them.
			exportOptions.PdfExportOptions = PdfExportOptions;
			exportOptions.ImageExportOptions = ImageExportOptions;
			exportOptions.ExcelExportOptions = ExcelExportOptions;
			exportOptions.InitializeExportOptions();
		}
		/// <summary>
		/// Resolves the path before reading it. Derived controls can override this to load
		/// dashboard XML from elsewhere; InitializeControlMode parses whatever string it returns.
		/// </summary>
		protected virtual string LoadDashboardFromFile(string filePath) {
			return FileHelper.LoadFromFile(FileHelper.GetResolvedXmlPath(filePath));
		}
		/// <summary>
		/// DataBind runs first so that data-bound property values are in place before URL state and
		/// mode setup read them. InitializeUrlState runs next because the query string may replace
		/// InitialDashboardId or InitialDashboardState.
		/// </summary>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			DataBind();
			InitializeUrlState();
			if(UseDashboardConfigurator)
				StaticInitialize();
			else
				InitializeControlMode();
		}
		/// <summary>
		/// Query values override the configured ones only when the matching Include flag is on and
		/// the value is non-empty. For example, with IncludeDashboardIdToUrl true, a request
		/// carrying ?dashboardId=sales makes InitialDashboardId "sales". A missing or empty
		/// dashboardId leaves the configured value alone.
		/// </summary>
		internal void InitializeUrlState() {
				if(IncludeDashboardIdToUrl) {
					string dashboardId = Request.QueryString["dashboardId"];
					if(!string.IsNullOrEmpty(dashboardId))
						InitialDashboardId = dashboardId;
				}
				if(IncludeDashboardStateToUrl) {
					string dashboardState = Request.QueryString["dashboardState"];
					if(!string.IsNullOrEmpty(dashboardState))
						InitialDashboardState = dashboardState;
				}
		}
		/// <summary>
		/// The branches are checked in a fixed order: opened document, XML path, storage folder,
		/// then dashboard type. Each one first calls ValidateDashboardStorage, which throws once
		/// DashboardStorageWrapper reports a storage. A source installed by an earlier branch, or
		/// by SetDashboardStorage before OnLoad, therefore makes any later branch throw the
		/// conflict message. The ActionExecutor is created only after all configuration, and
		/// postbacks and callbacks depend on it.
		/// </summary>
		internal void InitializeControlMode() {
				if(dashboardDocument != null) {
					ValidateDashboardStorage();
					InitializeSingleDashboardStorage(dashboardDocument);
				}
				if(!string.IsNullOrEmpty(dashboardXmlPath)) {
					ValidateDashboardStorage();
					// A file that is not well-formed XML makes XDocument.Parse throw during
					// OnLoad.
					InitializeSingleDashboardStorage(XDocument.Parse(LoadDashboardFromFile(dashboardXmlPath)));
				}
				if(!string.IsNullOrEmpty(dashboardStorageFolder)) {
					ValidateDashboardStorage();
					SetDashboardStorage(new DashboardFileStorage(dashboardStorageFolder));
				}
				if(dashboardType != null) {
					ValidateDashboardStorage();
					DashboardTypeStorage storage = new DashboardTypeStorage();
					storage.RegisterDashboard(dashboardType);
					SetDashboardStorage(storage);
				}
				// A DashboardTypeStorage, whether it came from DashboardType or from
				// SetDashboardStorage, is accepted only in ViewerOnly mode; the default Designer
				// mode throws here.
				if(WorkingMode != WorkingMode.ViewerOnly && DashboardStorageWrapper is DashboardTypeStorage)
					throw new Exception("DashboardType/DashboardTypeStorage can be used if WorkingMode is set to the ViewerOnly mode.");
				// The value is copied at load time, so changing AllowExecutingCustomSql after
				// OnLoad does not reach the configurator.
				dashboardConfigurator.AllowExecutingCustomSql = AllowExecutingCustomSql;
				dashboardConfigurator.SetObjectDataSourceCustomFillService((DashboardCommon.IObjectDataSourceCustomFillService)ServiceContainer.GetService(typeof(DashboardCommon.IObjectDataSourceCustomFillService)));
				// Each handler re-raises the configurator event as this control's event. Dispose
				// removes exactly this set of handlers, so a handler added here also needs its
				// matching removal there.
				dashboardConfigurator.ConfigureDataConnection += new ConfigureDataConnectionWebEventHandler(OnConfigureDataConnection);
				dashboardConfigurator.ConnectionError += new ConnectionErrorWebEventHandler(OnConnectionError);
				dashboardConfigurator.DataLoading += new DataLoadingWebEventHandler(OnDataLoading);
				dashboardConfigurator.ValidateCustomSqlQuery += new ValidateDashboardCustomSqlQueryWebEventHandler(OnValidateCustomSqlQuery);
				dashboardConfigurator.CustomParameters += new CustomParametersWebEventHandler(OnCustomParameters);
				dashboardConfigurator.CustomAssemblyLoading += new CustomAssemblyLoadingWebEventHandler(OnCustomAssemblyLoading);
				dashboardConfigurator.CustomExport += new CustomExportWebEventHandler(OnCustomExport);
				dashboardConfigurator.CustomizeExportDocument += new CustomizeExportDocumentWebEventHandler(OnCustomizeExportDocument);
				dashboardConfigurator.BeforeExportDocument += new BeforeExportDocumentWebEventHandler(OnBeforeExportDocument);
				dashboardConfigurator.CustomPalette += new CustomPaletteWebEventHandler(OnCustomPalette);
				dashboardConfigurator.ConfigureDataReloadingTimeout += new ConfigureDataReloadingTimeoutWebEventHandler(OnConfigureDataReloadingTimeout);
				dashboardConfigurator.ConfigureItemDataCalculation += new ConfigureItemDataCalculationWebEventHandler(OnConfigureItemDataCalculation);
				dashboardConfigurator.CustomFilterExpression += new CustomFilterExpressionWebEventHandler(OnCustomFilterExpression);
				dashboardConfigurator.VerifyClientTrustLevel += new VerifyClientTrustLevelEventHandler(OnVerifyClientTrustLevel);
				dashboardConfigurator.ExcelDataSourceBeforeFill += new ExcelDataSourceBeforeFillWebEventHandler(OnExcelDataSourceBeforeFill);
				actionExecutor = new ActionExecutor(dashboardConfigurator);
		}
		void OnVerifyClientTrustLevel(object sender, VerifyClientTrustLevelEventArgs e) {
			// ViewerOnly restricts the client (no data sources, no saving); the other modes trust it fully.
			e.ClientTrustLevel = WorkingMode == WorkingMode.ViewerOnly ? ClientTrustLevel.Restricted : ClientTrustLevel.Full;
		}
		protected override string GetClientObjectClassName() {
			return "ASPxClientDashboard";
		}
		/// <summary>
		/// Passes the control itself as initOptions; the client serializer reads it through the
		/// IJSONCustomObject members, which expose the JSonPropertyInfo names and getters.
		/// </summary>
		protected override void GetCreateClientObjectProperties(IDictionary properties) {
			base.GetCreateClientObjectProperties(properties);
			properties.Add("initOptions", this);
		}
		/// <summary>
		/// Outside the designer, HTML resources from the registrator are emitted as a literal child
		/// control inside the dashboard's div.
		/// </summary>
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			if(!DesignMode) {
				WebFormsResourcesRegistrator registrator = new WebFormsResourcesRegistrator();
				Controls.Add(new LiteralControl(registrator.GetHtmlResources()));
			}
		}
		/// <summary>
		/// The registrator's shared scripts are requested first, then the three dashboard script
		/// resources embedded in this assembly, in the order the calls are made.
		/// </summary>
		protected override void RegisterIncludeScripts() {
			base.RegisterIncludeScripts();
			var registrator = new WebFormsResourcesRegistrator();
			registrator.RegisterScripts(Page);
			ResourceManager.RegisterScriptResource(Page, typeof(ASPxDashboard), "DevExpress.DashboardWeb.Scripts.ClientDataAPI.js");
			ResourceManager.RegisterScriptResource(Page, typeof(ASPxDashboard), "DevExpress.DashboardWeb.Scripts.Common.js");
			ResourceManager.RegisterScriptResource(Page, typeof(ASPxDashboard), "DevExpress.DashboardWeb.Scripts.DashboardDesigner.js");
		}
		/// <summary>
		/// The widgets theme is added to the page header only for Web Forms rendering; an MVC
		/// render skips it.
		/// </summary>
		protected override void RegisterScriptBlocks() {
			base.RegisterScriptBlocks();
			if(!IsMvcRender()){
				var registrator = new WebFormsResourcesRegistrator();
				registrator.RegisterWidgetsTheme(Page, UsefulColorScheme);
			}
		}
		/// <summary>
		/// Does nothing at design time; at run time the registrator selects the current color
		/// scheme and adds its stylesheet component to the page header.
		/// </summary>
		protected override void RegisterDefaultRenderCssFile() {
			if(DesignMode) {
				return;
			}
			var registrator = new WebFormsResourcesRegistrator();
			registrator.RegisterCss(Page, UsefulColorScheme);
		}
		protected override bool HasRootTag() {
			return true;
		}
		protected override bool HasFunctionalityScripts() {
			return true;
		}
		/// <summary>
		/// Postbacks carry export requests. ValidateControlMode runs first because actionExecutor
		/// exists only after InitializeControlMode, and that method runs only when
		/// UseDashboardConfigurator is off.
		/// </summary>
		protected override void RaisePostBackEvent(string eventArgument) {
			ValidateControlMode();
			actionExecutor.PerformExport(eventArgument);
		}
		/// <summary>
		/// The argument is a JSON object that must carry url, method and data keys. A missing key
		/// makes ToString throw on null.
		/// </summary>
		protected override void RaiseCallbackEvent(string eventArgument) {
			ValidateControlMode();
			Hashtable e = new WebFormsJsonSerializer().JsonToHashtable(eventArgument);
			string url = e["url"].ToString();
			string method = e["method"].ToString();
			string data = e["data"].ToString();
			// The url must contain a '?'. Without one, IndexOf returns -1 and Substring throws.
			// The query part from that character on is parsed, and its action value selects what
			// Execute runs.
			url = url.Substring(url.IndexOf(("?")));
			NameValueCollection queryString = System.Web.HttpUtility.ParseQueryString(url);
			string actionName = queryString["action"];
			// The body is handed over as a delegate, so Execute reads it only when the action asks
			// for it. The result is kept in response for GetCallbackResult.
			response = actionExecutor.Execute(actionName, method, queryString, delegate() { return data; });
		}
		/// <summary>
		/// Returns what the preceding RaiseCallbackEvent stored; the callback must have been raised
		/// first in the same request.
		/// </summary>
		protected override object GetCallbackResult() {
			return response;
		}
		protected override ClientSideEventsBase CreateClientSideEvents() {
			return new DashboardControlClientSideEvents();
		}
		/// <summary>
		/// Appends three statements after the base startup script: load the supplemental
		/// globalization data, load the data for the current thread culture, then make that culture
		/// the active locale. For a thread culture of de-DE the last statement is
		/// Globalize.locale('de-DE'). The culture must therefore be set on the thread before the
		/// script is built.
		/// </summary>
		protected override string GetStartupScript() {
			StringBuilder builder = new StringBuilder();
			builder.Append(base.GetStartupScript());
			builder.Append("Globalize.load(");
			builder.Append(CldrDataUtils.GetSupplementalJson());
			builder.Append(");");
			builder.Append("\n");
			builder.Append("Globalize.load(");
			builder.Append(CldrDataUtils.GetCldrDataJson(System.Threading.Thread.CurrentThread.CurrentCulture.Name, System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName));
			builder.Append(");");
			builder.Append("\n");
			builder.Append("Globalize.locale('");
			builder.Append(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
			builder.Append("');");
			return builder.ToString();
		}
		protected internal override bool IsCallBacksEnabled() {
			return true;
		}
		/// <summary>
		/// Used by every endpoint set in the endpointCollection client option; overriding it
		/// changes all client request URLs together.
		/// </summary>
		protected virtual string GetUrl(string actionName) {
			return UrlGenerator.Generate(actionName);
		}
		/// <summary>
		/// Removes the same handlers InitializeControlMode attached. A new delegate over the same
		/// method and target compares equal to the one added, so each -= removes the matching
		/// subscription.
		/// </summary>
		public override void Dispose() {
			base.Dispose();
			if(dashboardConfigurator != null) {
				dashboardConfigurator.ConfigureDataConnection -= new ConfigureDataConnectionWebEventHandler(OnConfigureDataConnection);
				dashboardConfigurator.ConnectionError -= new ConnectionErrorWebEventHandler(OnConnectionError);
				dashboardConfigurator.DataLoading -= new DataLoadingWebEventHandler(OnDataLoading);
				dashboardConfigurator.ValidateCustomSqlQuery -= new ValidateDashboardCustomSqlQueryWebEventHandler(OnValidateCustomSqlQuery);
				dashboardConfigurator.CustomParameters -= new CustomParametersWebEventHandler(OnCustomParameters);
				dashboardConfigurator.CustomAssemblyLoading -= new CustomAssemblyLoadingWebEventHandler(OnCustomAssemblyLoading);
				dashboardConfigurator.CustomExport -= new CustomExportWebEventHandler(OnCustomExport);
				dashboardConfigurator.CustomizeExportDocument -= new CustomizeExportDocumentWebEventHandler(OnCustomizeExportDocument);
				dashboardConfigurator.BeforeExportDocument -= new BeforeExportDocumentWebEventHandler(OnBeforeExportDocument);
				dashboardConfigurator.CustomPalette -= new CustomPaletteWebEventHandler(OnCustomPalette);
				dashboardConfigurator.ConfigureDataReloadingTimeout -= new ConfigureDataReloadingTimeoutWebEventHandler(OnConfigureDataReloadingTimeout);
				dashboardConfigurator.ConfigureItemDataCalculation -= new ConfigureItemDataCalculationWebEventHandler(OnConfigureItemDataCalculation);
				dashboardConfigurator.CustomFilterExpression -= new CustomFilterExpressionWebEventHandler(OnCustomFilterExpression);
				dashboardConfigurator.VerifyClientTrustLevel -= new VerifyClientTrustLevelEventHandler(OnVerifyClientTrustLevel);
				dashboardConfigurator.ExcelDataSourceBeforeFill -= new ExcelDataSourceBeforeFillWebEventHandler(OnExcelDataSourceBeforeFill);
			}
		}
		/// <summary>
		/// Guards the postback and callback paths, which need the per-control ActionExecutor that
		/// is never created in UseDashboardConfigurator mode.
		/// </summary>
		void ValidateControlMode() {
			if(UseDashboardConfigurator)
				throw new InvalidOperationException("This operation is not supported if the UseDashboardService mode is used.");
		}
		/// <summary>
		/// Throws whenever a storage is already reported, which is how two dashboard sources on one
		/// control are rejected. An example is DashboardXmlPath together with OpenDashboard, or a
		/// folder together with SetDashboardStorage.
		/// </summary>
		void ValidateDashboardStorage() {
			if(DashboardStorageWrapper != null) {
				StringBuilder messageBuilder = new StringBuilder();
				messageBuilder.AppendLine("Dashboard loading settings conflict. Use one of the following approaches to load a dashboard:");
				messageBuilder.AppendLine("-Specify a path to the dashboard XML file using the DashboardXmlPath property.");
				messageBuilder.AppendLine("-Call the OpenDashboard method.");
				messageBuilder.AppendLine("-Provide a dashboard created at design time using the DashboardType property.");
				messageBuilder.AppendLine("-Provide a path to a folder containing dashboards using DashboardStorageFolder.");
				messageBuilder.AppendLine("-Use the SetDashboardStorage to specify a custom dashboard storage.");
				throw new Exception(messageBuilder.ToString());
			}
		}
		/// <summary>
		/// Opens the single document under a fixed id and turns off the client's create and open
		/// options, so the viewer stays on this one dashboard. The storage goes through
		/// DashboardStorageWrapper, so it gets the event wrapper too.
		/// </summary>
		void InitializeSingleDashboardStorage(XDocument dashboard) {
			InitialDashboardId = "DashboardID";
			AllowCreateNewDashboard = false;
			AllowOpenDashboard = false;
			DashboardStorageWrapper = new SingleDashboardStorage(dashboard);
		}
		/// <summary>
		/// The serializer asks for the count and then reads each entry by position, so names and
		/// values come from the same JSonPropertyInfo entry at the same index.
		/// </summary>
		int IJSONCustomObject.PropertiesCount { get { return JSonPropertyInfo.Count; } }
		string IJSONCustomObject.GetPropertyName(int index) {
			return JSonPropertyInfo[index].Name;
		}
		object IJSONCustomObject.GetPropertyValue(int index) {
			return JSonPropertyInfo[index].Getter();
		}
		/// <summary>
		/// Combines the page type's full name, the control's UniqueID and a suffix. For example,
		/// page type ASP.default_aspx and UniqueID Dash1 give "ASP.default_aspx_Dash1_DX". Without
		/// a page the prefix is empty, giving "_Dash1_DX". The same control on the same page
		/// therefore yields the same data session id on every request, while two controls on one
		/// page get different ids.
		/// </summary>
		protected virtual string GetUniqueID() {
			string pageId = Page != null ? Page.GetType().FullName : string.Empty;
			return pageId + "_" + UniqueID + "_DX";
		}
		string DashboardCommon.Native.DashboardRestfulService.IDataSessionConsumer.GetDataSessionId() {
			return GetUniqueID();
		}
		/// <summary>
		/// Called by EventDashboardStorageWrapper. Each raise looks up the delegate stored under
		/// the event's key and invokes it with the control as sender; with no subscriber nothing
		/// happens.
		/// </summary>
		void IEventStorageProvider.RaiseDashboardLoading(DashboardLoadingWebEventArgs args) {
			DashboardLoadingWebEventHandler handler = (DashboardLoadingWebEventHandler)Events[dashboardLoading];
			if(handler != null) handler(this, args);
		}
		void IEventStorageProvider.RaiseDashboardAdding(DashboardAddingWebEventArgs args) {
			DashboardAddingWebEventHandler handler = (DashboardAddingWebEventHandler)Events[dashboardAdding];
			if(handler != null) handler(this, args);
		}
		void IEventStorageProvider.RaiseDashboardSaving(DashboardSavingWebEventArgs args) {
			DashboardSavingWebEventHandler handler = (DashboardSavingWebEventHandler)Events[dashboardSaving];
			if(handler != null) handler(this, args);
		}
		void IEventStorageProvider.RaiseRequestDashboardIDs(RequestDashboardIDsWebEventArgs args) {
			RequestDashboardIDsWebEventHandler handler = (RequestDashboardIDsWebEventHandler)Events[requestDashboardIDs];
			if(handler != null) handler(this, args);
		}
		void RaiseGetDashboardInitialState(RequestDashboardIDsWebEventArgs args) {
			RequestDashboardIDsWebEventHandler handler = (RequestDashboardIDsWebEventHandler)Events[requestDashboardIDs];
			if(handler != null) handler(this, args);
		}
#region IDashboardStateService
		/// <summary>
		/// Asks SetInitialDashboardState subscribers for the dashboard's starting state and returns
		/// whatever InitialState holds afterwards. With no subscriber that is the args object's own
		/// initial value.
		/// </summary>
		DashboardCommon.DashboardState IDashboardStateService.GetState(string dashboardId, XDocument dashboard) {
			SetInitialDashboardStateEventArgs args = new SetInitialDashboardStateEventArgs(dashboardId, dashboard);
			OnSetInitialDashboardState(this, args);
			return args.InitialState;
		}
#endregion
		protected override Type GetLicenseType() {
			return typeof(ASPxDashboard);
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,HandleServerErrors")]
		public static bool HandleServerErrors { get; set; }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public string DashboardId { get { return InitialDashboardId; } set { InitialDashboardId = value; } }
		[DefaultValue(DefaultInitialDashboardId), Category("Dashboard Storage"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,InitialDashboardId")]
		public string InitialDashboardId { get { return GetStringProperty(PropertyInitialDashboardId, DefaultInitialDashboardId); } set { SetStringProperty(PropertyInitialDashboardId, DefaultInitialDashboardId, value); } }
		[DefaultValue(DefaultLoadDefaultDashboard), Category("Dashboard Storage"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,LoadDefaultDashboard")]
		public bool LoadDefaultDashboard { get { return GetBoolProperty(PropertyLoadDefaultDashboard, DefaultLoadDefaultDashboard); } set { SetBoolProperty(PropertyLoadDefaultDashboard, DefaultLoadDefaultDashboard, value); } }
		[
		DefaultValue(DefaultDashboardXmlPath),
		Category("Dashboard Storage"),
		DXDescription("DevExpress.DashboardWeb.ASPxDashboard,DashboardXmlPath"),
		UrlProperty,
		AutoFormatEnable, AutoFormatUrlProperty,
		Localizable(false),
		Editor("System.Web.UI.Design.XmlUrlEditor", typeof(System.Drawing.Design.UITypeEditor))
		]
		public string DashboardXmlPath { get { return dashboardXmlPath; } set { dashboardXmlPath = value; } }
		[
			DefaultValue(DefaultDashboardStorageFolder),
			Category("Dashboard Storage"),
			DXDescription("DevExpress.DashboardWeb.ASPxDashboard,DashboardStorageFolder"),
			Editor("System.Windows.Forms.Design.FolderNameEditor, System.Design", typeof(System.Drawing.Design.UITypeEditor))]
		public string DashboardStorageFolder { get { return dashboardStorageFolder; } set { dashboardStorageFolder = value; } }
		[DefaultValue(DefaultWorkingMode), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,WorkingMode")]
		public WorkingMode WorkingMode { get { return (WorkingMode)GetEnumProperty(PropertyWorkingMode, DefaultWorkingMode); } set { SetEnumProperty(PropertyWorkingMode, DefaultWorkingMode, value); } }
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public string DashboardState { get { return InitialDashboardState; } set { InitialDashboardState = value; } }
		[DefaultValue(""), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,InitialDashboardState")]
		public string InitialDashboardState { get { return GetStringProperty(PropertyInitialDashboardState, string.Empty); } set { SetStringProperty(PropertyInitialDashboardState, string.Empty, value); } }
		[DefaultValue(null), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,DashboardType")]
		public Type DashboardType { get { return dashboardType; } set { dashboardType = value; } }
		[DefaultValue(DefaultIncludeDashboardIdToUrl), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,IncludeDashboardIdToUrl")]
		public bool IncludeDashboardIdToUrl { get { return GetBoolProperty(PropertyIncludeDashboardIdToUrl, DefaultIncludeDashboardIdToUrl); } set { SetBoolProperty(PropertyIncludeDashboardIdToUrl, DefaultIncludeDashboardIdToUrl, value); } }
		[DefaultValue(DefaultIncludeDashboardStateToUrl), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,IncludeDashboardStateToUrl")]
		public bool IncludeDashboardStateToUrl { get { return GetBoolProperty(PropertyIncludeDashboardStateToUrl, DefaultIncludeDashboardStateToUrl); } set { SetBoolProperty(PropertyIncludeDashboardStateToUrl, DefaultIncludeDashboardStateToUrl, value); } }
		[DefaultValue(DefaultAllowCreateNewDashboard), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,AllowCreateNewDashboard")]
		public bool AllowCreateNewDashboard { get { return GetBoolProperty(PropertyAllowCreateNewDashboard, DefaultAllowCreateNewDashboard); } set { SetBoolProperty(PropertyAllowCreateNewDashboard, DefaultAllowCreateNewDashboard, value); } }
		[DefaultValue(DefaultAllowOpenDashboard), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,AllowOpenDashboard")]
		public bool AllowOpenDashboard { get { return GetBoolProperty(PropertyAllowOpenDashboard, DefaultAllowOpenDashboard); } set { SetBoolProperty(PropertyAllowOpenDashboard, DefaultAllowOpenDashboard, value); } }
		[DefaultValue(true), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,AllowExportDashboard")]
		public bool AllowExportDashboard {
			get { return GetBoolProperty("AllowExportDashboard", true); }
			set {
				if(AllowExportDashboard != value)
					SetBoolProperty("AllowExportDashboard", true, value);
			}
		}
		[DefaultValue(false), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,AllowExportDashboardItems")]
		public bool AllowExportDashboardItems {
			get { return GetBoolProperty("AllowExportDashboardItems", false); }
			set {
				if(AllowExportDashboardItems != value)
					SetBoolProperty("AllowExportDashboardItems", false, value);
			}
		}
		[DefaultValue(DefaultLimitVisibleDataMode), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,LimitVisibleDataMode")]
		public LimitVisibleDataMode LimitVisibleDataMode { get { return (LimitVisibleDataMode)GetEnumProperty(PropertyLimitVisibleDataMode, DefaultLimitVisibleDataMode); } set { SetEnumProperty(PropertyLimitVisibleDataMode, DefaultLimitVisibleDataMode, value); } }
		[DefaultValue(DefaultEnableCustomSql), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,EnableCustomSql")]
		public bool EnableCustomSql { get { return GetBoolProperty(PropertyEnableCustomSql, DefaultEnableCustomSql); } set { SetBoolProperty(PropertyEnableCustomSql, DefaultEnableCustomSql, value); } }
		[DefaultValue(DefaultAllowExecutingCustomSql), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,AllowExecutingCustomSql ")]
		public bool AllowExecutingCustomSql { get { return GetBoolProperty(PropertyAllowExecutingCustomSql, DefaultAllowExecutingCustomSql); } set { SetBoolProperty(PropertyAllowExecutingCustomSql, DefaultAllowExecutingCustomSql, value); } }
		[Obsolete("This property is obsolete now. Use ASPxDashboard.PdfExportOptions, ASPxDashboard.ImageExportOptions and ASPxDashboard.ExcelExportOptions instead."), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ExportOptions"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
		public DashboardExportOptions ExportOptions { get { return exportOptions; } }
		[Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,PdfExportOptions"), TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DashboardPdfExportOptions PdfExportOptions { get { return pdfExportOptions; } }
		[Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ImageExportOptions"), TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DashboardImageExportOptions ImageExportOptions { get { return imageExportOptions; } }
		[Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ExcelExportOptions"), TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DashboardExcelExportOptions ExcelExportOptions { get { return excelExportOptions; } }
		[DefaultValue(DefaultShowConfirmationOnBrowserClosing), Category("Behavior")]
		public bool ShowConfirmationOnBrowserClosing { get { return GetBoolProperty(PropertyShowConfirmationOnBrowserClosing, DefaultShowConfirmationOnBrowserClosing); } set { SetBoolProperty(PropertyShowConfirmationOnBrowserClosing, DefaultShowConfirmationOnBrowserClosing, value); } }
		[DefaultValue(""), Category("Client-Side"), AutoFormatDisable, DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ClientInstanceName")]
		public string ClientInstanceName { get { return base.ClientInstanceNameInternal; } set { base.ClientInstanceNameInternal = value; } }
		[Category("Client-Side"), AutoFormatDisable, Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Dictionary<string, object> JSProperties { get { return JSPropertiesInternal; } }
		[Category("Client-Side"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,CustomJSProperties")]
		public event CustomJSPropertiesEventHandler CustomJSProperties {
			add { Events.AddHandler(EventCustomJsProperties, value); }
			remove { Events.RemoveHandler(EventCustomJsProperties, value); }
		}
		[DefaultValue(DefaultUseDashboardConfigurator), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,UseDashboardConfigurator")]
		public virtual bool UseDashboardConfigurator { get { return GetBoolProperty(PropertyUseDashboardConfigurator, DefaultUseDashboardConfigurator); } set { SetBoolProperty(PropertyUseDashboardConfigurator, DefaultUseDashboardConfigurator, value); } }
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ClientSideEvents")]
		[AutoFormatDisable, DesignerSerializationVisibility(DesignerSerializationVisibility.Content), PersistenceMode(PersistenceMode.InnerProperty)]
		[MergableProperty(false)]
		public DashboardControlClientSideEvents ClientSideEvents { get { return (DashboardControlClientSideEvents)ClientSideEventsInternal; } }
		[DefaultValue(DefaultResizeByTimer), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ResizeByTimer"), Category("Behavior")]
		public bool ResizeByTimer { get { return GetBoolProperty(PropertyResizeByTimer, DefaultResizeByTimer); } set { SetBoolProperty(PropertyResizeByTimer, DefaultResizeByTimer, value); } }
		[DefaultValue(DefaultUseCardLegacyLayout), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,UseCardLegacyLayout")]
		public bool UseCardLegacyLayout { get { return GetBoolProperty(PropertyUseCardLegacyLayout, DefaultUseCardLegacyLayout); } set { SetBoolProperty(PropertyUseCardLegacyLayout, DefaultUseCardLegacyLayout, value); } }
		[DefaultValue(DefaultMobileLayoutEnabled), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,MobileLayoutEnabled")]
		public MobileLayoutMode MobileLayoutEnabled { get { return (MobileLayoutMode)GetEnumProperty(PropertyMobileLayoutEnabled, DefaultMobileLayoutEnabled); } set { SetEnumProperty(PropertyMobileLayoutEnabled, DefaultMobileLayoutEnabled, value); } }
		[DefaultValue(DefaultAllowMaximizeItems), Category("Behavior"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,AllowMaximizeItems")]
		public bool AllowMaximizeItems { get { return GetBoolProperty(PropertyAllowMaximizeItems, DefaultAllowMaximizeItems); } set { SetBoolProperty(PropertyAllowMaximizeItems, DefaultAllowMaximizeItems, value); } }
		[Category("Dashboard Storage"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,DashboardLoading")]
		public event DashboardLoadingWebEventHandler DashboardLoading {
			add { Events.AddHandler(dashboardLoading, value); }
			remove { Events.RemoveHandler(dashboardLoading, value); }
		}
		[Category("Dashboard Storage"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,DashboardSaving")]
		public event DashboardSavingWebEventHandler DashboardSaving {
			add { Events.AddHandler(dashboardSaving, value); }
			remove { Events.RemoveHandler(dashboardSaving, value); }
		}
		[Category("Dashboard Storage"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,RequestDashboards")]
		public event RequestDashboardIDsWebEventHandler RequestDashboardIDs {
			add { Events.AddHandler(requestDashboardIDs, value); }
			remove { Events.RemoveHandler(requestDashboardIDs, value); }
		}
		[Category("Dashboard Storage"), DXDescription("DevExpress.DashboardWeb.ASPxDashboard,DashboardAdding")]
		public event DashboardAddingWebEventHandler DashboardAdding {
			add { Events.AddHandler(dashboardAdding, value); }
			remove { Events.RemoveHandler(dashboardAdding, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ValidateDashboardCustomSqlQuery")]
		public event ValidateDashboardCustomSqlQueryWebEventHandler ValidateDashboardCustomSqlQuery {
			add { Events.AddHandler(validateDashboardCustomSqlQuery, value); }
			remove { Events.RemoveHandler(validateDashboardCustomSqlQuery, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,DataLoading")]
		public event DataLoadingWebEventHandler DataLoading {
			add { Events.AddHandler(dataLoading, value); }
			remove { Events.RemoveHandler(dataLoading, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ConnectionError")]
		public event ConnectionErrorWebEventHandler ConnectionError {
			add { Events.AddHandler(connectionError, value); }
			remove { Events.RemoveHandler(connectionError, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ConfigureDataConnection")]
		public event ConfigureDataConnectionWebEventHandler ConfigureDataConnection {
			add { Events.AddHandler(configureDataConnection, value); }
			remove { Events.RemoveHandler(configureDataConnection, value); }
		}
		[DXDescription("DevExpress.Web.ASPxDashboard,CustomDataCallback")]
		public event CustomDataCallbackEventHandler CustomDataCallback {
			add { Events.AddHandler(EventCustomDataCallback, value); }
			remove { Events.RemoveHandler(EventCustomDataCallback, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,CustomExport")]
		public event CustomExportWebEventHandler CustomExport {
			add { Events.AddHandler(customExport, value); }
			remove { Events.RemoveHandler(customExport, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,CustomizeExportDocument")]
		public event CustomizeExportDocumentWebEventHandler CustomizeExportDocument {
			add { Events.AddHandler(customizeExportDocument, value); }
			remove { Events.RemoveHandler(customizeExportDocument, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,BeforeExportDocument")]
		public event BeforeExportDocumentWebEventHandler BeforeExportDocument {
			add { Events.AddHandler(beforeExportDocument, value); }
			remove { Events.RemoveHandler(beforeExportDocument, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,CustomPalette")]
		public event CustomPaletteWebEventHandler CustomPalette {
			add { Events.AddHandler(customPalette, value); }
			remove { Events.RemoveHandler(customPalette, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,CustomParameters")]
		public event CustomParametersWebEventHandler CustomParameters {
			add { Events.AddHandler(customParameters, value); }
			remove { Events.RemoveHandler(customParameters, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,CustomAssemblyLoading")]
		public event CustomAssemblyLoadingWebEventHandler CustomAssemblyLoading {
			add { Events.AddHandler(customAssemblyLoading, value); }
			remove { Events.RemoveHandler(customAssemblyLoading, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ConfigureDataReloadingTimeout")]
		public event ConfigureDataReloadingTimeoutWebEventHandler ConfigureDataReloadingTimeout {
			add { Events.AddHandler(configureDataReloadingTimeout, value); }
			remove { Events.RemoveHandler(configureDataReloadingTimeout, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ConfigureItemDataCalculation")]
		public event ConfigureItemDataCalculationWebEventHandler ConfigureItemDataCalculation {
			add { Events.AddHandler(configureItemDataCalculation, value); }
			remove { Events.RemoveHandler(configureItemDataCalculation, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,CustomFilterExpression")]
		public event CustomFilterExpressionWebEventHandler CustomFilterExpression {
			add { Events.AddHandler(customFilterExpression, value); }
			remove { Events.RemoveHandler(customFilterExpression, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,SetInitialDashboardState")]
		public event SetInitialDashboardStateEventHandler SetInitialDashboardState {
			add { Events.AddHandler(setInitialDashboardState, value); }
			remove { Events.RemoveHandler(setInitialDashboardState, value); }
		}
		[DXDescription("DevExpress.DashboardWeb.ASPxDashboard,ExcelDataSourceBeforeFill")]
		public event ExcelDataSourceBeforeFillWebEventHandler ExcelDataSourceBeforeFill {
			add { Events.AddHandler(excelDataSourceBeforeFill, value); }
			remove { Events.RemoveHandler(excelDataSourceBeforeFill, value); }
		}
		/// <summary>
		/// Goes through DashboardStorageWrapper, so any storage except a DashboardTypeStorage gets
		/// the event wrapper. Calling it together with another dashboard source makes
		/// InitializeControlMode throw.
		/// </summary>
		public void SetDashboardStorage(IDashboardStorage dashboardStorage) {
			DashboardStorageWrapper = dashboardStorage;
		}
		public void SetDataSourceStorage(IDataSourceStorage dataSourceStorage) {
			dashboardConfigurator.SetDataSourceStorage(dataSourceStorage);
		}
		public void SetConnectionStringsProvider(DataAccess.Web.IDataSourceWizardConnectionStringsProvider provider) {
			dashboardConfigurator.SetConnectionStringsProvider(provider);
		}
		/// <summary>
		/// Parses immediately, so malformed XML throws here rather than at load.
		/// </summary>
		public void OpenDashboard(string xml) {
			OpenDashboard(XDocument.Parse(xml));
		}
		/// <summary>
		/// Only stores the document; InitializeControlMode installs it during OnLoad, which means
		/// it must be called before OnLoad.
		/// </summary>
		public void OpenDashboard(XDocument document) {
			dashboardDocument = document;
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public void SetDBSchemaProvider(DataAccess.Sql.IDBSchemaProvider provider) {
			dashboardConfigurator.SetDBSchemaProvider(provider);
		}
		public void SetDBSchemaProvider(DataAccess.Sql.IDBSchemaProviderEx provider) {
			dashboardConfigurator.SetDBSchemaProvider(provider);
		}
		[TypeConverter("DevExpress.Web.Design.ExtendedColorSchemeConverter, DevExpress.Web.v18.1.Design, Version=18.1.3.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		public override string ColorScheme { get { return base.ColorScheme; } set { base.ColorScheme = value; } }
		void OnDashboardSaving(object sender, DashboardSavingWebEventArgs e) {
			DashboardSavingWebEventHandler handler = (DashboardSavingWebEventHandler)Events[dashboardSaving];
			if(handler != null) handler(this, e);
		}
		void OnDashboardLoading(object sender, DashboardLoadingWebEventArgs e) {
			DashboardLoadingWebEventHandler handler = (DashboardLoadingWebEventHandler)Events[dashboardLoading];
			if(handler != null) handler(this, e);
		}
		void OnRequestDashboards(object sender, RequestDashboardIDsWebEventArgs e) {
			RequestDashboardIDsWebEventHandler handler = (RequestDashboardIDsWebEventHandler)Events[requestDashboardIDs];
			if(handler != null) handler(this, e);
		}
		/// <summary>
		/// This and the On* methods after it are the handlers InitializeControlMode attaches to the
		/// configurator. Each fetches the delegate under its key and re-raises with the control as
		/// sender. The same args object is passed on, so changes a subscriber makes to it are what
		/// the configurator sees.
		/// </summary>
		void OnValidateCustomSqlQuery(object sender, ValidateDashboardCustomSqlQueryWebEventArgs e) {
			ValidateDashboardCustomSqlQueryWebEventHandler handler = (ValidateDashboardCustomSqlQueryWebEventHandler)Events[validateDashboardCustomSqlQuery];
			if(handler != null) handler(this, e);
		}
		void OnDataLoading(object sender, DataLoadingWebEventArgs e) {
			DataLoadingWebEventHandler handler = (DataLoadingWebEventHandler)Events[dataLoading];
			if(handler != null) handler(this, e);
		}
		void OnConnectionError(object sender, ConnectionErrorWebEventArgs e) {
			ConnectionErrorWebEventHandler handler = (ConnectionErrorWebEventHandler)Events[connectionError];
			if(handler != null) handler(this, e);
		}
		void OnConfigureDataConnection(object sender, ConfigureDataConnectionWebEventArgs e) {
			ConfigureDataConnectionWebEventHandler handler = (ConfigureDataConnectionWebEventHandler)Events[configureDataConnection];
			if(handler != null) handler(this, e);
		}
		void OnCustomParameters(object sender, CustomParametersWebEventArgs e) {
			CustomParametersWebEventHandler handler = (CustomParametersWebEventHandler)Events[customParameters];
			if(handler != null) handler(this, e);
		}
		void OnCustomAssemblyLoading(object sender, CustomAssemblyLoadingWebEventArgs e) {
			CustomAssemblyLoadingWebEventHandler handler = (CustomAssemblyLoadingWebEventHandler)Events[customAssemblyLoading];
			if(handler != null) handler(this, e);
		}
		void OnCustomExport(object sender, CustomExportWebEventArgs e) {
			CustomExportWebEventHandler handler = (CustomExportWebEventHandler)Events[customExport];
			if(handler != null) handler(this, e);
		}
		void OnCustomizeExportDocument(object sender, CustomizeExportDocumentWebEventArgs e) {
			CustomizeExportDocumentWebEventHandler handler = (CustomizeExportDocumentWebEventHandler)Events[customizeExportDocument];
			if(handler != null) handler(this, e);
		}
		void OnBeforeExportDocument(object sender, BeforeExportDocumentWebEventArgs e) {
			BeforeExportDocumentWebEventHandler handler = (BeforeExportDocumentWebEventHandler)Events[beforeExportDocument];
			if(handler != null) handler(this, e);
		}
		void OnCustomPalette(object sender, CustomPaletteWebEventArgs e) {
			CustomPaletteWebEventHandler handler = (CustomPaletteWebEventHandler)Events[customPalette];
			if(handler != null) handler(this, e);
		}
		void OnConfigureDataReloadingTimeout(object sender, ConfigureDataReloadingTimeoutWebEventArgs e) {
			ConfigureDataReloadingTimeoutWebEventHandler handler = (ConfigureDataReloadingTimeoutWebEventHandler)Events[configureDataReloadingTimeout];
			if(handler != null) handler(this, e);
		}
		void OnExcelDataSourceBeforeFill(object sender, ExcelDataSourceBeforeFillWebEventArgs e) {
			ExcelDataSourceBeforeFillWebEventHandler handler = (ExcelDataSourceBeforeFillWebEventHandler)Events[excelDataSourceBeforeFill];
			if(handler != null) handler(this, e);
		}
		void OnConfigureItemDataCalculation(object sender, ConfigureItemDataCalculationWebEventArgs e) {
			ConfigureItemDataCalculationWebEventHandler handler = (ConfigureItemDataCalculationWebEventHandler)Events[configureItemDataCalculation];
			if(handler != null) handler(this, e);
		}
		void OnCustomFilterExpression(object sender, CustomFilterExpressionWebEventArgs e) {
			CustomFilterExpressionWebEventHandler handler = (CustomFilterExpressionWebEventHandler)Events[customFilterExpression];
			if(handler != null) handler(this, e);
		}
		/// <summary>
		/// Called from IDashboardStateService.GetState rather than from the configurator's events.
		/// </summary>
		void OnSetInitialDashboardState(object sender, SetInitialDashboardStateEventArgs e) {
			SetInitialDashboardStateEventHandler handler = (SetInitialDashboardStateEventHandler)Events[setInitialDashboardState];
			if(handler != null) handler(this, e);
		}
	}
}
