 namespace GUIEngine.WorkBench.ControlContainer
 {
	// specifies when and how the IGUIPropertyGrid control will sort properties and events
	public enum  PropertySort
	{
	    // sort the properties and events in alphabetical order based on the name, but group read-only properties below a Read
		// only heading
		Alphabetical,

		// sort property and events into groups based on the component category
		Categorized,

		// sort into Categorized order then within each category sort into alphabetical order
		CategorizedAlphabetical,

		// do not sort properties and events
		NoSort
	}
 }
