namespace LORVINOR.Foundation.Common
{
    /// <summary>
    /// User levels from the lowest to the highest. A level holds the roles of all levels below it.
    /// The position of a level is also the position of its character in an access string such as
    /// "NNWWW" (see User.GetCurrentUserRestrictions).
    /// </summary>
    public enum UserLevel
    {
        /// <summary>the customer's administrator</summary>
        Administrator,
        /// <summary>service technician</summary>
        Service,
        /// <summary>original equipment manufacturer</summary>
        OEM,
        /// <summary>the sensor's maker</summary>
        PF,
        /// <summary>developer</summary>
        Entwickler,
    }
}
