/*
 * Supplies one watch model's theme: the colours, font names, image names, texts, base colours,
 * sizes and opacities that shared controls and app screens ask for by string key. Each getter
 * overrides a DordarioTheme method and reads one private dictionary filled when the instance is
 * built, with no computation at lookup time. Keys come from the controls' ThemeKey constants and
 * from AppTheme names; the static usings let the image keys and font constants be written without
 * their class prefix. One key can mean different things in different tables, e.g. COLOR_SEND_WATCH
 * gives white in the text table and red 0xED2A1D in the background table, so callers must ask the
 * getter that matches what they paint.
 */
using System.Collections.Generic;
using BraroVex;
using Xamarin.Forms;
using static BraroVex.DordarioButton;
using static BraroVex.DordarioDateView;
using static BraroVex.DordarioDemoEscapeButton;
using static BraroVex.DordarioDigitalClockView;
using static BraroVex.DordarioEntry;
using static BraroVex.DordarioImageButton;
using static BraroVex.DordarioLabel;
using static BraroVex.DordarioListView;
using static BraroVex.DordarioNavigationBar;
using static BraroVex.DordarioNavigationBarButton;
using static BraroVex.DordarioSearchBar;
using static BraroVex.DordarioSeparator;
using static BraroVex.DordarioSettingLineButton;
using static BraroVex.DordarioSwitch;

