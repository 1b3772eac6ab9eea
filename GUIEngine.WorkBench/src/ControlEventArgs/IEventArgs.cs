namespace GUIEngine.WorkBench.ControlEventArgs
{  
  /// <summary>
  /// Summary description for IEventArgs.
  /// </summary>
  public interface IEventArgs
  {   
    object BaseEvent { get; }
  }
}
