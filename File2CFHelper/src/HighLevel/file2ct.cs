/*
 * Holds a translation catalogue, with a header and per-language keys that each map an integer
 * order to a Translation, and moves it to and from a low-level record read and written by
 * file2CTIO. Load reads into a fresh low-level object and ExtractRawData copies it into the header
 * and languagesDefinition fields, while Save builds a new low-level object with FillRawData before
 * writing it. The lookup methods read the same two fields. A missing language falls back to
 * DefaultISO, and any other miss yields an empty string. Every key carries two separate
 * order-indexed collections: GetTranslation reads Translations, and GetTranslationItem and
 * GetTranslationItemsIndexes read TranslationItems.
 */
using System;
using System.Collections.Generic;

using File2CFHelper.LowLevel.File2CT;
using File2CFHelper.HighLevel.CT;

namespace File2CFHelper.HighLevel
{
    public class File2CT
    {
        /// <summary>
        /// Shared state: ExtractRawData writes into these existing objects and FillRawData reads
        /// from them, so whatever the setters assign is what Save writes.
        /// </summary>
        private CT.Header header;
        private LanguagesDefinition languagesDefinition;


        /// <summary>
        /// Picks which of the four text fields of a Translation a lookup returns.
        /// </summary>
        public enum TranslationItem
        {
            Description = 0,
            ShortDescription = 1,
            LongDescription = 2, 
            Comment = 3
        }

        /// <summary>
        /// Both objects are created up front because ExtractRawData assigns into their members
        /// rather than replacing them.
        /// </summary>
        public File2CT()
        {
            header = new CT.Header();
            languagesDefinition = new LanguagesDefinition();
        }


        public CT.Header Header
        {
            get { return header; }
            set { header = value; }
        }

        public LanguagesDefinition LanguagesDefinition
        {
            get { return languagesDefinition; }
            set { languagesDefinition = value; }
        }


