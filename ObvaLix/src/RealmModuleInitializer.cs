/*
 * Registers ten model types, from this app and from DORDARIO_Lib, as Realm's default schema types
 * in one static call.
 */
using System;
using System.Collections.Generic;

internal class RealmModuleInitializer
{
	public static void Initialize() {
		// The array's declared size must equal the number of typeof entries, so adding or removing
		// a model means updating both, or the code won't compile.
		global::Realms.Schema.RealmSchema.AddDefaultTypes((global::System.Collections.Generic.IEnumerable<global::System.Type>)new Type[10] {
			typeof(global::ObvaLix.AppModel.RealmMissionStamp),
			typeof(global::ObvaLix.AppSettings.RealmFlag),
			typeof(global::ObvaLix.AppSettings.RealmInt),
			typeof(global::ObvaLix.AppSettings.RealmDate),
			typeof(global::ObvaLix.AppSettings.OneYearCommentForThai),
			typeof(global::ObvaLix.AppSettings.WatchInfo),
			typeof(global::ObvaLix.AppSettings.DAHistory),
			typeof(global::ObvaLix.AppSettings.SelfCheckLog),
			typeof(global::ObvaLix.AppSettings.SelfCheckLogHistory),
			typeof(global::DORDARIO_Lib.Internal.WatchRealmObject)
		});
	}
}
