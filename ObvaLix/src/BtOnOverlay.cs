/*
 * Content is built lazily on the first ShowAnimation and never rebuilt, because mIsBuilt stays
 * true. ListRegisteredWatch, BehindWatch, WidthRequest and HeightRequest must therefore be set
 * before the overlay is first shown, and later changes to them are not reflected. Each row's click
 * handler captures its own watch in a closure. A tap stores that watch in SelectWatch and then
 * raises ItemSelected. The overlay never hides itself in either path.
 */
using System;
using System.Collections.Generic;

using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Dimmed overlay for changing the watch on the home page: one row for each registered watch
    /// and a last row for a new watch. A tap on a row sets SelectWatch (null for the new watch)
    /// and raises ItemSelected; the owner decides what follows and hides the overlay. The close
    /// tap and the back button raise OnCancel.
    /// </summary>
    public class BtOnOverlay : DordarioPopupBase
    {
        /// <summary>
        /// Height of every watch row; rows are separated by the list's 0.5 spacing.
        /// </summary>
        private static readonly double ROW_HEIGHT = 60;

        public event EventHandler ItemSelected;

        private StackLayout mList;
        /// <summary>
        /// Guards LayoutContent so repeated show animations reuse the built rows.
        /// </summary>
        private bool mIsBuilt;

        /// <summary>
        /// Watches offered in the list, in their order.
        /// </summary>
        public List<RegisteredWatch> ListRegisteredWatch { get; set; }

        /// <summary>
        /// Identifier of the watch whose home page is behind the overlay; its row is marked.
        /// </summary>
        public string BehindWatch { get; set; }

        /// <summary>
        /// The watch of the row tapped last; null for the new watch row.
        /// </summary>
        public RegisteredWatch SelectWatch { get; private set; }

        public BtOnOverlay()
        {
            AbsoluteLayout.SetLayoutFlags(this, AbsoluteLayoutFlags.None);
        }

        protected override void ShowAnimation()
        {
            // The build happens here rather than in the constructor, so properties set after
            // construction still count.
            if (!mIsBuilt) {
                mIsBuilt = true;
                LayoutContent();
            }
            base.ShowAnimation();
        }

        private void LayoutContent()
        {
            IDordarioTheme theme = App.Model.AppTheme();

            BackgroundColor = Color.FromRgba(0, 0, 0, 0.7);

            var closeTap = new TapGestureRecognizer() {
                AutomationId = "ATRecognizer_Close"
            };
            closeTap.Tapped += (sender, e) => ExecCancel();
            var closeButton = new DordarioImage() {
                AutomationId = "ATImage_Close",
                Source = "cmn_btn_close"
            };
            closeButton.GestureRecognizers.Add(closeTap);
            AbsoluteLayout.SetLayoutFlags(closeButton, AbsoluteLayoutFlags.None);
            // Sits 15 below the navigation margin and status bar, matching the list offset
            // computed below.
            AbsoluteLayout.SetLayoutBounds(closeButton, new Rectangle(15, DordarioNavigationPage.ContentsAreaMargin.Top + DordarioViewConstants.STATUS_BAR_HEIGHT + 15, 16, 16));
            Children.Add(closeButton);

            mList = new StackLayout() {
                Spacing = 0.5,
            };
            mList.Children.Add(new DordarioLabel() {
                AutomationId = "ATLabel_Description",
                Text = AppResources.select_the_watch_to_connect_and_display_it_in_the_app_screen,
                TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
                FontSize = 13,
                Margin = new Thickness(15, 20),
            });
            // The heading is only added when the list is non-null and non-empty; the new watch row
            // is always added. So the list always holds at least the description and one row.
            if (ListRegisteredWatch != null && ListRegisteredWatch.Count > 0) {
                mList.Children.Add(new DordarioLabel() {
                    AutomationId = "ATLabel_Registered",
                    Text = AppResources.previously_registered_watch,
                    TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
                    FontSize = 12,
                    Margin = new Thickness(15, 5),
                });
                foreach (RegisteredWatch watch in ListRegisteredWatch) {
                    // A null or empty nickname falls back to the short model name.
                    string name = string.IsNullOrEmpty(watch.NickName) ? WatchUtils.GetShortModelName(watch.WatchModel) : watch.NickName;
                    mList.Children.Add(CreateRow(theme, watch, GarrezoAppPage.ImageOfWatchModel(App.Model.AppTheme(), watch.WatchModel), name,
                        watch.Identifier == BehindWatch));
                }
            }
            // Passes a null watch so this row's tap sets SelectWatch to null.
            mList.Children.Add(CreateRow(theme, null, theme.GetImageString(AppTheme.IMAGE_WATCH_ADD_WATCH), AppResources.connect_to_new_watch, false));

            var scrollView = new ScrollView() {
                Content = mList
            };
            AbsoluteLayout.SetLayoutFlags(scrollView, AbsoluteLayoutFlags.None);
            // The list starts 46 below the status bar, clearing the close icon (15 + 16 = 31).
            double top = DordarioNavigationPage.ContentsAreaMargin.Top + DordarioViewConstants.STATUS_BAR_HEIGHT + 46;
            // For example, with a margin top and status bar summing to 20, top is 66, and a
            // HeightRequest of 640 gives 574. An unset HeightRequest (-1) yields 0 through
            // Math.Max.
            AbsoluteLayout.SetLayoutBounds(scrollView, new Rectangle(0, top, WidthRequest, Math.Max(0, HeightRequest - top)));
            Children.Add(scrollView);
        }

        private View CreateRow(IDordarioTheme aTheme, RegisteredWatch aWatch, ImageSource aImage, string aName, bool aIsBehind)
        {
            // The id comes from the display name, so two watches with the same name get the same
            // id.
            var row = new DordarioSettingLineButton() {
                AutomationId = "ATButton_" + aName,
                BackgroundColor = aTheme.GetBackgroundColor(AppTheme.COLOR_CELL),
                HeightRequest = ROW_HEIGHT,
            };
            var content = new StackLayout() {
                Orientation = StackOrientation.Horizontal,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(15, 0),
                Children = {
                    new DordarioImage() {
                        Source = aImage,
                        WidthRequest = 30,
                        HeightRequest = 30,
                    },
                    new DordarioLabel() {
                        Text = aName,
                        TextColor = aTheme.GetTextColor(aIsBehind ? AppTheme.COLOR_CELL_BLUETEXT : AppTheme.COLOR_CELL_TEXT),
                        FontSize = 14,
                        VerticalTextAlignment = TextAlignment.Center,
                        Margin = new Thickness(10, 0, 0, 0),
                    },
                }
            };
            AbsoluteLayout.SetLayoutFlags(content, AbsoluteLayoutFlags.All);
            // Proportional bounds of 0, 0, 1, 1 make the content fill the whole row.
            AbsoluteLayout.SetLayoutBounds(content, new Rectangle(0, 0, 1, 1));
            row.Children.Add(content);
            row.Clicked += (sender, e) => {
                // Set before the event so handlers can read the chosen watch.
                SelectWatch = aWatch;
                ItemSelected?.Invoke(this, EventArgs.Empty);
            };
            return row;
        }
    }
}
