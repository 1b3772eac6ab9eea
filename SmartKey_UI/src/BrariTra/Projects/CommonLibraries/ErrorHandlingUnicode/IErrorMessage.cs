/*
 * Contract for one error message: read-only name, code, severity text, descriptions and help link,
 * plus a typed severity and a list that extra details are added to.
 */
using System.Collections;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode {
	public interface IErrorMessage {
		void AddExtraInformation( string[] strings );
		void AddExtraInformation( object[] objects );
		ErrorType ErrorType { get; }
		ArrayList ExtraInformation { get; }
		string MNEMONICNAME { get; }
		string CODE { get; }
		string ERRORTYPE { get; }
		string SHORTDESCRIPTION { get; }
		string LONGDESCRIPTION { get; }
		string HELPLINK { get; }
		string DISABLE_SKIP { get; }
	}
	/// <summary>
	/// The ErrorType search overload turns each value into the upper-case text it compares with
	/// ERRORTYPE.
	/// </summary>
	public enum ErrorType {
		FatalError = 1,
		Error,
		Warning,
		Information,
	};
}
