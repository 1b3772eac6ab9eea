/*
 * Keeps a message file name and, on each RaiseMessage call, builds an InfoMessage from that file
 * and stores its resolved description, which callers then read from MessageDescription. The
 * shorter overloads all pass their work to the two-argument RaiseMessage.
 */
namespace BrariTra.Projects.CommonLibraries.MessageHandlingUnicode
{
    public class MessageHandler : IMessageHandler
    {

        public static string ApplicationName = "";
        public static string ApplicationVersion = "";

        private bool m_IsActive;
        private string m_MessageFileName;
        private string m_Description;
        private InfoMessage m_InfoMessage;

        public MessageHandler(string MessageFileName)
        {
            m_MessageFileName = MessageFileName;
            m_IsActive = true;
        }

        public bool IsActive()
        {
            return m_IsActive;
        }

        private void Setup()
        {

        }

        public void RaiseMessage(string MessageMnemonicName, string[] args)
        {
            if (args == null)
            {
                // Both branches give the same result, because the two-argument InfoMessage
                // constructor passes null on as the arguments.
                m_InfoMessage = new InfoMessage(m_MessageFileName, MessageMnemonicName);
            }
            else
            {
                m_InfoMessage = new InfoMessage(m_MessageFileName, MessageMnemonicName, args);
            }
            m_Description = m_InfoMessage.DESCRIPTION;
        }

        public void RaiseMessage(string MessageMnemonicName)
        {
            RaiseMessage(MessageMnemonicName, null);
        }

        public void RaiseMessage(InfoMessage em)
        {
            // Only the mnemonic and arguments are reused; the message is read again from this
            // handler's file, not from em's FILENAME.
            RaiseMessage(em.MNEMONICNAME, em.ARGUMENTS);
        }

        public string MessageFileName
        {
            get { return m_MessageFileName; }
            set { m_MessageFileName = value; }
        }

        public string MessageDescription
        {
            get { return m_Description; }
            set { m_Description = value; }
        }


    }
}
