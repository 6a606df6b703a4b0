/*
 * Small file helpers: reading a whole file as text, and resolving an application-relative path to
 * a physical one.
 */
using System.IO;
using DevExpress.Web.Internal;

namespace DevExpress.DashboardWeb.Native {
	public static class FileHelper {
		public static string LoadFromFile(string filePath) {
			if(File.Exists(filePath)) {
				try {
					using(Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read)) {
						using(StreamReader reader = new StreamReader(stream)) {
							stream.Seek(0, SeekOrigin.Begin);
							return reader.ReadToEnd();
						}
					}
				}
				catch { }
			}
			return null;
		}
		public static string GetResolvedXmlPath(string xml) {
			if(string.IsNullOrEmpty(xml))
				return null;
			return UrlUtils.ResolvePhysicalPath(xml);
		}
	}
}
