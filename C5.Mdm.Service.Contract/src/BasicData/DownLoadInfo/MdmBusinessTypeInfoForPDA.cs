/*
 * Adds only a constant, read-only Type label to MdmBaseInfo, with no setter and no backing field.
 */
using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// PDA业务类型下载
    /// </summary>
    [Serializable]
    public class MdmBusinessTypeInfoForPDA : MdmBaseInfo
    {
        public string Type
        {
            get { return "业务类型"; }
        }
    }
}
