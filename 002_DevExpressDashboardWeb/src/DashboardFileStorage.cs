/*
 * Stores each dashboard as an XML file in a working directory, with the file name minus its
 * extension serving as the dashboard ID; the directory is resolved afresh on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb {
	public class DashboardFileStorage : DashboardStorageBase {
		[DevExpressDashboardWebLocalizedDescription("DashboardFileStorageWorkingDirectory")]
		public string WorkingDirectory { get; set; }
		/// <summary>
		/// A relative path is mapped through the current HTTP request, so it needs a live request
		/// context.
		/// </summary>
		protected virtual DirectoryInfo Directory {
			get {
				string directory = Path.IsPathRooted(WorkingDirectory) ? WorkingDirectory : HttpContext.Current.Server.MapPath(WorkingDirectory);
				return new DirectoryInfo(directory);
			}
		}
		public DashboardFileStorage()
			: this(null) {
		}
		public DashboardFileStorage(string workingDirectory) {
			WorkingDirectory = workingDirectory;
		}
		protected override IEnumerable<string> GetAvailableDashboardsID() {
			return Directory.GetFiles().Select(file => Path.GetFileNameWithoutExtension(file.Name)).ToList();
		}
		protected override XDocument LoadDashboard(string dashboardID) {
			string fileName = ResolveFileName(dashboardID);
			if(File.Exists(fileName))
				return XDocument.Load(fileName);
			return null;
		}
		/// <summary>
		/// Ignores the passed list and checks the disk instead, after the same name cleaning that
		/// saving uses.
		/// </summary>
		protected override bool IsDashboardIdValid(string newDashboardId, IEnumerable<string> avaliableDashboardId) {
			return !File.Exists(ResolveFileName(newDashboardId));
		}
		protected override void SaveDashboard(string dashboardID, XDocument dashboard, bool createNew) {
			string dashboardFile = ResolveFileName(dashboardID);
			// Writes only when creating a missing file or updating an existing one; in either
			// other case nothing happens.
			if(createNew ^ File.Exists(dashboardFile))
				dashboard.Save(dashboardFile);
		}
		protected virtual string ResolveFileName(string dashboardID) {
			string fileName = string.Format("{0}.xml", dashboardID);
			// Removes characters that are invalid in file names, so 'sales/q1' becomes
			// 'salesq1.xml', the same file as 'salesq1'.
			fileName = Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), string.Empty));
			return Path.Combine(Directory.FullName, fileName);
		}
	}
}
