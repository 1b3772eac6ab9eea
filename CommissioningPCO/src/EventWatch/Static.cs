/*
 * Holds process-wide event-watch state: a shared store, an enable flag, and a condition name
 * passed between forms.
 */
using CommissioningCommon;

namespace CommissioningPCO.EventWatch
{
	public static class Static
	{
		/// <summary>
		/// Starts null until some caller assigns a store.
		/// </summary>
		public static EventWatchStore EventWatch;
		//Per attvare l'ascolto del segnale
		public static bool EventWatchEnable = false;

		/// <summary>
		/// Questo campo mi serve per passare il nome della condizione da modificare da EventWacthOD a EventWatchOC
		/// in quanto non è possibile passare a NewCondition il nome della condizione da modificare
		/// </summary>
		public static string CurrentSelectedConditionName = "";

	}
}
