using System;


namespace GUIEngine.WorkBench.ControlContainer.CustomPropertyGrid
{
	/// <summary>
	/// Summary description for ICustomDataType.
	/// </summary>
	public interface ICustomDataType
	{
		System.Type GetGridEditorType();
		      
		System.Type GetConverterType();
	}
  
}
