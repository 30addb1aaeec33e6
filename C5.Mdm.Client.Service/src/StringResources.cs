namespace C5.Mdm.Client.Service
{
    /// <summary>
    /// 隐藏字符串的读取入口：交给字符串表(stubs/StringTable 的替身，不解码，返回空串)
    /// </summary>
    internal static class StringResources
    {
        public static string Get(int id)
        {
            return StringTable.Get(id);
        }
    }
}
