namespace InterfaceEditor.Constants
{
	/// <summary>
	/// Summary description for MasksPopMenu.
	/// </summary>
	public class NameMenuItem
  {
    public const string NAMEPOPUPMENUDOC = "MaskPopupMenuDoc";
  }
}
