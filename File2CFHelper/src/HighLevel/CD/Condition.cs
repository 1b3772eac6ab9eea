/*
 * Holds one named condition as plain data: a left-hand variable name, an integer operator code,
 * two right-hand variable names and two numeric constants, all read and written through properties
 * with no checks.
 */
namespace File2CFHelper.HighLevel.CD
{
    public class Condition
    {
        #region Variables

        /// <summary>
        /// String fields start as empty strings rather than null; the constructor then overwrites
        /// the name with the value it is given.
        /// </summary>
        private string  name = ""; 
		private string  var1 = "";
		/// <summary>
		/// The operator is a bare int, and nothing in this class limits its range or gives any code
		/// a meaning.
		/// </summary>
		private int op;
		private string  var2a = "";
        private string var2b = "";
        /// <summary>
        /// Both constants stay 0.0 until they are assigned.
        /// </summary>
        private double constA;
        private double constB;

        #endregion

        #region Constructors

        public Condition(string name)
        {
            this.name = name;
        }

        #endregion

        #region Properties

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Var1
        {
            get { return var1; }
            set { var1 = value; }
        }
        public int Op
        {
            get { return op; }
            set { op = value; }
        }
        public string Var2a
        {
            get { return var2a; }
            set { var2a = value; }
        }
        public string Var2b
        {
            get { return var2b; }
            set { var2b = value; }
        }
        public double ConstA
        {
            get { return constA; }
            set { constA = value; }
        }
        public double ConstB
        {
            get { return constB; }
            set { constB = value; }
        }
        #endregion
    }
}
