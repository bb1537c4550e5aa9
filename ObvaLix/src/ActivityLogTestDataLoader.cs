using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;

using SyvoVik.Rangeman.Native;
using DORDARIO_Lib;

using Xamarin.Forms;


namespace ObvaLix
{
	/// <summary>
	/// テストデータ用のログデータ読み込みクラス
	/// </summary>
	public class ActivityLogTestDataLoader
	{
		private IActivityLogTestDataFile mActivityLogTestDataFile = DependencyService.Get<IActivityLogTestDataFile>();


		/// <summary>
		/// テストデータ用ログの読み込み
		/// </summary>
		/// <returns>ログデータ</returns>
		public List<LogData> GetLogDatas()
		{
			StreamReader sr = mActivityLogTestDataFile.GetLogDataStream();
			sr.ReadLine();			//ヘッダー読み飛ばし

			string line;
			// Starts at 1 for the skipped header, so after the increment lineNum is the file's
			// one-based line number used in the warning.
			int lineNum = 1;
			List<LogData> logDatas = new List<LogData>();
			while ((line = sr.ReadLine()) != null)
			{
				lineNum++;
				string[] logData = line.Split(',');
				// Any row with fewer than seven fields ends reading, and the rows after it are
				// ignored as well.
				if (logData.Length < 7)
				{
					break;				//最終行が空行の場合の対策
				}

				LogData l = new LogData();
				try
				{
					// Column order is header date, date, latitude, longitude, altitude, pressure,
					// temperature; coordinates and altitude are parsed with the invariant culture,
					// since the file's decimal separator is always a dot.
					l.LogHeaderDate = DateTime.Parse(logData[0]);
					l.Date = DateTime.Parse(logData[1]);
					l.Latitude = double.Parse(logData[2], CultureInfo.InvariantCulture);
					l.Longitude = double.Parse(logData[3], CultureInfo.InvariantCulture);
					l.Altitude = float.Parse(logData[4], CultureInfo.InvariantCulture);
					l.Pressure = long.Parse(logData[5]);
					l.Temperature = long.Parse(logData[6]);
				}
				catch (FormatException e)
				{
					Log.Warn("", mActivityLogTestDataFile.LogDataFileName + " L" + lineNum.ToString() + "format error" + e.ToString());
					sr.Dispose();
					throw e;
				}
				logDatas.Add(l);
			}
			sr.Dispose();

			return logDatas;

		}


		/// <summary>
		/// テストデータ用ポイントメモリのパース
		/// </summary>
		/// <returns>ポイントメモリデータ</returns>
		public List<PointMemoryData> GetPointMemoryDatas()
		{
			List<PointMemoryData> pointMemoryDatas = new List<PointMemoryData>();

			StreamReader sr = mActivityLogTestDataFile.GetPointMemoryDataStream();
			sr.ReadLine();          //ヘッダー読み飛ばし

			string line;
			int lineNum = 1;
			while ((line = sr.ReadLine()) != null)
			{
				lineNum++;
				string[] pointMemoryData = line.Split(',');
				// Any row with fewer than seven fields ends reading, and the rows after it are
				// ignored as well.
				if (pointMemoryData.Length < 7)
				{
					break;              //最終行が空行の場合の対策
				}

				PointMemoryData p = new PointMemoryData();
				try
				{
					// Column order is date, latitude, longitude, altitude, pressure, temperature,
					// icon ID; coordinates and altitude are parsed with the invariant culture, since
					// the file's decimal separator is always a dot.
					p.Date = DateTime.Parse(pointMemoryData[0]);
					p.Latitude = double.Parse(pointMemoryData[1], CultureInfo.InvariantCulture);
					p.Longitude = double.Parse(pointMemoryData[2], CultureInfo.InvariantCulture);
					p.Altitude = float.Parse(pointMemoryData[3], CultureInfo.InvariantCulture);
					p.Pressure = long.Parse(pointMemoryData[4]);
					p.Temperature = long.Parse(pointMemoryData[5]);
					p.IconID = long.Parse(pointMemoryData[6]);
				}
				catch (FormatException e)
				{
					Log.Warn("", mActivityLogTestDataFile.PointMemoryDataFileName + " L" + lineNum.ToString() + "format error" + e.ToString());
					sr.Dispose();
					throw e;
				}
				pointMemoryDatas.Add(p);
			}
			sr.Dispose();

			return pointMemoryDatas;
		}

		/// <summary>
		/// テストデータ用ログデータが存在するか
		/// </summary>
		/// <returns><c>true</c> if the data exists, <c>false</c> otherwise.</returns>
		public bool LogDataExists()
		{
			return mActivityLogTestDataFile.LogDataExists();
		}

		/// <summary>
		/// ポイントメモリデータが存在するか
		/// </summary>
		/// <returns><c>true</c> if the data exists, <c>false</c> otherwise.</returns>
		public bool PointMemoryDataExists()
		{
			return mActivityLogTestDataFile.PointMemoryDataExists();
		}

	}
}
