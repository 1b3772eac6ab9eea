/*
 * Collects error messages in an ordered list, building each one from a short name, arguments and
 * the handler's current error file name. Every public Add overload funnels into one private Add,
 * which merges the caller's extra details with a stored always-add array before attaching them to
 * the new message. The always-add setting applies only to errors added after it is set. Searches
 * walk the list in order and return a new list holding the matching messages.
 */
using System;
using System.Collections;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode {
	public interface IErrorListHandler {
		void Add( string ErrorMnemonicName, string[] args );
		void Add( string ErrorMnemonicName, string[] args, string[] ExtraInformation );
		void Add( string ErrorMnemonicName, string[] args, object[] ExtraInformation );
		void Add( string ErrorMnemonicName );
		void Add( string ErrorMnemonicName, object[] ExtraInformation );
		void Add( ErrorMessage em );
		void Clear();
		void SetExtraInfoToAlwaysAdd( object[] ExtraInfoToAlwaysAdd, Where where );
		void SetExtraInfoToAlwaysAdd( string[] ExtraInfoToAlwaysAdd, Where where );
		void ClearExtraInfoToAlwaysAdd();

		// Get List of ErrorMessage objects.
		ArrayList GetByMnemonicName( string MnemonicName );
		ArrayList GetByCode( string Code );
		ArrayList GetByErrorType( string ErrorType );

		string ErrorFileName {
			get;
			set;
		}

		ArrayList Errors {
			get;
		}

		int Count {
			get;
		}
	}
	public enum Where {
		Beginning = 1,
		End = 2
	}

	public class ErrorListHandler : IErrorListHandler {
		string m_ErrorFileName;
		ArrayList m_ErrorList = new ArrayList();
		/// <summary>
		/// Stored by reference, not copied, so later changes to the caller's array show up in later
		/// adds; null means nothing to add.
		/// </summary>
		object[] m_ExtraInfoToAlwaysAdd = null;
		Where m_ExtraInfoToAlwaysAddWhere = Where.End;

		public ErrorListHandler( string ErrorFileName ) {
			m_ErrorFileName = ErrorFileName;
		}

		public void Add( string ErrorMnemonicName, string[] args ) {
			// The cast picks an overload, since a bare null would match both the string[] and the
			// object[] version.
			this.Add( ErrorMnemonicName, args, (string[])null );
		}

		public void Add( string ErrorMnemonicName, string[] args, string[] ExtraInformation ) {
			this.Add( ErrorMnemonicName, args, (object[])ExtraInformation );
		}

		public void Add( string ErrorMnemonicName, string[] args, object[] ExtraInformation ) {
			this.Add( m_ErrorFileName, ErrorMnemonicName, args, ExtraInformation );
		}

		public void Add( string ErrorMnemonicName ) {
			this.Add( ErrorMnemonicName, (string[])null );
		}

		public void Add( string ErrorMnemonicName, object[] ExtraInformation ) {
			this.Add( ErrorMnemonicName, (string[])null, ExtraInformation );
		}

		public void Add( ErrorMessage em ) {
			// Builds a fresh message from em's fields instead of storing em, so the always-add
			// details are merged again around em's existing extra details.
			this.Add( em.ERROR_FILENAME, em.MNEMONICNAME, em.ARGUMENTS, em.ExtraInformation.ToArray() );
		}

		/// <summary>
		/// Merges extra details by position. Example: always-add {A,B} at Beginning with extra {x}
		/// gives {A,B,x}; at End it gives {x,A,B}. If only one side has items, that side is
		/// attached as is; if neither does, nothing is attached.
		/// </summary>
		void Add( string ErrorFileName, string ErrorMnemonicName, string[] args, object[] ExtraInformation ) {
			ErrorMessage em = new ErrorMessage( ErrorFileName, ErrorMnemonicName, args );

			int numAlwaysAdd = m_ExtraInfoToAlwaysAdd == null ? 0 : m_ExtraInfoToAlwaysAdd.Length;
			int numToAdd = ExtraInformation == null ? 0 : ExtraInformation.Length;

			if ( numAlwaysAdd > 0 && numToAdd > 0 ) {
				object[] newToAdd = new object[ numAlwaysAdd + numToAdd ];

				if ( m_ExtraInfoToAlwaysAddWhere == Where.Beginning ) {
					m_ExtraInfoToAlwaysAdd.CopyTo( newToAdd, 0 );
					ExtraInformation.CopyTo( newToAdd, m_ExtraInfoToAlwaysAdd.Length );
				}
				if ( m_ExtraInfoToAlwaysAddWhere == Where.End ) {
					ExtraInformation.CopyTo( newToAdd, 0 );
					m_ExtraInfoToAlwaysAdd.CopyTo( newToAdd, ExtraInformation.Length );
				}
				em.AddExtraInformation( newToAdd );
			} else if ( numToAdd > 0 ) {
				em.AddExtraInformation( ExtraInformation );
			} else if ( numAlwaysAdd > 0 ) {
				em.AddExtraInformation( m_ExtraInfoToAlwaysAdd );
			}
			m_ErrorList.Add( em );
		}

		public void SetExtraInfoToAlwaysAdd( object[] ExtraInfoToAlwaysAdd, Where where ) {
			m_ExtraInfoToAlwaysAdd = ExtraInfoToAlwaysAdd;
			m_ExtraInfoToAlwaysAddWhere = where;
		}

		public void SetExtraInfoToAlwaysAdd( string[] ExtraInfoToAlwaysAdd, Where where ) {
			// A string[] fits the object[] field through array covariance, so the same field
			// serves both overloads.
			m_ExtraInfoToAlwaysAdd = ExtraInfoToAlwaysAdd;
			m_ExtraInfoToAlwaysAddWhere = where;
		}

		public void ClearExtraInfoToAlwaysAdd() {
			// Leaves the stored position and any messages already added unchanged.
			m_ExtraInfoToAlwaysAdd = null;
		}

		public void Clear() {
			m_ErrorList.Clear();
		}

		public ArrayList GetByMnemonicName( string MnemonicName ) {
			return this.Search( ErrorMessageKeyNames.MnemonicName, MnemonicName );
		}

		public ArrayList GetByCode( string Code ) {
			return this.Search( ErrorMessageKeyNames.Code, Code );
		}

		public ArrayList GetByErrorType( string ErrorType ) {
			return this.Search( ErrorMessageKeyNames.ErrorType, ErrorType );
		}

		/// <summary>
		/// Maps each severity to the upper-case text compared with every message's ERRORTYPE; the
		/// string overload needs callers to pass that exact text.
		/// </summary>
		public ArrayList GetByErrorType( ErrorType et ) {
			string etString = string.Empty;

			switch ( et ) {
				case ErrorType.FatalError:
					etString = "FATALERROR";
					break;
				case ErrorType.Error:
					etString = "ERROR";
					break;
				case ErrorType.Warning:
					etString = "WARNING";
					break;
				case ErrorType.Information:
					etString = "INFORMATION";
					break;
			}
			return this.Search( ErrorMessageKeyNames.ErrorType, etString );
		}

		enum ErrorMessageKeyNames {
			MnemonicName = 1,
			Code,
			ErrorType
		}

		ArrayList Search( ErrorMessageKeyNames KeyName, string KeyValue ) {
			string strFound = string.Empty;
			ArrayList al = new ArrayList();

			foreach ( ErrorMessage em in m_ErrorList ) {
				switch ( KeyName ) {
					case ErrorMessageKeyNames.Code:
						strFound = em.CODE;
						break;
					case ErrorMessageKeyNames.ErrorType:
						strFound = em.ERRORTYPE;
						break;
					case ErrorMessageKeyNames.MnemonicName:
						strFound = em.MNEMONICNAME;
						break;
				}
				// Ordinal, case-sensitive comparison; matches are the same message objects held in
				// the list, not copies.
				if ( strFound == KeyValue ) al.Add( em );
			}
			return al;
		}

		public string ErrorFileName {
			get {
				return m_ErrorFileName;
			}
			set {
				m_ErrorFileName = value;
			}
		}
		/// <summary>
		/// Exposes the live internal list, so callers can change the handler's contents through it.
		/// </summary>
		public ArrayList Errors {
			get {
				return m_ErrorList;
			}
		}

		public int Count {
			get {
				return m_ErrorList.Count;
			}
		}
	}
}
