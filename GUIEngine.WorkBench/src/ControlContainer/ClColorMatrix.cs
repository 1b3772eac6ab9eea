/*
 * Wraps a System.Drawing.Imaging.ColorMatrix, the 5x5 matrix that ImageAttributes uses to
 * transform colors, and forwards each cell to it. The Matrix properties name a cell by row, then
 * column, and the indexer reaches the same cells, so Matrix34 and this[3,4] are one value. A color
 * is taken as the row vector (r, g, b, a, 1), each channel in 0..1, and multiplied by the matrix.
 * Rows 0 to 3 scale and mix the channels, and row 4 adds offsets.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Summary description for ClColorMatrix.
	/// </summary>
	internal class ClColorMatrix:IColorMatrix
	{
		private System.Drawing.Imaging.ColorMatrix internalObject;
		internal  System.Drawing.Imaging.ColorMatrix NativeObject
		{
			get{return internalObject;}
		}

		public ClColorMatrix()
		{
			// The native default is the identity matrix, which leaves colors unchanged.
			internalObject = new System.Drawing.Imaging.ColorMatrix();
		}

		/// <summary>
		/// ptsArray gives the rows of cells in row-major order, normally 5 rows of 5 values.
		/// </summary>
		public ClColorMatrix(float[][]ptsArray)
		{
			internalObject = new System.Drawing.Imaging.ColorMatrix(ptsArray);
		}

		public ClColorMatrix(System.Drawing.Imaging.ColorMatrix obj)
		{
			internalObject = obj;
		}

		public float Matrix00
		{
			get{ return internalObject.Matrix00;}
			set{ internalObject.Matrix00 = value;}
		}
		
		public float Matrix01
		{
			get{ return internalObject.Matrix01;}
			set{ internalObject.Matrix01 = value;}
		}

		public float Matrix02
		{
			get{ return internalObject.Matrix02;}
			set{ internalObject.Matrix02 = value;}
		}

		public float Matrix03
		{
			get{ return internalObject.Matrix03;}
			set{ internalObject.Matrix03 = value;}
		}

		public float Matrix04
		{
			get{ return internalObject.Matrix04;}
			set{ internalObject.Matrix04 = value;}
		}

		public float Matrix10
		{
			get{ return internalObject.Matrix10;}
			set{ internalObject.Matrix10 = value;}
		}

		public float Matrix11
		{
			get{ return internalObject.Matrix11;}
			set{ internalObject.Matrix11 = value;}
		}

		public float Matrix12
		{
			get{ return internalObject.Matrix12;}
			set{ internalObject.Matrix12 = value;}
		}

		public float Matrix13
		{
			get{ return internalObject.Matrix13;}
			set{ internalObject.Matrix13 = value;}
		}

		public float Matrix14
		{
			get{ return internalObject.Matrix14;}
			set{ internalObject.Matrix14 = value;}
		}

		public float Matrix20
		{
			get{ return internalObject.Matrix20;}
			set{ internalObject.Matrix20 = value;}
		}

		public float Matrix21
		{
			get{ return internalObject.Matrix21;}
			set{ internalObject.Matrix21 = value;}
		}

		public float Matrix22
		{
			get{ return internalObject.Matrix22;}
			set{ internalObject.Matrix22 = value;}
		}

		public float Matrix23
		{
			get{ return internalObject.Matrix23;}
			set{ internalObject.Matrix23 = value;}
		}

		public float Matrix24
		{
			get{ return internalObject.Matrix24;}
			set{ internalObject.Matrix24 = value;}
		}

		public float Matrix30
		{
			get{ return internalObject.Matrix30;}
			set{ internalObject.Matrix30 = value;}
		}

		public float Matrix31
		{
			get{ return internalObject.Matrix31;}
			set{ internalObject.Matrix31 = value;}
		}

		public float Matrix32
		{
			get{ return internalObject.Matrix32;}
			set{ internalObject.Matrix32 = value;}
		}

		/// <summary>
		/// Scales alpha; a value of 0.5 turns an alpha of 200 into 100.
		/// </summary>
		public float Matrix33
		{
			get{ return internalObject.Matrix33;}
			set{ internalObject.Matrix33 = value;}
		}

		public float Matrix34
		{
			get{ return internalObject.Matrix34;}
			set{ internalObject.Matrix34 = value;}
		}

		/// <summary>
		/// Row 4 holds offsets added after the multiplication; Matrix40 = 0.2 raises red by 0.2,
		/// which is 51 on the 0..255 scale.
		/// </summary>
		public float Matrix40
		{
			get{ return internalObject.Matrix40;}
			set{ internalObject.Matrix40 = value;}
		}

		public float Matrix41
		{
			get{ return internalObject.Matrix41;}
			set{ internalObject.Matrix41 = value;}
		}

		public float Matrix42
		{
			get{ return internalObject.Matrix42;}
			set{ internalObject.Matrix42 = value;}
		}

		public float Matrix43
		{
			get{ return internalObject.Matrix43;}
			set{ internalObject.Matrix43 = value;}
		}
		
		public float Matrix44
		{
			get{ return internalObject.Matrix44;}
			set{ internalObject.Matrix44 = value;}
		}

		/// <summary>
		/// row and column each run from 0 to 4.
		/// </summary>
		public float this[int row, int column]
		{
			get{return internalObject[row,column];}
			set{internalObject[row,column] = value;}
		}
		
		public bool Equals(object obj)
		{
			ClColorMatrix other = obj as ClColorMatrix;
			// Compares against the other wrapper's native matrix, or against obj itself when obj
			// is not a ClColorMatrix.
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}
	}
}
