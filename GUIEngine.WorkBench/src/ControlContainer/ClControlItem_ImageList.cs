/*
 * Wraps a Windows Forms ImageList and keeps a BiDirectionalHashtable that maps string keys to
 * image indexes. Each keyed add appends one image and records the key against Images.Count - 1,
 * the index of the image just appended. Missing or undecodable files are usually replaced by the
 * system exclamation image, so the list still grows and the key still maps. Most keyed adds return
 * early when the key already exists and catch exceptions instead of letting them reach the caller.
 */
using System.Drawing;
using System.Windows.Forms;
using ObjectStore.datastructure;
using Color=System.Drawing.Color;

namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClControlItem_ImageList : ClControlItem, IControlItem_ImageList
	{
		private System.Windows.Forms.ImageList imgControl;
		private BiDirectionalHashtable imgKey;

		public ClControlItem_ImageList() : this(null, null, null, -1)
		{
		}

		public ClControlItem_ImageList(string Name, string Text, string Context, short Type)
		{
			this.ID = Type;
			this.Text = Text;
			this.Context = Context;
			Visible = true;
			Control= null;
			ImageList = new ImageList();
			// New lists use 32-bit colour depth; the constructor that wraps an existing ImageList
			// keeps that list's settings.
			ImageList.ColorDepth = ColorDepth.Depth32Bit;
			KeyList = new BiDirectionalHashtable();
			this.Name=Name;
            needsDocking = false;
		}

        public ClControlItem_ImageList(ImageList imageList)
        {
            this.imgControl = imageList;
            KeyList = new BiDirectionalHashtable();
        }

        internal System.Windows.Forms.ImageList NativeObject
        {
            get { return imgControl; }
        }

		public override void InitForPopulation(IPoint location, ISize size)
		{
		}

		public void AddBitmap(object imageObject, string key)
		{
			ClBitmap imageTemp = new ClBitmap(imageObject);
			this.AddBitmap(imageTemp.Image, key);
		}

		public void AddBitmap(object imageObject)
		{
			ClBitmap imageTemp = new ClBitmap(imageObject);
			this.AddBitmap(imageTemp.Image);
		}

		public void AddBitmap(string Filename)
		{
			// Unkeyed and unguarded: no key is recorded, and a missing or unreadable file throws
			// to the caller.
			ImageList.Images.Add(new System.Drawing.Bitmap(Filename));
		}

		public void AddBitmap(string Filename,string Key)
		{
			try 
			{
				if(KeyList.ContainsKey(Key)) return;
				if (System.IO.File.Exists(Filename)==true) 
				{
					try
					{
						ImageList.Images.Add(new System.Drawing.Bitmap(Filename));
					}
					catch (System.ArgumentException)
					{
						// The placeholder keeps the image count in step, so the key recorded below
						// still points at an entry for this file.
						ImageList.Images.Add(ErrorImage(75, 75));
					}
				}
				else ImageList.Images.Add(ErrorImage(75, 75));
				KeyList.AddItem(Key, ImageList.Images.Count-1);
			}
			catch (System.Exception Ex) 
			{
				Ex.ToString();
			}
		}

		private Image ErrorImage(int width, int height)
		{
			// The width and height arguments do not affect the result; the image comes from the
			// system exclamation icon at its own size.
			return SystemIcons.Exclamation.ToBitmap();
		}

		public void AddBitmap(IImage Image)
		{
			ClBitmap imgtemp = new ClBitmap(Image);
			ImageList.Images.Add(imgtemp.NativeObject);
		}

		public void AddBitmap(IImage Image,string Key)
		{
			try 
			{
				if(KeyList.ContainsKey(Key)) return;
				// A non-ClImage argument gives null here, so the Add throws, the catch swallows
				// it, and neither an image nor a key is added.
				ClImage imgtemp = Image as ClImage;
				ImageList.Images.Add(imgtemp.NativeObject);
				KeyList.AddItem(Key, ImageList.Images.Count-1);
			}
			catch (System.Exception) 
			{
			}
		}

		public void AddIcon(string Filename)
		{
			this.AddIcon(Filename, null);
		}

		public void AddIcon(string Filename,string Key)
		{
			this.AddIcon(Filename, Key, false);
		}

		public void AddIcon(string Filename, string Key, bool Force)
		{
			try 
			{
				// With Force set and the key present, a new image is appended and the key is moved
				// to it; the older image stays in the list at its old index.
				bool exists = KeyList.ContainsKey(Key);
				if(exists && !Force) return;
				if(System.IO.File.Exists(Filename))
				{
					try
					{
					if(System.IO.Path.GetExtension(Filename).ToLowerInvariant() == ".ico") 
					{
						ImageList.Images.Add(new System.Drawing.Icon(Filename));
					}
					else
					{
						// Non-.ico files are decoded as bitmaps and converted to an icon through a
						// native icon handle; the bitmap is disposed after the conversion.
						using(Bitmap bmp = new Bitmap(Filename))
						if(bmp!=null)
						{
							ImageList.Images.Add(GUIEngine.WorkBench.DocumentContainer.ClDocumentContainer.IconFromHicon(bmp.GetHicon()));
						}
					}
					}
					catch (System.ArgumentException)
					{
						ImageList.Images.Add(SystemIcons.Exclamation);
					}
				}
				else 
				{
					ImageList.Images.Add(SystemIcons.Exclamation);
				}
				// A null key still appends the image but records no mapping.
				if(Key!=null)
				{
					if(exists) KeyList.RemoveByKey(Key);
						KeyList.AddItem(Key, ImageList.Images.Count-1);
				}
			}
			catch (System.Exception) 
			{
			}
		}

		public void AddIcon(System.Drawing.Icon icon,string Key)
		{
			try 
			{
				if(KeyList.ContainsKey(Key)) return;
				ImageList.Images.Add(icon);
				if(Key!=null) KeyList.AddItem(Key, ImageList.Images.Count-1);
			}
			catch (System.Exception Ex) 
			{
				Ex.ToString();
			}
		}

		public void AddIcon(System.Drawing.Icon icon)
		{
			try 
			{
				ImageList.Images.Add(icon);
			}
			catch (System.Exception Ex) 
			{
				Ex.ToString();
			}
		}

		public void AddGif(string Filename)
		{
			if(System.IO.File.Exists(Filename)==true) 
			{
				System.Drawing.Image image=System.Drawing.Image.FromFile(Filename);
				// A System.Drawing.Image binds to the object overload, which wraps it in ClBitmap.
				AddBitmap(image);
			}
			else 
				AddBitmap(this.ErrorImage(75, 75));
		}

		public void AddGif(string Filename,string Key)
		{
			try 
			{
				if(KeyList.ContainsKey(Key)) return;
				// Any load failure, including a missing file, falls to the catch, which stores the
				// error image under the same key.
				System.Drawing.Image image=System.Drawing.Image.FromFile(Filename);
				AddBitmap(new ClImage(image), Key);
			}
			catch (System.Exception) 
			{
				AddBitmap(new ClImage(ErrorImage(75, 75)), Key );
			}
		}

		public int Count
		{
			get { return imgControl.Images.Count; }
		}

		public int GetImageIDFromKey(string Key)
		{
			return((int)KeyList.GetItem(Key));
		}

		public string GetImageKeyFromID(int ID)
		{
			return((string)KeyList.GetKey(ID));
		}

		public IImage GetImageFromKey(string Key)
		{
			try
			{
				// An unmapped key returns null; a failed cast or index lookup is caught and also
				// yields null.
				if(KeyList.GetItem(Key)!=null) 
					return(new ClImage(ImageList.Images[(int) KeyList.GetItem(Key)]));
				else
					return (null);
			}
			catch (System.Exception Ex) 
			{
				Ex.ToString();
			}
			return(null);
		}

		public ISize Size
		{
			get { return (new ClSize(this.ImageList.ImageSize)); }
			set 
			{
				ClSize sizeTmp = value as ClSize;
				ImageList.ImageSize = sizeTmp.NativeObject;
			}
		}

		internal System.Windows.Forms.ImageList ImageList
		{
			get{return imgControl;}
			set{imgControl=value;}
		}

		public BiDirectionalHashtable KeyList
		{
			get{return imgKey;}
			set{imgKey=value;}
		}
	}
}
