/*
 * Shared base for a screen that lets the user nudge individual watch hands and then write the
 * offsets to the connected watch. Subclasses supply the hand table and the layout.
 * OnAppearingStarted builds the view once and wires the arrow buttons' cancel events. A touch
 * handler sets mSelected. Holding an arrow sets mDirection and starts a repeating timer that adds
 * steps to mSteps for that hand type until release sets mDirection back to zero. Sending writes
 * mSteps to the watch behind a loading overlay and clears them when the write response reports
 * success.
 */
using System;
using System.Collections.Generic;
using AdobeAnalytics;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 針位置調整画面の共通部。機種ごとのページが針の表 (HandTupleAt) と画面 (MakeDefaultView) を作る。
    /// タッチボタンで針を選び、後退・前進ボタンを押している間その針を 1 ステップずつ動かし、
    /// 送信ボタンで動かしたステップを時計へ書き込む。
    /// </summary>
    abstract class AdjustHandsetPage : GarrezoAppPage
    {
        /// <summary>
        /// 針の定義: 表示する文言, 針の種類, 選択中の時計画像のモード
        /// </summary>
        internal class HandTuple
        {
            internal string Label { get; private set; }
            internal HandType HandType { get; private set; }
            internal WatchView.WatchMode WatchMode { get; private set; }

            /// <summary>
            /// Values are fixed here; the private setters keep a hand definition unchanged after a
            /// subclass builds it.
            /// </summary>
            internal HandTuple(string aLabel, HandType aHandType, WatchView.WatchMode aWatchMode)
            {
                Label = aLabel;
                HandType = aHandType;
                WatchMode = aWatchMode;
            }
        }

        /// <summary>
        /// Also counted into the reference Y in OnAppearingStarted, so changing it moves the watch
        /// image too.
        /// </summary>
        protected const double BACKFORE_BUTTON_HEIGHT = 42;
        protected const double HORIZONTAL_MARGIN = 15;

        /// <summary>1 ステップの針の角度</summary>
        private const double STEP_ANGLE = 6;
        /// <summary>押し続けたときの送り間隔 (ms)</summary>
        private const int REPEAT_INTERVAL = 150;

        protected WatchView mWatchView;
        protected DordarioImage mGuideImage;
        protected StackLayout mTouchUpper;
        protected StackLayout mTouchLower;
        protected RelativeLayout mBackFore;
        protected DordarioImageButton mBackButton;
        protected DordarioImageButton mForeButton;
        protected DordarioLabel mMessageLabel;
        protected DordarioLabel mDescriptionLabel;
        protected DordarioButton mSendButton;
        /// <summary>縦長の画面</summary>
        protected bool mOblong;

        /// <summary>
        /// Null until the first touch-button tap; StartMoving returns early while it is null, so
        /// the arrows do nothing before a hand is chosen.
        /// </summary>
        private HandTuple mSelected;
        /// <summary>
        /// Step offset per hand type since the last successful write. A hand gets an entry only
        /// once moved, so Count &gt; 0 means there is something to send. Values may be negative;
        /// three back steps store -3.
        /// </summary>
        private readonly Dictionary<HandType, int> mSteps = new Dictionary<HandType, int>();
        /// <summary>
        /// -1 back, +1 forward, 0 idle; the repeat timer polls it and stops itself on 0.
        /// </summary>
        private int mDirection;
        private ConnectingWatch mWatch;
        private LoadingOverlay mLoadingOverlay;

        protected override string ScreenNameForAnalytics => ScreenNameResources.adjusting_the_home_positions;

        /// <summary>
        /// QXSA8 and any model not listed here fall back to the QXSA8 page.
        /// </summary>
        public static AdjustHandsetPage Create(WatchConstants.WatchModel aWatchModel)
        {
            switch (aWatchModel)
            {
                case WatchConstants.WatchModel.QXSD9:
                    return new AdjustHandsetPageQXSD9();
                case WatchConstants.WatchModel.QXSH5:
                    return new AdjustHandsetPageQXSH5();
                case WatchConstants.WatchModel.QXSL9:
                    return new AdjustHandsetPageQXSL9();
                case WatchConstants.WatchModel.QXSQ9:
                    return new AdjustHandsetPageQXSQ9();
                case WatchConstants.WatchModel.QXTF7:
                    return new AdjustHandsetPageQXTF7();
                case WatchConstants.WatchModel.QXUN5:
                    return new AdjustHandsetPageQXUN5();
                case WatchConstants.WatchModel.QXSA8:
                default:
                    return new AdjustHandsetPageQXSA8();
            }
        }

        protected AdjustHandsetPage()
        {
            Title = AppResources.adjusting_the_home_positions;
        }

        protected abstract HandTuple HandTupleAt(int aIndex);

        protected abstract AbsoluteLayout MakeDefaultView(double aReferenceY);

        protected override void OnAppearingStarted()
        {
            base.OnAppearingStarted();
            // The view is built only on the first appearance, so returning to the page keeps it
            // and does not add the Cancel handlers a second time.
            if (Content == null)
            {
                var area = App.Model.Navigation.ContentsArea;
                // A ratio above 1.7 counts as tall; a 375x700 area gives 1.87. A zero width counts
                // as not tall rather than being divided by.
                mOblong = area.Width > 0 && area.Height / area.Width > 1.7;
                // 文言の下から上段タッチボタンまでの余白を取り、時計画像の中心を決める
                double referenceY = (mOblong ? 45 : 25) + 60 + 128 + BACKFORE_BUTTON_HEIGHT;
                // The reference Y is 45+60+128+42 = 275 on a tall screen, otherwise 255.
                // MakeDefaultView must assign mBackButton and mForeButton, since the next lines
                // dereference them.
                Content = MakeDefaultView(referenceY);
                // 押したまま外で離したときも送りを止める
                mBackButton.Cancel += BackForeButton_Up;
                mForeButton.Cancel += BackForeButton_Up;
                mBackButton.Source = "cmn_button_arrow";
                // Both buttons share one arrow image; rotating the back one 180 degrees points it
                // the other way.
                mBackButton.Rotation = 180;
                mForeButton.Source = "cmn_button_arrow";
            }
        }

        protected override void OnDisappearingStarted()
        {
            // Makes any running repeat timer stop on its next tick.
            mDirection = 0;
            // mWatch is set only once a send has started, so it may be null here.
            if (mWatch != null)
            {
                mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            }
            if (mLoadingOverlay != null)
            {
                Navigation.HideOverlay(mLoadingOverlay);
                mLoadingOverlay = null;
            }
            base.OnDisappearingStarted();
        }

        /// <summary>
        /// Touch buttons map to indexes 0 through 7; HandTupleAt must handle every index a subclass
        /// wires a button to.
        /// </summary>
        protected void Touch1Icon_Clicked(object sender, EventArgs e) { SelectHand(0); }
        protected void Touch2Icon_Clicked(object sender, EventArgs e) { SelectHand(1); }
        protected void Touch3Icon_Clicked(object sender, EventArgs e) { SelectHand(2); }
        protected void Touch4Icon_Clicked(object sender, EventArgs e) { SelectHand(3); }
        protected void Touch5Icon_Clicked(object sender, EventArgs e) { SelectHand(4); }
        protected void Touch6Icon_Clicked(object sender, EventArgs e) { SelectHand(5); }
        protected void Touch7Icon_Clicked(object sender, EventArgs e) { SelectHand(6); }
        protected void Touch8Icon_Clicked(object sender, EventArgs e) { SelectHand(7); }

        /// <summary>
        /// 針を選ぶと後退・前進ボタン, 説明文, 送信ボタンを出す
        /// </summary>
        private void SelectHand(int aIndex)
        {
            mSelected = HandTupleAt(aIndex);
            mWatchView.ChangeAdjustHandMode(mSelected.WatchMode);
            // An empty label leaves the previous message shown.
            if (!string.IsNullOrEmpty(mSelected.Label))
            {
                mMessageLabel.Text = mSelected.Label;
            }
            mBackFore.IsVisible = true;
            mDescriptionLabel.IsVisible = true;
            // Shows only when some hand has unsent steps, which may belong to a hand other than
            // the one just selected.
            mSendButton.IsVisible = mSteps.Count > 0;
        }

        protected void BackButton_Down(object sender, EventArgs e)
        {
            StartMoving(-1);
        }

        protected void ForeButton_Down(object sender, EventArgs e)
        {
            StartMoving(1);
        }

        /// <summary>
        /// Runs on release and, through Cancel, on a release outside the button.
        /// </summary>
        protected void BackForeButton_Up(object sender, EventArgs e)
        {
            mDirection = 0;
        }

        /// <summary>
        /// 押した時に 1 ステップ動かし, 離すまで一定間隔で送り続ける
        /// </summary>
        private void StartMoving(int aDirection)
        {
            if (mSelected == null)
            {
                return;
            }
            // If a timer is already running, the new direction is taken and one step is made, but
            // no second timer starts. Pressing the other arrow while one is held reverses the
            // existing timer instead of doubling the speed.
            bool running = mDirection != 0;
            mDirection = aDirection;
            MoveSelectedHand();
            if (running)
            {
                return;
            }
            // Holding for one second gives the first step plus about six timer steps (1000 / 150).
            Device.StartTimer(TimeSpan.FromMilliseconds(REPEAT_INTERVAL), () =>
            {
                if (mDirection == 0)
                {
                    return false;
                }
                MoveSelectedHand();
                return true;
            });
        }

        private void MoveSelectedHand()
        {
            int steps;
            // TryGetValue leaves steps at 0 for a hand not yet moved, so the first forward press
            // stores 1.
            mSteps.TryGetValue(mSelected.HandType, out steps);
            steps += mDirection;
            mSteps[mSelected.HandType] = steps;
            // The full offset is drawn, not an increment; 5 steps draws 30 degrees.
            mWatchView.AdjustHand(mSelected.HandType, steps * STEP_ANGLE);
            mSendButton.IsVisible = true;
        }

        protected void SendButton_Clicked(object sender, EventArgs e)
        {
            // Stops any held movement so the timer exits rather than changing steps during the
            // write.
            mDirection = 0;
            // Without a connection nothing is written and the user is sent home.
            if (!App.Model.IsConnected)
            {
                App.Model.BackToHomePage();
                return;
            }
            mWatch = BLEManager.Instance.ConnectingWatch;
            mLoadingOverlay = new LoadingOverlay();
            Navigation.ShowOverlay(mLoadingOverlay);
            // Subscribes before writing so the response cannot arrive before the handler is
            // attached.
            mWatch.OnWriteResponse += Watch_OnWriteResponse;
            mWatch.WriteCharacteristic(new WatchHandPositionData(mSteps));
            AdobeMobileAnalytics.Instance.ActionStartBLECommunication(mWatch.ModelName, ReasonOfConnection.HandSetSetting, eventStr: "event108");
        }

        private void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
        {
            // Other write responses are ignored, and the handler stays subscribed until the
            // hand-position reply comes.
            if (e.Target != WatchConstants.GattTarget.HandPosition)
            {
                return;
            }
            mWatch.OnWriteResponse -= Watch_OnWriteResponse;
            bool success = e.Result == WatchConstants.GattResult.Success;
            // On failure mSteps is kept and the send button stays visible, so the same offsets can
            // be sent again.
            if (success)
            {
                // 書き込んだ位置が新しい基準になる
                mSteps.Clear();
                mSendButton.IsVisible = false;
            }
            // The null check covers OnDisappearingStarted having already hidden and cleared the
            // overlay; the result alert is shown after that.
            mLoadingOverlay.RequestHide(async () =>
            {
                if (mLoadingOverlay != null)
                {
                    Navigation.HideOverlay(mLoadingOverlay);
                    mLoadingOverlay = null;
                }
                await DisplayWriteResponseAlert(e.Result);
            }, success);
        }
    }
}
