namespace GUIEngine.WorkBench.ControlContainer
{
	public class CONSTANTS
	{
	   public enum CONTROLS
	   {
		  //Constant for internals controls
			TreeView=1,
	     ListView=2,
	     GroupBar=3,
	     ImageList=4,
	     PropertyGrid=5,
	     PictureBox=6,
	     Panel=7,
	     GenericItem=9,
	     StatusStrip=11,
	         ScrollableGroupBar =14,
	   }



	}
}
