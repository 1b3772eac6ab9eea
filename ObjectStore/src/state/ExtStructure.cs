/*
 * Identifies a stored item by a structure ID and an index ID, with an optional type ID and
 * associated Type that equality and hashing ignore. References convert to and from an
 * index-then-structure comma text and to and from StructureID/IndexID XML attributes, and missing
 * input falls back to -1 values. ExtGenericItemReference adds a StateChangeOperation to a
 * reference and copies only its structure and index.
 */
using System;
using System.Collections;

namespace ObjectStore.state
{
	[Serializable]
	public class GenericItemReference : IDisposable
	{
		private int m_iStructureID = -1;
		private int m_iIndexID = -1;
		private int m_iTypeID = -1;
		private Type m_oAssociatedType = null;

		/// <summary>
		/// Cached hash, where 0 means not yet computed, so a reference whose computed hash is 0
		/// recomputes it on each call.
		/// </summary>
		private int hashCode = 0;

		public GenericItemReference( int iStructureID , int iIndexID , int iTypeID , Type oAssociatedType )
		{
			m_iStructureID = iStructureID;
			m_iIndexID = iIndexID;
			m_iTypeID = iTypeID;
			m_oAssociatedType = oAssociatedType;
		}

		public GenericItemReference Clone()
		{
			return new GenericItemReference( m_iStructureID , m_iIndexID , m_iTypeID , m_oAssociatedType );
		}

		/// <summary>
		/// Two references are equal when structure and index match; TypeID and AssociatedType are
		/// ignored, so references built with either constructor can compare equal.
		/// </summary>
		public override bool Equals(object objToCompare)
		{
			GenericItemReference oDesired = objToCompare as GenericItemReference;
			if ( oDesired == null )
				return false;
			return ( ( ( m_iIndexID == oDesired.m_iIndexID ) &&
				( m_iStructureID == oDesired.m_iStructureID ) ) );
		}


		/// <summary>
		/// Hashes the text structure_index, so structure 3 with index 7 hashes "3_7", matching
		/// Equals, which uses only those two IDs.
		/// </summary>
		public override int GetHashCode()
		{
			if ( hashCode == 0 )
			{
				hashCode = ( m_iStructureID.ToString() + "_" + m_iIndexID.ToString() ).GetHashCode();
			}
			return hashCode;
		}


		/// <summary>
		/// Leaves TypeID at -1 and AssociatedType null.
		/// </summary>
		public GenericItemReference( int iStructureID , int iIndexID )
		{
			m_iStructureID = iStructureID;
			m_iIndexID = iIndexID;
		}

		public int StructureID
		{
			get { return m_iStructureID ; }
			protected set { m_iStructureID = value; hashCode = 0; }
		}

		public int IndexID
		{
			get { return m_iIndexID ; }
			set { m_iIndexID = value; hashCode = 0; }
		}

		public int TypeID
		{
			get { return m_iTypeID ; }
			protected set { m_iTypeID = value; }
		}

		public Type AssociatedType
		{
			get { return m_oAssociatedType ; }
			protected set { m_oAssociatedType = value; }
		}

		/// <summary>
		/// Returns false when either side is null, including when both are, and otherwise compares
		/// the same two IDs as Equals.
		/// </summary>
		public static bool Compare( GenericItemReference reference1 , GenericItemReference reference2 )
		{
			bool bResult = true;
			if ( null == reference1 || null == reference2 )
				return false;
			if ( ( reference1.m_iIndexID != reference2.m_iIndexID ) ||
				( reference1.m_iStructureID != reference2.m_iStructureID ) )
				bResult = false;
			return bResult;
		}

		public override string ToString()
		{
			return "ID: " + m_iIndexID.ToString() + " - Str: " + m_iStructureID.ToString();
		}

		/// <summary>
		/// crea una cadena con el formato "index_id , struct_id"
		/// </summary>
		/// <param name="gir"></param>
		/// <returns></returns>
		public static string ToCommaSeparatedString( GenericItemReference gir )
		{
			// Index 7 in structure 3 gives "7,3", which FromCommaSeparatedString reads back in the
			// same order.
			return gir.m_iIndexID.ToString() + "," + gir.m_iStructureID.ToString();
		}

		/// <summary>
		/// extrae un GenericItemReference a partir de una cadena con el formato "index_id , struct_id"
		/// </summary>
		/// <param name="css"></param>
		/// <returns></returns>
		public static GenericItemReference FromCommaSeparatedString( string css )
		{
			// Null or empty text gives a reference with both IDs -1 rather than null.
			if ( String.IsNullOrEmpty( css ) )
				return new GenericItemReference( -1 , -1 );

			string[] vals = css.Split( ',' );
			GenericItemReference gir = null;
			// Text without a comma returns null, fields past the second are ignored, and a
			// non-numeric field makes Convert.ToInt32 throw; "7,3" yields index 7 and structure 3.
			if ( vals.Length > 1 )
			{
				gir = new GenericItemReference( Convert.ToInt32( vals[1] ) , Convert.ToInt32( vals[0] ) );
			}
			return gir;
		}

		public static GenericItemReference ParseFromXML_Attrib( xml.IXMLNode node )
		{
			int stru_id = -1;
			int index_id = -1;
			// A missing attribute keeps -1, but a present non-numeric one leaves 0 because
			// TryParse writes 0 when it fails.
			if ( node.hasAttribute( "StructureID" ) )
				int.TryParse( node.getAttribute( "StructureID" ) , out stru_id );
			if ( node.hasAttribute( "IndexID" ) )
				int.TryParse( node.getAttribute( "IndexID" ) , out index_id );
			return new GenericItemReference( stru_id , index_id );
		}

		public static Hashtable ParseToXML_Attrib( GenericItemReference refer )
		{
			// Values are stored as boxed ints, not strings, and a null reference gives an empty
			// table.
			Hashtable hXMLAttribs = new Hashtable();
			if ( refer != null )
			{
				hXMLAttribs.Add( "IndexID" , refer.IndexID );
				hXMLAttribs.Add( "StructureID" , refer.StructureID );
			}
			return hXMLAttribs;
		}

		#region IDisposable Members

		/// <summary>
		/// Resets every ID to 0 rather than to the -1 used for unset values, and clears the cached
		/// hash.
		/// </summary>
		public void Dispose()
		{
			m_iStructureID = 0;
			m_iIndexID = 0;
			m_iTypeID = 0;
			m_oAssociatedType = null;
			hashCode = 0;
		}

		#endregion
	}

	[Serializable]
	public class ExtGenericItemReference : GenericItemReference
	{
		private StateChangeOperation stateChange = StateChangeOperation.Change;

		/// <summary>
		/// Only structure and index are taken from gir, so its TypeID and AssociatedType are not
		/// carried over.
		/// </summary>
		public ExtGenericItemReference( GenericItemReference gir , StateChangeOperation op )
			: this( gir.StructureID , gir.IndexID , op )
		{
			stateChange = op;
		}

		public ExtGenericItemReference( int StructureID , int IndexID , StateChangeOperation op )
			: base( StructureID , IndexID )
		{
			stateChange = op;
		}

		public StateChangeOperation ChangeOperation
		{
			get { return stateChange; }
			set { stateChange = value; }
		}
	}
}
