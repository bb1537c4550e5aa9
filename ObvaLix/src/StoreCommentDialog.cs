/*
 * Decides from persisted AppSettings values whether an app store comment prompt should be shown,
 * and can record that one was shown. The four StoreCommentDialog checks all need a stored
 * first-install time for which TimeUtil.DateDiff returns more than 168. The Android ones also need
 * the comment not yet accepted, fewer than three prompts this year and enough time since the last
 * cancel. The checks without ByTimeAdjust in their name, except the iOS time-adjust one, also need
 * a step-complete count of at least three. With IsUpdateData true, a passing Android check or the
 * non-time-adjust iOS check writes back counters; with false, nothing changes. The four
 * IsShowToday methods compare today's date and a new goal with stored values and write nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ストアコメントダイアログ
    /// </summary>
    public class StoreCommentDialog : View
    {
        /// <summary>
        /// Backs ShowDialog, an int that defaults to 0 and can be bound like any BindableProperty.
        /// </summary>
        public static readonly BindableProperty ShowDialogProperty =
        BindableProperty.Create("ShowDialog",
                            typeof(int),
                            typeof(StoreCommentDialog),
                            defaultValue: 0);

        public int ShowDialog
        {
            get { return (int)GetValue(ShowDialogProperty); }
            set { SetValue(ShowDialogProperty, value); }
        }
        public StoreCommentDialog()
        {
            
        }

        /// <summary>
        /// アプリ時刻補正済みの場合、task complete後にコメント表示判断
        /// </summary>
        public static bool IsShouldShowStoreCommentDiolagForAndroid(bool IsUpdateData)
        {
            // The result stays false unless every nested gate passes, so any failed check returns
            // with no setting written.
            bool IsShowCommentDialog = false;
            // Once CommentIsOk is set, no prompt is offered and nothing is updated.
            if (!AppSettings.Instance.CommentIsOk)
            {
                // The per-year count is the number of entries stored under the current year key.
                // The key is formatted with en-US, so the year is Gregorian whatever the device
                // culture is.
                List<AppSettings.OneYearCommentForThai> OneYearCommentList = AppSettings.Instance.GetOneYearCommentShowNum(DateTime.Now.ToString("yyyy", new CultureInfo("en-US")));
                int OneYearCommentCount =OneYearCommentList.Count;

                Log.Debug("", "DisplayStoreCommentMessage OneYearCommentCount:" + OneYearCommentCount.ToString());

                // Allows at most three prompts a year. With two recorded, one more may pass and
                // store three, after which this check fails.
                if (OneYearCommentCount < 3)
                {
                    String FirstInstallTimeForThaiString = AppSettings.Instance.FirstInstallTimeForThai;
                    bool IsOneWeekFromFirstInstall = false;
                    DateTime now = DateTime.Now;
                    // A missing install time blocks the prompt entirely.
                    if (FirstInstallTimeForThaiString == "")
                    {
                        IsOneWeekFromFirstInstall = false;
                    }
                    else
                    {
                        int daysFromFirstInstall = TimeUtil.DateDiff(FirstInstallTimeForThaiString, now);

                        Log.Debug("", "DisplayStoreCommentMessage now:"+now.ToString()+" daysFromFirstInstall:" + daysFromFirstInstall.ToString());

                        // TimeUtil.DateDiff must return more than 24 * 7 = 168; exactly 168 does
                        // not pass.
                        IsOneWeekFromFirstInstall = IsOneWeekFromFirstInstall || ((daysFromFirstInstall) > (24 * 7));
                    }

                    Log.Debug("", "DisplayStoreCommentMessage IsOneWeekFromFirstInstall:" + IsOneWeekFromFirstInstall.ToString());

                    if (IsOneWeekFromFirstInstall)
                    {
                        String CancelCommentTimeForThaiString = AppSettings.Instance.CancelCommentTimeForThai;
                        bool IsOneWeekFromCancelComment = false;
                        // Unlike the install time, an empty cancel time counts as passed, so a
                        // user who never cancelled is not held back.
                        if (CancelCommentTimeForThaiString == "")
                        {
                            IsOneWeekFromCancelComment = true;
                        }
                        else
                        {
                            int daysFromCancelCommentTime = TimeUtil.DateDiff(CancelCommentTimeForThaiString, now);

                            Log.Debug("", "DisplayStoreCommentMessage now:" + now.ToString() + " daysFromCancelCommentTime:" + daysFromCancelCommentTime.ToString());

                            IsOneWeekFromCancelComment = IsOneWeekFromCancelComment || ((daysFromCancelCommentTime) > (24 * 7));
                        }

                        Log.Debug("", "DisplayStoreCommentMessage IsOneWeekFromCancelComment:" + IsOneWeekFromCancelComment.ToString());

                        if (IsOneWeekFromCancelComment)
                        {
                            int StepCompleteDialogShowCount = AppSettings.Instance.StepCompleteDialogShowCount;

                            Log.Debug("", "DisplayStoreCommentMessage StepCompleteDialogShowCount:" + StepCompleteDialogShowCount.ToString());

                            // Three or more step-complete dialogs are needed. The count is reset
                            // only when IsUpdateData is true.
                            if (StepCompleteDialogShowCount >= 3)
                            {
                                //ダイアログ表示成功して,データ更新フラグ更新
                                if (IsUpdateData)
                                {
                                    // Resetting to 0 means three more step-complete dialogs must
                                    // be counted before the next prompt.
                                    AppSettings.Instance.StepCompleteDialogShowCount = 0;

                                    OneYearCommentCount++;

                                    // Stores the count plus one under this year's key. For
                                    // example, with 1 entry found, 2 is passed to
                                    // AddOneYearCommentShowNum.
                                    AppSettings.Instance.AddOneYearCommentShowNum(now.ToString("yyyy", new CultureInfo("en-US")), OneYearCommentCount);
                                }
                                IsShowCommentDialog = true;
                            }
                        }
                    }
                }
            }
            return IsShowCommentDialog;
        }
        /// <summary>
        /// Uses the same gates as the method above except the step-complete count, which is neither
        /// checked nor reset. A passing call with IsUpdateData true still adds to the yearly count.
        /// </summary>
        public static bool IsShouldShowStoreCommentDiolagForAndroidByTimeAdjust(bool IsUpdateData)
        {
            bool IsShowCommentDialog = false;
            if (!AppSettings.Instance.CommentIsOk)
            {
                List<AppSettings.OneYearCommentForThai> OneYearCommentList = AppSettings.Instance.GetOneYearCommentShowNum(DateTime.Now.ToString("yyyy", new CultureInfo("en-US")));
                int OneYearCommentCount = OneYearCommentList.Count;

                Log.Debug("", "DisplayStoreCommentMessage OneYearCommentCount:" + OneYearCommentCount.ToString());

                if (OneYearCommentCount < 3)
                {
                    String FirstInstallTimeForThaiString = AppSettings.Instance.FirstInstallTimeForThai;
                    bool IsOneWeekFromFirstInstall = false;
                    DateTime now = DateTime.Now;
                    if (FirstInstallTimeForThaiString == "")
                    {
                        IsOneWeekFromFirstInstall = false;
                    }
                    else
                    {
                        int daysFromFirstInstall = TimeUtil.DateDiff(FirstInstallTimeForThaiString, now);

                        Log.Debug("", "DisplayStoreCommentMessage now:" + now.ToString() + " daysFromFirstInstall:" + daysFromFirstInstall.ToString());

                        IsOneWeekFromFirstInstall = IsOneWeekFromFirstInstall || ((daysFromFirstInstall) > (24 * 7));
                    }

                    Log.Debug("", "DisplayStoreCommentMessage IsOneWeekFromFirstInstall:" + IsOneWeekFromFirstInstall.ToString());

                    if (IsOneWeekFromFirstInstall)
                    {
                        String CancelCommentTimeForThaiString = AppSettings.Instance.CancelCommentTimeForThai;
                        bool IsOneWeekFromCancelComment = false;
                        if (CancelCommentTimeForThaiString == "")
                        {
                            IsOneWeekFromCancelComment = true;
                        }
                        else
                        {
                            int daysFromCancelCommentTime = TimeUtil.DateDiff(CancelCommentTimeForThaiString, now);

                            Log.Debug("", "DisplayStoreCommentMessage now:" + now.ToString() + " daysFromCancelCommentTime:" + daysFromCancelCommentTime.ToString());

                            IsOneWeekFromCancelComment = IsOneWeekFromCancelComment || ((daysFromCancelCommentTime) > (24 * 7));
                        }

                        Log.Debug("", "DisplayStoreCommentMessage IsOneWeekFromCancelComment:" + IsOneWeekFromCancelComment.ToString());

                        if (IsOneWeekFromCancelComment)
                        {
                            //ダイアログ表示成功して,データ更新フラグ更新
                            if (IsUpdateData)
                            {
                                // Only the yearly count is recorded here;
                                // StepCompleteDialogShowCount is left as it is.
                                OneYearCommentCount++;

                                AppSettings.Instance.AddOneYearCommentShowNum(now.ToString("yyyy", new CultureInfo("en-US")), OneYearCommentCount);
                            }
                            IsShowCommentDialog = true;
                        }
                    }
                }
            }
            return IsShowCommentDialog;
        }




        /// <summary>
        /// アプリ時刻補正済みの場合、歩数がiPhoneに同期してさらに90%に到達する場合にのみストアコメント表示
        /// </summary>
        public static bool IsShouldShowStoreCommentDiolagForIos(bool IsUpdateData)
        {
            // The iOS path skips the CommentIsOk, yearly-limit and cancel-time gates. It needs
            // only the install-time gate and a step-complete count of at least three.
            bool IsShowCommentDialog = false;
            String FirstInstallTimeForThaiString = AppSettings.Instance.FirstInstallTimeForThai;
            bool IsOneWeekFromFirstInstall = false;
            DateTime now = DateTime.Now;
            if (FirstInstallTimeForThaiString == "")
            {
                IsOneWeekFromFirstInstall = false;
            }
            else
            {
                int daysFromFirstInstall = TimeUtil.DateDiff(FirstInstallTimeForThaiString, now);
                IsOneWeekFromFirstInstall = IsOneWeekFromFirstInstall || ((daysFromFirstInstall) > (24 * 7));
            }

            if (IsOneWeekFromFirstInstall)
            {
                int StepCompleteDialogShowCount = AppSettings.Instance.StepCompleteDialogShowCount;
                if (StepCompleteDialogShowCount >= 3)
                {
                    //ダイアログ表示成功して,データ更新フラグ更新
                    if (IsUpdateData)
                    {
                        // Resets only the step-complete count; no yearly entry is written on this
                        // path.
                        AppSettings.Instance.StepCompleteDialogShowCount = 0;
                    }
                    IsShowCommentDialog = true;
                }
            }

            return IsShowCommentDialog;
        }
        /// <summary>
        /// Returns true as soon as the install-time gate passes, and writes no setting.
        /// </summary>
        public static bool IsShouldShowStoreCommentDiolagForIosByTimeAdjust(bool IsUpdateData)
        {
            bool IsShowCommentDialog = false;
            String FirstInstallTimeForThaiString = AppSettings.Instance.FirstInstallTimeForThai;
            bool IsOneWeekFromFirstInstall = false;
            DateTime now = DateTime.Now;
            if (FirstInstallTimeForThaiString == "")
            {
                IsOneWeekFromFirstInstall = false;
            }
            else
            {
                int daysFromFirstInstall = TimeUtil.DateDiff(FirstInstallTimeForThaiString, now);
                IsOneWeekFromFirstInstall = IsOneWeekFromFirstInstall || ((daysFromFirstInstall) > (24 * 7));
            }

            if (IsOneWeekFromFirstInstall)
            {
                    IsShowCommentDialog = true;
            }

            return IsShowCommentDialog;
        }

        /// <summary>
        /// Returns true when the stored show date is not today's "yyyy/MM/dd", or when newGoalStep
        /// is greater than the stored goal. If the stored date is today and the goal is 8000, a new
        /// goal of 10000 gives true and 8000 gives false. The method only reads settings.
        /// </summary>
        public static bool IsShowTodayAndChangeCompleteStepStepTracker(int newGoalStep)
        {
            bool IsShowTodayAndChangeCompleteStep = false;
            // en-US formatting keeps the Gregorian year and "/" separators, so equality holds only
            // against a stored string in the same form.
            String nowDay = DateTime.Now.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
            String showTodayDateString = AppSettings.Instance.ShowTodayDateStepTrackerForThai;
            int goalStep = AppSettings.Instance.GoalStepStepTracker;
            if (!showTodayDateString.Equals(nowDay) || (newGoalStep > goalStep))
            {
                IsShowTodayAndChangeCompleteStep = true;
            }
            return IsShowTodayAndChangeCompleteStep;
        }
        /// <summary>
        /// Same rule as above, reading the MudMaster date and goal settings.
        /// </summary>
        public static bool IsShowTodayAndChangeCompleteStepMudMaster(int newGoalStep)
        {
            bool IsShowTodayAndChangeCompleteStep = false;
            String nowDay = DateTime.Now.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
            String showTodayDateString = AppSettings.Instance.ShowTodayDateMudMasterForThai;
            int goalStep = AppSettings.Instance.GoalStepMudMaster;
            if (!showTodayDateString.Equals(nowDay) || (newGoalStep > goalStep))
            {
                IsShowTodayAndChangeCompleteStep = true;
            }
            return IsShowTodayAndChangeCompleteStep;
        }
    
        /// <summary>
        /// Same rule, reading the push StepTracker date and goal settings.
        /// </summary>
        public static bool IsShowTodayAndChangeCompleteStepForPushStepTracker(int newGoalStep)
        {
            bool IsShowTodayAndChangeCompleteStep = false;
            String nowDay = DateTime.Now.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
            String showTodayDateString = AppSettings.Instance.ShowTodayDateForPushStepTrackerForThai;
            int goalStep = AppSettings.Instance.GoalStepForPushStepTracker;
            if (!showTodayDateString.Equals(nowDay) || (newGoalStep > goalStep))
            {
                IsShowTodayAndChangeCompleteStep = true;
            }
            return IsShowTodayAndChangeCompleteStep;
        }
        /// <summary>
        /// Same rule, reading the push MudMaster date and goal settings.
        /// </summary>
        public static bool IsShowTodayAndChangeCompleteStepForPushMudMaster(int newGoalStep)
        {
            bool IsShowTodayAndChangeCompleteStep = false;
            String nowDay = DateTime.Now.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
            String showTodayDateString = AppSettings.Instance.ShowTodayDateForPushMudMasterForThai;
            int goalStep = AppSettings.Instance.GoalStepForPushMudMaster;
            if (!showTodayDateString.Equals(nowDay) || (newGoalStep > goalStep))
            {
                IsShowTodayAndChangeCompleteStep = true;
            }
            return IsShowTodayAndChangeCompleteStep;
        }
    }
}
