// Stands in for Mono.Android's Java.Util, Java.Text, Java.IO, Java.Net, Java.Nio and Java.Security:
// dates and calendars are kept in managed code; the rest are peer types only.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public interface ICloneable : IJavaObject
	{
	}

	public interface IRunnable : IJavaObject
	{
		void Run ();
	}
}

namespace Java.Util
{
	public class Date : Java.Lang.Object
	{
		public Date () : this (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ())
		{
		}

		public Date (long milliseconds)
		{
			Time = milliseconds;
		}

		public Date (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public long Time { get; set; }

		public override bool Equals (object obj) { return obj is Date other && other.Time == Time; }
		public override int GetHashCode () { return Time.GetHashCode (); }
		/// <summary>
		/// The "zzz" specifier gives an offset such as "+01:00" in that place, where Java's
		/// Date.toString prints a zone abbreviation.
		/// </summary>
		public override string ToString () { return DateTimeOffset.FromUnixTimeMilliseconds (Time).ToLocalTime ().ToString ("ddd MMM dd HH:mm:ss zzz yyyy", System.Globalization.CultureInfo.InvariantCulture); }
	}

	public enum CalendarField
	{
		Year = 1,
		Month = 2,
		Date = 5,
		DayOfMonth = 5,
		HourOfDay = 11,
		Minute = 12,
		Second = 13,
		Millisecond = 14,
	}

	public class TimeZone : Java.Lang.Object
	{
		TimeZone (TimeZoneInfo info)
		{
			Info = info;
		}

		public TimeZone (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		internal TimeZoneInfo Info { get; }

		public string ID { get { return Info.Id; } }

		public static TimeZone Default { get { return new TimeZone (TimeZoneInfo.Local); } }

		public static TimeZone GetTimeZone (string id)
		{
			// "GMT" gives the UTC zone, so ID reads TimeZoneInfo.Utc's id rather than "GMT" as in
			// Java. An unknown id also falls back to UTC here, where Java gives GMT.
			if (id == "UTC" || id == "GMT")
				return new TimeZone (TimeZoneInfo.Utc);
			try {
				return new TimeZone (TimeZoneInfo.FindSystemTimeZoneById (id));
			} catch (TimeZoneNotFoundException) {
				return new TimeZone (TimeZoneInfo.Utc);
			}
		}
	}

	/// <summary>
	/// A Gregorian calendar over a managed DateTime in its time zone.
	/// </summary>
	public class Calendar : Java.Lang.Object
	{
		DateTime mLocal;
		readonly TimeZoneInfo mZone;

		Calendar (TimeZoneInfo zone)
		{
			mZone = zone;
			mLocal = TimeZoneInfo.ConvertTimeFromUtc (DateTime.UtcNow, zone);
		}

		public Calendar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			mZone = TimeZoneInfo.Local;
		}

		public static Calendar GetInstance () { return new Calendar (TimeZoneInfo.Local); }
		public static Calendar GetInstance (TimeZone zone) { return new Calendar (zone.Info); }
		/// <summary>
		/// The locale argument is ignored here.
		/// </summary>
		public static Calendar GetInstance (TimeZone zone, Locale locale) { return new Calendar (zone.Info); }

		public long TimeInMillis {
			get { return new DateTimeOffset (TimeZoneInfo.ConvertTimeToUtc (DateTime.SpecifyKind (mLocal, DateTimeKind.Unspecified), mZone)).ToUnixTimeMilliseconds (); }
			set { mLocal = TimeZoneInfo.ConvertTimeFromUtc (DateTimeOffset.FromUnixTimeMilliseconds (value).UtcDateTime, mZone); }
		}

		public Date Time {
			get { return new Date (TimeInMillis); }
			set { TimeInMillis = value.Time; }
		}

		public int Get (CalendarField field)
		{
			switch (field) {
			case CalendarField.Year: return mLocal.Year;
			case CalendarField.Month: return mLocal.Month - 1;
			case CalendarField.DayOfMonth: return mLocal.Day;
			case CalendarField.HourOfDay: return mLocal.Hour;
			case CalendarField.Minute: return mLocal.Minute;
			case CalendarField.Second: return mLocal.Second;
			// Any value not listed above, Millisecond included, falls here and reads the
			// millisecond. Java's Calendar.get returns each field's own value.
			default: return mLocal.Millisecond;
			}
		}

