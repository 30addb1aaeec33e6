/*
 * Builds a map of organisation CODE to NAME from OrgDataService.FindOrg, and turns codes into
 * names with such a map. Codes missing from the map come back unchanged.
 */
using System.Collections.Generic;
using C5.Mdm.Client.Service;

namespace C5.Mdm.Client.Common
{
    public class MdmDictionaryHelper
    {
        public static Dictionary<string, string> GetStationName()
        {
            Dictionary<string, string> stationdict = new Dictionary<string, string>();
            System.Data.DataTable dt = OrgDataService.FindOrg();
            if (dt != null)
            {
                for (int iLoop = 0; iLoop < dt.Rows.Count; iLoop++)
                {
                    // Dictionary.Add throws ArgumentException if two rows share a CODE. Values are
                    // taken with ToString.
                    stationdict.Add(dt.Rows[iLoop]["CODE"].ToString(), dt.Rows[iLoop]["NAME"].ToString());
                }
            }
            return stationdict;
        }

        public static string FilterDictionary(Dictionary<string, string> dictvalue, string key)
        {
            // A null, an empty string and the literal text "null" all give an empty result.
            if (key == "null" || string.IsNullOrEmpty(key))
            {
                return "";
            }
            else
            {
                if (dictvalue.ContainsKey(key))
                {
                    return dictvalue[key];
                }
                else
                {
                    // Unknown codes fall through unchanged, so the caller sees the raw key.
                    return key;
                }
            }

        }
    }
}
