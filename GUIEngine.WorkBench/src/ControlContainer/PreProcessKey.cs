 namespace GUIEngine.WorkBench.ControlContainer
 {
  // used to handle Special keys press
    public delegate void PreProcessKey(object sender,int KeyCode); 
 }
