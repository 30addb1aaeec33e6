/*
 * Authorization request holding application, user and station identifiers plus a pilot flag;
 * property names serialize as written.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
  public class AuthRequest
  {
    public string applicationId { get; set; }

    public string userCode { get; set; }

    public string userName { get; set; }

    public string stationId { get; set; }

    public string stationType { get; set; }

    public bool pilot { get; set; }
  }
}
