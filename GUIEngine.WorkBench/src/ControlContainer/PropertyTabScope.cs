 namespace GUIEngine.WorkBench.ControlContainer
 {
	// specifies the scope of the PropertyTab in respect to the propertygrdid host
	public enum PropertyTabScope
	{
		// specifies the PropertyTax has an Iocal scope that is private to the propertygrid host
		Component,

		// specifies the PropertyTax has document wide scope all propertygrid hosts
		Document,

		// specifies the PropertyTax has global scope, and applies to all projects
		Global,

		// specifies the PropertyTax is a static tab, and is always in the tabs collection
		// only global Static tabs are suported at this time
		Static
	}
 }
