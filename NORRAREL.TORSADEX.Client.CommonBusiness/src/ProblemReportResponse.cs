/*
 * Reads the reply's problemPieceReportMessage JSON object into a string-to-string dictionary.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class ProblemReportResponse
    {
        [JsonProperty("problemPieceReportMessage")]
        public Dictionary<string, string> ProblemPieceReportMessage { get; set; }
    }
}
