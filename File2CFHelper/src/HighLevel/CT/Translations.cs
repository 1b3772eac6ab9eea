using System.Collections.Generic;

// The high-level .2ct types, written from their callers (HighLevel/file2ct.cs, HighLevel/File2CF.cs; CommissioningCommon T.cs).
namespace File2CFHelper.HighLevel.CT
{
    public class LanguagesDefinition
    {
        /// <summary>ISO name of the language used when a requested one is missing.</summary>
        public string DefaultISO { get; set; } = "EN";
        public Dictionary<string, Language> Languages { get; set; } = new Dictionary<string, Language>();
    }

    /// <summary>A translation key of one language.</summary>
    public class Key
    {
        public Key(string name) { Name = name; }
        public string Name { get; set; }
        /// <summary>Texts by order (0 for a plain key, the index for an array item).</summary>
        public Dictionary<int, Translation> Translations { get; set; } = new Dictionary<int, Translation>();
        /// <summary>Texts of the values of an enumerated variable, by value.</summary>
        public Dictionary<int, Translation> TranslationItems { get; set; } = new Dictionary<int, Translation>();
    }

    public class Translation
    {
        public Translation(int order) { Order = order; }
        public int Order { get; set; }
        public string Comment { get; set; } = "";
        public string Description { get; set; } = "";
        public string ShortDescription { get; set; } = "";
        public string LongDescription { get; set; } = "";
    }
}
