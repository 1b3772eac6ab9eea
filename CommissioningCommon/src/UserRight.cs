/*
 * An access level of the project: a user name with its (DES encoded) password and level, where it
 * came from, and whether the user may remove or rename it. Written from its callers in CommissioningConfAccessLevel, LogicPCO,
 * CommissioningCommon and CommissioningPCO.
 */
namespace CommissioningCommon
{
    public class UserRight
    {
        public UserRight(string userName, string password, int accessLevel, Origin origin)
        {
            UserName = userName;
            Password = password;
            AccessLevel = accessLevel;
            Origin = origin;
        }

        public string UserName { get; private set; }
        public string Password { get; set; }
        public int AccessLevel { get; set; }
        public Origin Origin { get; set; }
        public bool Erasable { get; set; }
    }
}
