/*
 * Wraps a System.Drawing.Imaging.EncoderParameters behind IEncoderParameters, converting each
 * stored parameter to and from the ClEncoderParameter wrapper on every read and write. Members
 * other than NativeObject use the wrapped object, so an instance made with the parameterless
 * constructor has nothing for them to work on.
 */
using System;
using System.Drawing.Imaging;

namespace GUIEngine.WorkBench.ControlContainer
{
	internal class ClEncoderParameters : IEncoderParameters
	{
		private System.Drawing.Imaging.EncoderParameters internalObject;
		
		internal System.Drawing.Imaging.EncoderParameters NativeObject
		{
			get{return this.internalObject;}
		}
		
		public ClEncoderParameters()
		{
		}

		public ClEncoderParameters(System.Drawing.Imaging.EncoderParameters obj)
		{
			this.internalObject = obj;
		}

		public IEncoderParameter this[int index]
		{
			// A fresh wrapper is built on every read, so two reads of one index give different
			// wrappers around the same native parameter.
			get { return new ClEncoderParameter((System.Drawing.Imaging.EncoderParameter)this.internalObject.Param.GetValue(index)); }
			set 
			{ 
				ClEncoderParameter param = value as ClEncoderParameter;
				this.internalObject.Param.SetValue(param.NativeObject,index);
			}
		}

		public IEncoderParameter[] Param
		{
			get 
			{ 
				ClEncoderParameter[] objs = new ClEncoderParameter[this.internalObject.Param.Length];
				for(int ite=0;ite<this.internalObject.Param.Length;ite++)
				{
					objs[ite] = new ClEncoderParameter(this.internalObject.Param[ite]);
				}
				return objs;
			}
			set
			{
				this.internalObject.Param = null;
				// The native array is replaced rather than resized, so assigning three wrappers
				// leaves exactly three native parameters.
				this.internalObject.Param = new System.Drawing.Imaging.EncoderParameter[value.Length];

				for(int ite=0;ite<this.internalObject.Param.Length;ite++)
				{
						ClEncoderParameter param = value[ite] as ClEncoderParameter;
						this.internalObject.Param.SetValue(param.NativeObject,ite);
				}

			}
		}

		public void Dispose()
		{
			this.internalObject.Dispose();
		}
		public bool Equals(object obj)
		{
			ClEncoderParameters other = obj as ClEncoderParameters;
			// A ClEncoderParameters argument is unwrapped so that the native objects are compared;
			// any other argument goes to the native Equals unchanged.
			return this.internalObject.Equals(other != null ? other.NativeObject : obj);
		}
		Type IEncoderParameters.GetType()
		{
			return base.GetType();
		}
	}
}
