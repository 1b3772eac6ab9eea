/*
 * Holds a process-wide, writable main UI thread id, -1 until assigned.
 */
namespace ObjectStore.ui
{
    public static class OtInfo
    {
        public static int MAIN_UI_THREAD_ID = -1;
    }

}
