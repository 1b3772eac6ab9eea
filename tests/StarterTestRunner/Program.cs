// Runs the static method args[2] of type args[1] in assembly args[0]; exit code 0 when it returns, 1 when it throws.
// The Starter reads its files beside Application.StartupPath, which is the folder of the exe the process started
// with, so the Starter tests copy bin/ and this runner to a temp folder and run their checks here.
using System;
using System.Reflection;

static class StarterTestRunner
{
    [STAThread]
    static int Main(string[] args)
    {
        try {
            Assembly.LoadFrom(args[0]).GetType(args[1], true).GetMethod(args[2]).Invoke(null, null);
            return 0;
        } catch (Exception e) {
            Console.Error.WriteLine(e);
            return 1;
        }
    }
}