        /// <summary>
        /// Any exception thrown while reading or extracting becomes a false result. Loading adds to
        /// the current languages instead of clearing them first.
        /// </summary>
        public bool Load(string filename)
        {
            try
            {
                File2CFHelper.LowLevel.File2CT.File2CT file2ct = new File2CFHelper.LowLevel.File2CT.File2CT();
                file2CTIO.ReadFile(filename, ref file2ct);
                return ExtractRawData(file2ct);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Exceptions from WriteFile are not caught here, unlike in Load, so they reach the caller.
        /// </summary>
        public bool Save(string filename)
        {
            File2CFHelper.LowLevel.File2CT.File2CT file2ct = new File2CFHelper.LowLevel.File2CT.File2CT();

            if (FillRawData(file2ct))
            {
                file2CTIO.WriteFile(filename, file2ct);
                return true;
            }
            return false;
        }


        public string GetTranslation(string lang, string key)
        {
            // The key is passed through unparsed, so a bracketed suffix here stays part of the key
            // name and the order is 0.
            return GetTranslation(lang, key, File2CT.TranslationItem.Description, 0);
        }

        /// <summary>
        /// A trailing bracketed number in the key selects the order. For example, "Title[2]" is
        /// split into key "Title" and index "2", giving order 2. With no brackets, or a non-numeric
        /// index such as "Title[x]", TryParse fails or the index stays "0", so order 0 is used.
        /// </summary>
        public string GetTranslation(string lang, string key, File2CT.TranslationItem item)
        {
            string index = "0";
            if (key.EndsWith("]"))
            {
                int pos1 = key.IndexOf("[");
                int pos2 = key.IndexOf("]");
                index = key.Substring(pos1+1, pos2 - pos1 - 1);
                key = key.Substring(0, pos1);
            }

            int order;
            if (!(Int32.TryParse(index, out order)))
            {
                order = 0;
            }
            return GetTranslation(lang, key, item, order);
        }

        /// <summary>
        /// Looks up language, then key, then order in the key's Translations, returning an empty
        /// string at the first level that is missing.
        /// </summary>
        public string GetTranslation(string lang, string key, File2CT.TranslationItem item, int order)
        {
            // An unknown language falls back to the default ISO name. If that is absent too, the
            // check below fails and an empty string is returned.
            if (!(this.languagesDefinition.Languages.ContainsKey(lang)))
            {
                lang = this.languagesDefinition.DefaultISO;
            }

            if (this.languagesDefinition.Languages.ContainsKey(lang) && this.languagesDefinition.Languages[lang].Keys.ContainsKey(key))
            {
                string translation = "";
                // The order has to exist in this key's Translations, otherwise the lookup returns
                // an empty string rather than throwing.
                if (!(this.languagesDefinition.Languages[lang].Keys[key].Translations.ContainsKey(order)))
                {
                    return "";
                }
                Translation t = this.languagesDefinition.Languages[lang].Keys[key].Translations[order];

                // An item value outside the four enum members matches no case and leaves
                // translation as the empty string.
                switch (item)
                { 
                    case TranslationItem.Description:
                        translation = t.Description;
                        break;
                    case TranslationItem.ShortDescription:
                        translation = t.ShortDescription;
                        break;
                    case TranslationItem.LongDescription:
                        translation = t.LongDescription;
                        break;
                    case TranslationItem.Comment:
                        translation = t.Comment;
                        break;
                }

                return translation;
            }
            return "";
        }

        /// <summary>
        /// Returns the orders present in the key's TranslationItems, not in Translations, in the
        /// collection's own key enumeration order. The result is an empty array when the language
        /// (after the default fallback) or the key is missing, or when TranslationItems is null.
        /// </summary>
        public int[] GetTranslationItemsIndexes(string lang, string key)
        {
            List<int> keys = new List<int>();

            if (!(this.languagesDefinition.Languages.ContainsKey(lang)))
            {
                lang = this.languagesDefinition.DefaultISO;
            }

            if (this.languagesDefinition.Languages.ContainsKey(lang) 
                && this.languagesDefinition.Languages[lang].Keys.ContainsKey(key)
                && this.languagesDefinition.Languages[lang].Keys[key].TranslationItems != null)
            {
                keys.AddRange( this.languagesDefinition.Languages[lang].Keys[key].TranslationItems.Keys );
            }
            return keys.ToArray();
        }

        public string GetTranslationItem(string lang, string key)
        {
            return GetTranslationItem(lang, key, File2CT.TranslationItem.Description, 0);
        }

        /// <summary>
        /// Parses a trailing "[n]" from the key in the same way as the matching GetTranslation
        /// overload, defaulting to order 0.
        /// </summary>
        public string GetTranslationItem(string lang, string key, File2CT.TranslationItem item)
        {
            string index = "0";
            if (key.EndsWith("]"))
            {
                int pos1 = key.IndexOf("[");
                int pos2 = key.IndexOf("]");
                index = key.Substring(pos1 + 1, pos2 - pos1 - 1);
                key = key.Substring(0, pos1);
            }

            int order;
            if (!(Int32.TryParse(index, out order)))
            {
                order = 0;
            }
            return GetTranslationItem(lang, key, item, order);
        }

        /// <summary>
        /// Mirrors GetTranslation but reads TranslationItems, and also treats a null
        /// TranslationItems as a miss.
        /// </summary>
        public string GetTranslationItem(string lang, string key, File2CT.TranslationItem item, int order)
        {
            if (!(this.languagesDefinition.Languages.ContainsKey(lang)))
            {
                lang = this.languagesDefinition.DefaultISO;
            }

            if (this.languagesDefinition.Languages.ContainsKey(lang) && this.languagesDefinition.Languages[lang].Keys.ContainsKey(key))
            {
                string translation = "";
                if (this.languagesDefinition.Languages[lang].Keys[key].TranslationItems == null
                    || !(this.languagesDefinition.Languages[lang].Keys[key].TranslationItems.ContainsKey(order)))
                {
                    return "";
                }
                Translation t = this.languagesDefinition.Languages[lang].Keys[key].TranslationItems[order];

                switch (item)
                {
                    case TranslationItem.Description:
                        translation = t.Description;
                        break;
                    case TranslationItem.ShortDescription:
                        translation = t.ShortDescription;
                        break;
                    case TranslationItem.LongDescription:
                        translation = t.LongDescription;
                        break;
                    case TranslationItem.Comment:
                        translation = t.Comment;
                        break;
                }

                return translation;
            }
            return "";

        }

        /// <summary>
        /// Copies the low-level tree into the high-level model, keying languages by ISO name, keys
        /// by name and translations by their ORDER value. It returns true in every path shown, so
        /// failures appear only as exceptions, which Load catches.
        /// </summary>
        private bool ExtractRawData(File2CFHelper.LowLevel.File2CT.File2CT file2ct)
        {
            #region Header
            // Without a header section the previous header values are kept.
            if (file2ct.HEADER != null)
            {
                this.header.SchemaVersion = file2ct.HEADER.SCHEMA_VERSION;
                this.header.Generator = file2ct.HEADER.GENERATOR;
            }
            #endregion Header

            #region LanguagesDefinition

            // DefaultISO is set only when the languages section exists. It is what every lookup
            // falls back to.
            if (file2ct.LANGUAGES_DEFINITION != null)
            {
                this.languagesDefinition.DefaultISO = file2ct.LANGUAGES_DEFINITION.ISO_NAME_DEFAULT;
            }

            if (file2ct.LANGUAGES_DEFINITION != null && file2ct.LANGUAGES_DEFINITION.LANGUAGES != null)
            {
                foreach (LowLevel.File2CT.LANGUAGE language in file2ct.LANGUAGES_DEFINITION.LANGUAGES)
                {
                    // The language is stored under its ISOName, so later lookups must use the same
                    // string as ISO_NAME in the file.
                    HighLevel.CT.Language lang =  new Language(language.ISO_NAME);
                    this.languagesDefinition.Languages.Add( lang.ISOName, lang );
                    
                    if (language.LANGUAGE_DESCRIPTION_KEYS != null)
                    {
                        foreach (LowLevel.File2CT.LANGUAGE_DESCRIPTION_KEY key in language.LANGUAGE_DESCRIPTION_KEYS)
                        {
                            HighLevel.CT.Key k = new Key(key.NAME);
                            // The key is added before its translations so they can be reached
                            // through the language and key dictionaries just populated.
                            this.languagesDefinition.Languages[lang.ISOName].Keys.Add( k.Name, k);

                            if (key.TRANSLATIONS != null)
                            {
                                foreach (LowLevel.File2CT.TRANSLATION translation in key.TRANSLATIONS)
                                {
                                    // ORDER becomes the dictionary key, so it is the number a
                                    // caller passes as order, or writes as "[n]", to reach this
                                    // translation.
                                    HighLevel.CT.Translation t = new Translation(translation.ORDER);
                                    t.Comment = translation.COMMENT;
                                    t.Description = translation.DESCRIPTION;
                                    t.LongDescription = translation.LONG_DESCRIPTION;
                                    t.ShortDescription = translation.SHORT_DESCRIPTION;
                                    t.Order = translation.ORDER;
                                    this.languagesDefinition.Languages[lang.ISOName].Keys[k.Name].Translations.Add(t.Order, t);
                                }
                            }
                            if (key.TRANSLATION_ITEMS != null)
                            {
                                // TRANSLATION_ITEMS go into the separate TranslationItems
                                // collection, with the same field mapping as TRANSLATIONS above.
                                foreach (LowLevel.File2CT.TRANSLATION translation in key.TRANSLATION_ITEMS)
                                {
                                    HighLevel.CT.Translation t = new Translation(translation.ORDER);
                                    t.Comment = translation.COMMENT;
                                    t.Description = translation.DESCRIPTION;
                                    t.LongDescription = translation.LONG_DESCRIPTION;
                                    t.ShortDescription = translation.SHORT_DESCRIPTION;
                                    t.Order = translation.ORDER;
                                    this.languagesDefinition.Languages[lang.ISOName].Keys[k.Name].TranslationItems.Add(t.Order, t);
                                }
                            }

                        }
                    }

                }
            }

            #endregion LanguagesDefinition

            return true;
        }

        /// <summary>
        /// Builds a complete new low-level tree from the model. The arrays are sized from each
        /// collection's Count and filled through running counters, because the Values enumerations
        /// give no index. Element order follows dictionary enumeration, not ORDER values. It
        /// returns true in every path shown, so Save's false branch is not reached from here.
        /// </summary>
        private bool FillRawData(File2CFHelper.LowLevel.File2CT.File2CT file2ct)
        {
            #region Header

            // A new header is created every time, so SCHEMA_VERSION and GENERATOR reflect only the
            // current header object.
            file2ct.HEADER = new LowLevel.File2CT.Header();
            file2ct.HEADER.SCHEMA_VERSION = this.header.SchemaVersion;
            file2ct.HEADER.GENERATOR = this.header.Generator;
                        
            #endregion Header

            #region LanguagesDefinition

            file2ct.LANGUAGES_DEFINITION = new LowLevel.File2CT.LANGUAGES_DEFINITION();
            file2ct.LANGUAGES_DEFINITION.ISO_NAME_DEFAULT = this.languagesDefinition.DefaultISO;
            // Sized to the language count so that i, advanced once per language, fills every slot
            // exactly once.
            file2ct.LANGUAGES_DEFINITION.LANGUAGES = new LowLevel.File2CT.LANGUAGE[this.languagesDefinition.Languages.Count];
            
            int i = 0;
            foreach (File2CFHelper.HighLevel.CT.Language lang in this.languagesDefinition.Languages.Values)
            {
                file2ct.LANGUAGES_DEFINITION.LANGUAGES[i] = new LowLevel.File2CT.LANGUAGE();
                file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].ISO_NAME = lang.ISOName;
                file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS = new LowLevel.File2CT.LANGUAGE_DESCRIPTION_KEY[lang.Keys.Count];
                
                int j = 0;
                foreach (File2CFHelper.HighLevel.CT.Key k in lang.Keys.Values)
                {
                    file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j] = new LowLevel.File2CT.LANGUAGE_DESCRIPTION_KEY();
                    file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].NAME = k.Name;
                    // The array length equals the Translations count, and l runs from 0 to that
                    // count minus one as each value is copied.
                    file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATIONS = new LowLevel.File2CT.TRANSLATION[k.Translations.Count]; 
                    
                    int l = 0;
                    foreach (File2CFHelper.HighLevel.CT.Translation t in k.Translations.Values)
                    {
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATIONS[l] = new LowLevel.File2CT.TRANSLATION();
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATIONS[l].COMMENT = t.Comment;
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATIONS[l].DESCRIPTION = t.Description;
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATIONS[l].LONG_DESCRIPTION = t.LongDescription;
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATIONS[l].SHORT_DESCRIPTION = t.ShortDescription;
                        // ORDER is written into each element so that ExtractRawData can re-key the
                        // translation by the same order on the next Load.
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATIONS[l].ORDER = t.Order;
                        l++;
                    }

                    // TranslationItems are written to their own array with the same fields, using
                    // the separate counter m.
                    file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATION_ITEMS = new LowLevel.File2CT.TRANSLATION[k.TranslationItems.Count];
                    
                    int m = 0;
                    foreach (File2CFHelper.HighLevel.CT.Translation t in k.TranslationItems.Values)
                    {
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATION_ITEMS[m] = new LowLevel.File2CT.TRANSLATION();
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATION_ITEMS[m].COMMENT = t.Comment;
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATION_ITEMS[m].DESCRIPTION = t.Description;
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATION_ITEMS[m].LONG_DESCRIPTION = t.LongDescription;
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATION_ITEMS[m].SHORT_DESCRIPTION = t.ShortDescription;
                        file2ct.LANGUAGES_DEFINITION.LANGUAGES[i].LANGUAGE_DESCRIPTION_KEYS[j].TRANSLATION_ITEMS[m].ORDER = t.Order;
                        m++;
                    }

                    // j is advanced after both collections of this key are written, so both use
                    // the same key slot.
                    j++; // next language description_key
                }

                i++; // next language
            }



            #endregion LanguagesDefinition

            return true;
        }

    }

}
