// Old names that some files still use for types in GUIEngine.WorkBench.ControlContainer.
global using GraphicLib = GUIEngine.WorkBench.ControlContainer;
