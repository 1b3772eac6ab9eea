namespace GUIEngine.WorkBench.MenuContainer
{
    // Menu item types, the same numbers as CONSTANTS.MENUBARS.
    public static class IConstMenuItems
    {
        public const short ID_MENUBAR = 1;
        public const short ID_TOOLBAR = 2;
        public const short ID_POPUPMENU = 3;
    }
}
