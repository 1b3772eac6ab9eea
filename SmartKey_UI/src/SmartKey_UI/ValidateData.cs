/*
 * Checks user input: isAscii accepts only ASCII letters and digits, and ctrPwassword accepts a
 * numeric string from 0 to 9999 by testing it with isNumberUINT16 and then converting it again.
 */
using System;

namespace SmartKey_UI
{
	/// <summary>
	/// Summary description for ValidateData.
	/// </summary>
	public class ValidateData
	{
		public ValidateData()
		{
		}

		public bool isAscii(char[] caratteri)
		{
			int valore;
			bool flag=false;
			for (int i=0;i<caratteri.Length;i++ )
			{
				valore=caratteri[i];
				if (valore>=48 && valore<=57)
					flag=true;
				else if (valore>=65 && valore<=90)
					flag=true;
				else if (valore>=97 && valore<=122)
					flag=true;
				else
				{
					flag=false;
					return false;
				}				
			}
			// An empty array skips the loop, so flag stays false and the method returns false.
			return flag;

		}

		public bool isNumberUINT16(string testo)
		{
			try
			{
				Convert.ToUInt16(testo);
				return true;
			}
			catch (Exception)
			{
				
			}
			return false;

		}

		public bool ctrPwassword(string testo)
		{
			if (isNumberUINT16(testo))
			{
				ushort psw = Convert.ToUInt16(testo);
				// "65535" parses as a ushort but fails here, and "10000" fails too.
				if (psw<=(ushort)9999)
				{
					return true;
				}
				return false;
			}
			return false;
		}
	}

}
