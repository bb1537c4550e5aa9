/*
 * Wraps a Java presenter built from a View whose refreshView method takes a
 * StopwatchDetailListAdapter.DisplayItem and a bool. C# calls to RefreshView send the item's
 * handle and the flag to Java through _members. Java calls to refreshView come in through the
 * static n_ method, found by the handler name in the Register attribute. That method forwards to
 * the virtual C# method, so a managed subclass can override it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.Presenter.Stopwatch.Detail
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.stopwatch.detail']/class[@name='StopwatchDetailListItemPresenter']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/stopwatch/detail/StopwatchDetailListItemPresenter", DoNotGenerateAcw=true)]
	public class StopwatchDetailListItemPresenter : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle held by _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Lets the base class resolve methods against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold class and type both come from _members, so the runtime can spot a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object for the runtime without running a Java constructor.
		/// </summary>
		protected StopwatchDetailListItemPresenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Callback delegate for refreshView, built on first request by the handler below.
		/// </summary>
		static Delegate cb_refreshView_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_stopwatch_detail_StopwatchDetailListAdapter_DisplayItem_Z;
		[global::Android.Runtime.Register("refreshView", "(Lcom/dordario/obvalix2/ext/steptracker/presentation/view/stopwatch/detail/StopwatchDetailListAdapter$DisplayItem;Z)V", "GetRefreshView_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_stopwatch_detail_StopwatchDetailListAdapter_DisplayItem_ZHandler")]
		public virtual unsafe void RefreshView (global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Stopwatch.Detail.StopwatchDetailListAdapter.DisplayItem p0, bool p1)
		{
			const string __id = "refreshView.(Lcom/dordario/obvalix2/ext/steptracker/presentation/view/stopwatch/detail/StopwatchDetailListAdapter$DisplayItem;Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null item goes to Java as IntPtr.Zero; the bool is stored as a JNI boolean by
				// value.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the item wrapper, and so its handle, alive until the Java call returns.
				GC.KeepAlive (p0);
			}
		}

		static Delegate GetRefreshView_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_stopwatch_detail_StopwatchDetailListAdapter_DisplayItem_ZHandler ()
		{
			if (cb_refreshView_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_stopwatch_detail_StopwatchDetailListAdapter_DisplayItem_Z == null)
				cb_refreshView_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_stopwatch_detail_StopwatchDetailListAdapter_DisplayItem_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_V) n_RefreshView_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_stopwatch_detail_StopwatchDetailListAdapter_DisplayItem_Z);
			return cb_refreshView_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_stopwatch_detail_StopwatchDetailListAdapter_DisplayItem_Z;
		}

		static void n_RefreshView_Lcom_dordario_obvalix2_ext_steptracker_presentation_view_stopwatch_detail_StopwatchDetailListAdapter_DisplayItem_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			// Both lookups use DoNotTransfer because the references belong to the Java caller; the
			// bool arrives already converted.
			StopwatchDetailListItemPresenter __this = global::Java.Lang.Object.GetObject<StopwatchDetailListItemPresenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Stopwatch.Detail.StopwatchDetailListAdapter.DisplayItem p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Presentation.View.Stopwatch.Detail.StopwatchDetailListAdapter.DisplayItem> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RefreshView (p0, p1);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.presentation.presenter.stopwatch.detail']/class[@name='StopwatchDetailListItemPresenter']/constructor[@name='StopwatchDetailListItemPresenter' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register (".ctor", "(Landroid/view/View;)V", "")]
		public unsafe StopwatchDetailListItemPresenter (global::Android.Views.View p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound a Java object while activating a
			// managed subclass.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance creates the object, or only allocates it for a subclass;
				// SetHandle adopts the local reference before FinishCreateInstance runs any
				// remaining constructor step.
				var __id = _members.InstanceMethods.StartCreateInstance ("(Landroid/view/View;)V", this.GetType (), __args);
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/view/View;)V", this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Binds the Java class name to this type for every member above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/presentation/presenter/stopwatch/detail/StopwatchDetailListItemPresenter", typeof (StopwatchDetailListItemPresenter));
	}
}
