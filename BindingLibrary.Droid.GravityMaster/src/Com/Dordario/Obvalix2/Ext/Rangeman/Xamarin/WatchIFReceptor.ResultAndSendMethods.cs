/*
 * Connects Java methods of the Java class WatchIFReceptor with the managed WatchIFReceptor in both
 * directions. Java-to-managed calls go in three steps. For each Java method registered with a
 * handler name, a static Get...Handler builds a delegate over a static n_ method and caches it in
 * a static cb_ field. When Java calls that method on an object backed by a managed subclass, the
 * n_ method finds the managed instance, converts the JNI arguments and calls the public virtual
 * method. Managed-to-Java calls go through the public virtual methods: each fills an argument
 * buffer in signature order, invokes the Java method through the shared _members, then deletes the
 * local references it created and keeps the argument wrappers reachable until the call returns.
 * The one static method only calls into Java and has no handler.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']"
	public partial class WatchIFReceptor : global::Java.Lang.Object {


		/// <summary>
		/// Java reaches this when onLogDataResults is called on a managed-backed instance. It
		/// resolves the managed object for native__this, wraps the Boolean, the two java.util.List
		/// handles, the String and the Context, and dispatches to the virtual OnLogDataResults.
		/// DoNotTransfer leaves ownership of every incoming reference with the JNI caller, so none
		/// of these wrappers deletes the handle it was given.
		/// </summary>
		static void n_OnLogDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			// GetObject returns the managed peer tied to this Java object. The ! only quiets
			// nullability analysis and adds no runtime check.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Boolean? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The element type, LogData here and PointMemoryData on the next line, comes from the
			// generic argument given to JavaList and must match what the Java side puts in each
			// list.
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData>? p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>? p2 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>.FromJniHandle (native_p2, JniHandleOwnership.DoNotTransfer)!;
			// The Java String becomes an ordinary managed string, so no wrapper for it has to be
			// kept alive afterward.
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p4 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p4, JniHandleOwnership.DoNotTransfer);
			// Calling through the virtual member lets a managed subclass override receive the Java
			// call.
			__this.OnLogDataResults (p0, p1, p2, p3, p4);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onLogDataResults' and count(parameter)=5 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.util.List'] and parameter[3][@type='java.util.List'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='android.content.Context']]"
		[Register ("onLogDataResults", "(Ljava/lang/Boolean;Ljava/util/List;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V", "GetOnLogDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler")]
		public unsafe virtual void OnLogDataResults (global::Java.Lang.Boolean p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData> p1, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData> p2, string p3, global::Android.Content.Context p4)
		{
			// The id is the Java method name and its JNI signature joined by a dot, and _members
			// uses it to look up the method ID. It must match the Register attribute exactly. In
			// the signature, Ljava/lang/Boolean; is p0, the two Ljava/util/List; entries are p1
			// and p2, Ljava/lang/String; is p3, Landroid/content/Context; is p4, and V is the void
			// return.
			const string __id = "onLogDataResults.(Ljava/lang/Boolean;Ljava/util/List;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V";

			// The two lists and the string need JNI local references of their own before the call.
			// They are created before the try so that the finally block can release all three
			// whether the Java method returns or throws.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData>.ToLocalJniHandle (p1);
			IntPtr native_p2 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>.ToLocalJniHandle (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The buffer has five slots, one per parameter, filled in signature order. Because
				// it is stackalloc'd it lives only for this call and needs no pinning or freeing.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				// A null Boolean or Context is sent as IntPtr.Zero, which Java sees as null.
				// Otherwise the wrapper's existing Handle is passed without a new reference, which
				// is why these two are not deleted afterward.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (native_p3);
				__args [4] = new JniArgumentValue ((p4 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p4).Handle);
				// InvokeVirtualVoidMethod makes a normal virtual call when this is exactly the
				// bound type. When this is a managed subclass, it makes a non-virtual call to the
				// Java implementation, so an override that calls base.OnLogDataResults does not
				// come back through n_OnLogDataResults into itself.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releasing each local reference right after the call keeps the thread's local
				// reference table from growing when these methods are called many times in one
				// native frame.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
				// p0, p1, p2 and p4 were passed only as raw handles, so their wrappers must stay
				// reachable until the Java call ends. If a wrapper were collected and finalized
				// earlier, the handle Java is using could be released. p3 is left out because what
				// Java received was native_p3, which this method owns.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
				GC.KeepAlive (p4);
			}
		}
		/// <summary>
		/// Supplies the delegate named in the onLogGroupHeaderDataResults Register attribute. The
		/// first call builds it and stores it in the static cb_ field, and later calls return that
		/// same instance. Holding it in the field keeps the delegate from being collected while
		/// native code can still call it.
		/// </summary>
		static Delegate GetOnLogGroupHeaderDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			// The _JniMarshal_PPLLLL_V type matches the n_ method's parameters: P for jnienv, P
			// for native__this, L for each of the four object handles, and V for the void return.
			// CreateDelegate wraps the n_ method so that a managed exception is handled at the JNI
			// boundary instead of unwinding through Java frames.
			if (cb_onLogGroupHeaderDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_onLogGroupHeaderDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_OnLogGroupHeaderDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_);
			return cb_onLogGroupHeaderDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// Same flow as n_OnLogDataResults but with a single list, of LogGroupHeader, followed by
		/// the String as p2 and the Context as p3.
		/// </summary>
		static void n_OnLogGroupHeaderDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Boolean? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogGroupHeader>? p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogGroupHeader>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnLogGroupHeaderDataResults (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onLogGroupHeaderDataResults' and count(parameter)=4 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.util.List'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.content.Context']]"
		[Register ("onLogGroupHeaderDataResults", "(Ljava/lang/Boolean;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V", "GetOnLogGroupHeaderDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler")]
		public unsafe virtual void OnLogGroupHeaderDataResults (global::Java.Lang.Boolean p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogGroupHeader> p1, string p2, global::Android.Content.Context p3)
		{
			// The signature has four reference parameters. That is why the buffer below has 4
			// slots and why the handler uses _JniMarshal_PPLLLL_V.
			const string __id = "onLogGroupHeaderDataResults.(Ljava/lang/Boolean;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V";

			// Only the list and the string get new local references. The Boolean and the Context
			// pass the handles their wrappers already hold.
			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogGroupHeader>.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				// p2 is not kept alive because Java was given native_p2, a reference this method
				// created and deletes itself.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p3);
			}
		}
		/// <summary>
		/// onPointMemoryDataResults has the same four parameter kinds as the group header callback,
		/// so it uses the same delegate type, _JniMarshal_PPLLLL_V.
		/// </summary>
		static Delegate GetOnPointMemoryDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onPointMemoryDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_onPointMemoryDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLL_V) n_OnPointMemoryDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_);
			return cb_onPointMemoryDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// The list handle is read as PointMemoryData, the same element type as the third argument
		/// of onLogDataResults.
		/// </summary>
		static void n_OnPointMemoryDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Boolean? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>? p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer)!;
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnPointMemoryDataResults (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onPointMemoryDataResults' and count(parameter)=4 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.util.List'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.content.Context']]"
		[Register ("onPointMemoryDataResults", "(Ljava/lang/Boolean;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V", "GetOnPointMemoryDataResults_Ljava_lang_Boolean_Ljava_util_List_Ljava_lang_String_Landroid_content_Context_Handler")]
		public unsafe virtual void OnPointMemoryDataResults (global::Java.Lang.Boolean p0, global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData> p1, string p2, global::Android.Content.Context p3)
		{
			// Apart from the list's element type, this method builds its arguments and cleans up
			// exactly as OnLogGroupHeaderDataResults does.
			const string __id = "onPointMemoryDataResults.(Ljava/lang/Boolean;Ljava/util/List;Ljava/lang/String;Landroid/content/Context;)V";

			IntPtr native_p1 = global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>.ToLocalJniHandle (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p3);
			}
		}
		static Delegate GetOnRouteDataResults_IFLjava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onRouteDataResults_IFLjava_lang_String_Landroid_content_Context_ == null)
				cb_onRouteDataResults_IFLjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIFLL_V) n_OnRouteDataResults_IFLjava_lang_String_Landroid_content_Context_);
			return cb_onRouteDataResults_IFLjava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// p0 and p1 arrive as plain JNI int and float values and are passed on unchanged. Only the
		/// String and Context handles need converting.
		/// </summary>
		static void n_OnRouteDataResults_IFLjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, float p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p3 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.OnRouteDataResults (p0, p1, p2, p3);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onRouteDataResults' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='float'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.content.Context']]"
		[Register ("onRouteDataResults", "(IFLjava/lang/String;Landroid/content/Context;)V", "GetOnRouteDataResults_IFLjava_lang_String_Landroid_content_Context_Handler")]
		public unsafe virtual void OnRouteDataResults (int p0, float p1, string p2, global::Android.Content.Context p3)
		{
			const string __id = "onRouteDataResults.(IFLjava/lang/String;Landroid/content/Context;)V";

			// The String is the only argument that needs a new local reference. The two numbers go
			// into the buffer by value.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p2);
				// Only the Context wrapper needs keeping alive. The int, the float and the string
				// have no wrapper whose finalization could free a handle in use.
				GC.KeepAlive (p3);
			}
		}
		/// <summary>
		/// This handler covers three reference parameters, so it uses _JniMarshal_PPLLL_V. The
		/// first parameter is the nested Java type WatchIFReceptor$UnitSetting, which the handler
		/// and field names write with underscores in place of the slashes and the $.
		/// </summary>
		static Delegate GetOnSettingDataResults_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onSettingDataResults_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_onSettingDataResults_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSettingDataResults_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Landroid_content_Context_);
			return cb_onSettingDataResults_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Landroid_content_Context_;
		}

		static void n_OnSettingDataResults_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The UnitSetting handle is wrapped as its bound managed type, so an override receives
			// a typed object instead of a raw handle.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.UnitSetting p0 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.UnitSetting> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnSettingDataResults (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onSettingDataResults' and count(parameter)=3 and parameter[1][@type='com.dordario.obvalix2.ext.rangeman.xamarin.WatchIFReceptor.UnitSetting'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("onSettingDataResults", "(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$UnitSetting;Ljava/lang/String;Landroid/content/Context;)V", "GetOnSettingDataResults_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_UnitSetting_Ljava_lang_String_Landroid_content_Context_Handler")]
		public unsafe virtual void OnSettingDataResults (global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.UnitSetting p0, string p1, global::Android.Content.Context p2)
		{
			// In a JNI signature, $ separates the nested class UnitSetting from WatchIFReceptor.
			// The method ID lookup depends on this exact form.
			const string __id = "onSettingDataResults.(Lcom/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor$UnitSetting;Ljava/lang/String;Landroid/content/Context;)V";

			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}
		/// <summary>
		/// In the descriptor, IIIZ means three int parameters followed by a boolean. With one Date
		/// before them and two after, the delegate type is _JniMarshal_PPLIIIZLL_V, matching the
		/// seven arguments of n_OnTideAppDateResults that follow the two pointers.
		/// </summary>
		static Delegate GetOnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_Handler ()
		{
			if (cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ == null)
				cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIIZLL_V) n_OnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_);
			return cb_onTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_;
		}

		/// <summary>
		/// The three Date handles become Java.Util.Date wrappers, and the ints and the bool are
		/// used as received. This callback has no Context argument.
		/// </summary>
		static void n_OnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, bool p4, IntPtr native_p5, IntPtr native_p6)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date? p5 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p5, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.Date? p6 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p6, JniHandleOwnership.DoNotTransfer);
			__this.OnTideAppDateResults (p0, p1, p2, p3, p4, p5, p6);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onTideAppDateResults' and count(parameter)=7 and parameter[1][@type='java.util.Date'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='boolean'] and parameter[6][@type='java.util.Date'] and parameter[7][@type='java.util.Date']]"
		[Register ("onTideAppDateResults", "(Ljava/util/Date;IIIZLjava/util/Date;Ljava/util/Date;)V", "GetOnTideAppDateResults_Ljava_util_Date_IIIZLjava_util_Date_Ljava_util_Date_Handler")]
		public unsafe virtual void OnTideAppDateResults (global::Java.Util.Date p0, int p1, int p2, int p3, bool p4, global::Java.Util.Date p5, global::Java.Util.Date p6)
		{
			const string __id = "onTideAppDateResults.(Ljava/util/Date;IIIZLjava/util/Date;Ljava/util/Date;)V";

			// This method creates no local references, because the Dates already have handles and
			// everything else is primitive. The finally block therefore only keeps the three Date
			// wrappers alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// p4 goes through the bool constructor and is sent as a JNI boolean, the Z in the
				// signature.
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue ((p5 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new JniArgumentValue ((p6 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p6).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
				GC.KeepAlive (p5);
				GC.KeepAlive (p6);
			}
		}
		/// <summary>
		/// The spelling onTideDataReuslts is carried through the Java name, the id, the handler
		/// name and the managed method. All of them must stay identical for registration and method
		/// lookup to find each other.
		/// </summary>
		static Delegate GetOnTideDataReuslts_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onTideDataReuslts_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_ == null)
				cb_onTideDataReuslts_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnTideDataReuslts_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_);
			return cb_onTideDataReuslts_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_;
		}

		static void n_OnTideDataReuslts_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The Boolean result flag is nullable on the Java side and arrives as a
			// Java.Lang.Boolean wrapper, not as a bool.
			global::Java.Lang.Boolean? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnTideDataReuslts (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onTideDataReuslts' and count(parameter)=3 and parameter[1][@type='java.lang.Boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("onTideDataReuslts", "(Ljava/lang/Boolean;Ljava/lang/String;Landroid/content/Context;)V", "GetOnTideDataReuslts_Ljava_lang_Boolean_Ljava_lang_String_Landroid_content_Context_Handler")]
		public unsafe virtual void OnTideDataReuslts (global::Java.Lang.Boolean p0, string p1, global::Android.Content.Context p2)
		{
			const string __id = "onTideDataReuslts.(Ljava/lang/Boolean;Ljava/lang/String;Landroid/content/Context;)V";

			// The String gets its own local reference, while the Boolean and the Context reuse
			// their wrappers' handles, the same split as in the other Boolean callbacks.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p0);
				GC.KeepAlive (p2);
			}
		}
		/// <summary>
		/// onWatchStatus takes an int followed by a String and a Context, which gives the delegate
		/// type _JniMarshal_PPILL_V.
		/// </summary>
		static Delegate GetOnWatchStatus_ILjava_lang_String_Landroid_content_Context_Handler ()
		{
			if (cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_ == null)
				cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPILL_V) n_OnWatchStatus_ILjava_lang_String_Landroid_content_Context_);
			return cb_onWatchStatus_ILjava_lang_String_Landroid_content_Context_;
		}

		/// <summary>
		/// p0 is a JNI int and needs no conversion. Only the String and Context handles are
		/// converted before dispatch.
		/// </summary>
		static void n_OnWatchStatus_ILjava_lang_String_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? p2 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.OnWatchStatus (p0, p1, p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='onWatchStatus' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[Register ("onWatchStatus", "(ILjava/lang/String;Landroid/content/Context;)V", "GetOnWatchStatus_ILjava_lang_String_Landroid_content_Context_Handler")]
		public unsafe virtual void OnWatchStatus (int p0, string p1, global::Android.Content.Context p2)
		{
			const string __id = "onWatchStatus.(ILjava/lang/String;Landroid/content/Context;)V";

			// As in OnRouteDataResults, the leading int goes into the buffer by value, and only
			// the String needs a local reference.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				GC.KeepAlive (p2);
			}
		}
		/// <summary>
		/// The descriptor (Ljava/util/Date;D)V has one reference and one double, giving
		/// _JniMarshal_PPLD_V. The handler name ends in _D rather than with an underscore because D
		/// is a primitive code, not a class descriptor ending in a semicolon.
		/// </summary>
		static Delegate GetSendAppDate_Ljava_util_Date_DHandler ()
		{
			if (cb_sendAppDate_Ljava_util_Date_D == null)
				cb_sendAppDate_Ljava_util_Date_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLD_V) n_SendAppDate_Ljava_util_Date_D);
			return cb_sendAppDate_Ljava_util_Date_D;
		}

		/// <summary>
		/// Only the Date needs wrapping. p1 arrives as a JNI double and is passed through.
		/// </summary>
		static void n_SendAppDate_Ljava_util_Date_D (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, double p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? p0 = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendAppDate (p0, p1);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='sendAppDate' and count(parameter)=2 and parameter[1][@type='java.util.Date'] and parameter[2][@type='double']]"
		[Register ("sendAppDate", "(Ljava/util/Date;D)V", "GetSendAppDate_Ljava_util_Date_DHandler")]
		public unsafe virtual void SendAppDate (global::Java.Util.Date p0, double p1)
		{
			const string __id = "sendAppDate.(Ljava/util/Date;D)V";

			// No local reference is created: the Date passes its existing handle and the double
			// goes into the buffer by value.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.xamarin']/class[@name='WatchIFReceptor']/method[@name='sendGoogleAnalyticsScreenName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("sendGoogleAnalyticsScreenName", "(Ljava/lang/String;)V", "")]
		public unsafe static void SendGoogleAnalyticsScreenName (string p0)
		{
			// The Register attribute for this static method has an empty connector, so there is no
			// handler and no n_ method. Java calls to it are never routed to managed code.
			const string __id = "sendGoogleAnalyticsScreenName.(Ljava/lang/String;)V";

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// StaticMethods.InvokeVoidMethod calls the method on the class with no receiver,
				// so there is no this argument and no choice between a virtual and a non-virtual
				// call.
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The string's local reference is the only JNI resource this method creates. It is
				// released even when the Java method throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// sendHomeMenuData takes two reference parameters, a String and a
		/// WatchIFReceptor$WatchIFReceptorOutput, which gives the delegate type _JniMarshal_PPLL_V.
		/// </summary>
		static Delegate GetSendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_Handler ()
		{
			if (cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ == null)
				cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_SendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_);
			return cb_sendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_;
		}

		static void n_SendHomeMenuData_Ljava_lang_String_Lcom_dordario_obvalix2_ext_rangeman_xamarin_WatchIFReceptor_WatchIFReceptorOutput_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The second handle is requested as the bound type IWatchIFReceptorOutput, so the
			// managed method receives a typed object instead of a raw handle.
			global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput? p1 = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.IWatchIFReceptorOutput> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Like the other n_ methods, this dispatches through the instance member, so the
			// managed SendHomeMenuData receives the Java call.
			__this.SendHomeMenuData (p0, p1);
		}
	}
}
