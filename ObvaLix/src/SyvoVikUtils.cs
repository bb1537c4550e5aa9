/*
 * Translates DORDARIO_Lib watch model values into the CommonConstants.WatchName enum used on the
 * SyvoVik side, as a static lookup with no state of its own.
 */
using SyvoVik;

namespace ObvaLix
{
    public class SyvoVikUtils
    {
        /// <summary>
        /// Maps each of the fourteen listed models to a name. Several pairs differ in spelling, for
        /// example Mennus becomes MUDMASTER and FrogMan becomes GPW_2000, so the mapping cannot be
        /// derived from the enum names. Any model without a case returns Unknown rather than
        /// throwing, so callers must be ready to handle Unknown.
        /// </summary>
        public static CommonConstants.WatchName ConvertWatchName(DORDARIO_Lib.WatchConstants.WatchModel watchModel)
        {
            switch (watchModel)
            {
                case DORDARIO_Lib.WatchConstants.WatchModel.FrogMan:
                    return CommonConstants.WatchName.GPW_2000;
                case DORDARIO_Lib.WatchConstants.WatchModel.Mudman:
                    return CommonConstants.WatchName.MUDMAN;
                case DORDARIO_Lib.WatchConstants.WatchModel.Gravitymaster:
                    return CommonConstants.WatchName.GG_B100;
                case DORDARIO_Lib.WatchConstants.WatchModel.Commodore:
                    return CommonConstants.WatchName.COMMODORE;
                case DORDARIO_Lib.WatchConstants.WatchModel.Riseman:
                    return CommonConstants.WatchName.RISEMAN;
                case DORDARIO_Lib.WatchConstants.WatchModel.Captain:
                    return CommonConstants.WatchName.CAPTAIN;
                case DORDARIO_Lib.WatchConstants.WatchModel.Burgman:
                    return CommonConstants.WatchName.BURGMAN;
                case DORDARIO_Lib.WatchConstants.WatchModel.Rangeman:
                    return CommonConstants.WatchName.RANGEMAN;
                case DORDARIO_Lib.WatchConstants.WatchModel.Mastermariner:
                    return CommonConstants.WatchName.MASTERMARINER;
                case DORDARIO_Lib.WatchConstants.WatchModel.Aviation:
                    return CommonConstants.WatchName.AVIATION;
                case DORDARIO_Lib.WatchConstants.WatchModel.MensingWatch:
                    return CommonConstants.WatchName.MENSING_WATCH;
                case DORDARIO_Lib.WatchConstants.WatchModel.Mennus:
                    return CommonConstants.WatchName.MUDMASTER;
                case DORDARIO_Lib.WatchConstants.WatchModel.Rangeman3:
                    return CommonConstants.WatchName.RANGEMAN3;
                case DORDARIO_Lib.WatchConstants.WatchModel.Gbd100:
                    return CommonConstants.WatchName.GBD100;
                default:
                    return CommonConstants.WatchName.Unknown;
            }
        }
    }
}
