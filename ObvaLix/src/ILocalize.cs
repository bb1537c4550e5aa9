using System.Globalization;

namespace ObvaLix
{
	/// <summary>
	/// ローカライズのインターフェース
	/// </summary>
	public interface ILocalize
	{
		/// <summary>
		/// ローカライズ処理
		/// </summary>
		void SetLocale();

		/// <summary>
		/// ローカライズ処理
		/// </summary>
		/// <param name="cultureName">Culture名</param>
		void SetCurrentCultureInfo( string cultureName );

		/// <summary>
		/// ローカライズ処理
		/// </summary>
		CultureInfo GetCurrentCultureInfo();
	}
}
