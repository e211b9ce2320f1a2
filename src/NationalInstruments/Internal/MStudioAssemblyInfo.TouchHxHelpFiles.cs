using System;
using System.Resources;

namespace NationalInstruments.Internal
{
    internal class MStudioAssemblyInfo
    {
        /// <remarks>
        /// NOTE: Only edit this version string manually if it needs to be changed for the next release.
        /// Otherwise, assembly versions take part in our patching scheme and should not be changed manually.
        /// </remarks>
        public const string Version = "13.0.35.193";

        /// <summary>
        /// The date that the current code snapshot went out for beta and is gated for expiration.
        /// </summary>
        internal static readonly DateTime StartDate = new DateTime(2012, 07, 01);

        /// <summary>
        /// The date that this beta expires.
        /// </summary>
        internal static readonly DateTime ExpireDate = new DateTime(2013, 5, 1);

        /// <summary>
        /// Tests if the beta package has expired
        /// </summary>
        /// <returns>True if expired, false otherwise.</returns>
        public static bool IsBetaExpired()
        {
            DateTime now = DateTime.Now;

            return (now >= ExpireDate || now < StartDate);
        }
    }
}
