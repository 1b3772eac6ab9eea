/*
 * Declares the contracts that MessageHandler and InfoMessage implement: raising a message by
 * mnemonic with optional arguments, and reading a message's mnemonic, code and description.
 */
namespace BrariTra.Projects.CommonLibraries.MessageHandlingUnicode
{
    //This interface is designed to set various properties of MessageHandler object.	
    public interface IMessageHandler
    {
        bool IsActive();
        void RaiseMessage(string MessageMnemonicName, string[] args);
        void RaiseMessage(string MessageMnemonicName);
        string MessageFileName
        {
            get;
            set;
        }
    }

    public interface IInfoMessage
    {
        string MNEMONICNAME
        {
            get;
        }
        string CODE
        {
            get;
        }
        string DESCRIPTION
        {
            get;
        }
    }
}
