 namespace GUIEngine.WorkBench.ControlContainer
 {
	// specifies whether the control's elements are aligned to support localization fro right-to-left languages
	public enum RightToLeft
	{
		// control should be displayed left-to-right
		No,

		// control aligns itself according to the mirrored behaviour of its conatiner
		Yes,

		// the word will set to yes is the container is set to yes
		Inherit
	}
 }
