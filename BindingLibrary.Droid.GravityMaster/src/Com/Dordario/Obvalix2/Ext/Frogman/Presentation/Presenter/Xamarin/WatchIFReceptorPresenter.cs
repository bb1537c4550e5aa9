/*
 * Binds a Java presenter class to .NET so C# code can call it, and lets Java call back into C#
 * overrides. Each public method packs its arguments into a stack buffer of JniArgumentValue and
 * invokes the Java method with the same name and signature through the shared _members table.
 * Static methods go through StaticMethods, and virtual ones through
 * InstanceMethods.InvokeVirtualVoidMethod. For each virtual method, its Register attribute names a
 * handler that lazily creates and caches a delegate to an n_ method; Java calls that delegate,
 * which resolves the peer and arguments from raw handles and calls the managed virtual. The nested
 * NativeObject repeats this pattern for two string callbacks and is built around a presenter
 * instance.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Presentation.Presenter.Xamarin
{
	/// <summary>
	/// Maps this type to the Java class of that JNI name. DoNotGenerateAcw = true means no Android
	/// callable wrapper is emitted for it, because the Java class already exists.
	/// </summary>
	[Register("com/dordario/obvalix2/ext/frogman/presentation/presenter/xamarin/WatchIFReceptorPresenter", DoNotGenerateAcw = true)]
	public class WatchIFReceptorPresenter : Java.Lang.Object
	{
		/// <summary>
		/// JNI class handle, taken from the shared _members table instead of being looked up per
		/// call.
		/// </summary>
		internal static nint class_ref
		{
			get
			{
				return WatchIFReceptorPresenter._members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class resolves member lookups through this table, so every Invoke call below
		/// targets this Java class.
		/// </summary>
		public override Java.Interop.JniPeerMembers JniPeerMembers
		{
			get
			{
				return WatchIFReceptorPresenter._members;
			}
		}

		/// <summary>
		/// Reports this Java class, together with ThresholdType below, as the boundary the runtime
		/// compares an instance's actual type against when choosing how to dispatch a call.
		/// </summary>
		protected override nint ThresholdClass
		{
			get
			{
				return WatchIFReceptorPresenter._members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override Type ThresholdType
		{
			get
			{
				return WatchIFReceptorPresenter._members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the reference or only borrows it.
		/// </summary>
		protected WatchIFReceptorPresenter(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe WatchIFReceptorPresenter() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this peer, so the
			// constructor must not create a second one.
			if (base.Handle != IntPtr.Zero)
			{
				return;
			}
			// GetType() is passed so that a managed subclass gets an instance of its own Java
			// class rather than this one. The handle is stored with TransferLocalRef before
			// FinishCreateInstance runs the "()V" constructor, so any callback made during Java
			// construction can already find this peer by its handle.
			Java.Interop.JniObjectReference jniObjectReference = WatchIFReceptorPresenter._members.InstanceMethods.StartCreateInstance("()V", base.GetType(), null);
			base.SetHandle(jniObjectReference.Handle, JniHandleOwnership.TransferLocalRef);
			WatchIFReceptorPresenter._members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// Takes no arguments, so null is passed as the argument pointer. Being static, it has no
		/// handler and cannot be overridden from Java.
		/// </summary>
		[Register("getWatchStatus", "()V", "")]
		public static unsafe void GetWatchStatus()
		{
			WatchIFReceptorPresenter._members.StaticMethods.InvokeVoidMethod("getWatchStatus.()V", null);
		}

		/// <summary>
		/// Same pattern as GetWatchStatus: a parameterless static call with a null argument
		/// pointer.
		/// </summary>
		[Register("importData", "()V", "")]
		public static unsafe void ImportData()
		{
			WatchIFReceptorPresenter._members.StaticMethods.InvokeVoidMethod("importData.()V", null);
		}

		/// <summary>
		/// The interface argument is cast to Java.Lang.Object to reach its Handle. An
		/// implementation that does not derive from Java.Lang.Object fails that cast with
		/// InvalidCastException. A null p0 is sent as a null Java reference.
		/// </summary>
		[Register("isDisplayed", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$IsDisplayedOutput;)V", "")]
		public unsafe static void IsDisplayed(Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IIsDisplayedOutput p0)
		{
			try
			{
				// One slot per JNI argument. The buffer lives on the stack, so it is valid only
				// for the duration of this call.
				JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				WatchIFReceptorPresenter._members.StaticMethods.InvokeVoidMethod("isDisplayed.(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$IsDisplayedOutput;)V", ptr);
			}
			finally
			{
				// Keeps p0 reachable until the Java call returns, so its handle cannot be released
				// by collection while Java is still using it.
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Named by LoadUrl's Register attribute. The delegate is created on the first request and
		/// cached in cb_loadUrl_Landroid_content_Context_, which keeps it referenced for as long as
		/// Java may call it. There is no lock, so concurrent first requests may each create a
		/// delegate, and the last assignment is the one kept.
		/// </summary>
		private static Delegate GetLoadUrl_Landroid_content_Context_Handler()
		{
			if (WatchIFReceptorPresenter.cb_loadUrl_Landroid_content_Context_ == null)
			{
				// JNINativeWrapper.CreateDelegate wraps the n_ method so that a managed exception
				// is handled before it crosses back into Java.
				WatchIFReceptorPresenter.cb_loadUrl_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(WatchIFReceptorPresenter.n_LoadUrl_Landroid_content_Context_));
			}
			return WatchIFReceptorPresenter.cb_loadUrl_Landroid_content_Context_;
		}

		/// <summary>
		/// Java enters here with its environment pointer, the receiver, and the argument as raw
		/// handles. DoNotTransfer is used because those references belong to the JNI call, not to
		/// the wrappers. The call then goes to the virtual LoadUrl, so a C# override runs.
		/// </summary>
		private static void n_LoadUrl_Landroid_content_Context_(nint jnienv, nint native__this, nint native_p0)
		{
			WatchIFReceptorPresenter @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context object2 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
			@object.LoadUrl(object2);
		}

		/// <summary>
		/// The third Register argument names the handler method that supplies the callback delegate
		/// for this Java method.
		/// </summary>
		[Register("loadUrl", "(Landroid/content/Context;)V", "GetLoadUrl_Landroid_content_Context_Handler")]
		public unsafe virtual void LoadUrl(Android.Content.Context p0)
		{
			try
			{
				JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				// The key is the Java method name and JNI signature joined by a dot. When this
				// peer's type is a subclass, the library routes the call to this class's Java
				// implementation, so calling base from an override does not loop back into the
				// override.
				WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("loadUrl.(Landroid/content/Context;)V", this, ptr);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Same lazy caching as the LoadUrl handler, stored in the matching cb_ field.
		/// </summary>
		private static Delegate GetReceptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Handler()
		{
			if (WatchIFReceptorPresenter.cb_receptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_ == null)
			{
				WatchIFReceptorPresenter.cb_receptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(WatchIFReceptorPresenter.n_ReceptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_));
			}
			return WatchIFReceptorPresenter.cb_receptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_;
		}

		/// <summary>
		/// Rebuilds the DivingLogDateList wrapper from its handle and forwards it to the virtual
		/// ReceptacleDivingLog.
		/// </summary>
		private static void n_ReceptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_(nint jnienv, nint native__this, nint native_p0)
		{
			WatchIFReceptorPresenter @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList object2 = Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList>(native_p0, JniHandleOwnership.DoNotTransfer);
			@object.ReceptacleDivingLog(object2);
		}

		[Register("receptacleDivingLog", "(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList;)V", "GetReceptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_Handler")]
		public unsafe virtual void ReceptacleDivingLog(Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.DivingLogDateList p0)
		{
			try
			{
				// DivingLogDateList is a class type, so its Handle is read directly without the
				// cast that interface arguments need.
				JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
				WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("receptacleDivingLog.(Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$DivingLogDateList;)V", this, ptr);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Builds the callback for a method taking an object and a double, using the matching
		/// marshal delegate type.
		/// </summary>
		private static Delegate GetSendAppDate_Ljava_util_Date_DHandler()
		{
			if (WatchIFReceptorPresenter.cb_sendAppDate_Ljava_util_Date_D == null)
			{
				WatchIFReceptorPresenter.cb_sendAppDate_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLD_V(WatchIFReceptorPresenter.n_SendAppDate_Ljava_util_Date_D));
			}
			return WatchIFReceptorPresenter.cb_sendAppDate_Ljava_util_Date_D;
		}

		/// <summary>
		/// The double arrives by value and needs no conversion, so only the Date handle is resolved
		/// into a wrapper.
		/// </summary>
		private static void n_SendAppDate_Ljava_util_Date_D(nint jnienv, nint native__this, nint native_p0, double p1)
		{
			WatchIFReceptorPresenter @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Util.Date object2 = Java.Lang.Object.GetObject<Java.Util.Date>(native_p0, JniHandleOwnership.DoNotTransfer);
			@object.SendAppDate(object2, p1);
		}

		[Register("sendAppDate", "(Ljava/util/Date;D)V", "GetSendAppDate_Ljava_util_Date_DHandler")]
		public unsafe virtual void SendAppDate(Java.Util.Date p0, double p1)
		{
			try
			{
				// Slots follow the signature "(Ljava/util/Date;D)V": slot 0 holds the Date handle
				// and slot 1 the double. Only p0 needs GC.KeepAlive, because the double is copied
				// into the buffer.
				JniArgumentValue* ptr = stackalloc JniArgumentValue[2];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				ptr[1] = new JniArgumentValue(p1);
				WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("sendAppDate.(Ljava/util/Date;D)V", this, ptr);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Caches the callback for the three-argument method. The marshal delegate type here
		/// matches three reference arguments.
		/// </summary>
		private static Delegate GetSendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Landroid_content_Context_Handler()
		{
			if (WatchIFReceptorPresenter.cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Landroid_content_Context_ == null)
			{
				WatchIFReceptorPresenter.cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLL_V(WatchIFReceptorPresenter.n_SendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Landroid_content_Context_));
			}
			return WatchIFReceptorPresenter.cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Landroid_content_Context_;
		}

		/// <summary>
		/// The Java string is copied into a .NET string with JNIEnv.GetString. The other two
		/// handles become wrappers, and the call goes to the virtual SendHomeMenuData in signature
		/// order.
		/// </summary>
		private static void n_SendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Landroid_content_Context_(nint jnienv, nint native__this, nint native_p0, nint native_p1, nint native_p2)
		{
			WatchIFReceptorPresenter @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string @string = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput object2 = Java.Lang.Object.GetObject<Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput>(native_p1, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context object3 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p2, JniHandleOwnership.DoNotTransfer);
			@object.SendHomeMenuData(@string, object2, object3);
		}

		[Register("sendHomeMenuData", "(Ljava/lang/String;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$WatchIFReceptorOutput;Landroid/content/Context;)V", "GetSendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Landroid_content_Context_Handler")]
		public unsafe virtual void SendHomeMenuData(string p0, Com.Dordario.Obvalix2.Ext.Frogman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput p1, Android.Content.Context p2)
		{
			// A Java string local reference is created before the try block, so if NewString
			// throws there is nothing to delete. The finally block releases the reference after
			// the call.
			IntPtr intPtr = Android.Runtime.JNIEnv.NewString(p0);
			try
			{
				// Three slots in the order of the JNI signature: string, output interface,
				// Context.
				JniArgumentValue* ptr = stackalloc JniArgumentValue[3];
				*ptr = new JniArgumentValue(intPtr);
				ptr[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((Java.Lang.Object)p1).Handle);
				ptr[2] = new JniArgumentValue((p2 == null) ? IntPtr.Zero : ((Java.Lang.Object)p2).Handle);
				WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("sendHomeMenuData.(Ljava/lang/String;Lcom/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor$WatchIFReceptorOutput;Landroid/content/Context;)V", this, ptr);
			}
			finally
			{
				// Frees the string's local reference, which would otherwise last until the thread
				// returns to Java. p1 and p2 are then kept alive past the call.
				Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				GC.KeepAlive(p1);
				GC.KeepAlive(p2);
			}
		}

		/// <summary>
		/// Builds the callback for a method that takes a single boolean.
		/// </summary>
		private static Delegate GetSetDemoMode_ZHandler()
		{
			if (WatchIFReceptorPresenter.cb_setDemoMode_Z == null)
			{
				WatchIFReceptorPresenter.cb_setDemoMode_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPZ_V(WatchIFReceptorPresenter.n_SetDemoMode_Z));
			}
			return WatchIFReceptorPresenter.cb_setDemoMode_Z;
		}

		private static void n_SetDemoMode_Z(nint jnienv, nint native__this, bool p0)
		{
			// A bool needs no wrapper, so the peer lookup and the dispatch fit in one expression.
			Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetDemoMode(p0);
		}

		[Register("setDemoMode", "(Z)V", "GetSetDemoMode_ZHandler")]
		public unsafe virtual void SetDemoMode(bool p0)
		{
			// No try/finally is needed here: a boolean creates no reference to free and no object
			// to keep alive.
			JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
			*ptr = new JniArgumentValue(p0);
			WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("setDemoMode.(Z)V", this, ptr);
		}

		/// <summary>
		/// Lazily creates the callback for ShowDisplayMapSetting and caches it.
		/// </summary>
		private static Delegate GetShowDisplayMapSetting_Landroid_content_Context_Handler()
		{
			if (WatchIFReceptorPresenter.cb_showDisplayMapSetting_Landroid_content_Context_ == null)
			{
				WatchIFReceptorPresenter.cb_showDisplayMapSetting_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(WatchIFReceptorPresenter.n_ShowDisplayMapSetting_Landroid_content_Context_));
			}
			return WatchIFReceptorPresenter.cb_showDisplayMapSetting_Landroid_content_Context_;
		}

		/// <summary>
		/// Resolves the Context from its handle and forwards it to the virtual
		/// ShowDisplayMapSetting.
		/// </summary>
		private static void n_ShowDisplayMapSetting_Landroid_content_Context_(nint jnienv, nint native__this, nint native_p0)
		{
			WatchIFReceptorPresenter @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context object2 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
			@object.ShowDisplayMapSetting(object2);
		}

		[Register("showDisplayMapSetting", "(Landroid/content/Context;)V", "GetShowDisplayMapSetting_Landroid_content_Context_Handler")]
		public unsafe virtual void ShowDisplayMapSetting(Android.Content.Context p0)
		{
			try
			{
				// A null Context is sent as a null Java reference rather than causing an error
				// here.
				JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("showDisplayMapSetting.(Landroid/content/Context;)V", this, ptr);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Caches the callback for the method that takes a Context followed by a string.
		/// </summary>
		private static Delegate GetShowDivingLogDetail_Landroid_content_Context_Ljava_lang_String_Handler()
		{
			if (WatchIFReceptorPresenter.cb_showDivingLogDetail_Landroid_content_Context_Ljava_lang_String_ == null)
			{
				WatchIFReceptorPresenter.cb_showDivingLogDetail_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(WatchIFReceptorPresenter.n_ShowDivingLogDetail_Landroid_content_Context_Ljava_lang_String_));
			}
			return WatchIFReceptorPresenter.cb_showDivingLogDetail_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Argument order is Context then string, unlike SendHomeMenuData, so the handles are
		/// converted in that order.
		/// </summary>
		private static void n_ShowDivingLogDetail_Landroid_content_Context_Ljava_lang_String_(nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			WatchIFReceptorPresenter @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context object2 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
			string @string = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			@object.ShowDivingLogDetail(object2, @string);
		}

		[Register("showDivingLogDetail", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowDivingLogDetail_Landroid_content_Context_Ljava_lang_String_Handler")]
		public unsafe virtual void ShowDivingLogDetail(Android.Content.Context p0, string p1)
		{
			// The string parameter is second here, but its local reference is still created before
			// the try block and deleted in finally.
			IntPtr intPtr = Android.Runtime.JNIEnv.NewString(p1);
			try
			{
				// Slot 0 is the Context handle and slot 1 the new string reference, matching
				// "(Landroid/content/Context;Ljava/lang/String;)V".
				JniArgumentValue* ptr = stackalloc JniArgumentValue[2];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				ptr[1] = new JniArgumentValue(intPtr);
				WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("showDivingLogDetail.(Landroid/content/Context;Ljava/lang/String;)V", this, ptr);
			}
			finally
			{
				Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Same lazy delegate caching for ShowDivingLogList, in its own cb_ field.
		/// </summary>
		private static Delegate GetShowDivingLogList_Landroid_content_Context_Ljava_lang_String_Handler()
		{
			if (WatchIFReceptorPresenter.cb_showDivingLogList_Landroid_content_Context_Ljava_lang_String_ == null)
			{
				WatchIFReceptorPresenter.cb_showDivingLogList_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(WatchIFReceptorPresenter.n_ShowDivingLogList_Landroid_content_Context_Ljava_lang_String_));
			}
			return WatchIFReceptorPresenter.cb_showDivingLogList_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Context handle and Java string, then calls the virtual ShowDivingLogList.
		/// </summary>
		private static void n_ShowDivingLogList_Landroid_content_Context_Ljava_lang_String_(nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			WatchIFReceptorPresenter @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context object2 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
			string @string = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			@object.ShowDivingLogList(object2, @string);
		}

		[Register("showDivingLogList", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowDivingLogList_Landroid_content_Context_Ljava_lang_String_Handler")]
		public unsafe virtual void ShowDivingLogList(Android.Content.Context p0, string p1)
		{
			// Same string handling as ShowDivingLogDetail: the reference is created before try,
			// freed in finally, and only the Context is kept alive.
			IntPtr intPtr = Android.Runtime.JNIEnv.NewString(p1);
			try
			{
				JniArgumentValue* ptr = stackalloc JniArgumentValue[2];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				ptr[1] = new JniArgumentValue(intPtr);
				WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("showDivingLogList.(Landroid/content/Context;Ljava/lang/String;)V", this, ptr);
			}
			finally
			{
				Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Static, so it has no handler and no n_ method; Java cannot route this call to a C#
		/// override.
		/// </summary>
		[Register("showLocationIndicatorDialog", "(Landroid/content/Context;)V", "")]
		public unsafe static void ShowLocationIndicatorDialog(Android.Content.Context p0)
		{
			try
			{
				JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				WatchIFReceptorPresenter._members.StaticMethods.InvokeVoidMethod("showLocationIndicatorDialog.(Landroid/content/Context;)V", ptr);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Caches the callback for ShowTideSetting, which has the same signature shape as the
		/// diving log methods.
		/// </summary>
		private static Delegate GetShowTideSetting_Landroid_content_Context_Ljava_lang_String_Handler()
		{
			if (WatchIFReceptorPresenter.cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_ == null)
			{
				WatchIFReceptorPresenter.cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLL_V(WatchIFReceptorPresenter.n_ShowTideSetting_Landroid_content_Context_Ljava_lang_String_));
			}
			return WatchIFReceptorPresenter.cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Context and string handles, then dispatches to the virtual ShowTideSetting.
		/// </summary>
		private static void n_ShowTideSetting_Landroid_content_Context_Ljava_lang_String_(nint jnienv, nint native__this, nint native_p0, nint native_p1)
		{
			WatchIFReceptorPresenter @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context object2 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
			string @string = Android.Runtime.JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
			@object.ShowTideSetting(object2, @string);
		}

		[Register("showTideSetting", "(Landroid/content/Context;Ljava/lang/String;)V", "GetShowTideSetting_Landroid_content_Context_Ljava_lang_String_Handler")]
		public unsafe virtual void ShowTideSetting(Android.Content.Context p0, string p1)
		{
			// The string reference is released in finally even if the Java call throws.
			IntPtr intPtr = Android.Runtime.JNIEnv.NewString(p1);
			try
			{
				JniArgumentValue* ptr = stackalloc JniArgumentValue[2];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				ptr[1] = new JniArgumentValue(intPtr);
				WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("showTideSetting.(Landroid/content/Context;Ljava/lang/String;)V", this, ptr);
			}
			finally
			{
				Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// Builds the callback for a method taking a Context and a boolean.
		/// </summary>
		private static Delegate GetShowWalkThrough_Landroid_content_Context_ZHandler()
		{
			if (WatchIFReceptorPresenter.cb_showWalkThrough_Landroid_content_Context_Z == null)
			{
				WatchIFReceptorPresenter.cb_showWalkThrough_Landroid_content_Context_Z = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLZ_V(WatchIFReceptorPresenter.n_ShowWalkThrough_Landroid_content_Context_Z));
			}
			return WatchIFReceptorPresenter.cb_showWalkThrough_Landroid_content_Context_Z;
		}

		/// <summary>
		/// Only the Context needs resolving; the boolean is forwarded unchanged.
		/// </summary>
		private static void n_ShowWalkThrough_Landroid_content_Context_Z(nint jnienv, nint native__this, nint native_p0, bool p1)
		{
			WatchIFReceptorPresenter @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Android.Content.Context object2 = Java.Lang.Object.GetObject<Android.Content.Context>(native_p0, JniHandleOwnership.DoNotTransfer);
			@object.ShowWalkThrough(object2, p1);
		}

		[Register("showWalkThrough", "(Landroid/content/Context;Z)V", "GetShowWalkThrough_Landroid_content_Context_ZHandler")]
		public unsafe virtual void ShowWalkThrough(Android.Content.Context p0, bool p1)
		{
			try
			{
				// Slot 0 holds the Context handle and slot 1 the boolean, matching
				// "(Landroid/content/Context;Z)V".
				JniArgumentValue* ptr = stackalloc JniArgumentValue[2];
				*ptr = new JniArgumentValue((p0 == null) ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
				ptr[1] = new JniArgumentValue(p1);
				WatchIFReceptorPresenter._members.InstanceMethods.InvokeVirtualVoidMethod("showWalkThrough.(Landroid/content/Context;Z)V", this, ptr);
			}
			finally
			{
				GC.KeepAlive(p0);
			}
		}

		/// <summary>
		/// One cached callback delegate per virtual method. Each is filled by its handler on first
		/// use and never cleared afterwards.
		/// </summary>
		private static Delegate cb_loadUrl_Landroid_content_Context_;

		private static Delegate cb_receptacleDivingLog_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_DivingLogDateList_;

		private static Delegate cb_sendAppDate_Ljava_util_Date_D;

		private static Delegate cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_frogman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Landroid_content_Context_;

		private static Delegate cb_setDemoMode_Z;

		private static Delegate cb_showDisplayMapSetting_Landroid_content_Context_;

		private static Delegate cb_showDivingLogDetail_Landroid_content_Context_Ljava_lang_String_;

		private static Delegate cb_showDivingLogList_Landroid_content_Context_Ljava_lang_String_;

		private static Delegate cb_showTideSetting_Landroid_content_Context_Ljava_lang_String_;

		private static Delegate cb_showWalkThrough_Landroid_content_Context_Z;

		/// <summary>
		/// Created once at type initialization from the Java class name and this managed type.
		/// Every class handle lookup, constructor call and method invocation in this class goes
		/// through it.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/frogman/presentation/presenter/xamarin/WatchIFReceptorPresenter", typeof(WatchIFReceptorPresenter));

		/// <summary>
		/// Binds the Java nested class NativeObject; the "$" in the JNI name marks it as nested
		/// inside the presenter.
		/// </summary>
		[Register("com/dordario/obvalix2/ext/frogman/presentation/presenter/xamarin/WatchIFReceptorPresenter$NativeObject", DoNotGenerateAcw = true)]
		public class NativeObject : Java.Lang.Object
		{
			/// <summary>
			/// Class handle of the nested Java class, read from this class's own _members rather
			/// than the outer one.
			/// </summary>
			internal static nint class_ref
			{
				get
				{
					return WatchIFReceptorPresenter.NativeObject._members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points base lookups at the nested class's member table, so its calls do not resolve
			/// against the outer presenter class.
			/// </summary>
			public override Java.Interop.JniPeerMembers JniPeerMembers
			{
				get
				{
					return WatchIFReceptorPresenter.NativeObject._members;
				}
			}

			/// <summary>
			/// Threshold values for NativeObject, taken from its own member table in the same way
			/// as the outer class.
			/// </summary>
			protected override nint ThresholdClass
			{
				get
				{
					return WatchIFReceptorPresenter.NativeObject._members.JniPeerType.PeerReference.Handle;
				}
			}

			protected override Type ThresholdType
			{
				get
				{
					return WatchIFReceptorPresenter.NativeObject._members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Wraps an existing Java NativeObject without creating a new one.
			/// </summary>
			protected NativeObject(nint javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

			[Register(".ctor", "(Lcom/dordario/obvalix2/ext/frogman/presentation/presenter/xamarin/WatchIFReceptorPresenter;)V", "")]
			public unsafe NativeObject(WatchIFReceptorPresenter __self) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The signature is built from the nesting type's JNI name. For this class it
				// yields
				// "(Lcom/dordario/obvalix2/ext/frogman/presentation/presenter/xamarin/WatchIFReceptorPresenter;)V".
				// It is computed before the handle check but used only when a Java object is
				// created.
				string str = "(L" + Android.Runtime.JNIEnv.GetJniName(base.GetType().DeclaringType) + ";)V";
				if (base.Handle != IntPtr.Zero)
				{
					return;
				}
				// The presenter's handle is the single constructor argument, and a null __self is
				// passed as a null reference. As in the outer constructor, the handle is set
				// before FinishCreateInstance runs the Java constructor.
				try
				{
					JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
					*ptr = new JniArgumentValue((__self == null) ? IntPtr.Zero : __self.Handle);
					Java.Interop.JniObjectReference jniObjectReference = WatchIFReceptorPresenter.NativeObject._members.InstanceMethods.StartCreateInstance(str, base.GetType(), ptr);
					base.SetHandle(jniObjectReference.Handle, JniHandleOwnership.TransferLocalRef);
					WatchIFReceptorPresenter.NativeObject._members.InstanceMethods.FinishCreateInstance(str, this, ptr);
				}
				finally
				{
					// Keeps __self alive until the Java constructor has finished using its handle.
					GC.KeepAlive(__self);
				}
			}

			/// <summary>
			/// Caches the callback delegate for callbackPortData in its cb_ field on first request.
			/// </summary>
			private static Delegate GetCallbackPortData_Ljava_lang_String_Handler()
			{
				if (WatchIFReceptorPresenter.NativeObject.cb_callbackPortData_Ljava_lang_String_ == null)
				{
					WatchIFReceptorPresenter.NativeObject.cb_callbackPortData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(WatchIFReceptorPresenter.NativeObject.n_CallbackPortData_Ljava_lang_String_));
				}
				return WatchIFReceptorPresenter.NativeObject.cb_callbackPortData_Ljava_lang_String_;
			}

			/// <summary>
			/// Copies the Java string into a .NET string and calls the virtual CallbackPortData, so
			/// an override receives it.
			/// </summary>
			private static void n_CallbackPortData_Ljava_lang_String_(nint jnienv, nint native__this, nint native_p0)
			{
				WatchIFReceptorPresenter.NativeObject @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter.NativeObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string @string = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
				@object.CallbackPortData(@string);
			}

			[Register("callbackPortData", "(Ljava/lang/String;)V", "GetCallbackPortData_Ljava_lang_String_Handler")]
			public unsafe virtual void CallbackPortData(string p0)
			{
				// No GC.KeepAlive here: the only argument is a .NET string, already turned into a
				// local reference that finally deletes.
				IntPtr intPtr = Android.Runtime.JNIEnv.NewString(p0);
				try
				{
					JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
					*ptr = new JniArgumentValue(intPtr);
					WatchIFReceptorPresenter.NativeObject._members.InstanceMethods.InvokeVirtualVoidMethod("callbackPortData.(Ljava/lang/String;)V", this, ptr);
				}
				finally
				{
					Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				}
			}

			/// <summary>
			/// Same lazy caching as the port-data handler, for callbackTideData.
			/// </summary>
			private static Delegate GetCallbackTideData_Ljava_lang_String_Handler()
			{
				if (WatchIFReceptorPresenter.NativeObject.cb_callbackTideData_Ljava_lang_String_ == null)
				{
					WatchIFReceptorPresenter.NativeObject.cb_callbackTideData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(WatchIFReceptorPresenter.NativeObject.n_CallbackTideData_Ljava_lang_String_));
				}
				return WatchIFReceptorPresenter.NativeObject.cb_callbackTideData_Ljava_lang_String_;
			}

			/// <summary>
			/// Converts the Java string argument and forwards it to the virtual CallbackTideData.
			/// </summary>
			private static void n_CallbackTideData_Ljava_lang_String_(nint jnienv, nint native__this, nint native_p0)
			{
				WatchIFReceptorPresenter.NativeObject @object = Java.Lang.Object.GetObject<WatchIFReceptorPresenter.NativeObject>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string @string = Android.Runtime.JNIEnv.GetString(native_p0, JniHandleOwnership.DoNotTransfer);
				@object.CallbackTideData(@string);
			}

			[Register("callbackTideData", "(Ljava/lang/String;)V", "GetCallbackTideData_Ljava_lang_String_Handler")]
			public unsafe virtual void CallbackTideData(string p0)
			{
				// Same string handling as CallbackPortData: create the local reference, invoke,
				// then delete it in finally.
				IntPtr intPtr = Android.Runtime.JNIEnv.NewString(p0);
				try
				{
					JniArgumentValue* ptr = stackalloc JniArgumentValue[1];
					*ptr = new JniArgumentValue(intPtr);
					WatchIFReceptorPresenter.NativeObject._members.InstanceMethods.InvokeVirtualVoidMethod("callbackTideData.(Ljava/lang/String;)V", this, ptr);
				}
				finally
				{
					Android.Runtime.JNIEnv.DeleteLocalRef(intPtr);
				}
			}

			/// <summary>
			/// Cached callback delegates for the nested class's two virtual methods, filled on
			/// first handler call.
			/// </summary>
			private static Delegate cb_callbackPortData_Ljava_lang_String_;

			private static Delegate cb_callbackTideData_Ljava_lang_String_;

			/// <summary>
			/// Member table for the nested Java class, used by every call and constructor in
			/// NativeObject.
			/// </summary>
			private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/dordario/obvalix2/ext/frogman/presentation/presenter/xamarin/WatchIFReceptorPresenter$NativeObject", typeof(WatchIFReceptorPresenter.NativeObject));
		}
	}
}
