/*
 * Wraps the problem pieces to create in one list, serialized under the JSON key problemPieceList.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    /// <summary>
    /// 问题件创建表
    /// </summary>
    public class HttpProblemPieceReqs
    {
        [JsonProperty("problemPieceList")]
        public List<IssueExpressInfo> problemPieceList;
    }

}
