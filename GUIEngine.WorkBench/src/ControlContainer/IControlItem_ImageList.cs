using System.Drawing;
using ObjectStore.datastructure;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemImageList.
	/// </summary>
    public interface IControlItem_ImageList
	{
        /// <summary>
        /// AddBitmap
        /// </summary>
        /// <param name="Filename">chemin_fichier</param>
        void AddBitmap(string Filename);

        /// <summary>
        /// AddBitmap
        /// </summary>
        /// <param name="Filename">chemin_fichier</param>
        /// <param name="Key">Key</param>
        void AddBitmap(string Filename, string Key);

        /// <summary>
        /// AddBitmap
        /// </summary>
        /// <param name="imageObject">objet image</param>
        void AddBitmap(object imageObject);

        /// <summary>
        /// AddBitmap
        /// </summary>
        /// <param name="imageObject">objet image</param>
        /// <param name="key">clé</param>
        void AddBitmap(object imageObject, string key);

        /// <summary>
        /// AddBitmap
        /// </summary>
        /// <param name="Image">Image</param>
        void AddBitmap(IImage Image);

        /// <summary>
        /// AddBitmap
        /// </summary>
        /// <param name="Image">Image</param>
        /// <param name="Key">clé</param>
        void AddBitmap(IImage Image, string Key);

        /// <summary>
        /// AddIcon
        /// </summary>
        /// <param name="Filename">chemin icone</param>
        void AddIcon(string Filename);

        /// <summary>
        /// AddIcon
        /// </summary>
        /// <param name="Filename">chemin icone</param>
        /// <param name="Key">clé</param>
        void AddIcon(string Filename, string Key);

        /// <summary>
        /// AddIcon
        /// </summary>
        /// <param name="icon">icone</param>
        /// <param name="Key">clé</param>
        void AddIcon(System.Drawing.Icon icon, string Key);

        /// <summary>
        /// AddIcon
        /// </summary>
        /// <param name="Filename">chemin icone</param>
        /// <param name="Key">Clé de l'image</param>
        /// <param name="Force">Force le remplacement</param>
        void AddIcon(string Filename, string Key, bool Force);

        /// <summary>
        /// AddIcon
        /// </summary>
        /// <param name="icon">icone</param>
        void AddIcon(System.Drawing.Icon icon);

        /// <summary>
        /// AddGif
        /// </summary>
        /// <param name="Filename">Chemin image gif</param>
        void AddGif(string Filename);

        /// <summary>
        /// AddGif
        /// </summary>
        /// <param name="Filename">Chemin image</param>
        /// <param name="Key">clé</param>
        void AddGif(string Filename, string Key);

        /// <summary>
        /// GetImageIDFromKey
        /// </summary>
        /// <param name="Key">clé</param>
        /// <returns>Image ID</returns>
        int GetImageIDFromKey(string Key);

        /// <summary>
        /// GetImageFromKey
        /// </summary>
        /// <param name="Key">clé</param>
        /// <returns>Image</returns>
        IImage GetImageFromKey(string Key);

        /// <summary>
        /// GetImageKeyFromID
        /// </summary>
        /// <param name="ID">Image ID</param>
        /// <returns>clé</returns>
        string GetImageKeyFromID(int ID);
        int Count { get; }
	    ISize Size { get; set; }
	    BiDirectionalHashtable KeyList { get; set; }
	}
}
