using System.Collections.Generic;

namespace DORDARIO_Lib
{
	/// <summary>
	/// TYPE_A: the charge warning; TYPE_B: the charge warning with the support center; TYPE_C: the
	/// magnetic field warning.
	/// </summary>
	public enum DigitalAttentionDisplayType
	{
		TYPE_A,
		TYPE_B,
		TYPE_C
	}

	/// <summary>
	/// What one digital attention check found, in the display types of the digital attention
	/// overlays; the Set… methods record what the user was shown, as SelfCheckResult does.
	/// </summary>
	public class DigitalAttentionResult
	{
		private readonly SelfCheckResult mResult;

		internal DigitalAttentionResult(SelfCheckResult aResult)
		{
			mResult = aResult;
			DisplayTypeSet = new HashSet<DigitalAttentionDisplayType>();
			if (aResult.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedCloseMagneticface)) {
				DisplayTypeSet.Add(DigitalAttentionDisplayType.TYPE_C);
			} else if (aResult.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedSupportCenter)) {
				DisplayTypeSet.Add(DigitalAttentionDisplayType.TYPE_B);
			} else if (aResult.DisplayTypeSet.Contains(SelfCheckDisplayType.NeedChargeAlert)) {
				DisplayTypeSet.Add(DigitalAttentionDisplayType.TYPE_A);
			}
		}

		public HashSet<DigitalAttentionDisplayType> DisplayTypeSet { get; private set; }

		public void SetToCloseChargeWarning()
		{
			mResult.SetToCloseChargeWarning();
		}

		public void SetToShowSupportCenter()
		{
			mResult.SetToShowSupportCenter();
		}

		public void SetToCloseMagneticField()
		{
			mResult.SetToCloseMagneticField();
		}
	}

	/// <summary>
	/// The digital attention of a watch: the self-check's three algorithms (battery, solar cell,
	/// magnetic field) and their state, told in the digital attention display types.
	/// </summary>
	public class DigitalAttention
	{
		private readonly SelfCheck mSelfCheck;

		public DigitalAttention(string aIdentifier)
		{
			mSelfCheck = new SelfCheck(aIdentifier);
		}

		public DigitalAttentionResult CheckBattery()
		{
			return new DigitalAttentionResult(mSelfCheck.CheckBattery());
		}

		public DigitalAttentionResult CheckSolarCell()
		{
			return new DigitalAttentionResult(mSelfCheck.CheckSolarCell());
		}

		public DigitalAttentionResult CheckMagneticField()
		{
			return new DigitalAttentionResult(mSelfCheck.CheckMagneticField());
		}
	}
}
