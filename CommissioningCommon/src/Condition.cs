/*
 * Holds one readable comparison rule: a first variable name, an operator and up to two operands,
 * each either another variable name or a numeric constant. The setters keep each operand one or
 * the other: a non-empty name resets the matching constant to NaN, and a non-NaN constant clears
 * the name. ToString turns the rule into text such as "Speed > 10".
 */
using System;

namespace CommissioningCommon
{
	[Serializable]
	public class Condition : ICondition
	{
		private IVarManager varManager;

		private string name = "";

		private string varName1 = "";
		private ConditionOpType op = ConditionOpType.Equal;

		private string varName2a = "";
		private string varName2b = "";
		/// <summary>
		/// NaN marks a constant as not set, so ToString shows the variable name in its place.
		/// </summary>
		private double const2a = Double.NaN;
		private double const2b = Double.NaN;

		public Condition( string name, IVarManager varManager )
		{
			this.name = name;
			this.varManager = varManager;
		}

		#region Member Properties
		public string Name { get { return name; } }

		public string VarName1 { get { return varName1; } set { varName1 = value; } }
		public ConditionOpType Op { get { return op; } set { op = value; } }
		public string VarName2a { get { return varName2a; } set { varName2a = value; if (varName2a != "") const2a = Double.NaN; } }
		public string VarName2b { get { return varName2b; } set { varName2b = value; if (varName2b != "") const2b = Double.NaN; } }
		public double Const2a { get { return const2a; } set { const2a = value; if( !Double.IsNaN( const2a ) ) varName2a = ""; } }
		public double Const2b { get { return const2b; } set { const2b = value; if( !Double.IsNaN( const2b ) ) varName2b = ""; } }
		#endregion

		#region Member functions
		public override string ToString()
		{
			// A set constant wins over the name; Const2a = 5 gives "5", formatted with the current
			// culture.
			string val2a = Double.IsNaN(Const2a) ? this.varName2a : Const2a.ToString();
			string  val2b = Double.IsNaN(Const2b) ? this.varName2b : Const2b.ToString();

			string str = "";

			switch (this.op)
			{
				case ConditionOpType.Equal:
					str = varName1 + " = " + val2a;
					break;
				case ConditionOpType.Disequal:
					str = varName1 + " <> " + val2a;
					break;
				case ConditionOpType.Greater:
					str = varName1 + " > " + val2a;
					break;
				case ConditionOpType.GreaterEqual:
					str = varName1 + " >= " + val2a;
					break;
				case ConditionOpType.Lesser:
					str = varName1 + " < " + val2a;
					break;
				case ConditionOpType.LesserEqual:
					str = varName1 + " <= " + val2a;
					break;
				// Only Between and OutOf use the second operand; Speed Between 10 and 20 reads
				// "Speed >= 10 and Speed <= 20".
				case ConditionOpType.Between:
					str = varName1 + " >= " + val2a + " and " + varName1 + " <= " + val2b;
					break;
				case ConditionOpType.OutOf:
					str = varName1 + " < " + val2a + " or " + varName1 + " > " + val2b;
					break;
				// Changed needs no operand at all.
				case ConditionOpType.Changed:
					str = varName1 + " changed";
					break;
				// Any operator value not listed reads as "N.A.".
				default:
					str = "N.A.";
					break;
			}

			return str;
		}
		#endregion
	}
}
