/*
 * Plain result record holding an id, upload status, response message and customer code.
 */
namespace C5.Mdm.Client.Model
{
    public class ReturnInfo
    {
        public string Id { get; set; }
        public int UploadStatus { get; set; }
        public string ResMessage { get; set; }
        public string CustomerCode { get; set; }
    }
}
