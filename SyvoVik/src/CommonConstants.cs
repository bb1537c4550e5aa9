namespace SyvoVik
{
    public class CommonConstants
    {
        /// <summary>
        /// Callers pass these values straight to the platform modules, so the order must stay as it
        /// is.
        /// </summary>
        public enum WatchName
        {
            GPW_2000,   // Frogman
            GR_B100,    // Rangeman
            GWR_B1000,	// Rangeman
            GPR_B1000,	// Rangeman
            GBA_800,	// Step Tracker
            GBD_800,	// Step Tracker
            GMA_B800,	// Step Tracker
            GMW_B5000,	// Step Tracker
            GW_B5600,	// Step Tracker
            GG_B100,	// GravityMaster
            GMD_B800,	// Step Tracker
            GWF_A1000,	// TimeZone
            GR_B200,    // Rangeman 4.0
            GST_B400,   // Step Tracker 4.0
            /// <summary>
            /// Fallback value for a model outside this list.
            /// </summary>
            Unknown,
            MUDMAN,
            COMMODORE,
            RISEMAN,
            CAPTAIN,
            BURGMAN,
            RANGEMAN,
            MASTERMARINER,
            AVIATION,
            MENSING_WATCH,
            MUDMASTER,
            RANGEMAN3,
            GBD100,
            GPR_H1000,
            GSQ_S110
        };
    }
}
