// Stands in for the Java side of the watch extension modules behind the BindingLibrary.Droid.GravityMaster bindings (the
// com/dordario/obvalix2/ext/…/xamarin/WatchIFReceptor classes and their data classes). A call that
// the app waits for is routed, by JNI type and encoded member, to a plain answer: the callback that
// the module makes on the output or observer the app handed in, carrying what the app handed the
// module for that watch, else the module's "nothing measured" (null, 0). The mission log status
// handed to the MudMaster module is kept for the host's user to read. Bound data objects keep
// what is set on them. Every other call answers null, 0 or false; the modules' screens stay inert.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Java.Interop
{
	public partial class JniPeerMembers
	{
		public sealed unsafe class JniInstanceMethods
		{
			readonly JniPeerMembers mMembers;

			internal JniInstanceMethods (JniPeerMembers members)
			{
				mMembers = members;
			}

			object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			{
				return ExtensionModules.Invoke (mMembers.JniPeerTypeName, encodedMember, self, parameters);
			}

			public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) { return new JniObjectReference (Java.Lang.Object.NewPeerHandle ()); }
			public void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }
			public void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Invoke (encodedMember, self, parameters); }
			public void InvokeAbstractVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Invoke (encodedMember, self, parameters); }
			public void InvokeNonvirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { Invoke (encodedMember, self, parameters); }
			public JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return ExtensionModules.Reference (Invoke (encodedMember, self, parameters)); }
			public JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return ExtensionModules.Reference (Invoke (encodedMember, self, parameters)); }
			public JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return ExtensionModules.Reference (Invoke (encodedMember, self, parameters)); }
			public bool InvokeVirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return Invoke (encodedMember, self, parameters) is bool value && value; }
			public bool InvokeAbstractBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return Invoke (encodedMember, self, parameters) is bool value && value; }
			public int InvokeVirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return Invoke (encodedMember, self, parameters) is int value ? value : 0; }
			public int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return Invoke (encodedMember, self, parameters) is int value ? value : 0; }
			public long InvokeVirtualInt64Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return Invoke (encodedMember, self, parameters) is long value ? value : 0; }
			public double InvokeVirtualDoubleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return Invoke (encodedMember, self, parameters) is double value ? value : 0; }
			public float InvokeVirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) { return Invoke (encodedMember, self, parameters) is float value ? value : 0; }
		}

		/// <summary>
		/// A Java object's fields: each keeps what was set on it.
		/// </summary>
		public sealed class JniInstanceFields
		{
			public JniObjectReference GetObjectValue (string encodedMember, IJavaPeerable self) { return ExtensionModules.Reference (ExtensionModules.Get (self, encodedMember)); }
			public bool GetBooleanValue (string encodedMember, IJavaPeerable self) { return ExtensionModules.Get (self, encodedMember) is bool value && value; }
			public int GetInt32Value (string encodedMember, IJavaPeerable self) { return ExtensionModules.Get (self, encodedMember) is int value ? value : 0; }
			public long GetInt64Value (string encodedMember, IJavaPeerable self) { return ExtensionModules.Get (self, encodedMember) is long value ? value : 0; }
			public float GetSingleValue (string encodedMember, IJavaPeerable self) { return ExtensionModules.Get (self, encodedMember) is float value ? value : 0; }
			public double GetDoubleValue (string encodedMember, IJavaPeerable self) { return ExtensionModules.Get (self, encodedMember) is double value ? value : 0; }
			public void SetValue (string encodedMember, IJavaPeerable self, JniObjectReference value) { ExtensionModules.Set (self, encodedMember, Java.Lang.Object.PeekObject (value.Handle)); }
			public void SetValue (string encodedMember, IJavaPeerable self, bool value) { ExtensionModules.Set (self, encodedMember, value); }
			public void SetValue (string encodedMember, IJavaPeerable self, int value) { ExtensionModules.Set (self, encodedMember, value); }
			public void SetValue (string encodedMember, IJavaPeerable self, long value) { ExtensionModules.Set (self, encodedMember, value); }
			public void SetValue (string encodedMember, IJavaPeerable self, float value) { ExtensionModules.Set (self, encodedMember, value); }
			public void SetValue (string encodedMember, IJavaPeerable self, double value) { ExtensionModules.Set (self, encodedMember, value); }
		}
	}

	/// <summary>
	/// The modules' Java side: the calls the app waits for, and the values of their data objects.
	/// </summary>
	public static class ExtensionModules
	{
		const string Gdpr = "com/dordario/obvalix2/ext/common/gdpr/xamarin/WatchIFReceptor";
		const string Frogman = "com/dordario/obvalix2/ext/frogman/xamarin/WatchIFReceptor";
		const string Gravitymaster = "com/dordario/obvalix2/ext/gravitymaster/xamarin/WatchIFReceptor";
		const string Mudmaster = "com/dordario/obvalix2/ext/mudmaster/xamarin/WatchIFReceptor";
		const string Qxgv1 = "com/dordario/obvalix2/ext/qxgv1/xamarin/WatchIFReceptor";
		const string Rangeman = "com/dordario/obvalix2/ext/rangeman/xamarin/WatchIFReceptor";
		const string Steptracker = "com/dordario/obvalix2/ext/steptracker/xamarin/WatchIFReceptor";

		static readonly ConditionalWeakTable<IJavaPeerable, Dictionary<string, object>> mValues = new ConditionalWeakTable<IJavaPeerable, Dictionary<string, object>> ();

		/// <summary>What the app handed a module: its observers, and the data it keeps for a watch.</summary>
		static readonly Dictionary<string, object> mHeld = new Dictionary<string, object> ();

		/// <summary>
		/// The calls that the modules answer, by JNI type and encoded member. The home menu reads
		/// that the app blocks on are answered inside the call; the others are posted to the main
		/// looper, as the module calls back on the main thread.
		/// </summary>
		static readonly Dictionary<string, Action<object[]>> mRoutes = new Dictionary<string, Action<object[]>> {
			{ Gdpr + ".libraryInitialize.(L" + Gdpr + "$EXTGdprConsentObserver;Landroid/content/Context;)V", a => Hold (Gdpr, a [0]) },
			{ Gdpr + ".sendGdprConsent.(L" + Gdpr + "$GdprConsentData;)V", a => {
				Hold (Gdpr + "$GdprConsentData", a [0]);
				Post (Held (Gdpr), "sendDatabaseClearResults", true);
			} },
			{ Frogman + ".sendHomeMenuData.(Landroid/content/Context;Ljava/lang/String;L" + Frogman + "$WatchIFReceptorOutput;)V", a => Call (a [2], "setTopDivingLog", new object [] { null }) },
			{ Gravitymaster + ".sendHomeMenuData.(Ljava/lang/String;L" + Gravitymaster + "$WatchIFReceptorOutput;)V", a => Call (a [1], "setMissionStamp", new object [] { null }) },
			{ Rangeman + ".sendHomeMenuData.(Ljava/lang/String;L" + Rangeman + "$WatchIFReceptorOutput;)V", a => Call (a [1], "setUnknownCount", 0) },
			{ Steptracker + ".sendIntervalTimerData.(L" + Steptracker + "$IntervalData;Ljava/lang/String;Landroid/content/Context;)V", a => Hold (Steptracker + "$IntervalData" + a [1], a [0]) },
			{ Steptracker + ".sendStopWatchData.(L" + Steptracker + "$StopWatchData;Ljava/lang/String;Landroid/content/Context;)V", a => Hold (Steptracker + "$StopWatchData" + a [1], a [0]) },
			{ Mudmaster + ".updateMissionLogStatus.(L" + Mudmaster + "$MissionLogData;Ljava/lang/String;Landroid/content/Context;)V", a => Hold (Mudmaster + "$MissionLogData" + a [1], a [0]) },
			{ Steptracker + ".sendActivityHomeMenuData.(Ljava/lang/String;L" + Steptracker + "$WatchIFReceptorOutput;)V", a => {
				// No steps measured (no counts, no last update, the seven days of the week with no
				// steps), with the interval timer and stopwatch that the app sent for the watch.
				var steps = New (a [1], Steptracker + "$StepTrackerData");
				var week = new JavaList ();
				for (int i = 0; i < 7; i++)
					week.Add (New (a [1], Steptracker + "$WeeklyCalenderData"));
				Set (steps, "data", week);
				Call (a [1], "setStepTrackerAllData", steps, Held (Steptracker + "$IntervalData" + a [0]), Held (Steptracker + "$StopWatchData" + a [0]), null, null);
			} },
			{ Qxgv1 + ".libraryInitialize.(L" + Qxgv1 + "$EXTQxgv1WatchIFObserver;Landroid/content/Context;)V", a => Hold (Qxgv1, a [0]) },
			{ Qxgv1 + ".execHomeMenuOnTP.(Ljava/lang/String;Ljava/lang/String;)V", a => Post (Held (Qxgv1), "onHomeMenuOnTPResults", 0, null, 0.0, 0.0) },
			{ Mudmaster + ".findStepTrackerLogAtDate.(Landroid/content/Context;Ljava/lang/String;L" + Mudmaster + "$EXTMudMasterStepTrackerTopObserver;Ljava/lang/String;)V", a => {
				// The day asked for, with no steps, and no week.
				var day = New (a [2], Mudmaster + "$StepTrackerDailyData");
				Set (day, "date", a [3]);
				Post (a [2], "didFindStepTrackerLog", day, Array.CreateInstance (Bound (a [2], Mudmaster + "$StepTrackerWeekData"), 0), null, 0L);
			} },
		};

		internal static unsafe object Invoke (string typeName, string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
		{
			var args = Arguments (encodedMember, parameters);
			if (mRoutes.TryGetValue (typeName + "." + encodedMember, out var route)) {
				route (args);
				return null;
			}
			// A data class's accessors read and write its values.
			if (!typeName.StartsWith ("com/dordario/obvalix2/ext/") || !typeName.Contains ("/xamarin/WatchIFReceptor$"))
				return null;
			var name = encodedMember.Substring (0, encodedMember.IndexOf ('.'));
			if (Property (name, "set") is string set && args.Length == 1)
				Set (self, set, args [0]);
			else if ((Property (name, "get") ?? Property (name, "is")) is string get && args.Length == 0)
				return Get (self, get);
			return null;
		}

		/// <summary>
		/// The property of an accessor (getDate, setDate: date), or null.
		/// </summary>
		static string Property (string accessor, string prefix)
		{
			if (accessor.Length <= prefix.Length || !accessor.StartsWith (prefix))
				return null;
			return char.ToLowerInvariant (accessor [prefix.Length]) + accessor.Substring (prefix.Length + 1);
		}

		/// <summary>
		/// The arguments of a call, as its JNI signature gives them: numbers, or the peers passed.
		/// </summary>
		static unsafe object[] Arguments (string encodedMember, JniArgumentValue* parameters)
		{
			var args = new List<object> ();
			for (int i = encodedMember.IndexOf ('(') + 1; encodedMember [i] != ')'; i++) {
				long value = parameters [args.Count].Value;
				char kind = encodedMember [i];
				while (encodedMember [i] == '[')
					i++;
				if (encodedMember [i] == 'L')
					i = encodedMember.IndexOf (';', i);
				switch (kind) {
				case 'Z': args.Add (value != 0); break;
				case 'B': args.Add ((sbyte) value); break;
				case 'C': args.Add ((char) value); break;
				case 'S': args.Add ((short) value); break;
				case 'I': args.Add ((int) value); break;
				case 'J': args.Add (value); break;
				case 'F': args.Add (BitConverter.Int32BitsToSingle ((int) value)); break;
				case 'D': args.Add (BitConverter.Int64BitsToDouble (value)); break;
				default: args.Add (Java.Lang.Object.PeekObject (new IntPtr (value))); break;
				}
			}
			return args.ToArray ();
		}

		internal static JniObjectReference Reference (object value)
		{
			return new JniObjectReference (value is IJavaObject peer ? peer.Handle : IntPtr.Zero);
		}

		static string Key (string encodedMember)
		{
			int end = encodedMember.IndexOf ('.');
			return end < 0 ? encodedMember : encodedMember.Substring (0, end);
		}

		internal static object Get (IJavaPeerable self, string encodedMember)
		{
			var values = mValues.GetOrCreateValue (self);
			lock (values)
				return values.TryGetValue (Key (encodedMember), out var value) ? value : null;
		}

		internal static void Set (IJavaPeerable self, string encodedMember, object value)
		{
			var values = mValues.GetOrCreateValue (self);
			lock (values)
				values [Key (encodedMember)] = value;
		}

		static void Hold (string key, object value)
		{
			lock (mHeld)
				mHeld [key] = value;
		}

		static object Held (string key)
		{
			lock (mHeld)
				return mHeld.TryGetValue (key, out var value) ? value : null;
		}

		/// <summary>
		/// The mission log status (its MissionLogData) that the app last handed the MudMaster
		/// module for the watch, or null: the host's user reads it here.
		/// </summary>
		public static Java.Lang.Object MissionLog (string watch)
		{
			return Held (Mudmaster + "$MissionLogData" + watch) as Java.Lang.Object;
		}

		/// <summary>
		/// The binding type of a Java class, from the bindings that the peer implements.
		/// </summary>
		static Type Bound (object peer, string jniName)
		{
			return peer.GetType ().GetInterfaces ().Select (type => type.Assembly).Distinct ()
				.SelectMany (assembly => assembly.GetTypes ())
				.First (type => type.GetCustomAttributes<RegisterAttribute> (false).Any (r => r.Name == jniName));
		}

		/// <summary>
		/// A new object of a Java class, as the module makes it, in its binding.
		/// </summary>
		static IJavaPeerable New (object peer, string jniName)
		{
			var ctor = Bound (peer, jniName).GetConstructor (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new [] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			return (IJavaPeerable) ctor.Invoke (new object [] { Java.Lang.Object.NewPeerHandle (), JniHandleOwnership.TransferLocalRef });
		}

		/// <summary>
		/// Calls the Java method on the target, through the interface method that the binding declares.
		/// </summary>
		static void Call (object target, string method, params object[] args)
		{
			var found = target?.GetType ().GetInterfaces ()
				.SelectMany (type => type.GetMethods ())
				.FirstOrDefault (m => m.GetCustomAttributes<RegisterAttribute> (false).Any (r => r.Name == method));
			try {
				found?.Invoke (target, args);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw (e.InnerException);
			}
		}

		static void Post (object target, string method, params object[] args)
		{
			Android.OS.Looper.MainLooper.Post (() => Call (target, method, args));
		}

		/// <summary>
		/// The text of a new Java string, held until its local reference is deleted.
		/// </summary>
		static readonly Dictionary<IntPtr, Java.Lang.String> mLocalStrings = new Dictionary<IntPtr, Java.Lang.String> ();

		internal static IntPtr NewString (string text)
		{
			if (text == null)
				return IntPtr.Zero;
			var value = new Java.Lang.String (text);
			lock (mLocalStrings)
				mLocalStrings [value.Handle] = value;
			return value.Handle;
		}

		internal static void DeleteLocalRef (IntPtr handle)
		{
			lock (mLocalStrings)
				mLocalStrings.Remove (handle);
		}
	}
}