namespace ObvaLix {
    /// <summary>
    /// Theme for this watch model: every lookup goes straight to a dictionary, so a key absent from
    /// the matching table throws KeyNotFoundException rather than falling back to a default.
    /// </summary>
    public class AppThemeQXGV1 : DordarioTheme {
        /// <summary>
        /// Text colours keyed by control theme keys and AppTheme colour names. Most text is the
        /// dark grey 0x1A1A1A; the entry text uses alpha 128 of 255, about half opacity, to read as
        /// secondary.
        /// </summary>
        private readonly Dictionary<string, Color> mTextColor = new Dictionary<string, Color> {
          { DordarioLabel.ThemeKey, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { DordarioButton.ThemeKey, Color.White },
          { DordarioDateView.ThemeKey, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { DordarioDigitalClockView.ThemeKey, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { DordarioEntry.ThemeKey, Color.FromRgba(0x1A, 0x1A, 0x1A, 128) },
          { AppTheme.COLOR_SEND_WATCH, Color.White },
          { AppTheme.COLOR_GROUP_TITLE, Color.FromRgb(0x77, 0x77, 0x77) },
          { AppTheme.COLOR_CELL_TEXT, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_CELL_SUBTEXT, Color.FromRgb(0x77, 0x77, 0x77) },
          { AppTheme.COLOR_CELL_BLUETEXT, Color.FromRgb(0x00, 0xA8, 0xFF) },
          { AppTheme.COLOR_DESCRIPTION_TEXT, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { DordarioDemoEscapeButton.ThemeKey, Color.White },
          { DordarioNavigationBar.ThemeKey, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { DordarioSearchBar.ThemeKey, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { DordarioSearchBar.ThemeIconSearchColorKey, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { DordarioSearchBar.ThemePlaceholderColorKey, Color.FromRgba(0x1A, 0x1A, 0x1A, 76) },
          { AppTheme.COLOR_POPUP, Color.FromRgb(0x33, 0x33, 0x33) },
          { AppTheme.COLOR_WORLD_GROUP_TITLE, Color.FromRgb(0x33, 0x33, 0x33) },
          { AppTheme.COLOR_WORLD_CELL_TEXT, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_WORLD_CELL_SUBTEXT, Color.FromRgb(0x77, 0x77, 0x77) },
          { AppTheme.COLOR_WORLD_LIST_INDEX, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_WORLD_AREA_TEXT, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_WORLD_AREA_SUBTEXT, Color.FromRgb(0x99, 0x99, 0x99) },
          { AppTheme.COLOR_WORLD_HOME_UNSELECT, Color.FromRgb(0x96, 0x96, 0x96) },
          { AppTheme.COLOR_WORLD_HOME_SELECTED, Color.FromRgb(0xFF, 0x00, 0x00) },
          { AppTheme.COLOR_WORLD_HOME_TIMEZONE, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_WORLD_HOME_DST, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_WORLD_HOME_SUMMERTIME, Color.FromRgb(0x1A, 26,  26) },
          { AppTheme.COLOR_WORLD_ALTER_TEXT, Color.FromRgba(0x1A, 0x1A, 0x1A, 128) },
          { AppTheme.COLOR_GUIDE_CATE_ON, Color.White },
          { AppTheme.COLOR_GUIDE_CATE_OFF, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_GUIDE_POP_TEXT, Color.FromRgb(0xED, 0x2A, 0x1D) },
          { AppTheme.COLOR_GUIDE_BALLOON_TITLE, Color.FromRgb(0xED, 0x2A, 0x1D) },
          { AppTheme.COLOR_GUIDE_BALLOON_TITLE_VOID, Color.White },
          { AppTheme.COLOR_GUIDE_BALLOON_DETAIL, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_GUIDE_BALLOON_DETAIL_VOID, Color.White },
          { AppTheme.COLOR_UNSET_BUTTON, Color.White},
          { AppTheme.COLOR_UTILITY_CHEVRON_BUTTON, Color.FromRgb(0xED, 0x2A, 0x1D) },
          { AppTheme.COLOR_WORLD_MAP_SELECTED_CITY, Color.White },
          { AppTheme.COLOR_WORLD_MAP_CITY, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_WORLD_SENDING_TEXT, Color.FromRgb(0x1A, 0x1A, 0x1A) }
        };
        /// <summary>
        /// Background colours. FromRgba with double components takes 0 to 1 per channel, so
        /// FromRgba(1, 1, 1, 0.45) is white at 45 percent opacity, while FromRgba(15, 15, 15, 76)
        /// takes the int overload, 0 to 255, giving near-black at 30 percent.
        /// </summary>
        private readonly Dictionary<string, Color> mBackgroundColor = new Dictionary<string, Color> {
          { DordarioLabel.ThemeKey, Color.Transparent },
          { DordarioButton.ThemeKey, Color.FromRgb(0xE3, 0x0B, 0x20) },
          { DordarioDateView.ThemeKey, Color.Transparent },
          { DordarioDigitalClockView.ThemeKey, Color.Transparent },
          { DordarioEntry.ThemeKey, Color.Transparent },
          { DordarioImageButton.ThemeKey, Color.Transparent},
          { DordarioSeparator.ThemeKey, Color.FromRgb(0xC1, 0xC1, 0xC1) },
          { DordarioSettingLineButton.ThemeKey, Color.FromRgba(1, 1, 1, 0.45) },
          { DordarioNavigationBarButton.ThemeKey, Color.Transparent },
          { DordarioDemoEscapeButton.ThemeKey, Color.FromRgba(15, 15, 15, 76) },
          { DordarioSwitch.ThemeKeyTrackOnKey, Color.FromRgb(0xED, 0x2A, 0x1D) },
          { DordarioSwitch.ThemeKeyTrackOffKey, Color.FromRgba(255, 255, 255, 0.45) },
          { AppTheme.COLOR_SETTING_LINE_BUTTONS, Color.Transparent },
          { AppTheme.COLOR_SEND_WATCH, Color.FromRgb(0xED, 0x2A, 0x1D) },
          { AppTheme.COLOR_CELL, Color.FromRgba(1, 1, 1, 0.45) },
          { AppTheme.COLOR_BACKGROUND_OVERLAY, Color.FromRgba(1, 1, 1, 0.7) },
          { DordarioNavigationBar.ThemeKey, Color.Transparent },
          { AppTheme.COLOR_NAVIGATIONBAR_SEPARATOR, Color.FromRgb(0x51, 0x51, 0x54) },
          { DordarioSearchBar.ThemeKey, Color.FromRgba(1, 1, 1, Device.OnPlatform<double>(0.45, 1, 1) ) },
          { AppTheme.COLOR_GUIDE_CATE_ON, Color.FromRgb(0xED, 0x2A, 0x1D) },
          { AppTheme.COLOR_GUIDE_CATE_OFF, Color.FromRgba(1, 1, 1, 0.45) },
          { AppTheme.COLOR_GUIDE_POP_BACKGROUND, Color.FromRgba(255, 255, 255, 0.45) },
          { AppTheme.COLOR_POPUP, Color.FromRgb(0x33, 0x33, 0x33) },
          { AppTheme.COLOR_GUIDE_BALLOON_TITLE, Color.FromRgb(0xED, 0x2A, 0x1D) },
          { AppTheme.COLOR_POPUP_BASE, Color.FromRgba(1, 1, 1, 0.7) },
          { AppTheme.COLOR_POPUP_BACKGROUND, Color.White  }, // 背景の白
          { AppTheme.COLOR_POPUP_BORDER, Color.White  }, //枠
          { AppTheme.COLOR_POPUP_OVERLAY_BACKGROUND, Color.White },
          { AppTheme.COLOR_BACKGROUND_ENTRY, Color.FromRgba(1, 1, 1, 0.45) },
          { AppTheme.COLOR_WORLD_GROUP_TITLE, Color.White },
          { AppTheme.COLOR_WORLD_AREA_BACKGROUND, Color.White },
          { AppTheme.COLOR_WORLD_AREA_BORDER, Color.FromRgb(0xCE, 0xCE, 0xCE) },
          { AppTheme.COLOR_WORLD_HOME_DST, Color.White },
          { AppTheme.COLOR_UNSET_BUTTON, Color.FromRgb(0xE3, 0x0B, 0x20) },
          { AppTheme.COLOR_SLIDER_THUMB, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_SLIDER_MIN_TRACK, Color.FromRgb(0xED, 0x2A, 0x1D) },
          { AppTheme.COLOR_SLIDER_MAX_TRACK, Color.FromRgb(0x77, 0x77, 0x77) },
          { AppTheme.COLOR_WORLD_MAP_BACKGROUND, Color.FromRgb(0xCE, 0xCE, 0xCE) },
          { AppTheme.COLOR_WORLD_MAP_DOT_SEA, Color.FromRgb(0xCE, 0xCE, 0xCE) },
          { AppTheme.COLOR_WORLD_MAP_DOT_CITY, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_WORLD_MAP_SELECTED_CITY_BASE, Color.FromRgb(0x1A, 0x1A, 0x1A) },
          { AppTheme.COLOR_WORLD_MAP_CITY_BASE, Color.White },
          { AppTheme.COLOR_WORLD_LOADING_COVER, Color.White },
          { AppTheme.COLOR_WORLD_INFO_BACKGROUND, Color.FromRgba(1, 1, 1, 0.7) }
        };
        /// <summary>
        /// Maps AppTheme font roles to the font names from the UI kit. A role with no entry here
        /// throws on lookup.
        /// </summary>
        private readonly Dictionary<string, string> mDesignFont = new Dictionary<string, string> {
          { AppTheme.FONT_HIRA_W6, HIRA_KAKU_PRO_N_W6},
          { AppTheme.FONT_CO2_REGULAR, CO2_REGULAR},
          { AppTheme.FONT_ALPHA_REGULAR, HELVETICA_NEUE_REGULAR},
          { AppTheme.FONT_ALPHA_MEDIUM, HELVETICA_NEUE_MEDIUM},
          { AppTheme.FONT_ALPHA_LIGHT, HELVETICA_NEUE_LIGHT},
          { AppTheme.FONT_WORLD_CITY_NAME, ROBOTO_BOLD },
          { AppTheme.FONT_CITY_VIEW, ROBOTO_MEDIUM },
          { AppTheme.FONT_CITY_VIEW_UTC, ROBOTO_REGULAR },
          { AppTheme.FONT_CITY_VIEW_SUMMERTIME, ROBOTO_REGULAR },
          { AppTheme.FONT_WORLD_HOME_SUMMERTIME, ROBOTO_REGULAR },
          { AppTheme.FONT_WORLD_SENDING_DATE, ROBOTO_MEDIUM },
          { AppTheme.FONT_WORLD_SENDING_TIME, OSWALD_MEDIUM }
        };
        /// <summary>
        /// Image resource names per key. The right-hand navigation image maps to null and the world
        /// info top bar to an empty string, so callers of GetImageString must accept both. The
        /// battery levels run in reverse file order, level 1 using the _6 image and level 5 the _2
        /// image.
        /// </summary>
        private readonly Dictionary<string, string> mImageString = new Dictionary<string, string> {
          { ThemeLeftImageKey, "cmn_st_barbutton_back" },
          { ThemeRightImageKey, null }, { DordarioDemoEscapeButton.ThemeKey, "cmn_icon_close_demo" },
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
          { AppTheme.IMAGE_BATTERY_UNKNOWN, "cmn_icon_battery_blk_0" },
          { AppTheme.IMAGE_BATTERY_LEVEL1, "cmn_icon_battery_blk_6" },
          { AppTheme.IMAGE_BATTERY_LEVEL2, "cmn_icon_battery_blk_5" },
          { AppTheme.IMAGE_BATTERY_LEVEL3, "cmn_icon_battery_blk_4" },
          { AppTheme.IMAGE_BATTERY_LEVEL4, "cmn_icon_battery_blk_3" },
          { AppTheme.IMAGE_BATTERY_LEVEL5, "cmn_icon_battery_blk_2" },
          { AppTheme.IMAGE_BATTERY_LEVEL5_CHARGETRY, "cmn_icon_battery_blk_2" },
          { AppTheme.IMAGE_BATTERY_LEVEL5_CHARGENOW, "cmn_icon_battery_1" },
          { ThemeCancelButtonImageKey, "cmn_st_icon_close_search" },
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
          { AppTheme.IMAGE_NAVIGATION_BAR_BG, "qx_sa8_basic_navi_bg" }
        };
        /// <summary>
        /// Text overrides: the demo escape button caption is a fixed Japanese literal, while the
        /// navigation cancel text comes from localised resources.
        /// </summary>
        private Dictionary<string, string> mText = new Dictionary<string, string> {
          { DordarioDemoEscapeButton.ThemeKey, "解除" },
          { DordarioNavigationBar.ThemeCancelTextKey, Resx.AppResources.cancel }
        };
        /// <summary>
        /// Only the list view has a base colour entry; asking for any other key throws.
        /// </summary>
        private readonly Dictionary<string, BaseThemeColor> mBaseThemeColor = new Dictionary<string, BaseThemeColor> {
          { DordarioListView.ThemeKey, BaseThemeColor.Light }
        };
        /// <summary>
        /// Sizes in points, except the loading cover alpha, which is an opacity in the range 0 to 1
        /// stored here alongside the sizes.
        /// </summary>
        private readonly Dictionary<string, double> mSize = new Dictionary<string, double> {
          { AppTheme.SIZE_WORLD_CITY_NAME, 11 },            // 都市名
          { AppTheme.SIZE_WORLD_SELECTED_CITY_NAME, 11 },   // 選択した居住地都市名
          { AppTheme.SIZE_WORLD_LOADING_COVER_ALPHA, 0.7 }, // ロード時の画面を被う白のアルファー値
          { AppTheme.SIZE_WORLD_SENDING_TIME, 38 },                 // 送信画面時計の文字サイズ
          { AppTheme.SIZE_WORLD_SENDING_ALTER_CITY_NAME, 20 },      // 送信画面都市指定がある時の都市名文字サイズ
          { AppTheme.SIZE_WORLD_INFO_CITY_NAME, 30 },       // インフォメーション都市名
          { AppTheme.SIZE_WORLD_INFO_COUNTRY_NAME, 12 },    // インフォメーション国名
          { AppTheme.SIZE_WORLD_INFO_DATE, 23 },            // インフォメーション日時
          { AppTheme.SIZE_WORLD_INFO_TIMEZONE, 11 },        // インフォメーション都市のタイムゾーン
          { AppTheme.SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK, 50 },         // インフォメーションモード通常時のアナログ時計文字サイズ
          { AppTheme.SIZE_WORLD_INFO_DEFAULT_MODE_CLOCK_SECOND, 25 },  // インフォメーションモード通常時時のアナログ時計文字サイズ 秒針部分
          { AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK, 50 },        // インフォメーションモード選択時のアナログ時計文字サイズ
          { AppTheme.SIZE_WORLD_INFO_SELECTED_MODE_CLOCK_SECOND, 25 }  // インフォメーションモード選択時時のアナログ時計文字サイズ 秒針部分
        };
        /// <summary>
        /// Dimmed controls are shown at 30 percent opacity.
        /// </summary>
        private readonly Dictionary<string, double> mOpacity = new Dictionary<string, double> {
          { AppTheme.OPACITY_DIMMED_CONTROL, 0.30}
        };

        /// <summary>
        /// Throws KeyNotFoundException for any key missing from mTextColor; the same holds for
        /// every getter below and its table.
        /// </summary>
        public override Color GetTextColor(string aThemeKey) {
            // DordarioImageButton.ThemeKey and DordarioSeparator.ThemeKey have only background
            // entries, so passing them here fails; when a new control uses this getter, add its
            // key to mTextColor first.
            return mTextColor[aThemeKey];
        }

        /// <summary>
        /// Keys such as COLOR_SLIDER_MIN_TRACK, COLOR_WORLD_MAP_BACKGROUND and
        /// COLOR_GUIDE_POP_BACKGROUND exist only in this table, so they cannot be used with
        /// GetTextColor.
        /// </summary>
        public override Color GetBackgroundColor(string aThemeKey) {
            // The search bar entry was fixed when the table was built: Device.OnPlatform chose
            // alpha 0.45 on iOS and 1 on Android, so a theme instance never changes it later.
            return mBackgroundColor[aThemeKey];
        }

        /// <summary>
        /// Returns a font family name for the caller to apply, not a loaded font; several roles
        /// share one name, e.g. four city and summertime roles all give ROBOTO_REGULAR.
        /// </summary>
        public override string GetDesignFont(string aThemeKey) {
            // FONT_WORLD_SENDING_TIME alone maps to OSWALD_MEDIUM, and FONT_HIRA_W6 alone to the
            // HIRA_KAKU_PRO_N_W6 constant.
            return mDesignFont[aThemeKey];
        }

        /// <summary>
        /// A key stored with a null value returns null without failing, so ThemeRightImageKey gives
        /// null while a key absent from mImageString fails; the two cases need different handling.
        /// </summary>
        public override string GetImageString(string aThemeKey) {
            // Some keys share a file: IMAGE_BATTERY_LEVEL5 and IMAGE_BATTERY_LEVEL5_CHARGETRY both
            // give "cmn_icon_battery_blk_2", and IMAGE_WATCH_ANOTHER_WATCH and
            // IMAGE_BARBUTTON_EXCHANGE both give "cmn_st_barbutton_exchange".
            return mImageString[aThemeKey];
        }

        /// <summary>
        /// mText holds two keys: the demo escape button caption and the navigation bar cancel text.
        /// Any other text key fails.
        /// </summary>
        public override string GetText(string aThemeKey) {
            // The demo caption is the same in every locale. The cancel text is copied from
            // Resx.AppResources when this instance is built, not read again on each call.
            return mText[aThemeKey];
        }

        /// <summary>
        /// DordarioListView.ThemeKey gives BaseThemeColor.Light; any other control that asks with
        /// its own key fails here.
        /// </summary>
        public override BaseThemeColor GetBaseThemeColor(string aThemeKey) {
            // Adding a control that needs a base colour means adding its key to mBaseThemeColor.
            return mBaseThemeColor[aThemeKey];
        }

        /// <summary>
        /// The unit of the result depends on the key: SIZE_WORLD_SENDING_TIME gives 38 points,
        /// while SIZE_WORLD_LOADING_COVER_ALPHA gives 0.7, an opacity that goes with the white
        /// COLOR_WORLD_LOADING_COVER background.
        /// </summary>
        public override double GetSize(string aThemeKey) {
            // Check which key you have before treating a result as a length.
            return mSize[aThemeKey];
        }

        /// <summary>
        /// Only OPACITY_DIMMED_CONTROL is present, giving 0.30; any other opacity key fails.
        /// </summary>
        public override double GetOpacity(string aThemeKey) {
            // The value is a plain double from 0 to 1 that the caller applies as a view's opacity.
            return mOpacity[aThemeKey];
        }
    }
}
