/*
 * Declares a JSON serializer contract with three conversions, a delegate that produces a property
 * value, and an interface for objects that list their JSON properties.
 */
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.DashboardWeb.Native {
    public delegate object JSONPropertyValueGetter();
    public interface IDashboardJsonObject {
        List<JSONPropertyInfo> JsonPropertyInfo { get; }
    }
    public interface IJsonSerializer {
        string ObjectToJson(object value);
        object JsonToObject(string json);
        Hashtable JsonToHashtable(string json);
    }
}
