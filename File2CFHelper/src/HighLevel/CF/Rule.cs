using System;
using System.Collections.Generic;

namespace File2CFHelper.HighLevel.CF
{
    public class Rule
    {
        public delegate object ExecuteDelegate(params object[] pars);

        private string name = "";
        private string source = "";
        private Type returnType;
        private Dictionary<string, RulePar> pars;
        private CodeCompiler compiler;
        private ExecuteDelegate execute;
        private bool compiled;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public Type ReturnType
        {
            get { return returnType; }
            set { returnType = value; }
        }
        public string Source
        {
            get { return source; }
            set { source = value; }
        }
        public ExecuteDelegate Execute
        {
            get { return execute; }
            set { execute = value; }
        }

        public Dictionary<string, RulePar> Pars
        {
            get { return pars; }
            set { pars = value; }
        }

        public Rule()
        {
            this.pars = new Dictionary<string, RulePar>();
            // Callers invoke Execute; assigning a different delegate skips compilation entirely.
            this.execute = new ExecuteDelegate(ExecuteInternal);
        }

        public bool Compile()
        {
            // The compiler is built from Source as it stands at this moment, so Source must be set
            // first; later edits to Source take effect only through another Compile call.
            compiler = new CodeCompiler(new string[] { source });
            if (compiler != null)
            {
                compiled = true;
            }
            return compiled;
        }

        private object ExecuteInternal(params object[] pars)
        {
            if (!(compiled))
            {
                this.Compile();
                compiled = true;
            }
            else
            {
                compiled = true;
            }

            if (compiled)
            {
                // Name is passed along with the arguments, so the result depends on both Name and
                // the compiled Source.
                return compiler.execute(name, pars);
            }
            return null;
        }
    }
}
