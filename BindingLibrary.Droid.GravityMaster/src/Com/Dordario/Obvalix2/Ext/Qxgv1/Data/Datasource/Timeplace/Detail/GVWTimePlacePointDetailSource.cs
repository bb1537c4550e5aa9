/*
 * Wraps the Java class GVWTimePlacePointDetailSource and exposes its loadData(int) method. A
 * managed call is forwarded to Java, and the n_LoadData_I handler forwards Java calls back to the
 * managed method so that a managed override can take part.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.Detail
{
    [Register("com/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/detail/GVWTimePlacePointDetailSource", DoNotGenerateAcw = true)]
    public class GVWTimePlacePointDetailSource : Java.Lang.Object
    {
        /// <summary>
        /// Handle of the Java class, read from the shared peer-member table.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;
        
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/qxgv1/data/datasource/timeplace/detail/GVWTimePlacePointDetailSource", typeof (GVWTimePlacePointDetailSource));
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
		/// Wraps an existing Java reference; transfer decides who owns it.
		/// </summary>
		protected GVWTimePlacePointDetailSource (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
				static Delegate cb_loadData_I;

		/// <summary>
		/// Lazily creates and caches the delegate named by the Register attribute on LoadData.
		/// </summary>
		static Delegate GetLoadData_IHandler ()
		{
			if (cb_loadData_I == null)
				cb_loadData_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_LoadData_I);
			return cb_loadData_I;
		}

		/// <summary>
		/// Resolves the managed peer of the Java receiver without taking the reference, then calls
		/// LoadData with the same int.
		/// </summary>
		static void n_LoadData_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.Detail.GVWTimePlacePointDetailSource __this = global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Qxgv1.Data.Datasource.Timeplace.Detail.GVWTimePlacePointDetailSource> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LoadData (p0);
		}

		[Register ("loadData", "(I)V", "GetLoadData_IHandler")]
		public virtual unsafe void LoadData (int p0)
		{
			// The lookup key combines the method name and its JNI signature; the int travels in
			// one stack slot.
			const string __id = "loadData.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
