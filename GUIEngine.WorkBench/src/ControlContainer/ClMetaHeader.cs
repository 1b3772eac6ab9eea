using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace GUIEngine.WorkBench.ControlContainer
{

    /// <summary>
    /// represents the MetaHeader of a metafile.
    /// </summary>
    public class ClMetaHeader : 
		IMetaHeader
    {
		private System.Drawing.Imaging.MetaHeader internalObject;
	
		internal System.Drawing.Imaging.MetaHeader NativeObject { get { return internalObject; } }
	
		/// <summary>
		/// constructors for ClMetaHeader
		/// </summary>
		public ClMetaHeader() { internalObject = new System.Drawing.Imaging.MetaHeader(); }
	
		/// <summary>
		/// constructors for ClMetaHeader
		/// </summary>
		public ClMetaHeader( System.Drawing.Imaging.MetaHeader obj) { internalObject = obj; }
	
		/// <summary>
		/// gets or sets the type of the metafile
		/// </summary>
		public short Type 
		{ 
			get
			{
				return internalObject.Type;
			}
			set
			{
				internalObject.Type = value;
			}
		}
	
		/// <summary>
		/// gets or sets the size of the header
		/// </summary>
		public short HeaderSize 
		{ 
			get
			{
				return internalObject.HeaderSize;
			}
			set
			{
				internalObject.HeaderSize = value;
			}
		}
	
		/// <summary>
		/// gets or sets the version of the header
		/// </summary>
		public short Version 
		{ 
			get
			{
				return internalObject.Version;
			}
			set
			{
				internalObject.Version = value;
			}
		}
	
		/// <summary>
		/// gets or sets the size of the metafile
		/// </summary>
		public int Size 
		{ 
			get
			{
				return internalObject.Size;
			}
			set
			{
				internalObject.Size = value;
			}
		}
	
		/// <summary>
		/// gets or sets the number of objects defined in the metafile
		/// </summary>
		public short NoObjects 
		{ 
			get
			{
				return internalObject.NoObjects;
			}
			set
			{
				internalObject.NoObjects = value;
			}
		}
	
		/// <summary>
		/// gets or sets the maximum record size in words
		/// </summary>
		public int MaxRecord 
		{ 
			get
			{
				return internalObject.MaxRecord;
			}
			set
			{
				internalObject.MaxRecord = value;
			}
		}
	
		/// <summary>
		/// gets or sets the parameter count (not numberofparameters). Will always be zero.
		/// </summary>
		public short NoParameters 
		{ 
			get
			{
				return internalObject.NoParameters;
			}
			set
			{
				internalObject.NoParameters = value;
			}
		}
	
		/// <summary>
		/// Gets the Type of the current instance.
		/// </summary>
		/// <returns></returns>
		public Type GetType()
		{
			return internalObject.GetType();
		}
	
		/// <summary>
		/// this method returns a representation of the object
		/// </summary>
		/// <returns>Returns a String that represents the current Object.</returns>
		public string ToString()
		{
			return internalObject.ToString();
		}
	
		/// <summary>
		/// this method determines is this object is equal to the specified object
		/// </summary>
		/// <param name="obj">the Object to compare with the current Object.</param>
		/// <returns>true: The specified Object is equal to the current Object. false: The specified Object is not equal to the current Object.</returns>
		public bool Equals(object obj)
		{
			ClMetaHeader other = obj as ClMetaHeader;
			return internalObject.Equals(other != null ? other.internalObject : obj);
		}
	
		/// <summary>
		/// this method returns a hash code for the current Object.
		/// </summary>
		/// <returns>A 32-bit signed integer hash code.</returns>
		public int GetHashCode()
		{
			return internalObject.GetHashCode();
		}
    }
}
