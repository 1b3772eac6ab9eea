namespace TerminalEditor.Constant
{
    /// <summary>
    /// Nomi delle categorie da assegnare ai componenti
    /// </summary>
    public class CategoryName
    {
        /// <summary>
        /// contains the name of key in the catalogue take for category
        /// </summary>
        public const string SECTION = "NameCategoryProperty";

        /// <summary>
        /// STD = default category
        /// </summary>
        public const string STD = "Standard";

        /// <summary>
        /// DESIGN = design category (f.e. Color, Background, gridSize..etc)
        /// </summary>
        public const string DESIGN = "Design";
    }
}
