/*
 * Maps each notification category to a fixed id and a sound flag, then passes the text to the
 * platform INotificationsManager resolved through DependencyService, always asking for big-text
 * style.
 */
using Xamarin.Forms;

namespace ObvaLix
{
	public class NotificationsManager
	{
		public enum NotifyType
		{
			MissionStump = 1,
			TimezoneChanged,
			StepComplete
		}

		public static void NotifyMessage(string aText, NotifyType aType)
		{
			bool isPlaySound = false;
			// The value 1999 survives only when aType matches none of the three named cases, for
			// example an integer cast to the enum.
			int id = 1999;
			switch (aType)
			{
				case NotifyType.MissionStump:
					id = 1000;
					isPlaySound = true;
					break;
				case NotifyType.TimezoneChanged:
					id = 1001;
					isPlaySound = false;
					break;
				case NotifyType.StepComplete:
					id = 1002;
					isPlaySound = false;
					break;
			}
			Notify(id, aText, true, isPlaySound);
		}

		private static void Notify(int id, string text, bool isBigText, bool isPlaySound)
		{
			DependencyService.Get<INotificationsManager>().Notify(id, text, isBigText, isPlaySound);
		}
	}
}
