// Stand-in for MessageBoxManager, written from the project's callers alone (Starter ApplicationLoader: Register at start,
// Unregister at exit inside a try). The original relabels MessageBox buttons through a Windows message hook; there is
// no such hook under Mono, so this keeps only the registration state: Unregister without Register throws.
namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        static bool registered;

        public static void Register()
        {
            if (registered) throw new NotSupportedException("MessageBoxManager is already registered.");
            registered = true;
        }

        public static void Unregister()
        {
            if (!registered) throw new NotSupportedException("MessageBoxManager is not registered.");
            registered = false;
        }
    }
}
