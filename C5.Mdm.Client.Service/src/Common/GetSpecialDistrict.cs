/*
 * Swaps a town name for the entry that SpecialDistrictSettings.Instance() holds under that name,
 * and keeps the given name when the lookup comes back null or empty.
 */
namespace C5.Mdm.Client.Service.Common
{
    /// <summary>
    /// 特殊乡村镇：按配置(SpecialDistrictSettings)换成代理入口的名称
    /// </summary>
    public static class GetSpecialDistrict
    {
        /// <summary>
        /// 配置里有该乡镇的代理入口时返回入口，否则原样返回
        /// </summary>
        public static string GetSpecialDistrictTown(string town)
        {
            // A null or empty town skips the settings lookup.
            if (string.IsNullOrEmpty(town))
            {
                return town;
            }
            string entry = SpecialDistrictSettings.Instance().GetString(town);
            return string.IsNullOrEmpty(entry) ? town : entry;
        }
    }
}
