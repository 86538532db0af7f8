/*
 * Builds one lib's filter map for the double-where request. Each key names a field column and maps
 * to the set of values given for it.
 */
using System.Collections.Generic;

namespace FennoNor.Double.Models.Kludge
{
    public class FilterDictionary : Dictionary<string, HashSet<string>>
    {
        /// <summary>
        /// Only arguments passed as non-null become keys. For example, GetFilters(field: set)
        /// yields a single "field" entry, and a call with no arguments yields an empty filter.
        /// </summary>
        public static FilterDictionary GetFilters(HashSet<string> id = null, HashSet<string> master_id = null, HashSet<string> field = null, HashSet<string> value = null, HashSet<string> weight = null, HashSet<string> source_id = null)
        {
            FilterDictionary filter = new FilterDictionary();

            if (id != null)
                filter.Add("id", id);

            if (master_id != null)
                filter.Add("master_id", master_id);

            if (field != null)
                filter.Add("field", field);

            if (value != null)
                filter.Add("value", value);

            if (weight != null)
                filter.Add("weight", weight);

            if (source_id != null)
                filter.Add("source_id", source_id);

            return filter;
        }
    }
}
