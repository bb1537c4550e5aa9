using Java.Interop;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Setting.Dialog
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.view.setting.dialog']/interface[@name='SettingsItemSelectListener']"
    [Register("com/dordario/obvalix2/ext/steptracker/presentation/view/setting/dialog/SettingsItemSelectListener", "", "Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Setting.Dialog.ISettingsItemSelectListenerInvoker")]
    public interface ISettingsItemSelectListener : global::Android.Runtime.IJavaObject
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.view.setting.dialog']/interface[@name='SettingsItemSelectListener']/method[@name='selectBirthday' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
        [Register("selectBirthday", "(Ljava/util/Date;)V", "GetSelectBirthday_Ljava_util_Date_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Setting.Dialog.ISettingsItemSelectListenerInvoker, BindingLibrary.Droid.GravityMaster")]
        void SelectBirthday(global::Java.Util.Date p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.view.setting.dialog']/interface[@name='SettingsItemSelectListener']/method[@name='selectHeight' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.presentation.presenter.custom.SettingSelectData'] and parameter[2][@type='com.dordario.obvalix2.ext.steptracker.presentation.presenter.custom.SettingSelectData']]"
        [Register("selectHeight", "(Lcom/dordario/obvalix2/ext/steptracker/presentation/presenter/custom/SettingSelectData;Lcom/dordario/obvalix2/ext/steptracker/presentation/presenter/custom/SettingSelectData;)V", "GetSelectHeight_Lcom_dordario_obvalix2_ext_steptracker_presentation_presenter_custom_SettingSelectData_Lcom_dordario_obvalix2_ext_steptracker_presentation_presenter_custom_SettingSelectData_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Setting.Dialog.ISettingsItemSelectListenerInvoker, BindingLibrary.Droid.GravityMaster")]
        void SelectHeight(global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Custom.SettingSelectData p0, global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Custom.SettingSelectData p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.view.setting.dialog']/interface[@name='SettingsItemSelectListener']/method[@name='selectTargetStepCount' and count(parameter)=1 and parameter[1][@type='int']]"
        [Register("selectTargetStepCount", "(I)V", "GetSelectTargetStepCount_IHandler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Setting.Dialog.ISettingsItemSelectListenerInvoker, BindingLibrary.Droid.GravityMaster")]
        void SelectTargetStepCount(int p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.view.setting.dialog']/interface[@name='SettingsItemSelectListener']/method[@name='selectWeight' and count(parameter)=2 and parameter[1][@type='com.dordario.obvalix2.ext.steptracker.presentation.presenter.custom.SettingSelectData'] and parameter[2][@type='com.dordario.obvalix2.ext.steptracker.presentation.presenter.custom.SettingSelectData']]"
        [Register("selectWeight", "(Lcom/dordario/obvalix2/ext/steptracker/presentation/presenter/custom/SettingSelectData;Lcom/dordario/obvalix2/ext/steptracker/presentation/presenter/custom/SettingSelectData;)V", "GetSelectWeight_Lcom_dordario_obvalix2_ext_steptracker_presentation_presenter_custom_SettingSelectData_Lcom_dordario_obvalix2_ext_steptracker_presentation_presenter_custom_SettingSelectData_Handler:Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Setting.Dialog.ISettingsItemSelectListenerInvoker, BindingLibrary.Droid.GravityMaster")]
        void SelectWeight(global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Custom.SettingSelectData p0, global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Custom.SettingSelectData p1);

    }
}
