using ObjectStore.util;

namespace ObjectStore.state
{
	/// <summary>
	/// Global switch for the state management.
	/// </summary>
	public class GlobalStateManagement
	{
		private static bool m_bStateManagement = true;

        public static bool StateManagement
        {
            get { return m_bStateManagement; }
            set { m_bStateManagement = value; }
        }
	}
}
