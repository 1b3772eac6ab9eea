using System.Windows.Forms;

namespace PLC
{
    /// <summary>
    /// Interfaccia che gestisce il controller
    /// </summary>
    public interface IPLCControl
    {
        /// <summary>
        /// Insieme le parti di MVC, modello, vista e controllo
        /// </summary>
        /// <param name="model">IPLCModel</param>
        /// <param name="view">IPLCGui</param>
        void wireUPControl(IPLCModel model, IPLCGui view);
        /// <summary>
        /// Riempe il modello con parametri da console e converte log
        /// </summary>
        /// <param name="args">parametri da console</param>
        void fillModelAndExecute(string[] args);
        /// <summary>
        /// Riempe il modello con parametri da console
        /// </summary>
        /// <param name="args">Parametri dalla console</param>
        void fillModel(string[] args);
        /// <summary>
        /// Setta la modalità di utilizzo
        /// </summary>
        /// <param name="mode">modalità</param>
        void setMode(int mode);
        /// <summary>
        /// Termina il programma
        /// </summary>
        /// <returns>bool</returns>
        bool exit();
        /// <summary>
        /// setta nome e path del log file
        /// </summary>
        /// <param name="logNamepath">string</param>
        void setLogNamePath(string logNamepath);
        /// <summary>
        /// setta nome e path del result file
        /// </summary>
        /// <param name="resultNamepath">string</param>
        void setResultNamePath(string resultNamepath);
        /// <summary>
        /// setta cultura
        /// </summary>
        /// <param name="culture">string</param>
        void setCulture(string culture);
        /// <summary>
        /// Converte il log
        /// </summary>
        /// <returns>bool</returns>
        bool convert();
        /// <summary>
        /// Setta nuova lingua per interfaccia grafica
        /// </summary>
        /// <param name="language">nuova lingua</param>
        void setCurrentLanguage(string language);
    }
    /// <summary>
    /// Interfaccia che gestisce la gui
    /// </summary>
    public interface IPLCGui
    {
        /// <summary>
        /// Disabilita pulsante convert
        /// </summary>
        void disableConvert();
        /// <summary>
        /// Abilita pulsante convert
        /// </summary>
        void enableConvert();
        /// <summary>
        /// Mostra messaggio a gui
        /// </summary>
        /// <param name="type">MessageBoxIcon</param>
        /// <param name="message">testo messaggio</param>
        void showMessage(int type, string message);
        /// <summary>
        /// Mostra messaggi sotto combo box
        /// </summary>
        /// <param name="message">messaggio</param>
        void setStatusInfo(string message);
        /// <summary>
        /// Metodo per aggiornamento vista
        /// </summary>
        /// <param name="model">IPLCModel</param>
        void OnUpdate(IPLCModel model);
        /// <summary>
        /// Crea accoppiamento con model e control
        /// </summary>
        /// <param name="model">IPLCModel</param>
        /// <param name="control">IPLCControl</param>
        void wireUpView(IPLCModel model, IPLCControl control);
        /// <summary>
        /// ritorna log file name + path
        /// </summary>
        /// <returns>string</returns>
        string getLogFileName();
        /// <summary>
        /// ritorna result file name + path
        /// </summary>
        /// <returns>string</returns>
        string getResultFileName();
        /// <summary>
        /// ritorna cultura corrente
        /// </summary>
        /// <returns>string</returns>
        string getSelectedCulture();
        /// <summary>
        /// Setta nuove descrizioni per la gui in base alla file xml per la lingua
        /// </summary>
        /// <param name="languageFile">name+path language file</param>
        void setDescriptions(string languageFile);
    }
}
