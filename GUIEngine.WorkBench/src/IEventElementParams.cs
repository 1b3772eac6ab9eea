using System.Collections.Generic;

namespace GUIEngine.WorkBench
{
    // The named values (NAME, TITLE, ...) that the containers pass with their events.
    public interface IEventElementParams : IDictionary<string, object>
    {
    }
}
