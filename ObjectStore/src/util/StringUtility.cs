#region Using directives

using System;
using System.Text;

#endregion


namespace ObjectStore.util
{
	#region class StringUtility
	/// <summary>
	/// metodi di comodo sulle stringhe
	/// </summary>
	/// 
	//      <version>
	//          1.0.0.0
	//    	</version>
	//      <date>
	//          2008-01-02
	//      </date>
	public class StringUtility : IDisposable
	{
		private StringUtility() {}
		public static StringBuilder replace(StringBuilder oSource, string sFind, string sReplace) 
		{
			string s = new string(oSource.ToString().ToCharArray());
			return StringUtility.replace(oSource, s, sFind, sReplace);
		}
		public static string replace(string sSource, string sFind, string sReplace) 
		{
			StringBuilder sb = new StringBuilder(sSource);
			return new string(StringUtility.replace(sb, sSource, sFind, sReplace).ToString().ToCharArray());
		}
		private static StringBuilder replace(StringBuilder oSource, string sSource, string sFind, string sReplace) 
		{
			StringBuilder ret = new StringBuilder();
			// check se da 0 ci stava la patthern da sostituire
			int find = sSource.IndexOf(sFind, 0);
			if ( !(find == 0 || -1 == find) ) 
				// la parte iniziale la aggiungo liscia/non modificata
				ret.Append(sSource.Substring(0,find));
			else 
				if (-1 == find) 
					ret.Append(oSource);
			
			char[] chTmp = null;
			find = 0;
			int len = sFind.Length;
			while (find != -1) 
			{
				// setto il punto di partenza del find
				find = sSource.IndexOf(sFind, find);
				if (-1 != find) 
				{
					// setto il punto di fine stringa da appendere
					int next = sSource.IndexOf (sFind, find + len);
					if (-1 == next) {
						next = sSource.Length;
					}

					chTmp = new char[next - find - len];

					// appendo fino alla find replaced
					for (int start = find + len, i = 0; start < next; start++, i++) 
					{
						chTmp[i] = oSource[start];
					}
					ret.Append(sReplace);
					ret.Append(chTmp);
					find = find + Math.Max(len, 1); // avanzo oltre l'occorrenza, senza sovrapposizioni
				}
			}
			return ret;
		}

		#region createStringOfChar
		public static string createStringOfChar(string sChar, int iLen)
		{
			return new string(StringUtility.createStringBufferOfChar(sChar, iLen).ToString().ToCharArray());
		}
		public static StringBuilder createStringBufferOfChar(string sChar, int iLen)
		{
			int i = 0;
			StringBuilder oBuffer = new StringBuilder();
			for (i=0; i<iLen; i++)
				oBuffer.Append(sChar);
			return oBuffer;
		}
		#endregion createStringOfChar


		#region interface IDisposable
		public void Dispose()
		{
			
		}
		#endregion
	}
	#endregion
}
