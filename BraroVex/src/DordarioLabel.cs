using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Label with the app's design fonts, line spacing and truncation. The platform renderer
    /// draws DesignFont, NonJapaneseFontFamily and LineSpacingExtra; Ellipsize is turned into
    /// the Xamarin.Forms LineBreakMode here.
    /// </summary>
    public class DordarioLabel : Label, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioLabel";

        // Design font names; the renderer picks the typeface for each.
        public static readonly string TITLE = "TITLE";
        public static readonly string HIRA_KAKU_PRO_N_W6 = "HiraKakuProN-W6";
        public static readonly string ROBOTO_LIGHT = "Roboto-Light";
        public static readonly string ROBOTO_REGULAR = "Roboto-Regular";
        public static readonly string ROBOTO_MEDIUM = "Roboto-Medium";
        public static readonly string ROBOTO_BOLD = "Roboto-Bold";
        public static readonly string CO2_REGULAR = "CO2-Regular";
        public static readonly string HELVETICA_NEUE_LIGHT = "HelveticaNeue-Light";
        public static readonly string HELVETICA_NEUE_REGULAR = "HelveticaNeue";
        public static readonly string HELVETICA_NEUE_MEDIUM = "HelveticaNeue-Medium";
        public static readonly string HELVETICA_NEUE_BOLD = "HelveticaNeue-Bold";
        public static readonly string CRIMSONTEXT_ROMAN = "CrimsonText-Roman";
        public static readonly string OSWALD_MEDIUM = "Oswald-Medium";
        public static readonly string OSWALD_DEMIBOLD = "Oswald-DemiBold";
        public static readonly string OSWALD_BOLD = "Oswald-Bold";

        /// <summary>
        /// Descent of Roboto, the default font, as a fraction of the font size.
        /// </summary>
        private static readonly double FONT_DESCENT_RATIO = 0.271;

        /// <summary>
        /// Where the text is cut when it does not fit.
        /// </summary>
        public enum DordarioLabelTruncate
        {
            Start,
            Middle,
            End,
            MarqueeRepeat,
            ByWord,
        }

        /// <summary>
        /// Font used in place of the design font when the language is not Japanese.
        /// </summary>
        public enum DordarioLabelFontFamily
        {
            NONE,
            SansSerif,
            Roboto,
            RobotoLight,
            RobotoMedium,
            REGULAR,
            Bold,
            RegularRobotoArial,
            Arial,
            ArialRoundedMTBold,
            HelveticaNeue,
            HelveticaNeueMedium,
            DesignA,
            DIN_NEXT_LCD,
            ShantellSans,
        }

        public static readonly BindableProperty DesignFontProperty = BindableProperty.Create(
            "DesignFont", typeof(string), typeof(DordarioLabel), null, BindingMode.TwoWay);

        public string DesignFont {
            get { return (string)GetValue(DesignFontProperty); }
            set { SetValue(DesignFontProperty, value); }
        }

        public static readonly BindableProperty NonJapaneseFontFamilyProperty = BindableProperty.Create(
            "NonJapaneseFontFamily", typeof(DordarioLabelFontFamily), typeof(DordarioLabel), DordarioLabelFontFamily.NONE, BindingMode.TwoWay);

        public DordarioLabelFontFamily NonJapaneseFontFamily {
            get { return (DordarioLabelFontFamily)GetValue(NonJapaneseFontFamilyProperty); }
            set { SetValue(NonJapaneseFontFamilyProperty, value); }
        }

        public static readonly BindableProperty LineSpacingExtraProperty = BindableProperty.Create(
            "LineSpacingExtra", typeof(double), typeof(DordarioLabel), 0.0, BindingMode.TwoWay);

        public double LineSpacingExtra {
            get { return (double)GetValue(LineSpacingExtraProperty); }
            set { SetValue(LineSpacingExtraProperty, value); }
        }

        /// <summary>
        /// Smallest size the renderer may shrink the font to so the text fits in MaxLines.
        /// </summary>
        public static readonly BindableProperty MinimumFontSizeProperty = BindableProperty.Create(
            "MinimumFontSize", typeof(double), typeof(DordarioLabel), 0.0, BindingMode.TwoWay);

        public double MinimumFontSize {
            get { return (double)GetValue(MinimumFontSizeProperty); }
            set { SetValue(MinimumFontSizeProperty, value); }
        }

        public static readonly BindableProperty EllipsizeProperty = BindableProperty.Create(
            "Ellipsize", typeof(DordarioLabelTruncate), typeof(DordarioLabel), DordarioLabelTruncate.ByWord, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((DordarioLabel)b).LineBreakMode = ToLineBreakMode((DordarioLabelTruncate)n));

        public DordarioLabelTruncate Ellipsize {
            get { return (DordarioLabelTruncate)GetValue(EllipsizeProperty); }
            set { SetValue(EllipsizeProperty, value); }
        }

        public DordarioLabel()
        {
            var current = Application.Current as IBraroVex;
            if (current != null) {
                SetTheme(current.GetTheme());
            }
        }

        public void SetTheme(IDordarioTheme aTheme)
        {
            TextColor = aTheme.GetTextColor(ThemeKey);
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
        }

        /// <summary>
        /// Height below the baseline taken by the font at the current FontSize.
        /// </summary>
        public double GetFontMetricDescent()
        {
            return FontSize * FONT_DESCENT_RATIO;
        }

        /// <summary>
        /// Width that aText takes on one line in this label's font.
        /// </summary>
        public double GetMesureText(string aText)
        {
            var label = new DordarioLabel {
                Text = aText,
                FontSize = FontSize,
                FontAttributes = FontAttributes,
                DesignFont = DesignFont,
                NonJapaneseFontFamily = NonJapaneseFontFamily,
                LineBreakMode = LineBreakMode.NoWrap,
            };
            return label.Measure(double.PositiveInfinity, double.PositiveInfinity).Request.Width;
        }

        private static LineBreakMode ToLineBreakMode(DordarioLabelTruncate aTruncate)
        {
            switch (aTruncate) {
            case DordarioLabelTruncate.Start:
                return LineBreakMode.HeadTruncation;
            case DordarioLabelTruncate.Middle:
                return LineBreakMode.MiddleTruncation;
            case DordarioLabelTruncate.End:
                return LineBreakMode.TailTruncation;
            case DordarioLabelTruncate.MarqueeRepeat:
                // The text scrolls on one line instead of being cut.
                return LineBreakMode.NoWrap;
            default:
                return LineBreakMode.WordWrap;
            }
        }
    }
}
