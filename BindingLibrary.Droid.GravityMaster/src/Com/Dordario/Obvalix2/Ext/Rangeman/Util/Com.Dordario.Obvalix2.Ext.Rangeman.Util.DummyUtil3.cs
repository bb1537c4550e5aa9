/*
 * Exposes a Java class's static array fields and static list-producing methods to C# through JNI.
 * Each property getter looks up one Java static field by its name and JNI type signature through
 * the shared _members table, then wraps the returned local reference as a JavaArray of double, int
 * or long. Each static method invokes its Java counterpart through the same table and wraps the
 * returned java.util.List as a JavaList of LogData, LogGroupHeader or PointMemoryData. The class
 * keeps no managed state other than _members, so every property read and method call goes into
 * Java again. The two constructors either wrap an existing Java object or create a new one through
 * the parameterless Java constructor.
 */
namespace Com.Dordario.Obvalix2.Ext.Rangeman.Util {
	using System;
	using System.Collections.Generic;
	using Android.Runtime;
	using Java.Interop;
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil3']"
	[global::Android.Runtime.Register ("com/dordario/obvalix2/ext/rangeman/util/DummyUtil3", DoNotGenerateAcw=true)]
	public class DummyUtil3 : global::Java.Lang.Object {
		/// <summary>
		/// The Register name must match the Java static field name exactly. Alt1 through Alt5 have
		/// no setter, so C# code can read these arrays but cannot replace the field itself.
		/// </summary>
		[global::Android.Runtime.Register ("alt1")]
		public static global::System.Collections.Generic.IList<double> Alt1 {
			get {
				// The lookup key is the field name, a dot, and the JNI signature "[D" for a double
				// array. If the name or signature does not match the Java field, the lookup fails
				// at run time rather than at compile time. TransferLocalRef hands the local
				// reference to the wrapper, so the caller does not release it. If the Java field
				// is null, the handle is zero and FromJniHandle returns null rather than an empty
				// list.
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("alt1.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This follows the same pattern as Alt1 with a different field name. Each read returns a
		/// new wrapper, so two reads are separate managed objects even when they refer to the same
		/// Java array.
		/// </summary>
		[global::Android.Runtime.Register ("alt2")]
		public static global::System.Collections.Generic.IList<double> Alt2 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("alt2.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("alt3")]
		public static global::System.Collections.Generic.IList<double> Alt3 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("alt3.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("alt4")]
		public static global::System.Collections.Generic.IList<double> Alt4 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("alt4.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("alt5")]
		public static global::System.Collections.Generic.IList<double> Alt5 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("alt5.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lat1 to Lat5 follow the same pattern as the Alt properties: double arrays read under the
		/// "[D" signature, with null when the Java field is null.
		/// </summary>
		[global::Android.Runtime.Register ("lat1")]
		public static global::System.Collections.Generic.IList<double> Lat1 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lat1.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("lat2")]
		public static global::System.Collections.Generic.IList<double> Lat2 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lat2.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("lat3")]
		public static global::System.Collections.Generic.IList<double> Lat3 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lat3.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("lat4")]
		public static global::System.Collections.Generic.IList<double> Lat4 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lat4.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("lat5")]
		public static global::System.Collections.Generic.IList<double> Lat5 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lat5.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Lon1 to Lon5 are read the same way as the other double arrays, by name plus "[D".
		/// </summary>
		[global::Android.Runtime.Register ("lon1")]
		public static global::System.Collections.Generic.IList<double> Lon1 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lon1.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("lon2")]
		public static global::System.Collections.Generic.IList<double> Lon2 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lon2.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("lon3")]
		public static global::System.Collections.Generic.IList<double> Lon3 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lon3.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("lon4")]
		public static global::System.Collections.Generic.IList<double> Lon4 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lon4.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("lon5")]
		public static global::System.Collections.Generic.IList<double> Lon5 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("lon5.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Palt1 to Palt5 also wrap Java double arrays. The key strings in the getters must keep
		/// the lowercase Java spelling, not the C# property name.
		/// </summary>
		[global::Android.Runtime.Register ("palt1")]
		public static global::System.Collections.Generic.IList<double> Palt1 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("palt1.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("palt2")]
		public static global::System.Collections.Generic.IList<double> Palt2 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("palt2.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("palt3")]
		public static global::System.Collections.Generic.IList<double> Palt3 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("palt3.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("palt4")]
		public static global::System.Collections.Generic.IList<double> Palt4 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("palt4.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("palt5")]
		public static global::System.Collections.Generic.IList<double> Palt5 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("palt5.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Picon1 to Picon5 are the only int-array fields in this class. Their element type must
		/// stay int to match the Java field.
		/// </summary>
		[global::Android.Runtime.Register ("picon1")]
		public static global::System.Collections.Generic.IList<int> Picon1 {
			get {
				// The signature here is "[I" for an int array. If it were changed to "[D" while
				// the Java field stays int[], the field lookup would fail at run time.
				return (global::System.Collections.Generic.IList<int>)global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("picon1.[I").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("picon2")]
		public static global::System.Collections.Generic.IList<int> Picon2 {
			get {
				return (global::System.Collections.Generic.IList<int>)global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("picon2.[I").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("picon3")]
		public static global::System.Collections.Generic.IList<int> Picon3 {
			get {
				return (global::System.Collections.Generic.IList<int>)global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("picon3.[I").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("picon4")]
		public static global::System.Collections.Generic.IList<int> Picon4 {
			get {
				return (global::System.Collections.Generic.IList<int>)global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("picon4.[I").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("picon5")]
		public static global::System.Collections.Generic.IList<int> Picon5 {
			get {
				return (global::System.Collections.Generic.IList<int>)global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.StaticFields.GetObjectValue ("picon5.[I").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Plat1 to Plat5 are double arrays, read the same way as the Lat group.
		/// </summary>
		[global::Android.Runtime.Register ("plat1")]
		public static global::System.Collections.Generic.IList<double> Plat1 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plat1.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("plat2")]
		public static global::System.Collections.Generic.IList<double> Plat2 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plat2.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("plat3")]
		public static global::System.Collections.Generic.IList<double> Plat3 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plat3.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("plat4")]
		public static global::System.Collections.Generic.IList<double> Plat4 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plat4.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("plat5")]
		public static global::System.Collections.Generic.IList<double> Plat5 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plat5.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Plon1 to Plon5 are double arrays, read the same way as the Lon group.
		/// </summary>
		[global::Android.Runtime.Register ("plon1")]
		public static global::System.Collections.Generic.IList<double> Plon1 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plon1.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("plon2")]
		public static global::System.Collections.Generic.IList<double> Plon2 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plon2.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("plon3")]
		public static global::System.Collections.Generic.IList<double> Plon3 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plon3.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("plon4")]
		public static global::System.Collections.Generic.IList<double> Plon4 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plon4.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("plon5")]
		public static global::System.Collections.Generic.IList<double> Plon5 {
			get {
				return (global::System.Collections.Generic.IList<double>)global::Android.Runtime.JavaArray<double>.FromJniHandle (_members.StaticFields.GetObjectValue ("plon5.[D").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Ptime1 to Ptime5 wrap Java long arrays. Java long is 64-bit, matching C# long, so the
		/// values carry over without narrowing.
		/// </summary>
		[global::Android.Runtime.Register ("ptime1")]
		public static global::System.Collections.Generic.IList<long> Ptime1 {
			get {
				// The signature here is "[J", the JNI code for long, not "[L", which would denote
				// an object type.
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("ptime1.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ptime2")]
		public static global::System.Collections.Generic.IList<long> Ptime2 {
			get {
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("ptime2.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ptime3")]
		public static global::System.Collections.Generic.IList<long> Ptime3 {
			get {
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("ptime3.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ptime4")]
		public static global::System.Collections.Generic.IList<long> Ptime4 {
			get {
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("ptime4.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ptime5")]
		public static global::System.Collections.Generic.IList<long> Ptime5 {
			get {
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("ptime5.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Time1 to Time5 are the second set of long-array fields and use the same "[J" lookup as
		/// the Ptime group.
		/// </summary>
		[global::Android.Runtime.Register ("time1")]
		public static global::System.Collections.Generic.IList<long> Time1 {
			get {
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("time1.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("time2")]
		public static global::System.Collections.Generic.IList<long> Time2 {
			get {
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("time2.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("time3")]
		public static global::System.Collections.Generic.IList<long> Time3 {
			get {
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("time3.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("time4")]
		public static global::System.Collections.Generic.IList<long> Time4 {
			get {
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("time4.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("time5")]
		public static global::System.Collections.Generic.IList<long> Time5 {
			get {
				return (global::System.Collections.Generic.IList<long>)global::Android.Runtime.JavaArray<long>.FromJniHandle (_members.StaticFields.GetObjectValue ("time5.[J").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This single table binds the Java class name to this managed type. It caches the field
		/// and method IDs looked up through the "name.signature" keys used above. Because it is
		/// static readonly, every property, method and constructor in the class shares it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dordario/obvalix2/ext/rangeman/util/DummyUtil3", typeof (DummyUtil3));

		/// <summary>
		/// Returns the raw JNI handle of the Java class, for internal code that needs the class
		/// itself rather than an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Reports the class's member table to the Java.Lang.Object base, so base-class operations
		/// resolve members against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the Java class handle as the threshold the base uses when deciding how to
		/// dispatch calls for this type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Paired with ThresholdClass. The managed type lets the base tell whether an instance is
		/// exactly DummyUtil3 or a managed subclass of it.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this constructor to wrap a Java object that already exists. The
		/// transfer value decides whether the new wrapper takes ownership of the incoming
		/// reference.
		/// </summary>
		protected DummyUtil3 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil3']/constructor[@name='DummyUtil3' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DummyUtil3 () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set when the Java side is constructing this object and
			// activating its managed peer. In that case a second Java instance must not be
			// created, so the constructor returns early.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// "()V" selects the Java constructor that takes no arguments and returns void. The
			// same string is passed to both the start and finish steps.
			const string __id = "()V";
			// The runtime type is passed instead of typeof(DummyUtil3), so a managed subclass
			// creates a Java object of its own peer class rather than of the base class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle must be stored before FinishCreateInstance runs, because that step calls
			// the Java constructor on the object this wrapper now owns.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// This step completes construction by invoking the Java constructor with no arguments,
			// which is why the null argument pointer matches the "()V" signature.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil3']/method[@name='makeLogData' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("makeLogData", "(I)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData> MakeLogData (int p0)
		{
			// The key combines the Java method name with its signature: one int parameter,
			// returning java.util.List. It must match the Java declaration exactly.
			const string __id = "makeLogData.(I)Ljava/util/List;";
			// A single stack slot is enough because the signature has exactly one int parameter.
			// The buffer lives only for the duration of this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// p0 is passed through unchanged, with no range check on the C# side. Any exception
			// thrown by the Java method reaches the caller as a managed exception.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// The Java list is wrapped rather than converted element by element, and a null Java
			// result becomes a null list. Elements are exposed as LogData objects.
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil3']/method[@name='makeLogDataAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("makeLogDataAll", "()Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData> MakeLogDataAll ()
		{
			// This method takes no parameters, so null is passed in place of an argument buffer.
			// Its result is wrapped the same way as MakeLogData, including null when the Java
			// method returns null.
			const string __id = "makeLogDataAll.()Ljava/util/List;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil3']/method[@name='makeLogGroupHeader' and count(parameter)=0]"
		[global::Android.Runtime.Register ("makeLogGroupHeader", "()Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogGroupHeader> MakeLogGroupHeader ()
		{
			// Same call shape as MakeLogDataAll, but the list elements are exposed as
			// LogGroupHeader.
			const string __id = "makeLogGroupHeader.()Ljava/util/List;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.LogGroupHeader>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil3']/method[@name='makePointMemoryData' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("makePointMemoryData", "(I)Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData> MakePointMemoryData (int p0)
		{
			// Same one-int-argument form as MakeLogData, but the result is a list of
			// PointMemoryData.
			const string __id = "makePointMemoryData.(I)Ljava/util/List;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			// The argument buffer built just above is the only input, and p0 reaches Java as the
			// method's sole int parameter.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dordario.obvalix2.ext.rangeman.util']/class[@name='DummyUtil3']/method[@name='makePointMemoryDataAll' and count(parameter)=0]"
		[global::Android.Runtime.Register ("makePointMemoryDataAll", "()Ljava/util/List;", "")]
		public static unsafe global::System.Collections.Generic.IList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData> MakePointMemoryDataAll ()
		{
			// This is the parameterless counterpart of MakePointMemoryData and is invoked with no
			// argument buffer.
			const string __id = "makePointMemoryDataAll.()Ljava/util/List;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef gives the returned reference to the JavaList, so the list handles
			// its release and the caller does not.
			return global::Android.Runtime.JavaList<global::Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin.WatchIFReceptor.PointMemoryData>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
