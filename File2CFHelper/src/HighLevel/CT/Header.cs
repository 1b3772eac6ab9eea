namespace File2CFHelper.HighLevel.CT
{
    public class Header
    {
        #region Variables

        private string schemaVersion = "2"; // Lo standard al momento della scrittura del codice è 2, per l'utilizzo delle tag multilanguage
        private string generator = "";

        #endregion

        #region Constructors

        public Header()
        {
        }

        public string Generator
        {
            get { return generator; }
            set { generator = value; }
        }

        public string SchemaVersion
        {
            get { return schemaVersion; }
            set { schemaVersion = value; }
        }
    #endregion
    }
}
