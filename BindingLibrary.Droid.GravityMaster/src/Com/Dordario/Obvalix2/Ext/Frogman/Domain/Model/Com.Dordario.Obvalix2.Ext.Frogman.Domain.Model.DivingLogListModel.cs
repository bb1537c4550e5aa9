/*
 * Wraps a Java model object whose only exposed value is an int total. The Total property calls
 * getTotal and setTotal through the static _members table. The cached handler delegates let Java
 * call n_GetTotal and n_SetTotal_I, which find the managed peer and forward to the same virtual
 * property. There is no public constructor, so instances come only from Java, through the
 * handle-taking constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='DivingLogListModel']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/frogman/domain/model/DivingLogListModel", DoNotGenerateAcw=true)]
	public class DivingLogListModel : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only way to get an instance: wraps an existing Java reference and takes it over or
		/// not, as transfer says.
		/// </summary>
		protected DivingLogListModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.frogman.domain.model']/class[@name='DivingLogListModel']/method[@name='getTotal' and count(parameter)=0]"
		public virtual unsafe int Total {
			[Register ("getTotal", "()I", "GetGetTotalHandler")]
			get {
				const string __id = "getTotal.()I";
				// null is passed because getTotal takes no arguments.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
			[Register ("setTotal", "(I)V", "GetSetTotal_IHandler")]
			set {
				const string __id = "setTotal.(I)V";
				// The int crosses as a single stack-allocated JNI argument; no reference is
				// created, so nothing needs freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate? cb_getTotal;
#pragma warning disable 0169
		/// <summary>
		/// Built once on first request; Java gets this delegate when it binds getTotal to managed
		/// code.
		/// </summary>
		static Delegate GetGetTotalHandler ()
		{
			if (cb_getTotal == null)
				cb_getTotal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTotal);
			return cb_getTotal;
		}

		static int n_GetTotal (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.DivingLogListModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property, so a managed override decides what Java sees.
			return __this.Total;
		}
#pragma warning restore 0169

		static Delegate? cb_setTotal_I;
#pragma warning disable 0169
		static Delegate GetSetTotal_IHandler ()
		{
			if (cb_setTotal_I == null)
				cb_setTotal_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTotal_I);
			return cb_setTotal_I;
		}

		static void n_SetTotal_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Frogman.Domain.Model.DivingLogListModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Total = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved by Java class name; every Total call and callback above depends on it.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/frogman/domain/model/DivingLogListModel", typeof (DivingLogListModel));
	}
}
