/*
 * Maps resource names to counts and compares two such snapshots into a text report. It also
 * collects unusually large changes in a static message shared by all callers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ObjectStore.stdout;

namespace SolteLin.Utils {
///<summary>
///  Represents a snapshot of the Counters
///</summary>
public class CountSnapshot: Dictionary<string, int> {
	/// <summary>
	/// Static and shared across all calls; GetFormatedString clears it at the start of each call.
	/// </summary>
	private static string notifyMessage = String.Empty;
	public static string NotifyMessage {
		get {
			return CountSnapshot.notifyMessage;
		}

	}

	public static int NOTIFY_MIN_LIMIT = -1000000;

	public static int NOTIFY_MAX_LIMIT = 1000000;

	private const string SNAPSHOT_SECTION_NAME = "Count Report";

	public static string GetFormatedString(CountSnapshot firstShot, CountSnapshot secondShot, bool includeOnlyDifferences) {
		CountSnapshot.notifyMessage = String.Empty;
		StringBuilder report = new StringBuilder();
		if ( firstShot == null || secondShot == null ) {
			return report.ToString();
		}
		foreach ( KeyValuePair<string, int> kvp in firstShot ) {
			string resourceName = kvp.Key;
			int firstCounter = kvp.Value;
			// -1 marks a resource missing from the second snapshot. Such resources, and any with a
			// negative count there, are skipped, and names that occur only in the second snapshot
			// are never reported.
			int secondCounter = -1;
			if ( secondShot.ContainsKey(resourceName) ) {
				secondCounter = secondShot[resourceName];
			}
			if ( secondCounter >= 0 ) {
				if ( !includeOnlyDifferences || firstCounter - secondCounter != 0 ) {
					string line1 = "> " + resourceName.ToUpperInvariant() + ":[" + firstCounter.ToString() + "]";
					// Example: first 5 and second 8 for "disk" give "> DISK:[5]" padded to 50
					// characters, followed by "-> [8][3] #". Equal counts give just "-> [8]".
					string line2 = "-> [" + secondCounter.ToString() + "]" + ( ( firstCounter - secondCounter == 0 ) ? String.Empty : ( "[" + ( secondCounter - firstCounter ) + "] #" ) );
					int delta = secondCounter - firstCounter;
					// Only changes below -1,000,000 or above 1,000,000 are added to NotifyMessage.
					if ( delta < NOTIFY_MIN_LIMIT || delta > NOTIFY_MAX_LIMIT )
						notifyMessage += "Del: [" + delta + "] from " + resourceName + Environment.NewLine;
					string line3 = line1.PadRight(50, ' ');
					string line4 = line3 + line2.Trim();
					report.AppendLine(line4);
				}
			}
		}
		return report.ToString();
	}

	public static void PrintReport(CountSnapshot firstShot, CountSnapshot secondShot, bool printOnlyDifferences) {
		string report = GetFormatedString(firstShot, secondShot, printOnlyDifferences);
		// The output is cleared first, so each report replaces whatever was written before.
		OtStdOutput.ClearOutput();
		OtStdOutput.WriteAsync(SNAPSHOT_SECTION_NAME, "---  Counter report at " + DateTime.Now.ToString() + " ---");
		OtStdOutput.WriteAsync(SNAPSHOT_SECTION_NAME, report);
		OtStdOutput.WriteAsync(SNAPSHOT_SECTION_NAME, "---  End of the report  ---------------------------------------");
	}

}

}
