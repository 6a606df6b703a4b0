/*
 * Holds a property name and a JSONPropertyValueGetter, both set only through the constructor.
 */
namespace DevExpress.DashboardWeb.Native {
	public class JSONPropertyInfo {
		public string Name { get; private set; }
		public JSONPropertyValueGetter Getter { get; private set; }
		public JSONPropertyInfo(string name, JSONPropertyValueGetter getter) {
			Name = name;
			Getter = getter;
		}
	}
}
