/*
 * Supplies the app's look as lookup tables: text and background colors, font names, image resource
 * names, fixed texts, a base theme mode, numeric sizes and opacities. The constructor fills one
 * dictionary per category once, and each overridden DordarioTheme getter answers by indexing the
 * matching dictionary with a string key. Keys come from two places: the public constants declared
 * here and theme-key constants on the Dordario controls. Both kinds go into the same maps, so
 * library controls and app screens query one instance the same way. A key is answered only by the
 * getter whose dictionary holds it, and an absent key makes that getter throw instead of falling
 * back to a default.
 */
using System.Collections.Generic;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Overrides the eight DordarioTheme getters. Each override returns only from its own
    /// dictionary and never calls the base implementation, so every value the theme exposes must be
    /// listed in the constructor below.
    /// </summary>
    public class AppTheme : DordarioTheme
    {
        // Key 一覧 -----------------------------------
        public static readonly string COLOR_BACKGROUND = "COLOR_BACKGROUND";
        /// <summary>
        /// The dictionaries store and compare each constant's string value, not its field name,
        /// using the default case-sensitive ordinal string comparison. One key can sit in several
        /// dictionaries with unrelated values: COLOR_SEND_WATCH gives white from GetTextColor but
        /// red (227, 11, 32) from GetBackgroundColor. Other keys live in one map only. COLOR_CELL,
        /// for example, is only a background color, so GetTextColor(COLOR_CELL) throws
        /// KeyNotFoundException.
        /// </summary>
        public static readonly string COLOR_SEND_WATCH = "COLOR_SEND_WATCH";
        public static readonly string COLOR_GROUP_TITLE = "COLOR_GROUP_TITLE";
        public static readonly string COLOR_CELL = "COLOR_CELL";
        public static readonly string COLOR_CELL_TEXT = "COLOR_CELL_TEXT";
        public static readonly string COLOR_CELL_SUBTEXT = "COLOR_CELL_SUBTEXT";
        public static readonly string COLOR_CELL_BLUETEXT = "COLOR_CELL_BLUETEXT";
        public static readonly string COLOR_CELL_FATALTEXT = "COLOR_CELL_FATALTEXT";
        public static readonly string COLOR_DESCRIPTION_TEXT = "COLOR_DESCRIPTION_TEXT";
        public static readonly string COLOR_BACKGROUND_OVERLAY = "COLOR_BACKGROUND_OVERLAY";
        public static readonly string COLOR_SETTING_LINE_BUTTONS = "COLOR_SETTING_LINE_BUTTONS";        
        public static readonly string COLOR_GUIDE_POP_BACKGROUND = "COLOR_GUIDE_POP_BACKGROUND";
        public static readonly string COLOR_GUIDE_POP_TEXT = "COLOR_GUIDE_POP_TEXT";
        public static readonly string COLOR_GUIDE_CATE_ON = "COLOR_GUIDE_CATE_ON";
        public static readonly string COLOR_GUIDE_CATE_OFF = "COLOR_GUIDE_CATE_OFF";
        public static readonly string COLOR_GUIDE_BALLOON_TITLE = "COLOR_GUIDE_BALLOON_TITLE";
        public static readonly string COLOR_GUIDE_BALLOON_TITLE_VOID = "COLOR_GUIDE_BALLOON_TITLE_VOID";
        public static readonly string COLOR_GUIDE_BALLOON_DETAIL = "COLOR_GUIDE_BALLOON_DETAIL";
        public static readonly string COLOR_GUIDE_BALLOON_DETAIL_VOID = "COLOR_GUIDE_BALLOON_DETAIL_VOID";
        public static readonly string COLOR_POPUP = "COLOR_POPUP";
        public static readonly string COLOR_POPUP_BASE = "COLOR_POPUP_BASE";
        public static readonly string COLOR_POPUP_BACKGROUND = "COLOR_POPUP_BACKGROUND";
        public static readonly string COLOR_POPUP_BORDER = "COLOR_POPUP_BORDER";
        public static readonly string COLOR_POPUP_OVERLAY_BACKGROUND = "COLOR_POPUP_OVERLAY_BACKGROUND";
        public static readonly string COLOR_BACKGROUND_ENTRY = "COLOR_BACKGROUND_ENTRY";

        public static readonly string COLOR_WORLD_GROUP_TITLE = "COLOR_WORLD_GROUP_TITLE";
        public static readonly string COLOR_WORLD_CELL_TEXT = "COLOR_WORLD_CELL_TEXT";
        public static readonly string COLOR_WORLD_CELL_SUBTEXT = "COLOR_WORLD_CELL_SUBTEXT";
        public static readonly string COLOR_WORLD_LIST_INDEX = "COLOR_WORLD_LIST_INDEX";
        public static readonly string COLOR_WORLD_AREA_TEXT = "COLOR_WORLD_AREA_TEXT";
        public static readonly string COLOR_WORLD_AREA_SUBTEXT = "COLOR_WORLD_AREA_SUBTEXT";
        public static readonly string COLOR_WORLD_AREA_BACKGROUND = "COLOR_WORLD_AREA_BACKGROUND";
        public static readonly string COLOR_WORLD_AREA_BORDER = "COLOR_WORLD_AREA_BORDER";
        public static readonly string COLOR_WORLD_INFO_BACKGROUND = "COLOR_WORLD_INFO_BACKGROUND";
        public static readonly string COLOR_WORLD_HOME_UNSELECT = "COLOR_WORLD_HOME_UNSELECT";
        public static readonly string COLOR_WORLD_HOME_SELECTED = "COLOR_WORLD_HOME_SELECTED";
        public static readonly string COLOR_WORLD_HOME_TIMEZONE = "COLOR_WORLD_HOME_TIMEZONE";
        public static readonly string COLOR_WORLD_HOME_DST = "COLOR_WORLD_HOME_DST";
        public static readonly string COLOR_WORLD_HOME_SUMMERTIME = "COLOR_WORLD_HOME_SUMMERTIME";
        public static readonly string COLOR_WORLD_ALTER_TEXT = "COLOR_WORLD_ALTER_TEXT";

        public static readonly string COLOR_NAVIGATIONBAR_SEPARATOR = "COLOR_NAVIGATIONBAR_SEPARATOR";

        public static readonly string COLOR_SLIDER_THUMB = "COLOR_SLIDER_THUMB";
        public static readonly string COLOR_SLIDER_MIN_TRACK = "COLOR_SLIDER_MIN_TRACK";
        public static readonly string COLOR_SLIDER_MAX_TRACK = "COLOR_SLIDER_MAX_TRACK";

        /// <summary>
        /// These world-map constants carry values without the MAP part: COLOR_WORLD_MAP_BACKGROUND
        /// is "COLOR_WORLD_BACKGROUND", and the two dot keys are "COLOR_WORLD_DOT_CITY" and
        /// "COLOR_WORLD_DOT_SEA". Callers must pass the field, because a literal spelled from the
        /// field name would match no entry and the getter would throw.
        /// </summary>
        public static readonly string COLOR_WORLD_MAP_BACKGROUND = "COLOR_WORLD_BACKGROUND";
        public static readonly string COLOR_WORLD_MAP_DOT_CITY = "COLOR_WORLD_DOT_CITY";
        public static readonly string COLOR_WORLD_MAP_DOT_SEA = "COLOR_WORLD_DOT_SEA";
        public static readonly string COLOR_WORLD_MAP_SELECTED_CITY = "COLOR_WORLD_MAP_SELECTED_CITY";
        /// <summary>
        /// Each selected or plain city key has a matching _BASE key. The plain key is a text color
        /// (white) and the _BASE key is a background color (transparent), so a city label needs two
        /// calls to two different getters.
        /// </summary>
        public static readonly string COLOR_WORLD_MAP_SELECTED_CITY_BASE = "COLOR_WORLD_MAP_SELECTED_CITY_BASE";
        public static readonly string COLOR_WORLD_MAP_CITY = "COLOR_WORLD_MAP_CITY";
        public static readonly string COLOR_WORLD_MAP_CITY_BASE = "COLOR_WORLD_MAP_CITY_BASE";
        public static readonly string COLOR_WORLD_LOADING_COVER = "COLOR_WORLD_LOADING_COVER";
        public static readonly string COLOR_WORLD_SENDING_TEXT = "COLOR_WORLD_SENDING_TEXT";

        public static readonly string COLOR_UNSET_BUTTON = "COLOR_UNSET_BUTTON";

        public static readonly string COLOR_STATUS_CARD_TEXT = "COLOR_STATUS_CARD_TEXT";
        public static readonly string COLOR_STATUS_CHEVRON_BUTTON = "COLOR_STATUS_CHEVRON_BUTTON";
        public static readonly string COLOR_STATUS_PAGE_TAB_ACTIVE = "COLOR_STATUS_PAGE_TAB_ACTIVE";
        public static readonly string COLOR_STATUS_PAGE_TAB_INACTIVE = "COLOR_STATUS_PAGE_TAB_INACTIVE";
        public static readonly string COLOR_STATUS_ADJUST_TEXT = "COLOR_STATUS_ADJUST_TEXT";
        public static readonly string COLOR_STATUS_ADJUST_UNDER = "COLOR_STATUS_ADJUST_UNDER";
        public static readonly string COLOR_STATUS_ADJUST_SEPARATOR = "COLOR_STATUS_ADJUST_SEPARATOR";
        public static readonly string COLOR_STATUS_CHARGE_UNDER = "COLOR_STATUS_CHARGE_UNDER";
        public static readonly string COLOR_STATUS_UPDATE_SEPARATOR = "COLOR_STATUS_UPDATE_SEPARATOR";
        public static readonly string COLOR_STATUS_UPDATE_LIST_HEADER = "COLOR_STATUS_UPDATE_LIST_HEADER";
        public static readonly string COLOR_STATUS_TIME_TEXT = "COLOR_STATUS_TIME_TEXT";
        public static readonly string COLOR_STATUS_CHECK_BTN = "COLOR_STATUS_CHECK_BTN";
        
        public static readonly string COLOR_UTILITY_CHEVRON_BUTTON = "COLOR_UTILITY_CHEVRON_BUTTON";

        public static readonly string COLOR_PRIVACY_NOTICE_BASE_BORDER = "COLOR_PRIVACY_NOTICE_BASE_BORDER";

        public static readonly string COLOR_COMPLETE_CELEBRATION_TEXT = "COLOR_COMPLETE_CELEBRATION_TEXT";

        /// <summary>
        /// Both send keys appear in both color maps. GetTextColor gives white for each, and
        /// GetBackgroundColor separates them: "#44030a" for the disabled state and "#3874E6" for
        /// the button.
        /// </summary>
        public static readonly string COLOR_SEND_DISABLED = "COLOR_SEND_DISABLED";
        public static readonly string COLOR_SEND_BUTTON = "COLOR_SEND_BUTTON";

        public static readonly string COLOR_PRIVACY_ABLED = "COLOR_PRIVACY_ABLED";
        public static readonly string COLOR_PRIVACY_DISABLED = "COLOR_PRIVACY_DISABLED";

        /// <summary>
        /// Font keys resolve to font-name constants on DordarioLabel, and many keys share one face.
        /// FONT_ALPHA_MEDIUM, FONT_WORLD_CITY_NAME, FONT_CITY_VIEW and FONT_WORLD_SENDING_TIME all
        /// give HELVETICA_NEUE_MEDIUM. To restyle one screen, change that key's entry in the font
        /// map, not the shared DordarioLabel constant, which would change every key that points at
        /// it.
        /// </summary>
        public static readonly string FONT_HIRA_W6 = "FONT_HIRA_W6";
        public static readonly string FONT_CO2_REGULAR = "FONT_CO2_REGULAR";
        public static readonly string FONT_ALPHA_REGULAR = "FONT_ALPHA_REGULAR";
        public static readonly string FONT_ALPHA_MEDIUM = "FONT_ALPHA_MEDIUM";
        public static readonly string FONT_ALPHA_LIGHT = "FONT_ALPHA_LIGHT";
        public static readonly string FONT_WORLD_CITY_NAME = "FONT_WORLD_CITY_NAME";
        public static readonly string FONT_CITY_VIEW = "FONT_CITY_VIEW";
        public static readonly string FONT_CITY_VIEW_TIME = "FONT_CITY_VIEW_TIME";
        public static readonly string FONT_CITY_VIEW_UTC = "FONT_CITY_VIEW_UTC";
        public static readonly string FONT_CITY_VIEW_SUMMERTIME = "FONT_CITY_VIEW_SUMMERTIME";
        public static readonly string FONT_WORLD_HOME_SUMMERTIME = "FONT_WORLD_HOME_SUMMERTIME";
        public static readonly string FONT_WORLD_SENDING_DATE = "FONT_WORLD_SENDING_DATE";
        public static readonly string FONT_WORLD_SENDING_TIME = "FONT_WORLD_SENDING_TIME";
        public static readonly string FONT_OSWALD_BOLD = "FONT_OSWALD_BOLD";

        /// <summary>
        /// Image keys resolve through GetImageString to plain resource-name strings. The theme only
        /// returns the name, and finding and loading the image file is left to whoever receives it.
        /// </summary>
        public static readonly string IMAGE_SEND_WATCH_ANALOG = "IMAGE_SEND_WATCH_ANALOG";
        public static readonly string IMAGE_SEND_WATCH_FULLDIGITAL = "IMAGE_SEND_WATCH_FULLDIGITAL";
        public static readonly string IMAGE_SEND_WATCH_5600 = "IMAGE_SEND_WATCH_5600";
        public static readonly string IMAGE_ADJUST_GUIDE = "IMAGE_ADJUST_GUIDE";

        public static readonly string IMAGE_DST = "IMAGE_DST";
        public static readonly string IMAGE_WORLD_HOME_DST = "IMAGE_WORLD_HOME_DST";
        public static readonly string IMAGE_SETTING_INDICATOR = "IMAGE_SETTING_INDICATOR";
        public static readonly string IMAGE_CELL_CHECK = "IMAGE_CELL_CHECK";

        public static readonly string IMAGE_SOUND_OFF = "IMAGE_SOUND_OFF";
        public static readonly string IMAGE_SOUND_MAX = "IMAGE_SOUND_MAX";

        public static readonly string IMAGE_WATCH_FULLDIGITAL = "IMAGE_WATCH_FULLDIGITAL";
        public static readonly string IMAGE_WATCH_ANALOG = "IMAGE_WATCH_ANALOG";
        public static readonly string IMAGE_WATCH_DIGITAL = "IMAGE_WATCH_DIGITAL";
        public static readonly string IMAGE_WATCH_5600 = "IMAGE_WATCH_5600";
        public static readonly string IMAGE_WATCH_ADD_WATCH = "IMAGE_WATCH_ADD_WATCH";
        /// <summary>
        /// IMAGE_WATCH_ANOTHER_WATCH and IMAGE_BARBUTTON_EXCHANGE map to the same name,
        /// "cmn_barbutton_exchange". Changing the file behind that name changes both uses, while
        /// changing one entry splits them.
        /// </summary>
        public static readonly string IMAGE_WATCH_ANOTHER_WATCH = "IMAGE_WATCH_ANOTHER_WATCH";
        public static readonly string IMAGE_DISCONNECT = "IMAGE_DISCONNECT";
        public static readonly string IMAGE_WORLD_MARKER = "IMAGE_WORLD_MARKER";
        public static readonly string IMAGE_WORLD_FAVORITE = "IMAGE_WORLD_FAVORITE";
        public static readonly string IMAGE_WORLD_FAVORITE_SELECTED = "IMAGE_WORLD_FAVORITE_SELECTED";

        public static readonly string IMAGE_BARBUTTON_LIST = "IMAGE_BARBUTTON_LIST";
        public static readonly string IMAGE_BARBUTTON_SEARCH = "IMAGE_BARBUTTON_SEARCH";
        public static readonly string IMAGE_BARBUTTON_SETTING = "IMAGE_BARBUTTON_SETTING";
        public static readonly string IMAGE_BARBUTTON_EXCHANGE = "IMAGE_BARBUTTON_EXCHANGE";
        public static readonly string IMAGE_BARBUTTON_CLOSE = "IMAGE_BARBUTTON_CLOSE";

        /// <summary>
        /// Battery levels map to image suffixes in reverse. LEVEL1 gives "cmn_icon_battery_6" and
        /// LEVEL5 gives "cmn_icon_battery_2", so level n uses suffix 7 − n; for example, LEVEL3 → 7
        /// − 3 = 4. UNKNOWN uses suffix 0, CHARGETRY reuses LEVEL5's suffix 2, and CHARGENOW uses
        /// suffix 1.
        /// </summary>
        public static readonly string IMAGE_BATTERY_UNKNOWN = "IMAGE_BATTERY_UNKNOWN";
        public static readonly string IMAGE_BATTERY_LEVEL1 = "IMAGE_BATTERY_LEVEL1";
        public static readonly string IMAGE_BATTERY_LEVEL2 = "IMAGE_BATTERY_LEVEL2";
        public static readonly string IMAGE_BATTERY_LEVEL3 = "IMAGE_BATTERY_LEVEL3";
        public static readonly string IMAGE_BATTERY_LEVEL4 = "IMAGE_BATTERY_LEVEL4";
        public static readonly string IMAGE_BATTERY_LEVEL5 = "IMAGE_BATTERY_LEVEL5";
        public static readonly string IMAGE_BATTERY_LEVEL5_CHARGETRY = "IMAGE_BATTERY_LEVEL5_CHARGETRY";
        public static readonly string IMAGE_BATTERY_LEVEL5_CHARGENOW = "IMAGE_BATTERY_LEVEL5_CHARGENOW";

        public static readonly string IMAGE_WORLD_SELECT_BASE = "IMAGE_WORLD_SELECT_BASE";
        public static readonly string IMAGE_WORLD_LOADING_DIAL = "IMAGE_WORLD_LOADING_DIAL";
        public static readonly string IMAGE_WORLD_CITY_NAME_BASE_RIGHT = "IMAGE_WORLD_CITY_NAME_BASE_RIGHT";
        public static readonly string IMAGE_WORLD_CITY_NAME_BASE_LEFT = "IMAGE_WORLD_CITY_NAME_BASE_LEFT";
        public static readonly string IMAGE_WORLD_INFO_TOP_BAR = "IMAGE_WORLD_INFO_TOP_BAR";

        public static readonly string IMAGE_WORLD_ALTER_BACKGROUND = "IMAGE_WORLD_ALTER_BACKGROUND";
        public static readonly string IMAGE_NAVIGATION_BAR_BG = "IMAGE_NAVIGATION_BAR_BG";

        public static readonly string IMAGE_STATUS_GRAPH_POINT = "IMAGE_STATUS_GRAPH_POINT";
        public static readonly string IMAGE_SWITCH_TRACK = "IMAGE_SWITCH_TRACK";
        public static readonly string IMAGE_SWITCH_THUMB = "IMAGE_SWITCH_THUMB";


        /// <summary>
        /// Size keys are read through GetSize as plain doubles. The theme attaches no unit, so the
        /// consumer decides how to apply each number.
        /// </summary>
        public static readonly string SIZE_WORLD_SELECTED_CITY_NAME = "SIZE_WORLD_SELECTED_CITY_NAME";
        /// <summary>
        /// The value is "SIZE_WORLD_FOCUSED_CITY_NAME", so the plain city-name size is stored under
        /// that string. It is 10, against 12 for SIZE_WORLD_SELECTED_CITY_NAME.
        /// </summary>
        public static readonly string SIZE_WORLD_CITY_NAME = "SIZE_WORLD_FOCUSED_CITY_NAME";
        /// <summary>
        /// Despite the SIZE_ prefix this holds an alpha. It is read through GetSize, which returns
        /// 0.5, not through GetOpacity, which holds no entry for it and would throw.
        /// </summary>
        public static readonly string SIZE_WORLD_LOADING_COVER_ALPHA = "SIZE_WORLD_LOADING_COVER_ALPHA";
        public static readonly string SIZE_WORLD_SENDING_TIME = "SIZE_WORLD_SENDING_TIME";
        public static readonly string SIZE_WORLD_SENDING_ALTER_CITY_NAME = "SIZE_WORLD_SENDING_ALTER_CITY_NAME";
        public static readonly string SIZE_WORLD_INFO_CITY_NAME = "SIZE_WORLD_INFO_CITY_NAME";
        public static readonly string SIZE_WORLD_INFO_COUNTRY_NAME = "SIZE_WORLD_INFO_COUNTRY_NAME";
        public static readonly string SIZE_WORLD_INFO_DATE = "SIZE_WORLD_INFO_DATE";
        public static readonly string SIZE_WORLD_INFO_TIMEZONE = "SIZE_WORLD_INFO_TIMEZONE";
        public static readonly string SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK = "SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK";
        public static readonly string SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK_SECOND = "SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK_SECOND";
        public static readonly string SIZE_WORLD_INFO_SELECTED_MODE_CLOCK = "SIZE_WORLD_INFO_SELECTED_MODE_CLOCK";
        public static readonly string SIZE_WORLD_INFO_SELECTED_MODE_CLOCK_SECOND = "SIZE_WORLD_INFO_SELECTED_MODE_CLOCK_SECOND";

        /// <summary>
        /// The only opacity key. GetOpacity returns 0.3 for it and throws KeyNotFoundException for
        /// every other key.
        /// </summary>
        public static readonly string OPACITY_DIMMED_CONTROL = "OPACITY_DIMMED_CONTROL";

        // -----------------------------------
        // 値の設定
        // -----------------------------------

        private Dictionary<string, Color> mTextColor;
        /// <summary>
        /// Background colors pick a Color.FromRgba overload by argument types. FromRgba(0, 0, 0,
        /// 0.7) has a fractional alpha, so all four arguments become doubles and alpha 0.7 means
        /// 70% opaque black (COLOR_BACKGROUND_OVERLAY, COLOR_POPUP_BASE). FromRgba(15, 15, 15, 76)
        /// is all integers, so alpha is on the 0–255 scale: 76 / 255 ≈ 0.30. FromHex accepts digits
        /// with or without a leading '#', as in "#202020" and "444444". Several control keys, such
        /// as DordarioLabel.ThemeKey, appear here and in the text map with different values.
        /// </summary>
        private Dictionary<string, Color> mBackgroundColor;
        /// <summary>
        /// Maps the app's FONT_ keys to font-name strings from DordarioLabel. Unlike the color
        /// maps, it holds no control theme keys, so GetDesignFont answers only for the FONT_
        /// constants.
        /// </summary>
        private Dictionary<string, string> mDesignFont;
        /// <summary>
        /// Image entries may hold null on purpose. DordarioNavigationBar.ThemeRightImageKey, both
        /// IMAGE_WORLD_CITY_NAME_BASE keys and IMAGE_NAVIGATION_BAR_BG are present with a null
        /// value, so GetImageString returns null for them instead of throwing. Callers must
        /// therefore handle null as "no image" separately from a missing key.
        /// </summary>
        private Dictionary<string, string> mImageString;
        /// <summary>
        /// Holds only two texts. The demo escape button's label is a fixed literal, while the
        /// navigation bar's cancel text is read from AppResources.cancel. That resource is read
        /// once when the constructor runs, so a culture change after construction is not reflected
        /// until a new AppTheme is built.
        /// </summary>
        private Dictionary<string, string> mText;
        /// <summary>
        /// Holds a single entry that sets DordarioListView.ThemeKey to BaseThemeColor.Dark. Any
        /// other key passed to GetBaseThemeColor throws.
        /// </summary>
        private Dictionary<string, BaseThemeColor> mBaseThemeColor;
        /// <summary>
        /// Size values keyed by the SIZE_ constants. The world info clock sizes come in pairs, with
        /// the seconds at half the main size in both modes: 60 and 30 by default, 50 and 25 when
        /// selected.
        /// </summary>
        private Dictionary<string, double> mSize;
        private Dictionary<string, double> mOpacity;

        /// <summary>
        /// Builds every table eagerly with collection initializers, which call Add for each entry.
        /// Listing a key twice in one initializer throws ArgumentException here, and no theme
        /// instance is produced. The same key in different dictionaries is allowed, since each
        /// initializer fills its own map. No method in this class writes to the maps afterward, so
        /// values are fixed for the instance's lifetime.
        /// </summary>
        public AppTheme()
        {
            // Text colors mostly use Color.FromRgb with integer channels from 0 to 255; for
            // example, (119, 119, 119) is the mid grey for group titles and secondary cell text.
            // FromRgba(204, 204, 204, 128) is all integers, so its alpha is on the 0–255 scale,
            // and 128 / 255 ≈ 0.50 opacity. FromRgba(255, 255, 255, 0.3) has a fractional last
            // argument, so it takes the double overload, where alpha 0.3 is read as a fraction.
            mTextColor = new Dictionary<string, Color>
            {
                { DordarioLabel.ThemeKey, Color.White },
                { DordarioButton.ThemeKey, Color.White },
                { DordarioDateView.ThemeKey, Color.White },
                { DordarioDigitalClockView.ThemeKey, Color.White },
                { DordarioEntry.ThemeKey, Color.White },
                { DordarioHomeStatusGraphView.ThemeKey_Label, Color.Black },

                { COLOR_SEND_WATCH, Color.White},

                { COLOR_GROUP_TITLE, Color.FromRgb(119, 119, 119)},
                { COLOR_CELL_TEXT, Color.White},
                { COLOR_CELL_SUBTEXT, Color.FromRgb(119, 119, 119)},
                { COLOR_CELL_BLUETEXT, Color.FromRgb(0, 168, 255)},
                { COLOR_CELL_FATALTEXT, Color.FromRgb(227, 11, 32)},
                { COLOR_DESCRIPTION_TEXT, Color.FromRgb(170, 170, 170)},

                //DemoEscapeButton
                { DordarioDemoEscapeButton.ThemeKey, Color.White },

                { DordarioNavigationBar.ThemeKey, Color.FromRgb(255, 255, 255) },
                { DordarioNavigationBar.ThemeIndicatorColor, Color.White },

                { DordarioSearchBar.ThemeKey, Color.White },
                { DordarioSearchBar.ThemeIconSearchColorKey, Color.White },
                { DordarioSearchBar.ThemePlaceholderColorKey, Color.FromRgba(255, 255, 255, 0.3) },

                { COLOR_POPUP , Color.FromRgb(51, 51, 51)},

                { COLOR_WORLD_GROUP_TITLE, Color.White },

                { COLOR_WORLD_CELL_TEXT, Color.White },
                { COLOR_WORLD_CELL_SUBTEXT, Color.FromRgb(170, 170, 170) },

                { COLOR_WORLD_LIST_INDEX, Color.White },
                { COLOR_WORLD_AREA_TEXT, Color.White },
                { COLOR_WORLD_AREA_SUBTEXT, Color.FromRgb(153, 153, 153) },

                { COLOR_WORLD_HOME_UNSELECT, Color.FromRgb(69, 69, 69) },
                { COLOR_WORLD_HOME_SELECTED, Color.FromRgb(141, 28, 28) },
                { COLOR_WORLD_HOME_TIMEZONE, Color.White },
                { COLOR_WORLD_HOME_DST, Color.Black },
                { COLOR_WORLD_HOME_SUMMERTIME, Color.FromRgb(170, 170, 170) },

                { COLOR_WORLD_ALTER_TEXT, Color.FromRgba(204, 204, 204, 128) },

                { COLOR_GUIDE_CATE_ON, Color.White },
                { COLOR_GUIDE_CATE_OFF, Color.White },
                { COLOR_GUIDE_POP_TEXT, Color.FromRgb(227, 11, 32) },

                { COLOR_GUIDE_BALLOON_TITLE, Color.FromRgb(227, 11, 32) },
                { COLOR_GUIDE_BALLOON_TITLE_VOID, Color.White },
                { COLOR_GUIDE_BALLOON_DETAIL, Color.White },
                { COLOR_GUIDE_BALLOON_DETAIL_VOID, Color.White },

                { COLOR_UNSET_BUTTON, Color.White },

                { COLOR_STATUS_CARD_TEXT, Color.Black},

                { COLOR_STATUS_CHEVRON_BUTTON, Color.FromRgb(227, 11, 32) },

                { COLOR_STATUS_ADJUST_TEXT, Color.White },

                { COLOR_STATUS_UPDATE_LIST_HEADER , Color.White},

                { COLOR_STATUS_TIME_TEXT, Color.FromRgb(204, 204, 204) },

                { COLOR_STATUS_CHECK_BTN , Color.FromRgb(188, 102, 0)},

                { COLOR_UTILITY_CHEVRON_BUTTON, Color.FromRgb(227, 11, 32) },

                { COLOR_WORLD_MAP_SELECTED_CITY, Color.White },
                { COLOR_WORLD_MAP_CITY, Color.White },
                { COLOR_WORLD_SENDING_TEXT, Color.White},
                { COLOR_COMPLETE_CELEBRATION_TEXT, Color.FromRgb(26, 26, 26)},
                { COLOR_SEND_DISABLED, Color.White },
                { COLOR_SEND_BUTTON, Color.White },
            };


            // -----------------------------------
            // BackgroundColor 設定
            // -----------------------------------
            mBackgroundColor = new Dictionary<string, Color>
            {
                { DordarioLabel.ThemeKey, Color.Transparent },
                { DordarioButton.ThemeKey, Color.FromRgb(227, 11, 32) },
                { DordarioDateView.ThemeKey, Color.Transparent },
                { DordarioDigitalClockView.ThemeKey, Color.Transparent },
                { DordarioEntry.ThemeKey, Color.Transparent },
                { DordarioImageButton.ThemeKey, Color.Transparent },
                { DordarioSeparator.ThemeKey, Color.FromRgb(68, 68, 68) },
                { DordarioSettingLineButton.ThemeKey, Color.FromRgb(32, 32, 32) },
                { DordarioNavigationBarButton.ThemeKey, Color.Transparent },

                //DemoEscapeButton
                { DordarioDemoEscapeButton.ThemeKey, Color.FromRgba(15, 15, 15, 76) },
                { DordarioSwitch.ThemeKeyTrackOnKey, Color.FromRgb(227, 11, 32) },
                { DordarioSwitch.ThemeKeyTrackOffKey, Color.Black },

                //Graph
                { DordarioGraphImage.ThemeKey, Color.FromRgba(86, 86, 86, 255) },
                { DordarioGraphImage.ThemeKeyOffset, Color.FromRgb(32, 32, 32) },
                { DordarioGraphView.ThemeKeyLine, Color.FromRgb(157, 157, 157) },
                { DordarioGraphView.ThemeKeyCurrent, Color.FromRgb(227, 11, 32) },
                { DordarioHomeStatusGraphView.ThemeKey_CurrentLine, Color.Black }
                
                ,
                { COLOR_SETTING_LINE_BUTTONS, Color.FromRgb(32, 32, 32) },
                { COLOR_SEND_WATCH , Color.FromRgb(227, 11, 32)},
                { COLOR_CELL , Color.FromRgb(32, 32, 32)},
                { COLOR_BACKGROUND_OVERLAY, Color.FromRgba(0, 0, 0, 0.7) },

                { DordarioNavigationBar.ThemeKey, Color.FromRgb(0, 0, 0) },
                { COLOR_NAVIGATIONBAR_SEPARATOR, Color.FromRgb(68, 68, 68) },

                { DordarioSearchBar.ThemeKey, Color.FromRgb(68, 68, 68) },

                { COLOR_GUIDE_CATE_ON , Color.FromRgb(227, 11, 32)},
                { COLOR_GUIDE_CATE_OFF , Color.FromRgb(32, 32, 32)},
                { COLOR_GUIDE_POP_BACKGROUND, Color.FromRgba(0, 0, 0, 0.5)},

                { COLOR_POPUP , Color.FromRgb(51, 51, 51) },
                { COLOR_GUIDE_BALLOON_TITLE , Color.FromRgb(227, 11, 32)},
                { COLOR_POPUP_BASE , Color.FromRgba(0, 0, 0, 0.7)},
                { COLOR_POPUP_BACKGROUND , Color.FromRgb(0, 0, 0)},
                { COLOR_POPUP_BORDER, Color.FromRgb(125, 125, 125) },
                { COLOR_POPUP_OVERLAY_BACKGROUND, Color.FromRgb(0, 0, 0)},
                { COLOR_BACKGROUND_ENTRY, Color.FromRgb(68, 68, 68)},


                { COLOR_WORLD_GROUP_TITLE, Color.FromHex("#202020")},
                { COLOR_WORLD_AREA_BACKGROUND, Color.FromRgb(54, 54, 54) },
                { COLOR_WORLD_AREA_BORDER, Color.FromRgb(0, 0, 0)},

                { COLOR_WORLD_INFO_BACKGROUND, Color.Transparent },

                { COLOR_WORLD_HOME_DST, Color.White },

                { COLOR_UNSET_BUTTON , Color.FromRgb(227, 11, 32)},

                { COLOR_SLIDER_THUMB , Color.White},
                { COLOR_SLIDER_MIN_TRACK , Color.FromRgb(227, 11, 32)},
                { COLOR_SLIDER_MAX_TRACK , Color.FromRgb(119, 119, 119)},

                { COLOR_WORLD_MAP_BACKGROUND, Color.Black },
                { COLOR_WORLD_MAP_DOT_SEA, Color.Black },
                { COLOR_WORLD_MAP_DOT_CITY, Color.White },
                { COLOR_WORLD_MAP_SELECTED_CITY_BASE, Color.Transparent},
                { COLOR_WORLD_MAP_CITY_BASE, Color.Transparent},

                { COLOR_WORLD_LOADING_COVER, Color.Black },

                { COLOR_STATUS_PAGE_TAB_ACTIVE, Color.FromRgb(227, 11, 32)},
                { COLOR_STATUS_PAGE_TAB_INACTIVE, Color.FromRgb(32, 32, 32) },

                { COLOR_STATUS_ADJUST_UNDER, Color.FromRgb(32, 32, 32) },
                { COLOR_STATUS_ADJUST_SEPARATOR, Color.FromRgb(89, 84, 79)},

                { COLOR_STATUS_CHARGE_UNDER, Color.FromRgb(32, 32, 32) },
                { COLOR_STATUS_UPDATE_SEPARATOR , Color.FromRgb(68, 68, 68)},
                { COLOR_STATUS_UPDATE_LIST_HEADER , Color.FromRgb(51, 51, 51)},

                { COLOR_PRIVACY_NOTICE_BASE_BORDER , Color.FromHex("444444")},

                { COLOR_SEND_DISABLED, Color.FromHex("#44030a")},
                { COLOR_SEND_BUTTON, Color.FromHex("#3874E6")},

                { COLOR_PRIVACY_ABLED, Color.FromRgb(0, 80, 336) },
                { COLOR_PRIVACY_DISABLED, Color.FromRgb(0, 38, 119) }
            };
            // -----------------------------------
            // DesignFont 設定
            // -----------------------------------
            mDesignFont = new Dictionary<string, string>
            {
                { FONT_HIRA_W6, DordarioLabel.HIRA_KAKU_PRO_N_W6 },
                { FONT_CO2_REGULAR, DordarioLabel.CO2_REGULAR },
                { FONT_ALPHA_REGULAR, DordarioLabel.HELVETICA_NEUE_REGULAR },
                { FONT_ALPHA_MEDIUM, DordarioLabel.HELVETICA_NEUE_MEDIUM },
                { FONT_ALPHA_LIGHT, DordarioLabel.HELVETICA_NEUE_LIGHT },
                { FONT_WORLD_CITY_NAME, DordarioLabel.HELVETICA_NEUE_MEDIUM },
                { FONT_CITY_VIEW, DordarioLabel.HELVETICA_NEUE_MEDIUM },
                { FONT_CITY_VIEW_TIME, DordarioLabel.HELVETICA_NEUE_MEDIUM },
                { FONT_CITY_VIEW_UTC, DordarioLabel.HELVETICA_NEUE_REGULAR },
                { FONT_CITY_VIEW_SUMMERTIME, DordarioLabel.HELVETICA_NEUE_MEDIUM },
                { FONT_WORLD_HOME_SUMMERTIME , DordarioLabel.HELVETICA_NEUE_MEDIUM},
                { FONT_WORLD_SENDING_DATE , DordarioLabel.HELVETICA_NEUE_REGULAR},
                { FONT_WORLD_SENDING_TIME , DordarioLabel.HELVETICA_NEUE_MEDIUM},
                { FONT_OSWALD_BOLD, DordarioLabel.OSWALD_BOLD}
            };

            // -----------------------------------
            // ImageString 設定
            // -----------------------------------
            mImageString = new Dictionary<string, string>
            {
                { DordarioNavigationBar.ThemeLeftImageKey, "cmn_barbutton_back"},
                { DordarioNavigationBar.ThemeRightImageKey, null},
                { DordarioDemoEscapeButton.ThemeKey, "cmn_icon_close_demo"},

                { IMAGE_SEND_WATCH_ANALOG, "cmn_button_icon_send_watch_analog" },
                { IMAGE_SEND_WATCH_FULLDIGITAL, "cmn_button_icon_send_watch_fulldigital" },
                { IMAGE_SEND_WATCH_5600, "cmn_button_icon_send_watch_5600" },
                { IMAGE_ADJUST_GUIDE, "qx_sb1_zure_line" },

                { IMAGE_DST, "cmn_icon_dst" },
                { IMAGE_WORLD_HOME_DST, "cmn_selectbox_icon" },
                { IMAGE_SETTING_INDICATOR, "cmn_cell_disclosure_indicator" },
                { IMAGE_CELL_CHECK , "cmn_cell_check"},
                { IMAGE_WATCH_FULLDIGITAL , "cmn_cell_icon_watch_fulldigital"},
                { IMAGE_WATCH_ANALOG , "cmn_cell_icon_watch_analog"},
                { IMAGE_WATCH_DIGITAL , "cmn_cell_icon_watch_digital"},
                { IMAGE_WATCH_5600 , "cmn_cell_icon_watch_5600"},
                { IMAGE_WATCH_ADD_WATCH , "cmn_cell_icon_add_watch"},
                { IMAGE_WATCH_ANOTHER_WATCH , "cmn_barbutton_exchange"},
                

                { IMAGE_BARBUTTON_LIST, "cmn_barbutton_list"},
                { IMAGE_BARBUTTON_SETTING, "cmn_barbutton_setting"},
                { IMAGE_BARBUTTON_EXCHANGE, "cmn_barbutton_exchange"},
                { IMAGE_BARBUTTON_CLOSE, "cmn_btn_close"},

                { IMAGE_BATTERY_UNKNOWN, "cmn_icon_battery_0" },
                { IMAGE_BATTERY_LEVEL1, "cmn_icon_battery_6" },
                { IMAGE_BATTERY_LEVEL2, "cmn_icon_battery_5" },
                { IMAGE_BATTERY_LEVEL3, "cmn_icon_battery_4" },
                { IMAGE_BATTERY_LEVEL4, "cmn_icon_battery_3" },
                { IMAGE_BATTERY_LEVEL5, "cmn_icon_battery_2" },
                { IMAGE_BATTERY_LEVEL5_CHARGETRY, "cmn_icon_battery_2" },
                { IMAGE_BATTERY_LEVEL5_CHARGENOW, "cmn_icon_battery_1" },

                { DordarioSearchBar.ThemeCancelButtonImageKey, "cmn_icon_close_search"},

                { IMAGE_SOUND_OFF , "cmn_cell_icon_sound_off"},
                { IMAGE_SOUND_MAX , "cmn_cell_icon_sound"},

                { IMAGE_DISCONNECT , "cmn_figure_disconnect"},

                //world
                { IMAGE_WORLD_MARKER, "cmn_figure_map_mark" },
                { IMAGE_WORLD_SELECT_BASE, "cmn_figure_map_select" },
                { IMAGE_WORLD_LOADING_DIAL, "cmn_figure_map_select_loading_dial" },
                { IMAGE_WORLD_CITY_NAME_BASE_RIGHT , null},
                { IMAGE_WORLD_CITY_NAME_BASE_LEFT , null},
                { IMAGE_WORLD_FAVORITE , "cmn_icon_cell_favorite"},
                { IMAGE_WORLD_FAVORITE_SELECTED , "cmn_icon_cell_favorite_selected"},
                { IMAGE_WORLD_INFO_TOP_BAR , "cmn_icon_wtbar"},
                { IMAGE_WORLD_ALTER_BACKGROUND , "cmn_garrezo_nomap_bg"},

                { IMAGE_NAVIGATION_BAR_BG, null },

                { IMAGE_STATUS_GRAPH_POINT , "cmn_graph_point_red"},

                { IMAGE_SWITCH_TRACK , "stw_button_switch"},
                { IMAGE_SWITCH_THUMB , "qx_vq6_btn_swich"}
            };

            // -----------------------------------
            //  テキスト設定
            // -----------------------------------

            mText = new Dictionary<string, string>
            {
                { DordarioDemoEscapeButton.ThemeKey, "解除"},
                { DordarioNavigationBar.ThemeCancelTextKey, AppResources.cancel }
            };


            // -----------------------------------
            //  BaseThemeColor設定
            // -----------------------------------

            mBaseThemeColor = new Dictionary<string, BaseThemeColor>
            {
                { DordarioListView.ThemeKey, BaseThemeColor.Dark }
            };


            // -----------------------------------
            // サイズ設定
            // -----------------------------------

            mSize = new Dictionary<string, double>
            {
                { SIZE_WORLD_CITY_NAME, 10 },
                { SIZE_WORLD_SELECTED_CITY_NAME, 12 },
                { SIZE_WORLD_LOADING_COVER_ALPHA, 0.5 },
                { SIZE_WORLD_SENDING_TIME , 42 },
                { SIZE_WORLD_SENDING_ALTER_CITY_NAME , 20},
                { SIZE_WORLD_INFO_CITY_NAME, 30 },
                { SIZE_WORLD_INFO_COUNTRY_NAME, 12 },
                { SIZE_WORLD_INFO_DATE, 23 },
                { SIZE_WORLD_INFO_TIMEZONE, 11 },
                { SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK, 60 },
                { SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK_SECOND, 30 },
                { SIZE_WORLD_INFO_SELECTED_MODE_CLOCK, 50 },
                { SIZE_WORLD_INFO_SELECTED_MODE_CLOCK_SECOND , 25},
            };

            // -----------------------------------
            // 不透明度設定
            // -----------------------------------

            mOpacity = new Dictionary<string, double>
            {
                { OPACITY_DIMMED_CONTROL , 0.3},
            };
        }


        /// <summary>
        /// Indexes the text-color map directly, without TryGetValue. A key that was never added
        /// throws KeyNotFoundException, and a null key throws ArgumentNullException. Callers must
        /// pass exactly a key listed in the text-color initializer.
        /// </summary>
        public override Color GetTextColor(string aThemeKey)
        {
            // Direct dictionary lookup, with average constant cost per call, so screens can query
            // the theme repeatedly without caching the results.
            return mTextColor[aThemeKey];
        }

        /// <summary>
        /// Answers from the background map, which is separate from the text map. A control key such
        /// as DordarioButton.ThemeKey gives red here but white from GetTextColor, and a key present
        /// only in the text map throws here.
        /// </summary>
        public override Color GetBackgroundColor(string aThemeKey)
        {
            // A missing key throws rather than returning Color.Default or a transparent color, so
            // a typo in a key is seen at the first call.
            return mBackgroundColor[aThemeKey];
        }

        /// <summary>
        /// Returns a font-name string from the font map. Only the FONT_ constants are keys there,
        /// so passing a control's theme key or a color key throws KeyNotFoundException.
        /// </summary>
        public override string GetDesignFont(string aThemeKey)
        {
            return mDesignFont[aThemeKey];
        }

        /// <summary>
        /// Returns a resource name or null. Keys stored with a null value return null normally,
        /// while an absent key throws. For example, IMAGE_NAVIGATION_BAR_BG returns null, but an
        /// unlisted image key raises KeyNotFoundException.
        /// </summary>
        public override string GetImageString(string aThemeKey)
        {
            // The returned string is only a name; whether it resolves to an image depends on
            // resources bundled outside this class.
            return mImageString[aThemeKey];
        }

        /// <summary>
        /// Answers from a two-entry map: DordarioDemoEscapeButton.ThemeKey and
        /// DordarioNavigationBar.ThemeCancelTextKey. Every other key, including all the app's own
        /// constants, throws.
        /// </summary>
        public override string GetText(string aThemeKey)
        {
            // The cancel text returned here is the value AppResources.cancel held when this
            // instance was constructed.
            return mText[aThemeKey];
        }

        /// <summary>
        /// Returns BaseThemeColor.Dark for DordarioListView.ThemeKey, the only key in this map.
        /// </summary>
        public override BaseThemeColor GetBaseThemeColor(string aThemeKey)
        {
            return mBaseThemeColor[aThemeKey];
        }

        /// <summary>
        /// Returns the stored double for a SIZE_ key. For example, SIZE_WORLD_INFO_CITY_NAME gives
        /// 30 and SIZE_WORLD_LOADING_COVER_ALPHA gives 0.5. Keys outside the size map throw.
        /// </summary>
        public override double GetSize(string aThemeKey)
        {
            return mSize[aThemeKey];
        }

        /// <summary>
        /// Returns the stored opacity fraction. OPACITY_DIMMED_CONTROL yields 0.3, and any other
        /// key throws KeyNotFoundException.
        /// </summary>
        public override double GetOpacity(string aThemeKey)
        {
            // Opacity and the loading-cover alpha sit in different maps, so each must be read
            // through its own getter, GetOpacity or GetSize.
            return mOpacity[aThemeKey];
        }
        

    }
}
