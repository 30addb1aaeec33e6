// Stand-in for the NIM SDK: an account's name card. UserId and Name are AccountId and NickName under the
// older names; ExpandedData is the app's own JSON (here the station and role).
using Newtonsoft.Json;

namespace NIM.User
{
    public class UserNameCard
    {
        public string AccountId { get; set; }
        public string NickName { get; set; }
        public string IconUrl { get; set; }
        public string Signature { get; set; }
        public string Birth { get; set; }
        public string Mobile { get; set; }
        public string ExpandedData { get; set; }

        [JsonIgnore]
        public string UserId
        {
            get { return AccountId; }
            set { AccountId = value; }
        }

        [JsonIgnore]
        public string Name
        {
            get { return NickName; }
            set { NickName = value; }
        }
    }
}
