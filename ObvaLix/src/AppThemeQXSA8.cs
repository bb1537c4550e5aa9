/*
 * Holds the light scheme of one watch model as fixed lookup tables and serves it through the
 * DordarioTheme overrides. The constructor fills every table once, and nothing in this class
 * changes them later, so the same key always returns the same value for the life of the instance.
 * Each Get override reads one table directly with the dictionary indexer and has no branching,
 * defaults or caching of its own. The one value that depends on its surroundings is the search bar
 * background alpha, which is chosen from Device.RuntimePlatform while the constructor runs. After
 * that, the choice is fixed for this instance.
 */
using System.Collections.Generic;
using BraroVex;
using ObvaLix;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Light colour, font, image, text and size scheme for the QXSA8 model. Each Get method reads
    /// one table by theme key. A key that is not in the table throws KeyNotFoundException and is
    /// not given a fallback, so every key a screen asks for under this theme needs an entry here.
    /// </summary>
    public class AppThemeQXSA8 : DordarioTheme
    {
        /// <summary>
        /// Keyed by control theme keys and AppTheme colour constants. A key can also appear in
        /// mBackgroundColor with a separate meaning. For example, COLOR_SEND_WATCH is white here
        /// and red (237, 42, 29) there, so the two tables together give white text on a red button.
        /// </summary>
        private Dictionary<string, Color> mTextColor;
        /// <summary>
        /// Backgrounds for the same kinds of keys as mTextColor, plus surface keys such as popups,
        /// overlays and the world map. The search bar entry resolves to alpha 0.45 when
        /// Device.RuntimePlatform is iOS and 1 on any other platform. A theme built on Android
        /// therefore gets an opaque white search bar.
        /// </summary>
        private Dictionary<string, Color> mBackgroundColor;
        /// <summary>
        /// Values are the DordarioLabel font name constants, not AppTheme keys, so GetDesignFont
        /// returns something that can be handed to a label directly. Several AppTheme roles resolve
        /// to the same DordarioLabel constant.
        /// </summary>
        private Dictionary<string, string> mDesignFont;
        /// <summary>
        /// Maps keys to image resource names. The right navigation image key is stored with a null
        /// value rather than left out. That way the lookup returns null instead of throwing, and
        /// callers have to handle a null result. For battery levels 1 to 5, level n uses the suffix
        /// 7 − n; for example, LEVEL3 maps to blk_4. CHARGETRY reuses the LEVEL5 name.
        /// </summary>
        private Dictionary<string, string> mImageString;
        /// <summary>
        /// Has only two entries, so GetText throws for every other key. The cancel string is read
        /// from AppResources once, during construction. This instance keeps the text of the culture
        /// that was active at that moment.
        /// </summary>
        private Dictionary<string, string> mText;
        /// <summary>
        /// Gives the list view its base palette. This is separate from the per-key colours above.
        /// </summary>
        private Dictionary<string, BaseThemeColor> mBaseThemeColor;
        /// <summary>
        /// Mixes font or view sizes with one fraction, SIZE_WORLD_LOADING_COVER_ALPHA. All of them
        /// come back through GetSize, so the caller decides how each number is read.
        /// </summary>
        private Dictionary<string, double> mSize;
        /// <summary>
        /// Has a single key: dimmed controls are drawn at 0.3.
        /// </summary>
        private Dictionary<string, double> mOpacity;


        /// <summary>
        /// All tables are filled once, here. A key repeated inside one initializer throws
        /// ArgumentException when the theme is built, so check for an existing entry before adding
        /// one.
        /// </summary>
        public AppThemeQXSA8() : base()
        {
            // Integer Color.FromRgb and Color.FromRgba take components from 0 to 255. The alpha of
            // 128 on the entry and alternate text is about 50% opacity, and 76 on the search
            // placeholder is about 30%.
            mTextColor = new Dictionary<string, Color>() {
                { DordarioLabel.ThemeKey, Color.FromRgb(26, 26, 26) },
                { DordarioButton.ThemeKey, Color.White },
                { DordarioDateView.ThemeKey, Color.FromRgb(26, 26, 26) },
                { DordarioDigitalClockView.ThemeKey, Color.FromRgb(26, 26, 26) },
                { DordarioEntry.ThemeKey, Color.FromRgba(26, 26, 26, 128) },
                { AppTheme.COLOR_SEND_WATCH, Color.White },
                { AppTheme.COLOR_GROUP_TITLE, Color.FromRgb(119, 119, 119) },
                { AppTheme.COLOR_CELL_TEXT, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_CELL_SUBTEXT, Color.FromRgb(119, 119, 119) },
                { AppTheme.COLOR_CELL_BLUETEXT, Color.FromRgb(0, 168, 255)},
                { AppTheme.COLOR_DESCRIPTION_TEXT, Color.FromRgb(26, 26, 26) },
                { DordarioDemoEscapeButton.ThemeKey, Color.White },
                { DordarioNavigationBar.ThemeKey, Color.FromRgb(26, 26, 26) },
                { DordarioNavigationBar.ThemeIndicatorColor, Color.FromRgb(26, 26, 26) },
                { DordarioSearchBar.ThemeKey, Color.FromRgb(26, 26, 26) },
                { DordarioSearchBar.ThemeIconSearchColorKey, Color.FromRgb(26, 26, 26) },
                { DordarioSearchBar.ThemePlaceholderColorKey, Color.FromRgba(26, 26, 26, 76) },
                { AppTheme.COLOR_POPUP, Color.FromRgb(51, 51, 51) },
                { AppTheme.COLOR_WORLD_GROUP_TITLE,  Color.FromRgb(51, 51, 51) },
                { AppTheme.COLOR_WORLD_CELL_TEXT, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_WORLD_CELL_SUBTEXT, Color.FromRgb(119, 119, 119) },
                { AppTheme.COLOR_WORLD_LIST_INDEX, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_WORLD_AREA_TEXT, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_WORLD_AREA_SUBTEXT, Color.FromRgb(153, 153, 153) },
                { AppTheme.COLOR_WORLD_HOME_UNSELECT, Color.FromRgb(150, 150, 150) },
                { AppTheme.COLOR_WORLD_HOME_SELECTED, Color.FromRgb(255, 0, 0) },
                { AppTheme.COLOR_WORLD_HOME_TIMEZONE, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_WORLD_HOME_DST, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_WORLD_HOME_SUMMERTIME, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_WORLD_ALTER_TEXT, Color.FromRgba(26, 26, 26, 128) },
                { AppTheme.COLOR_GUIDE_CATE_ON, Color.White },
                { AppTheme.COLOR_GUIDE_CATE_OFF, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_GUIDE_POP_TEXT, Color.FromRgb(237, 42, 29) },
                { AppTheme.COLOR_GUIDE_BALLOON_TITLE, Color.FromRgb(237, 42, 29) },
                { AppTheme.COLOR_GUIDE_BALLOON_TITLE_VOID, Color.White },
                { AppTheme.COLOR_GUIDE_BALLOON_DETAIL, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_GUIDE_BALLOON_DETAIL_VOID, Color.White },
                { AppTheme.COLOR_UNSET_BUTTON, Color.White },
                { AppTheme.COLOR_UTILITY_CHEVRON_BUTTON, Color.FromRgb(227, 11, 32) },
                { AppTheme.COLOR_WORLD_MAP_SELECTED_CITY, Color.White },
                { AppTheme.COLOR_WORLD_MAP_CITY, Color.FromRgb(26, 26, 26) },
                { AppTheme.COLOR_WORLD_SENDING_TEXT, Color.FromRgb(26, 26, 26) },
        };

            // These entries use the double overload of FromRgba, whose components run from 0 to 1.
            // FromRgba(1d, 1d, 1d, 0.45d) is white at 45% opacity, and 0.7d is white at 70%. The demo
            // escape button's takes the int overload: FromRgba(15, 15, 15, 76) is near-black at 30%.
            // Mixing the int and double overloads changes the scale of each number.
            mBackgroundColor = new Dictionary<string, Color>() {
            { DordarioLabel.ThemeKey, Color.Transparent },
            { DordarioButton.ThemeKey, Color.FromRgb(227, 11, 32) },
            { DordarioDateView.ThemeKey, Color.Transparent },
            { DordarioDigitalClockView.ThemeKey, Color.Transparent },
            { DordarioEntry.ThemeKey, Color.Transparent },
            { DordarioImageButton.ThemeKey, Color.Transparent },
            { DordarioSeparator.ThemeKey, Color.FromRgb(193, 193, 193) },
            { DordarioSettingLineButton.ThemeKey, Color.FromRgba(1d, 1d, 1d, 0.45d) },
            { DordarioNavigationBarButton.ThemeKey, Color.Transparent },
            { DordarioDemoEscapeButton.ThemeKey, Color.FromRgba(15, 15, 15, 76) },
            { DordarioSwitch.ThemeKeyTrackOnKey, Color.FromRgb(237, 42, 29) },
            { DordarioSwitch.ThemeKeyTrackOffKey, Color.FromRgba(255d, 255d, 255d, 0.45d) },
            { AppTheme.COLOR_SETTING_LINE_BUTTONS, Color.Transparent },
            { AppTheme.COLOR_SEND_WATCH, Color.FromRgb(237, 42, 29) },
            { AppTheme.COLOR_CELL, Color.FromRgba(1d, 1d, 1d, 0.45d) },
            { AppTheme.COLOR_BACKGROUND_OVERLAY, Color.FromRgba(1d, 1d, 1d, 0.7d) },
            { DordarioNavigationBar.ThemeKey, Color.Transparent },
            { AppTheme.COLOR_NAVIGATIONBAR_SEPARATOR, Color.FromRgb(81, 81, 84) },
            { DordarioSearchBar.ThemeKey, Color.FromRgba(1d, 1d, 1d, Device.RuntimePlatform == Device.iOS ? 0.45d : 1d) },
            { AppTheme.COLOR_GUIDE_CATE_ON, Color.FromRgb(237, 42, 29) },
            { AppTheme.COLOR_GUIDE_CATE_OFF, Color.FromRgba(1d, 1d, 1d, 0.45d) },
            { AppTheme.COLOR_GUIDE_POP_BACKGROUND, Color.FromRgba(255d, 255d, 255d, 0.45d) },
            { AppTheme.COLOR_POPUP, Color.FromRgb(51, 51, 51) },
            { AppTheme.COLOR_GUIDE_BALLOON_TITLE, Color.FromRgb(237, 42, 29) },
            { AppTheme.COLOR_POPUP_BASE, Color.FromRgba(1d, 1d, 1d, 0.7d) },
            { AppTheme.COLOR_POPUP_BACKGROUND, Color.White },
            { AppTheme.COLOR_POPUP_BORDER,  Color.White},
            { AppTheme.COLOR_POPUP_OVERLAY_BACKGROUND,  Color.FromRgba(0d, 0d, 0d, 0.7d) },
            { AppTheme.COLOR_BACKGROUND_ENTRY,  Color.FromRgba(1d, 1d, 1d, 0.45d) },
            { AppTheme.COLOR_WORLD_GROUP_TITLE,  Color.White },
            { AppTheme.COLOR_WORLD_AREA_BACKGROUND,  Color.White },
            { AppTheme.COLOR_WORLD_AREA_BORDER, Color.FromRgb(206, 206, 206) },
            { AppTheme.COLOR_WORLD_HOME_DST, Color.White },
            { AppTheme.COLOR_UNSET_BUTTON, Color.FromRgb(227, 11, 32) },
            { AppTheme.COLOR_SLIDER_THUMB, Color.FromRgb(26, 26, 26) },
            { AppTheme.COLOR_SLIDER_MIN_TRACK, Color.FromRgb(237, 42, 29) },
            { AppTheme.COLOR_SLIDER_MAX_TRACK, Color.FromRgb(119, 119, 119) },
            { AppTheme.COLOR_WORLD_MAP_BACKGROUND, Color.FromRgb(206,206,206) },
            { AppTheme.COLOR_WORLD_MAP_DOT_SEA, Color.FromRgb(206, 206, 206) },
            { AppTheme.COLOR_WORLD_MAP_DOT_CITY, Color.FromRgb(26, 26, 26) },
            { AppTheme.COLOR_WORLD_MAP_SELECTED_CITY_BASE, Color.FromRgb(26, 26, 26) },
            { AppTheme.COLOR_WORLD_MAP_CITY_BASE, Color.White },
            { AppTheme.COLOR_WORLD_LOADING_COVER, Color.White },
            { AppTheme.COLOR_WORLD_INFO_BACKGROUND, Color.FromRgba(1d, 1d, 1d, 0.7)},
        };

            // Maps app font roles to the font names that CasioLabel exposes. Several roles share
            // one font, for example ROBOTO_REGULAR for UTC and both summertime labels.
            mDesignFont = new Dictionary<string, string>() {
            { AppTheme.FONT_HIRA_W6, DordarioLabel.HIRA_KAKU_PRO_N_W6 },
            { AppTheme.FONT_CO2_REGULAR, DordarioLabel.CO2_REGULAR },    // CO2デザインフォント Regular
            { AppTheme.FONT_ALPHA_REGULAR, DordarioLabel.HELVETICA_NEUE_REGULAR },
            { AppTheme.FONT_ALPHA_MEDIUM, DordarioLabel.HELVETICA_NEUE_MEDIUM },
            { AppTheme.FONT_ALPHA_LIGHT, DordarioLabel.HELVETICA_NEUE_LIGHT },
            { AppTheme.FONT_WORLD_CITY_NAME, DordarioLabel.ROBOTO_BOLD },
            { AppTheme.FONT_CITY_VIEW, DordarioLabel.ROBOTO_MEDIUM },
            { AppTheme.FONT_CITY_VIEW_UTC, DordarioLabel.ROBOTO_REGULAR },
            { AppTheme.FONT_CITY_VIEW_SUMMERTIME, DordarioLabel.ROBOTO_REGULAR },
            { AppTheme.FONT_WORLD_HOME_SUMMERTIME, DordarioLabel.ROBOTO_REGULAR },
            { AppTheme.FONT_CITY_VIEW_TIME, DordarioLabel.OSWALD_MEDIUM },
            { AppTheme.FONT_WORLD_SENDING_DATE, DordarioLabel.ROBOTO_MEDIUM },
            { AppTheme.FONT_WORLD_SENDING_TIME, DordarioLabel.OSWALD_MEDIUM },
        };

            // Values are image resource names. They are passed on unchanged.
            mImageString = new Dictionary<string, string>() {
            { DordarioNavigationBar.ThemeLeftImageKey, "cmn_st_barbutton_back" },
            { DordarioNavigationBar.ThemeRightImageKey, null },
            { DordarioDemoEscapeButton.ThemeKey, "cmn_icon_close_demo" },
            { AppTheme.IMAGE_SEND_WATCH_ANALOG, "cmn_button_icon_send_watch_analog" },
            { AppTheme.IMAGE_SEND_WATCH_FULLDIGITAL, "cmn_button_icon_send_watch_fulldigital" },
            { AppTheme.IMAGE_SEND_WATCH_5600, "cmn_button_icon_send_watch_5600" },
            { AppTheme.IMAGE_ADJUST_GUIDE, "qx_sb1_zure_line" },
            { AppTheme.IMAGE_DST, "cmn_st_icon_dst" },
            { AppTheme.IMAGE_WORLD_HOME_DST, "cmn_selectbox_icon" },
            { AppTheme.IMAGE_SETTING_INDICATOR, "cmn_st_cell_disclosure_indicator" },
            { AppTheme.IMAGE_CELL_CHECK, "cmn_st_cell_check" },
            { AppTheme.IMAGE_WATCH_FULLDIGITAL, "cmn_st_cell_icon_watch_fulldigital" },
            { AppTheme.IMAGE_WATCH_ANALOG, "cmn_st_cell_icon_watch_analog" },
            { AppTheme.IMAGE_WATCH_DIGITAL, "cmn_st_cell_icon_watch_digital" },
            { AppTheme.IMAGE_WATCH_5600, "cmn_st_cell_icon_watch_5600" },
            { AppTheme.IMAGE_WATCH_ADD_WATCH, "cmn_st_cell_icon_add_watch" },
            { AppTheme.IMAGE_WATCH_ANOTHER_WATCH, "cmn_st_barbutton_exchange" },
            { AppTheme.IMAGE_BARBUTTON_LIST, "cmn_st_barbutton_list" },
            { AppTheme.IMAGE_BARBUTTON_SETTING, "cmn_st_barbutton_setting" },
            { AppTheme.IMAGE_BARBUTTON_EXCHANGE, "cmn_st_barbutton_exchange" },
            { AppTheme.IMAGE_BARBUTTON_CLOSE, "cmn_st_btn_close" },
            { AppTheme.IMAGE_BATTERY_UNKNOWN,"cmn_icon_battery_blk_0" },
            { AppTheme.IMAGE_BATTERY_LEVEL1, "cmn_icon_battery_blk_6" },
            { AppTheme.IMAGE_BATTERY_LEVEL2, "cmn_icon_battery_blk_5" },
            { AppTheme.IMAGE_BATTERY_LEVEL3, "cmn_icon_battery_blk_4" },
            { AppTheme.IMAGE_BATTERY_LEVEL4, "cmn_icon_battery_blk_3" },
            { AppTheme.IMAGE_BATTERY_LEVEL5, "cmn_icon_battery_blk_2" },
            { AppTheme.IMAGE_BATTERY_LEVEL5_CHARGETRY, "cmn_icon_battery_blk_2" },
            { AppTheme.IMAGE_BATTERY_LEVEL5_CHARGENOW, "cmn_icon_battery_1" },
            { DordarioSearchBar.ThemeCancelButtonImageKey, "cmn_st_icon_close_search" },
            { AppTheme.IMAGE_SOUND_OFF, "cmn_st_cell_icon_sound_off" },
            { AppTheme.IMAGE_SOUND_MAX, "cmn_st_cell_icon_sound" },
            { AppTheme.IMAGE_DISCONNECT, "cmn_st_figure_disconnect" },
            { AppTheme.IMAGE_WORLD_MARKER, "cmn_st_figure_map_mark" },
            { AppTheme.IMAGE_WORLD_SELECT_BASE, "cmn_st_figure_map_select" },
            { AppTheme.IMAGE_WORLD_LOADING_DIAL, "cmn_st_figure_map_select_loading_dial" },
            { AppTheme.IMAGE_WORLD_CITY_NAME_BASE_RIGHT, "cmn_st_selectcitybase_right_black" },
            { AppTheme.IMAGE_WORLD_CITY_NAME_BASE_LEFT, "cmn_st_selectcitybase_left_black" },
            { AppTheme.IMAGE_WORLD_FAVORITE, "cmn_st_icon_cell_favorite" },
            { AppTheme.IMAGE_WORLD_FAVORITE_SELECTED, "cmn_st_icon_cell_favorite_selected" },
            { AppTheme.IMAGE_WORLD_INFO_TOP_BAR, "" },
            { AppTheme.IMAGE_WORLD_ALTER_BACKGROUND, "cmn_gshock_nomap_bg_white" },
            { AppTheme.IMAGE_NAVIGATION_BAR_BG, "qx_sa8_basic_navi_bg" },
        };

            // The cancel text comes from localized resources. The demo escape label is a fixed
            // string.
            mText = new Dictionary<string, string>() {
            { DordarioDemoEscapeButton.ThemeKey, "解除" },
            { DordarioNavigationBar.ThemeCancelTextKey, ObvaLix.Resx.AppResources.cancel },
        };

            // The only entry is for DordarioListView. It selects Light, which matches the light
            // text and background colours in the tables above.
            mBaseThemeColor = new Dictionary<string, BaseThemeColor>() {

            { DordarioListView.ThemeKey, BaseThemeColor.Light }
        };

            // Most values are font or view sizes. SIZE_WORLD_LOADING_COVER_ALPHA is the exception:
            // it is a 0 to 1 fraction, with 0.7 meaning 70%.
            mSize = new Dictionary<string, double>() {
            { AppTheme.SIZE_WORLD_CITY_NAME,  11},
            { AppTheme.SIZE_WORLD_SELECTED_CITY_NAME, 11 },
            { AppTheme.SIZE_WORLD_LOADING_COVER_ALPHA, 0.7 },
            { AppTheme.SIZE_WORLD_SENDING_TIME,  38},
            { AppTheme.SIZE_WORLD_SENDING_ALTER_CITY_NAME, 20 },
            { AppTheme.SIZE_WORLD_INFO_CITY_NAME, 30 },
            { AppTheme.SIZE_WORLD_INFO_COUNTRY_NAME, 12 },
            { AppTheme.SIZE_WORLD_INFO_DATE, 23 },
            { AppTheme.SIZE_WORLD_INFO_TIMEZONE, 11 },
            { AppTheme.SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK, 50 },
            { AppTheme.SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK_SECOND, 25 },
            { AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK, 50 },
            { AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK_SECOND, 25 },
        };

            // 0.3 means dimmed controls draw at 30% opacity.
            mOpacity = new Dictionary<string, double>() {
            { AppTheme.OPACITY_DIMMED_CONTROL, 0.3 },
        };
        }
        /// <summary>
        /// Throws KeyNotFoundException for a key not listed in mTextColor.
        /// </summary>
        public override Color GetTextColor(string aThemeKey)
        {
            // A null aThemeKey makes the indexer throw ArgumentNullException, not
            // KeyNotFoundException. The returned Color is a value type, so a caller cannot change
            // the table through it.
            return mTextColor[aThemeKey];
        }
        /// <summary>
        /// Throws KeyNotFoundException for a key not listed in mBackgroundColor.
        /// </summary>
        public override Color GetBackgroundColor(string aThemeKey)
        {
            // This is a direct indexer read. For DordarioSearchBar.ThemeKey it returns the alpha
            // that was fixed by the platform check in the constructor, not one re-evaluated at
            // call time.
            return mBackgroundColor[aThemeKey];
        }
        /// <summary>
        /// Converts an AppTheme font role into a DordarioLabel font name. For example,
        /// FONT_CITY_VIEW_UTC gives DordarioLabel.ROBOTO_REGULAR, the same result as
        /// FONT_CITY_VIEW_SUMMERTIME.
        /// </summary>
        public override string GetDesignFont(string aThemeKey)
        {
            // A role that is not in mDesignFont throws KeyNotFoundException, and a null key throws
            // ArgumentNullException. No default font is substituted.
            return mDesignFont[aThemeKey];
        }

        /// <summary>
        /// Can return null, for the right navigation image.
        /// </summary>
        public override string GetImageString(string aThemeKey)
        {
            // The value is returned exactly as stored, so a key mapped to null returns null here
            // and does not throw. Only a key that is absent from mImageString throws
            // KeyNotFoundException.
            return mImageString[aThemeKey];
        }

        /// <summary>
        /// Only DordarioDemoEscapeButton.ThemeKey and DordarioNavigationBar.ThemeCancelTextKey
        /// resolve. Asking for any other key throws KeyNotFoundException.
        /// </summary>
        public override string GetText(string aThemeKey)
        {
            // For the cancel key, this returns the string captured when the theme was built, not a
            // fresh read from AppResources.
            return mText[aThemeKey];
        }

        /// <summary>
        /// Only DordarioListView.ThemeKey is present, and it returns BaseThemeColor.Light. Every
        /// other key throws KeyNotFoundException.
        /// </summary>
        public override BaseThemeColor GetBaseThemeColor(string aThemeKey)
        {
            // A null key throws ArgumentNullException. No fallback palette is used.
            return mBaseThemeColor[aThemeKey];
        }
        /// <summary>
        /// Returns the raw stored number without any scaling. For example, SIZE_WORLD_SENDING_TIME
        /// gives 38, while SIZE_WORLD_LOADING_COVER_ALPHA gives 0.7, which the caller must treat as
        /// a fraction.
        /// </summary>
        public override double GetSize(string aThemeKey)
        {
            // Keys that are not in mSize, such as sizes used only by other themes, throw
            // KeyNotFoundException.
            return mSize[aThemeKey];
        }
        /// <summary>
        /// The table has one key, OPACITY_DIMMED_CONTROL, so this returns 0.3 for it and throws for
        /// any other key.
        /// </summary>
        public override double GetOpacity(string aThemeKey)
        {
            // A null key throws ArgumentNullException.
            return mOpacity[aThemeKey];
        }
    }
}
