using System;


namespace NationalInstruments.Internal
{
    /// <summary>
    /// Assembly version numbering
    /// </summary>
    internal class MStudioAssemblyInfo
    {
        /// <summary>
        /// Version for MStudio
        /// </summary>
        public const string Version = "13.0.40.178";

        // MStudio dates for beta and expire
        internal readonly static DateTime StartDate = new DateTime(2012, 7, 1);
        internal readonly static DateTime ExpireDate = new DateTime(2013, 5, 1);

        /// <summary>
        /// Returns true if the current date is on or after the expiration date, or before the start date.
        /// </summary>
        static public bool IsBetaExpired()
        {
            DateTime now = System.DateTime.Now;

            return (now >= ExpireDate
                    || now < StartDate);
        }
    }

}
