using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IMetaHeader
    {
        /// <summary>
        /// Type of metafile (MetafileType). USE GetMetafileHeader INSTEAD
        /// </summary>
        Int16 Type { get; set;}
        /// <summary>
        /// Size, in WORDs, of the MetaHeader structure. USE GetMetafileHeader INSTEAD
        /// </summary>
        Int16 HeaderSize { get; set;}
        /// <summary>
        /// WMF version number. USE GetMetafileHeader INSTEAD
        /// </summary>
        Int16 Version { get; set;}
        /// <summary>
        /// Total size of the metafile, in WORDs. USE GetMetafileHeader INSTEAD
        /// </summary>
        int Size { get; set;}
        /// <summary>
        /// Total number of GDI objects used during metafile playback. USE GetMetafileHeader INSTEAD
        /// </summary>
        Int16 NoObjects { get; set;}
        /// <summary>
        /// Largest record in the metafile, in WORDs USE GetMetafileHeader INSTEAD 
        /// </summary>
        int MaxRecord { get; set;}
        /// <summary>
        /// Reserved
        /// </summary>
        Int16 NoParameters { get; set;}
        
        Type GetType();

        String ToString();

        bool Equals(Object obj);
        int GetHashCode();
    }
}
