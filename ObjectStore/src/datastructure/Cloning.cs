/*
 * Copies lists and dictionaries by creating a new instance of the input's runtime type through
 * reflection and refilling it entry by entry. Entries that implement ICloneable are cloned, and
 * all others are shared by reference. Nested dictionaries are copied recursively with the same
 * constructor arguments. A null input gives null.
 */
using System;
using System.Collections;

namespace ObjectStore.datastructure
{
	public class Cloning
	{
		public static IList CloneList( IList inputTable, Object[] param )
		{
			IList clone;

			if( inputTable == null )
				return null;

			clone = null;
			// param is passed to a constructor of the input's own type, so it must match one of
			// that type's constructors; null selects the parameterless one.
			if( param != null )
				clone = Activator.CreateInstance( inputTable.GetType(), param ) as IList;
			else
				clone = Activator.CreateInstance( inputTable.GetType() ) as IList;

			IEnumerator enumth;

			enumth = inputTable.GetEnumerator();

			while( enumth.MoveNext() )
			{
				if( (enumth.Current as ICloneable) != null )
				{
					clone.Add( (enumth.Current as ICloneable).Clone() );
				}
				else
					clone.Add( enumth.Current );
			}

			return clone;
		}

		public static IDictionary CloneDictionary( IDictionary inputTable, Object[] param )
		{
			IDictionary clone;

			if( inputTable == null )
				return null;

			clone = null;
			if( param != null )
				clone = Activator.CreateInstance( inputTable.GetType(), param ) as IDictionary;
			else
				clone = Activator.CreateInstance( inputTable.GetType() ) as IDictionary;

			IEnumerator enumtk;
			IEnumerator enumtv;

			enumtk = inputTable.Keys.GetEnumerator();
			enumtv = inputTable.Values.GetEnumerator();

			while( enumtk.MoveNext() && enumtv.MoveNext() )
			{
				if( (enumtv.Current as ICloneable) != null )
				{
					// Nested dictionaries go through this method rather than their own Clone, so a
					// Hashtable inside a Hashtable gets a fully copied inner table.
					if( (enumtv.Current as IDictionary) != null )
						clone.Add( enumtk.Current, CloneDictionary( enumtv.Current as IDictionary, param ) );
					else
						clone.Add( enumtk.Current, (enumtv.Current as ICloneable).Clone() );
				}
				else
					clone.Add( enumtk.Current, enumtv.Current );
			}

			return clone;
		}

		public static Hashtable CloneTables( Hashtable inputTable )
		{
			// Shortcut for a Hashtable built with its parameterless constructor.
			return CloneDictionary( inputTable, null ) as Hashtable;
		}
	}
}
