/*
 * Maps each listed watch model enum value to its display name, which is the enum identifier with
 * the underscore replaced by a hyphen.
 */
namespace SyvoVik
{
    public static class WatchNameExtend
    {
        /// <summary>
        /// Extension method, so callers write watchName.GetName(); the switch has fourteen cases
        /// and no default branch.
        /// </summary>
        public static string GetName(this CommonConstants.WatchName watchName)
        {
            // Values with no case below skip the switch and return this initial value unchanged,
            // so a new enum member needs its own case here.
            string result = "";
            // For example, GR_B100 matches its case and returns GR-B100; GST_B400 returns
            // GST-B400.
            switch (watchName)
            {
                case CommonConstants.WatchName.GPW_2000:
                    result = "GPW-2000";
                    break;
                case CommonConstants.WatchName.GR_B100:
                    result = "GR-B100";
                    break;
                case CommonConstants.WatchName.GWR_B1000:
                    result = "GWR-B1000";
                    break;
                case CommonConstants.WatchName.GPR_B1000:
                    result = "GPR-B1000";
                    break;
                case CommonConstants.WatchName.GBA_800:
                    result = "GBA-800";
                    break;
                case CommonConstants.WatchName.GBD_800:
                    result = "GBD-800";
                    break;
                case CommonConstants.WatchName.GMA_B800:
                    result = "GMA-B800";
                    break;
                case CommonConstants.WatchName.GMW_B5000:
                    result = "GMW-B5000";
                    break;
                case CommonConstants.WatchName.GW_B5600:
                    result = "GW-B5600";
                    break;
                case CommonConstants.WatchName.GMD_B800:
                    result = "GMD-B800";
                    break;
                case CommonConstants.WatchName.GWF_A1000:
                    result = "GWF-A1000";
                    break;
                case CommonConstants.WatchName.GR_B200:
                    result = "GR-B200";
                    break;
                case CommonConstants.WatchName.GG_B100:
                    result = "GG-B100";
                    break;
                case CommonConstants.WatchName.GST_B400:
                    result = "GST-B400";
                    break;
            }
            // Single exit point: each case only assigns result and breaks.
            return result;
        }
    }
}
