using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Layout that works as a check box or as one button of a radio group. Every change of
    /// IsChecked, by a tap or in code, is reported to RadioGroup. In RadioButton mode, checking
    /// one container unchecks the others of the same group without reporting them.
    /// </summary>
    public class DordarioCheckboxContainer : DordarioCompoundControl, IRadioGroupProperty, IControlProperty
    {
        private static readonly ConditionalWeakTable<IRadioGroupObserver, List<DordarioCheckboxContainer>> sGroups =
            new ConditionalWeakTable<IRadioGroupObserver, List<DordarioCheckboxContainer>>();

        private IRadioGroupObserver mRadioGroup;
        private bool mIsChecked;

        public CheckBoxMode StateMode { get; set; } = CheckBoxMode.CHECK_BOX;

        public IRadioGroupObserver RadioGroup {
            get { return mRadioGroup; }
            set {
                if (mRadioGroup != null) {
                    sGroups.GetOrCreateValue(mRadioGroup).Remove(this);
                }
                mRadioGroup = value;
                if (mRadioGroup != null) {
                    sGroups.GetOrCreateValue(mRadioGroup).Add(this);
                }
            }
        }

        public bool IsChecked {
            get { return mIsChecked; }
            set {
                if (mIsChecked == value) {
                    return;
                }
                mIsChecked = value;
                if (mIsChecked && StateMode == CheckBoxMode.RadioButton && mRadioGroup != null) {
                    foreach (var other in sGroups.GetOrCreateValue(mRadioGroup)) {
                        if (other != this && other.mIsChecked) {
                            other.mIsChecked = false;
                            other.OnChangeButtonState();
                        }
                    }
                }
                OnChangeButtonState();
                mRadioGroup?.OnChangeButtonState(this);
            }
        }

        public DordarioCheckboxContainer()
        {
            ButtonClickDisablePeriod = 0;
        }

        public override void OnClicked()
        {
            if (!IsEnabled) {
                return;
            }
            switch (StateMode) {
            case CheckBoxMode.CHECK_BOX:
                IsChecked = !IsChecked;
                break;
            case CheckBoxMode.RadioButton:
                IsChecked = true;
                break;
            default:
                mRadioGroup?.OnChangeButtonState(this);
                break;
            }
            base.OnClicked();
        }

        /// <summary>
        /// Called after IsChecked has changed; subclasses update their look here.
        /// </summary>
        protected virtual void OnChangeButtonState()
        {
        }
    }
}
