/*
 * Shows one utility row: a caption with an optional chevron at the top right, a description or a
 * no-data dash at the bottom right, and a dark background that slides in from the left.
 * LayoutContent stores the size and places every child with absolute bounds measured from the
 * right edge; LayoutDescription reuses that stored size whenever the text changes. The no-data
 * flag chooses which of the description and the dash a fade can show. The two animation setters
 * map a 0–1 progress value onto opacity and the background's horizontal offset.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ObvaLix
{
    /// <summary>
    /// 設定情報の表示（アラーム・タイマー共通）
    /// QXシリーズ（V3デザイン）
    /// </summary>
    class HomeUtilityInfoViewSV3 : AbsoluteLayout
    {
        //=========================================================================================
        // プロパティ
        //=========================================================================================
        #region プロパティ

        /// <summary>背景</summary>
        internal BoxView BackgroundView
        {
            get;
            private set;
        }

        /// <summary>見出しラベル</summary>
        internal DordarioLabel Caption
        {
            get;
            private set;
        }

        /// <summary>次画面に遷移することを示すアイコン（シェブロン）</summary>
        internal DordarioImage DisclosureIcon
        {
            get;
            private set;
        }

        /// <summary>説明文のラベル</summary>
        internal DordarioLabel Description
        {
            get;
            private set;
        }

        /// <summary>設定無しのカード</summary>
        DordarioImage NoDataIcon
        {
            get;
            set;
        }

        /// <summary>設定がない</summary>
        internal bool IsNoData
        {
            set
            {
                mIsNoData = value;
                // No data: the caption is dimmed to half, the dash is shown and the description is
                // made transparent; with data the reverse.
                Caption.Opacity = mIsNoData ? 0.5f : 1;
                NoDataIcon.Opacity = mIsNoData ? 1 : 0;
                Description.Opacity = mIsNoData ? 0 : 1;
            }
        }

        /// <summary>シェブロン（次画面に遷移することを示すアイコン）の表示・非表示</summary>
        internal bool IsDisclosureIconVisible
        {
            get
            {
                return mIsDisclosureIconVisible;
            }
            set
            {
                // Acts only on a change, because each change re-runs the whole layout.
                if(value != mIsDisclosureIconVisible)
                {
                    mIsDisclosureIconVisible = value;
                    DisclosureIcon.Opacity = mIsDisclosureIconVisible ? 1 : 0;
                    // Uses the view's current Width and Height, not the size saved by the last
                    // LayoutContent call.
                    LayoutContent(Width, Height);
                }
            }
        }

        /// <summary>説明文の表示・非表示</summary>
        internal bool IsDescriptionVisible
        {
            set
            {
                // Only the visibility changes; the opacity set by IsNoData is kept.
                Description.IsVisible = value;
            }
        }

        #endregion


        //=========================================================================================
        // 変数
        //=========================================================================================
        #region 変数

        readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);
        /// <summary>
        /// Starts true, so until IsNoData is set to false a fade shows the dash and never the
        /// description.
        /// </summary>
        bool mIsNoData = true;
        bool mIsDisclosureIconVisible;
        /// <summary>
        /// Size stored by LayoutContent and used by LayoutDescription and
        /// SetBackgroundAnimationPosition; both are 0 until LayoutContent runs.
        /// </summary>
        double mWidth;
        double mHeight;

        #endregion


        //=========================================================================================
        // コンストラクタ
        //=========================================================================================
        #region コンストラクタ

        public HomeUtilityInfoViewSV3()
        {
            // The theme supplies the caption's colour and font; the description uses fixed white
            // and its own font.
            DordarioTheme theme = App.Model.AppTheme();

            //------------------------------------------------------------
            // 背景
            //------------------------------------------------------------
            BackgroundView = new BoxView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 127),
                InputTransparent = true,
            };
            Children.Add(BackgroundView);
            // The background stays hidden until a slide animation has gone past 20% of its
            // progress.
            BackgroundView.IsVisible = false;

            // 見出し
            Caption = new DordarioLabel
            {
                TextColor = theme.GetTextColor(AppTheme.COLOR_UTILITY_CHEVRON_BUTTON),
                DesignFont = theme.GetDesignFont(AppTheme.FONT_CO2_REGULAR),
                FontSize = 17,
                HorizontalTextAlignment = TextAlignment.End,
            };
            Children.Add(Caption);

            // シェブロン
            DisclosureIcon = new DordarioImage
            {
                WidthRequest = 8,
                HeightRequest = 14,
                Source = "cmn_button_red_arrow"
            };
            Children.Add(DisclosureIcon);

            // 説明文
            Description = new DordarioLabel
            {
                TextColor = Color.White,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                HorizontalTextAlignment = TextAlignment.End,
            };
            Children.Add(Description);

            // 記録無しカード
            NoDataIcon = new DordarioImage
            {
                WidthRequest = 20,
                HeightRequest = 3,
                Source = "cmn_icon_utility_nodata"
            };
            Children.Add(NoDataIcon);

            // Applies the no-data opacities to the newly created children; the field is already
            // true, but the opacities are only set in the setter.
            IsNoData = true;
        }

        #endregion

        //=========================================================================================
        // プロパティ関数
        //=========================================================================================
        #region プロパティ関数

        /// <summary>
        /// 各オブジェクトをレイアウト
        /// </summary>
        /// <param name="aWidth">オブジェクトが占める範囲の幅</param>
        /// <param name="aHeight">オブジェクトが占める範囲の高さ</param>
        internal void LayoutContent(double aWidth, double aHeight)
        {
            // 参照用に保存しておく
            mWidth = aWidth;
            mHeight = aHeight;

            // 背景
            AbsoluteLayout.SetLayoutBounds(
                BackgroundView, 
                new Rectangle(0, 0, aWidth, aHeight)
            );
            // Moves the background one full width to the left, out of view, until
            // SetBackgroundAnimationPosition slides it in.
            BackgroundView.TranslationX = -aWidth;

            // シェブロン（次画面に遷移することを示すアイコン）
            Rectangle chevronIconBounds;
            // When visible, the 8×14 chevron sits 20 from the right edge and 25 from the top.
            if (mIsDisclosureIconVisible)
            {
                chevronIconBounds = new Rectangle(
                    aWidth - 20 - 8,
                    25,
                    8,
                    14
                );
            }
            else
            {
                // A hidden chevron has no size and its X is 8 from the right edge, so the caption
                // placed 8 to its left ends 16 from the edge instead of 36.
                chevronIconBounds = new Rectangle(
                    aWidth - 20 + 12,
                    25,
                    0,
                    0
                );
            }
            AbsoluteLayout.SetLayoutFlags(DisclosureIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(
                DisclosureIcon, 
                chevronIconBounds
            );

            // 見出し
            double captionHeight = mUtil.GetHeight2(Caption);
            // フォントの下にあるスペースの大きさを取得（中央ぞろえの微調整）
            double captionDescent = mUtil.GetFontMetricsDescent(Caption.DesignFont, 17);
            // Centres the caption's height without its descent on the 14-high chevron; with a
            // height of 20 and descent 4, Y = 25 + (14 - 16) / 2 = 24.
            double captionY = chevronIconBounds.Y + (14 - (captionHeight - captionDescent)) / 2;
            // The caption's width is its measured text width, so its right edge is kept 8 to the
            // left of the chevron.
            double captionWidth = mUtil.GetMeasureText(Caption);
            var captionBounds = new Rectangle(
                chevronIconBounds.X - 8 - captionWidth,
                captionY,
                captionWidth,
                captionHeight
            );
            AbsoluteLayout.SetLayoutFlags(Caption, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(
                Caption,
                captionBounds
            );

            // 記録無しカード
            Rectangle noDataIconBounds = new Rectangle(
                    aWidth - 20 - 20,
                    aHeight - 30 - 3,
                    20,
                    3
                );
            // The 20×3 dash sits 20 from the right edge, and its bottom is 30 above the bottom
            // edge.
            AbsoluteLayout.SetLayoutFlags(NoDataIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(
                NoDataIcon,
                noDataIconBounds
            );

            // 説明文
            LayoutDescription();
        }

        private void LayoutDescription()
        {
            double descriptionHeight = mUtil.GetHeight2(Description);
            // フォントの下にあるスペースの大きさを取得（右下に揃える微調整）
            double descriptionDescent = mUtil.GetFontMetricsDescent(Description.DesignFont, Description.FontSize);
            // Puts the baseline 25 above the bottom edge; with a height of 100, a text height of
            // 43 and descent 9, Y = 100 - 25 - 34 = 41.
            double descriptionY = mHeight - 25 - (descriptionHeight - descriptionDescent);
            // The label starts at x = 0 and its text is right-aligned, so it ends 20 from the
            // right edge and can use the whole width to its left.
            double descriptionWidth = mWidth - 20;
            var descriptionBounds = new Rectangle(
                    0,
                    descriptionY,
                    descriptionWidth,
                    descriptionHeight
                );
            AbsoluteLayout.SetLayoutFlags(Description, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(
                Description,
                descriptionBounds
            );
        }

        /// <summary>
        /// テキストと文字サイズを設定する
        /// </summary>
        /// <param name="aText">説明文</param>
        /// <param name="aSize">文字サイズ[udp]</param>
        internal void SetDescription(String aText, double aSize)
        {
            Description.Text = aText;
            Description.FontSize = aSize;
            // The font size changes the text height, so the label is laid out again using the size
            // saved by the last LayoutContent call.
            LayoutDescription();
        }

        /// <summary>
        /// フェードアニメーションの進捗をViewに反映
        /// </summary>
        /// <param name="aOpacity">アニメーションの進捗（0.0=始点 ～ 1.0=終点）</param>
        internal void SetFadeAnimationPosition(double aOpacity)
        {
            // Shows only what the no-data flag allows: in no-data the caption fades up to half
            // opacity and the dash to full, and the description is left unchanged.
            if (mIsNoData)
            {
                Caption.Opacity = 0.5 * aOpacity;
                NoDataIcon.Opacity = aOpacity;
            }
            else
            {
                Caption.Opacity = aOpacity;
                Description.Opacity = aOpacity;
            }
            // A hidden chevron keeps opacity 0 during fades.
            if (IsDisclosureIconVisible)
            {
                DisclosureIcon.Opacity = aOpacity;
            }
        }

        /// <summary>
        /// 背景アニメーションの進捗をViewに反映
        /// </summary>
        /// <param name="aPosition">アニメーションの進捗（0.0=始点 ～ 1.0=終点）</param>
        internal void SetBackgroundAnimationPosition(double aPosition)
        {
            // Progress 0 puts the background one width to the left and 1 puts it in place; with a
            // width of 400, 0.5 gives -200.
            BackgroundView.TranslationX = -mWidth * (1 - aPosition);

            // At the start the background is hidden and its opacity is reset to 1, which undoes
            // the fade-out applied when leaving.
            if (aPosition <= 0)
            {
                BackgroundView.Opacity = 1;
                BackgroundView.IsVisible = false;
                return;
            }

            // Between 0 and 0.2 the visibility is not changed, so the background first appears
            // once the slide is a fifth of the way in.
            if(aPosition > 0.2 && BackgroundView.IsVisible == false)
            {
                BackgroundView.IsVisible = true;
            }
        }

        #endregion
    }
}
