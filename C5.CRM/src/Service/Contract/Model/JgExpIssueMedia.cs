/*
 * Serializable problem-item image entry holding its content address as a string.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 问题件图片
    /// </summary>
    [Serializable]
    public class JgExpIssueMedia
    {
        public string ContentAddress { get; set; }
    }
}
