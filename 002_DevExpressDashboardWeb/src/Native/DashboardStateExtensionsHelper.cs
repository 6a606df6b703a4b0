/*
 * Converts a DashboardState to and from a nested dictionary form keyed by "Parameters" and
 * "Items". ConvertDashboardStateToDictionary builds generic dictionaries that hold only the
 * non-empty parts of the state. RestoreDashboardState reads the same keys back from a Hashtable
 * tree and parses filter values through QueryParametersConverter. Both methods use the same key
 * strings, so a key renamed in one must be renamed in the other. Restoring appends to the
 * Parameters and Items collections of the state passed in, so those collections must already
 * exist.
 */
namespace DevExpress.DashboardWeb.Native {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.DashboardCommon;

    public class DashboardStateExtensionsHelper {
        /// <summary>
        /// Top-level keys that both the writer and the reader use.
        /// </summary>
        const string jsonParameters = "Parameters";
        const string jsonItems = "Items";

        public Dictionary<string, object> ConvertDashboardStateToDictionary(DashboardState dashboardState) {
            Dictionary<string, object> jsonStateDictionary = new Dictionary<string, object>();
            if(dashboardState.Parameters != null) {
                // ToDictionary throws on two parameters with the same Name or on a null Name.
                // Values are stored as they are, with no conversion.
                Dictionary<string, object> jsonState = dashboardState.Parameters.ToDictionary(key => key.Name, value => (object)value.Value);
                // An empty parameter list adds no "Parameters" key, so a state with nothing set
                // converts to an empty dictionary.
                if(jsonState.Count() > 0) {
                    jsonStateDictionary[jsonParameters] = jsonState;
                }
            }
            if(dashboardState.Items != null) {
                // Every item gets an entry, even one whose inner dictionary ends up empty. A
                // duplicate ItemName makes ToDictionary throw.
                Dictionary<string, Dictionary<string, object>> jsonState = dashboardState.Items.ToDictionary(itemState => itemState.ItemName, itemState => {
                    Dictionary<string, object> itemStateDictionary = new Dictionary<string, object>();
                    if(itemState.MasterFilterValues != null && itemState.MasterFilterValues.Count() > 0) {
                        itemStateDictionary.Add("MasterFilterValues", itemState.MasterFilterValues);
                    }
                    if(itemState.DrillDownValues != null && itemState.DrillDownValues.Count() > 0) {
                        itemStateDictionary.Add("DrillDownValues", itemState.DrillDownValues);
                    }
                    // The nested dictionary takes only a non-empty PeriodName and a non-empty
                    // Selection.
                    if(itemState.RangeFilterState != null && !itemState.RangeFilterState.IsEmpty) {
                        Dictionary<string, object> rangeFilterStateDictionary = new Dictionary<string, object>();
                        if(!String.IsNullOrEmpty(itemState.RangeFilterState.PeriodName)) {
                            rangeFilterStateDictionary.Add("PeriodName", itemState.RangeFilterState.PeriodName);
                        }
                        if(itemState.RangeFilterState.Selection != null && !itemState.RangeFilterState.Selection.IsEmpty) {
                            rangeFilterStateDictionary.Add("Selection", itemState.RangeFilterState.Selection);
                        }
                        itemStateDictionary.Add("RangeFilterState", rangeFilterStateDictionary);
                    }
                    // Layer index 0 is not written. On restore, an absent key leaves the new
                    // item's own default in place.
                    if(itemState.SelectedLayerIndex != 0) {
                        itemStateDictionary.Add("SelectedLayerIndex", itemState.SelectedLayerIndex);
                    }
                    return itemStateDictionary;
                });
                if(jsonState.Count() > 0) {
                    jsonStateDictionary[jsonItems] = jsonState;
                }
            }
            return jsonStateDictionary;
        }
        /// <summary>
        /// Expects the deserialized shape: Hashtables for objects and ArrayLists for arrays. Any
        /// other shape makes the casts below throw InvalidCastException.
        /// </summary>
        public void RestoreDashboardState(DashboardState dashboardState, System.Collections.Hashtable serializedState) {
            if(serializedState.ContainsKey(jsonParameters)) {
                System.Collections.Hashtable parametersTable = (System.Collections.Hashtable)serializedState[jsonParameters];
                foreach(object name in parametersTable.Keys) {
                    // Parameter values are added as they are, unlike filter values, which go
                    // through QueryParametersConverter.
                    dashboardState.Parameters.Add(new DashboardParameterState() { Name = name.ToString(), Value = parametersTable[name] });
                }
            }      
            if(serializedState.ContainsKey(jsonItems)) {
                System.Collections.Hashtable itemsTable = (System.Collections.Hashtable)serializedState[jsonItems];
                foreach(object itemName in itemsTable.Keys) {
                    DashboardItemState itemState = new DashboardItemState(itemName.ToString());
                    System.Collections.Hashtable itemStateTable = ((System.Collections.Hashtable)itemsTable[itemName]);
                    if(itemStateTable.ContainsKey("MasterFilterValues")) {
                        // Each parsed entry must be a List<object>; it becomes one object[] row.
                        // For example, [[1,"A"],[2,"B"]] gives two rows of two values each.
                        itemState.MasterFilterValues = QueryParametersConverter.ParseValuesList((System.Collections.ArrayList)itemStateTable["MasterFilterValues"]).Select(list => ((System.Collections.Generic.List<object>)list).ToArray()).ToList();
                    }
                    if(itemStateTable.ContainsKey("DrillDownValues")) {
                        // Drill-down values keep the parsed list without a conversion to arrays.
                        itemState.DrillDownValues = QueryParametersConverter.ParseValuesList((System.Collections.ArrayList)itemStateTable["DrillDownValues"]);
                    }
                    if(itemStateTable.ContainsKey("RangeFilterState")) {
                        System.Collections.Hashtable rangeFilterStateTable = (System.Collections.Hashtable)itemStateTable["RangeFilterState"];
                        RangeFilterState rangeFilterState = new RangeFilterState();
                        if(rangeFilterStateTable.ContainsKey("PeriodName")) {
                            rangeFilterState.PeriodName = (string)(rangeFilterStateTable["PeriodName"]);
                        }
                        if(rangeFilterStateTable.ContainsKey("Selection")) {
                            System.Collections.Hashtable selectiontable = (System.Collections.Hashtable)rangeFilterStateTable["Selection"];
                            // The Hashtable indexer returns null for a missing key, so an absent
                            // Minimum or Maximum reaches ParseValue as null.
                            rangeFilterState.Selection = new RangeFilterSelection { Minimum = QueryParametersConverter.ParseValue(selectiontable["Minimum"]), Maximum = QueryParametersConverter.ParseValue(selectiontable["Maximum"]) };
                        }
                        itemState.RangeFilterState = rangeFilterState;
                    }
                    if(itemStateTable.ContainsKey("SelectedLayerIndex")) {
                        // Convert.ToInt32 is used here instead of a cast because the deserialized
                        // number may be a boxed long or double; for example, 2.0 gives 2.
                        itemState.SelectedLayerIndex = Convert.ToInt32(itemStateTable["SelectedLayerIndex"]);
                    }
                    dashboardState.Items.Add(itemState);
                }
            }
        }
    }
}
