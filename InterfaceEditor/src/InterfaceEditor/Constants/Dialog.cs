/*
 * Holds the DIALOG section key and a title/text key pair for confirming deletion of a connected
 * mask.
 */
namespace InterfaceEditor.Constants
{
    public class Dialog
    {
        public const string SECTION = "DIALOG";
        public const string CONFIRMDELETECONNECTEDMASK = "CONFIRMDELETECONNECTEDMASK";
        public const string TITLECONFIRMDELETECONNECTEDMASK = "TITLECONFIRMDELETECONNECTEDMASK";
    }    
}