		public void Set (CalendarField field, int value)
		{
			var l = mLocal;
			switch (field) {
			case CalendarField.Year: mLocal = l.AddYears (value - l.Year); break;
			case CalendarField.Month: mLocal = l.AddMonths (value - (l.Month - 1)); break;
			case CalendarField.DayOfMonth: mLocal = l.AddDays (value - l.Day); break;
			case CalendarField.HourOfDay: mLocal = l.AddHours (value - l.Hour); break;
			case CalendarField.Minute: mLocal = l.AddMinutes (value - l.Minute); break;
			case CalendarField.Second: mLocal = l.AddSeconds (value - l.Second); break;
			default: mLocal = l.AddMilliseconds (value - l.Millisecond); break;
			}
		}
	}

	public class Locale : Java.Lang.Object
	{
		public Locale (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public Locale (string language, string country = "")
		{
			Language = language;
			Country = country;
		}

		public static Locale Default { get { var c = System.Globalization.CultureInfo.CurrentCulture; return new Locale (c.TwoLetterISOLanguageName, c.Name.Contains ("-") ? c.Name.Substring (c.Name.IndexOf ('-') + 1) : ""); } }
		public static Locale Uk { get { return new Locale ("en", "GB"); } }

		public string Language { get; }
		public string Country { get; }

		public override string ToString () { return string.IsNullOrEmpty (Country) ? Language : Language + "_" + Country; }
	}
}

namespace Java.Util.Concurrent
{
	public sealed class TimeUnit : Java.Lang.Enum
	{
		public TimeUnit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Java.Text
{
	public class DateFormat : Java.Lang.Object
	{
		public DateFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class SimpleDateFormat : DateFormat
	{
		public SimpleDateFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Java.IO
{
	public interface ISerializable : IJavaObject
	{
	}

	public class IOException : Java.Lang.Exception
	{
		public IOException ()
		{
		}

		public IOException (string message) : base (message)
		{
		}

		public IOException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	/// <summary>
	/// A path of this machine's file system.
	/// </summary>
	public class File : Java.Lang.Object
	{
		public File (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public File (string path)
		{
			Path = path;
			AbsolutePath = System.IO.Path.GetFullPath (path);
		}

		public File (File parent, string child) : this (System.IO.Path.Combine (parent.Path, child))
		{
		}

		public string Path { get; }
		public string AbsolutePath { get; }
		public string Name { get { return System.IO.Path.GetFileName (Path); } }

		public bool Exists () { return System.IO.File.Exists (Path) || System.IO.Directory.Exists (Path); }

		public bool Mkdirs ()
		{
			if (System.IO.Directory.Exists (Path))
				return false;
			// CreateDirectory throws when it cannot create the path, where Java's mkdirs returns
			// false.
			System.IO.Directory.CreateDirectory (Path);
			return true;
		}

		public bool Delete ()
		{
			// A directory is never deleted here and gives false, while Java's File.delete also
			// removes an empty directory.
			if (System.IO.File.Exists (Path)) {
				System.IO.File.Delete (Path);
				return true;
			}
			return false;
		}

		public override string ToString () { return Path; }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException (string message) : base (message)
		{
		}
	}

	/// <summary>
	/// Writes to a file of this machine.
	/// </summary>
	public class FileOutputStream : System.IO.FileStream
	{
		public FileOutputStream (File file) : base (file.Path, System.IO.FileMode.Create)
		{
		}
	}
}

namespace Java.Net
{
	public class InetAddress : Java.Lang.Object
	{
		public InetAddress (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}

	public class Socket : Java.Lang.Object
	{
		public Socket (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Java.Nio
{
	public class ByteBuffer : Java.Lang.Object
	{
		public ByteBuffer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}

namespace Java.Security.Cert
{
	public class X509Certificate : Java.Lang.Object
	{
		public X509Certificate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
