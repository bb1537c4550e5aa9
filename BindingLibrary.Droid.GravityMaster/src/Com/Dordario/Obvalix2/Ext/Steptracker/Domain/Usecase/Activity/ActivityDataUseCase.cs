/*
 * Exposes three static Java methods that take integer arguments and return model objects, plus
 * construction of the Java class itself. Each call packs its ints into a stack-allocated JNI
 * argument array. It then invokes the static method through the shared peer-member table, using
 * its name-and-signature key. Finally it wraps the returned local reference as a managed peer. The
 * class keeps no managed state apart from that static table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Usecase.Activity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity']/class[@name='ActivityDataUseCase']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/steptracker/domain/usecase/activity/ActivityDataUseCase", DoNotGenerateAcw=true)]
	public class ActivityDataUseCase : global::Java.Lang.Object {
		/// <summary>
		/// All calls below look up their Java methods in this table, so the class name must match
		/// the Java class exactly or resolving it fails on first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/steptracker/domain/usecase/activity/ActivityDataUseCase", typeof (ActivityDataUseCase));

		internal static IntPtr class_ref {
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
		/// Used when the runtime already has a Java reference; the ownership flag decides whether
		/// the passed reference is released once this wrapper holds its own.
		/// </summary>
		protected ActivityDataUseCase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity']/class[@name='ActivityDataUseCase']/constructor[@name='ActivityDataUseCase' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ActivityDataUseCase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object and FinishCreateInstance runs its
				// ()V constructor. SetHandle sits between them so this wrapper owns the reference
				// before constructor code runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity']/class[@name='ActivityDataUseCase']/method[@name='getActivityDayModel' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getActivityDayModel", "(III)Lcom/dordario/obvalix2/ext/steptracker/domain/model/ActivityDayModel;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel GetActivityDayModel (int p0, int p1, int p2)
		{
			try {
				// The arguments live on the stack only for this call, and their order must follow
				// the (III) signature, first parameter in slot 0.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The key is the Java method name and JNI signature joined by a dot; (III)
				// declares three ints and the L...; part names the returned class. GetObject takes
				// ownership of the returned local reference, so the caller has nothing to release.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityDayModel> (_members.StaticMethods.InvokeObjectMethod ("getActivityDayModel.(III)Lcom/dordario/obvalix2/ext/steptracker/domain/model/ActivityDayModel;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity']/class[@name='ActivityDataUseCase']/method[@name='getActivityMonthModel' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("getActivityMonthModel", "(II)Lcom/dordario/obvalix2/ext/steptracker/domain/model/ActivityMonthModel;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel GetActivityMonthModel (int p0, int p1)
		{
			try {
				// Two slots for the (II) signature. Swapping the arguments still compiles but
				// hands Java the values exchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityMonthModel> (_members.StaticMethods.InvokeObjectMethod ("getActivityMonthModel.(II)Lcom/dordario/obvalix2/ext/steptracker/domain/model/ActivityMonthModel;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.steptracker.domain.usecase.activity']/class[@name='ActivityDataUseCase']/method[@name='getActivityWeekModel' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("getActivityWeekModel", "(III)Lcom/dordario/obvalix2/ext/steptracker/domain/model/ActivityWeekModel;", "")]
		public static unsafe global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel GetActivityWeekModel (int p0, int p1, int p2)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				// The signatures of these three methods differ only in parameter count and return
				// class. A new or changed method therefore needs the Register attribute and this
				// key string edited together.
				return global::Java.Lang.Object.GetObject<global::Com.Dordario.Obvalix2.Ext.Steptracker.Domain.Model.ActivityWeekModel> (_members.StaticMethods.InvokeObjectMethod ("getActivityWeekModel.(III)Lcom/dordario/obvalix2/ext/steptracker/domain/model/ActivityWeekModel;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
