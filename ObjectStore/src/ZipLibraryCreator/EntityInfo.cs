/*
 * Holds the descriptive fields of one library item as plain string properties with no validation,
 * so every field is null until it is set; the library, category and sub-category names place the
 * item within its content library.
 */
using System;

namespace ObjectStore.ZipLibraryCreator
{
    public class EntityInfo
    {
        private string name;
        private string title;
        private string remark;
        private string blk;
        private string guid;
        /// <summary>
        /// Item type is kept as free text; nothing here checks it against a fixed set of values.
        /// </summary>
        private string type;
        private string libraryName;
        private string categoryName;
        private string subCategoryName;

        public string Name
        {
            set { name = value; }
            get { return name; }
        }
        public string Title
        {
            set { title = value; }
            get { return title; }
        }
        public string Remark
        {
            set { remark = value; }
            get { return remark; }
        }
        public string BLK
        {
            set { blk = value; }
            get { return blk; }
        }
        /// <summary>
        /// Kept as a string rather than System.Guid, so no format check is made and any text, or
        /// null, can be stored.
        /// </summary>
        public string Guid
        {
            set { guid = value; }
            get { return guid; }
        }
        /// <summary>
        /// Item type
        /// </summary>
        public string Type
        {
            set { type = value; }
            get { return type; }
        }
        /// <summary>
        /// Library Name
        /// </summary>
        public string LibraryName
        {
            set { libraryName = value; }
            get { return libraryName; }
        }
        /// <summary>
        /// Category Name
        /// </summary>
        public string CategoryName
        {
            set { categoryName = value; }
            get { return categoryName; }
        }
        /// <summary>
        /// Sub Category Name
        /// </summary>
        public string SubCategoryName
        {
            set { subCategoryName = value; }
            get { return subCategoryName; }
        }
    }
}
