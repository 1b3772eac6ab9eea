/*
 * Pairs a struct value, normally an enum member, with display text. ToString returns the text, the
 * numeric properties convert the value, and equality and the hash code depend only on the value,
 * not on the text.
 */
using System;
namespace ObjectStore.enumeration
{
	public class EnumDetails<T> where T : struct
	{
		private string fText;
		private T fEnum;
		
		public EnumDetails(string text, T detail)
		{
			this.fText = text;
			this.fEnum = detail;
		}
		
		public EnumDetails(){}

		public string Text
		{
			get {return this.fText;}
		}
		public T Detail
		{
			get {return this.fEnum;}
		}
		public int Value
		{
			// The conversion goes through the boxed value's IConvertible support and throws
			// OverflowException when the number does not fit; for example, ByteValue for 300
			// throws.
			get { return Convert.ToInt32(fEnum);}
		}

		public short ShortValue
		{
			get { return Convert.ToInt16(fEnum);}
		}

		public byte ByteValue
		{
			get { return Convert.ToByte(fEnum);}
		}

		public override bool Equals(object obj)
		{
			EnumDetails<T> objDetail = obj as EnumDetails<T>;
			// Two details with different text but the same value are equal, which matches
			// GetHashCode using Value.
			return null != objDetail && objDetail.Detail.Equals(this.Detail);
		}

		public override int GetHashCode()
		{
			return this.Value;
		}
		
		public override string ToString()
		{
			return this.Text;
		}
	}
}
