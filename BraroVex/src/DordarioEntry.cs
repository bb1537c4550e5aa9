using System;
using System.Text.RegularExpressions;

using Xamarin.Forms;

namespace BraroVex
{
#if ANDROID
    using Android.Content;
    using BraroVex.Droid.Renderer;
#endif
#if IOS
	using CoreGraphics;
#endif

    public class DordarioEntry : Entry, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioEntry";

        // ColorFilter BindableProperty
        public static readonly BindableProperty ColorFilterProperty = BindableProperty.Create(
                                                                          propertyName: "ColorFilter",
                                                                          returnType: typeof(Color),
                                                                          declaringType: typeof(IControlProperty),
                                                                          defaultValue: new Color(),
                                                                          defaultBindingMode: BindingMode.OneWayToSource
                                                                      );

        public static readonly BindableProperty NeedInnerPaddingProperty = BindableProperty.Create(
                    propertyName: "NeedInnerPadding",
                    returnType: typeof(bool),
                    declaringType: typeof(DordarioEntry),
                    defaultValue: true,
                    defaultBindingMode: BindingMode.OneWayToSource
                );

        public bool NeedInnerPadding
        {
            get { return (bool)GetValue(NeedInnerPaddingProperty); }
        }

        public static readonly BindableProperty InnerPaddingProperty = BindableProperty.Create(
                    propertyName: "InnerPadding",
                    returnType: typeof(Thickness?),
                    declaringType: typeof(DordarioEntry),
                    defaultValue: (int?)null,
                    defaultBindingMode: BindingMode.OneWayToSource
                );

        public Thickness? InnerPadding
        {
            get { return (Thickness?)GetValue(InnerPaddingProperty); }
        }

        public enum Alignment { Top, Center }

        public static readonly BindableProperty VerticalTextAlignmentProperty = BindableProperty.Create(
            propertyName: "VerticalTextAlignment",
            returnType: typeof(Alignment),
            declaringType: typeof(DordarioEntry),
            defaultValue: Alignment.Top,
            defaultBindingMode: BindingMode.OneWayToSource
        );

        public Alignment VerticalTextAlignment
        {
            get { return (Alignment)GetValue(VerticalTextAlignmentProperty); }
        }


        private int maxLength;
        public int MaxLength
        {
            get { return maxLength; }
        }
        private string regexPattern;
        public string RegexPattern
        {
            get { return regexPattern; }
        }

        public static readonly BindableProperty IsSymbolsEnabledInNumericKeyboardProperty = BindableProperty.Create(
            propertyName: "IsSymbolsEnabledInNumericKeyboard",
            returnType: typeof(bool),
            declaringType: typeof(DordarioEntry),
            defaultValue: false,
            defaultBindingMode: BindingMode.OneWayToSource);

        public bool IsSymbolsEnabledInNumericKeyboard
        {
            get { return (bool)GetValue(IsSymbolsEnabledInNumericKeyboardProperty); }
            set { SetValue(IsSymbolsEnabledInNumericKeyboardProperty, value); }
        }
        public DordarioEntry()
        {

            TextChanged += LimitText;
            Keyboard = Keyboard.Text;
            var current = Application.Current as IBraroVex;
            if (current != null)
                SetTheme(current.GetTheme());

        }
        public Color ColorFilter
        {
            set { SetValue(ColorFilterProperty, value); }
        }

        public void SetTheme(IDordarioTheme aTheme)
        {
            TextColor = aTheme.GetTextColor(ThemeKey); ;
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey); ;
        }

        internal void LimitText(object sender, TextChangedEventArgs e)
        {
            if (String.IsNullOrEmpty(e.NewTextValue))
            {
                return;
            }

            if (MaxLength > 0 && e.NewTextValue.Length > MaxLength)
            {
                var value = e.OldTextValue != null ? e.OldTextValue : String.Empty;
                ((Entry)sender).Text = value;;
                return;
            }

            if (RegexPattern != null && !Regex.IsMatch(e.NewTextValue, RegexPattern))
            {
                var value = e.OldTextValue != null ? e.OldTextValue : String.Empty;
                ((Entry)sender).Text = value; ;
                return;
            }
        }
    }
}
