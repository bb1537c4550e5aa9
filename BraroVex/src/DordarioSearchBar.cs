using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Search bar of DordarioNavigationBar. When it is not Editable a tap only raises OnTouched,
    /// so the owner can open its own search page.
    /// </summary>
    public class DordarioSearchBar : SearchBar, IControlProperty
    {
        public static readonly string ThemeKey = "DordarioSearchBar";
        public static readonly string ThemeIconSearchColorKey = "DordarioSearchBarIconSearchColorKey";
        public static readonly string ThemePlaceholderColorKey = "DordarioSearchBarPlaceholderColorKey";
        public static readonly string ThemeCancelButtonImageKey = "DordarioSearchBarCancelButtonImageKey";

        public event EventHandler OnTouched;

        public static readonly BindableProperty EditableProperty = BindableProperty.Create(
            "Editable", typeof(bool), typeof(DordarioSearchBar), true, BindingMode.TwoWay);

        public static readonly BindableProperty SearchBackgroundColorProperty = BindableProperty.Create(
            "SearchBackgroundColor", typeof(Color), typeof(DordarioSearchBar), Color.Default, BindingMode.TwoWay);

        public static readonly BindableProperty IconSearchColorProperty = BindableProperty.Create(
            "IconSearchColor", typeof(Color), typeof(DordarioSearchBar), Color.Default, BindingMode.TwoWay);

        public static readonly BindableProperty CancelButtonImageProperty = BindableProperty.Create(
            "CancelButtonImage", typeof(string), typeof(DordarioSearchBar), null, BindingMode.TwoWay);

        public bool Editable {
            get { return (bool)GetValue(EditableProperty); }
            set { SetValue(EditableProperty, value); }
        }

        public Color SearchBackgroundColor {
            get { return (Color)GetValue(SearchBackgroundColorProperty); }
            set { SetValue(SearchBackgroundColorProperty, value); }
        }

        public DordarioSearchBar()
        {
            var tap = new TapGestureRecognizer();
            // This handler does not read Editable, so a tap here raises OnTouched in either mode.
            tap.Tapped += (sender, e) => SendTouched();
            GestureRecognizers.Add(tap);

            var current = Application.Current as IBraroVex;
            if (current != null) {
                SetTheme(current.GetTheme());
            }
        }

        /// <summary>
        /// Called by the renderer when the bar is touched.
        /// </summary>
        public void SendTouched()
        {
            OnTouched?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Overwrites the text, background and placeholder colours, including any set before the
        /// call.
        /// </summary>
        public void SetTheme(IDordarioTheme aTheme)
        {
            TextColor = aTheme.GetTextColor(ThemeKey);
            BackgroundColor = aTheme.GetBackgroundColor(ThemeKey);
            PlaceholderColor = aTheme.GetTextColor(ThemePlaceholderColorKey);
            // IconSearchColor and CancelButtonImage have no CLR property, so they are set through
            // SetValue.
            SetValue(IconSearchColorProperty, aTheme.GetTextColor(ThemeIconSearchColorKey));
            // Only this lookup is guarded. Without the key, CancelButtonImage keeps its previous
            // value, which is null at first.
            try {
                SetValue(CancelButtonImageProperty, aTheme.GetImageString(ThemeCancelButtonImageKey));
            } catch (KeyNotFoundException) {
                // There may not be the key.
            }
        }
    }
}
