/*
 * A description attribute whose text is a resource key: on first read it looks the key up in the
 * assembly's Descriptions resources, stores the result as the description and returns that value
 * from then on.
 */
using System;
using System.Resources;

[AttributeUsage(AttributeTargets.All)]
class DevExpressDashboardWebLocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute {
    static ResourceManager rm;
    bool loaded;
    public DevExpressDashboardWebLocalizedDescriptionAttribute(string name) : base(name) { }
    public override string Description {
        get {
            if(!loaded) {
                loaded = true;
                // Double-checked under a lock so the one ResourceManager shared by every instance
                // is created only once.
                if(rm == null) {
                    lock(typeof(DevExpressDashboardWebLocalizedDescriptionAttribute))
                        if(rm == null)
                            rm = new ResourceManager("DevExpress.DashboardWeb.Descriptions", typeof(DevExpressDashboardWebLocalizedDescriptionAttribute).Assembly);
                }
                // base.Description still returns the key here, because DescriptionValue is
                // replaced only by this assignment.
                DescriptionValue = rm.GetString(base.Description);
            }
            return base.Description;
        }
    }
}
