/*
 * Compiles C# member source supplied by the caller at runtime and then invokes its methods by
 * name. The constructor concatenates the given lines inside a generated class MyNamespace.MyClass,
 * preceded by a using System directive. It compiles that source with CSharpCodeProvider,
 * referencing System.dll and System.Windows.Forms.dll. It then creates a single instance, and
 * execute reuses that instance for every call.
 */
using System;
using System.CodeDom.Compiler;
using Microsoft.CSharp;

namespace File2CFHelper.HighLevel
{
    public class CodeCompiler
    {
        private object loObject;

        public CodeCompiler(string[] lcCode)
        {
            compile(lcCode);
        }

        private void compile(string[] lcCode)
        {

            string lcFinalCode;
            CodeDomProvider compiler = new CSharpCodeProvider();
            CompilerParameters parameters = new CompilerParameters();
            parameters.ReferencedAssemblies.Add("System.dll");
            parameters.ReferencedAssemblies.Add("System.Windows.Forms.dll");
            // The fragments are placed directly inside the class body, so they must be member
            // declarations. They are joined with no separator, so a // comment on one line without
            // a trailing newline would swallow the lines after it.
            lcFinalCode =   "using System;\r\n                     namespace MyNamespace {\r\n                     public class MyClass {";
            for (int i = 0; i < lcCode.Length; i++)
            {
                lcFinalCode += lcCode[i].ToString();
            }
            lcFinalCode += "}  }"; 

            // With GenerateInMemory false, the compiler writes the assembly to a file, and
            // CompiledAssembly then loads it from that file.
            parameters.GenerateInMemory = false;
            CompilerResults results = compiler.CompileAssemblyFromSource(parameters, lcFinalCode);

            if (results.Errors.HasErrors)
            {
                string errors = ""; 
                errors = results.Errors.Count.ToString() + " Errors:";
                for (int x = 0; x < results.Errors.Count; x++)
                    errors = errors + "\r\nLine: " + results.Errors[x].Line.ToString() + " - " + results.Errors[x].ErrorText;
                // Error line numbers refer to the wrapped source rather than the caller's lines,
                // so the full generated source is appended to the message to let the numbers be
                // matched.
                throw  new Exception( errors + "\r\n\r\n" + lcFinalCode);
            }

            System.Reflection.Assembly assembly = results.CompiledAssembly;
            loObject = assembly.CreateInstance("MyNamespace.MyClass");
            if (loObject == null)
                throw new ArgumentNullException("Couldn't load class");
        }

        public object execute(string methodName,object[] loCodeParms)
        {
	        try
	        {
              // The method is bound by name and the argument array, so a missing method or
              // mismatched arguments makes InvokeMember throw.
              return loObject.GetType().InvokeMember(methodName, 
                   System.Reflection.BindingFlags.InvokeMethod,  
                   null, loObject, loCodeParms);
	        }
	        catch (Exception e)
	        {
                // A failure inside the invoked method arrives wrapped in
                // TargetInvocationException, so the inner exception is rethrown to surface the
                // real error. Throwing it this way restarts its stack trace at this point.
                if (e.InnerException != null)
                    throw e.InnerException;
                // Exceptions that have no inner exception, such as a missing method, are rethrown
                // unchanged.
                throw;
	        }
        }

    }
}
