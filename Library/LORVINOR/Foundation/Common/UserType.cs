using System;
using System.Collections.Generic;

namespace LORVINOR.Foundation.Common
{
    /// <summary>
    /// A user as given on the command line: name, password and level.
    /// </summary>
    public class UserType
    {
        /// <summary>
        /// Creates the user.
        /// </summary>
        /// <param name="name">user name</param>
        /// <param name="password">password</param>
        /// <param name="level">user level</param>
        public UserType(string name, string password, UserLevel level)
        {
            Name = name;
            Password = password;
            Level = level;
        }

        /// <summary>user name</summary>
        public string Name { get; private set; }

        /// <summary>password</summary>
        public string Password { get; private set; }

        /// <summary>user level</summary>
        public UserLevel Level { get; private set; }

        /// <summary>
        /// The names of the user's level and of all levels below it, lowest first; null when the
        /// level is not one of UserLevel's members.
        /// </summary>
        public string[] AllUserRoles()
        {
            if (!Enum.IsDefined(typeof(UserLevel), Level))
            {
                return null;
            }
            List<string> roles = new List<string>();
            for (UserLevel level = UserLevel.Administrator; level <= Level; level++)
            {
                roles.Add(level.ToString());
            }
            return roles.ToArray();
        }
    }
}
