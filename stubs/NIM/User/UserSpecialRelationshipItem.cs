// Stand-in for the NIM SDK: an account on the black or mute list.
namespace NIM.User
{
    public class UserSpecialRelationshipItem
    {
        public string AccountId { get; set; }
    }
}
