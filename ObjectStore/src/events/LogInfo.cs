/*
 * Pairs a usage count with a last-used value; its ToString gives "count,lastused", for example
 * "3,120".
 */
namespace ObjectStore.events
{
    public struct LogInfo
    {
        public ulong count;
        public long lastused;
        public LogInfo(ulong count, long lastused)
        {
            this.count = count;
            this.lastused = lastused;
        }
        public override string ToString()
        {
            return count + "," + lastused;
        }
    }
}
