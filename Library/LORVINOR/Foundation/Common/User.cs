using System;

namespace LORVINOR.Foundation.Common
{
    /// <summary>
    /// The user of this program. Its roles decide which elements of the sensor it may see and
    /// change.
    /// </summary>
    public class User
    {
        private static readonly User _instance = new User();
        private string[] _allRoles = new string[0];

        private User()
        {
            UserName = string.Empty;
        }

        /// <summary>
        /// The one user of this program.
        /// </summary>
        public static User Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Name of the user.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Names of all roles the user holds (UserLevel names).
        /// </summary>
        public string[] AllRoles
        {
            get { return _allRoles; }
            set { _allRoles = value ?? new string[0]; }
        }

        /// <summary>
        /// The highest level among the user's roles; Administrator, the lowest, when the user holds
        /// none.
        /// </summary>
        public UserLevel Level
        {
            get
            {
                UserLevel level = UserLevel.Administrator;
                foreach (string role in _allRoles)
                {
                    UserLevel roleLevel;
                    if (Enum.TryParse<UserLevel>(role, true, out roleLevel) && roleLevel > level)
                    {
                        level = roleLevel;
                    }
                }
                return level;
            }
        }

        /// <summary>
        /// Name of the user's level.
        /// </summary>
        public string Role
        {
            get { return Level.ToString(); }
        }

        /// <summary>
        /// True when the user holds the role (case ignored).
        /// </summary>
        /// <param name="role">a UserLevel name</param>
        public bool IsInRole(string role)
        {
            foreach (string item in _allRoles)
            {
                if (string.Equals(item, role, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The level named by the string (a UserLevel name, case ignored, or its number);
        /// Administrator, the lowest, for anything else.
        /// </summary>
        /// <param name="level">level as given on the command line</param>
        public UserLevel ParseUserLevel(string level)
        {
            UserLevel result;
            if (level != null && Enum.TryParse<UserLevel>(level.Trim(), true, out result) && Enum.IsDefined(typeof(UserLevel), result))
            {
                return result;
            }
            return UserLevel.Administrator;
        }

        /// <summary>
        /// Tells what the user may do with an element from the element's access string, which has
        /// one character per user level, lowest level first (e.g. "NNWWW"): 'W' the user may see
        /// and change it, 'R' only see it, 'N' neither. The user's level picks the character; a
        /// string that is empty or too short for the level restricts nothing.
        /// </summary>
        /// <param name="userLevel">the element's access string</param>
        /// <param name="enabled">true when the user may change the element</param>
        /// <param name="visible">true when the user may see the element</param>
        public void GetCurrentUserRestrictions(string userLevel, out bool enabled, out bool visible)
        {
            int index = (int)Level;
            char access = (userLevel != null && index < userLevel.Length) ? char.ToUpperInvariant(userLevel[index]) : 'W';
            enabled = access == 'W';
            visible = access == 'W' || access == 'R';
        }
    }
}
