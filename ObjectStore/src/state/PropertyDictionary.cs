using System;
using System.Collections.Generic;
using System.Reflection;

namespace ObjectStore.state
{
   /// <summary>
   /// Cuts through .NET reflection and allows you to look up a 
   /// PropertyInfo dynamically.  This is really that much faster that it is 
   /// almost a no-brainer in most cases.
   /// </summary>
   public class PropertyDictionary : 
      System.Collections.Generic.Dictionary<string, PropertyInfo>
   {
      /// <summary>
      /// Materializing constructor
      /// </summary>
      public PropertyDictionary()
      {
      }
   }

   /// <summary>
   /// Common Array Helper
   /// </summary>
   public class BaseItemHelper
   {
       private static bool cloneOnInsert = true;

       public static bool CloneOnInsert
      {
         get { return cloneOnInsert; }
         set { cloneOnInsert = value; }
      }

   }

   /// <typeparam name="TI">Interface.</typeparam>
   public class TypePropertyDictionary<TI> : PropertyDictionary where TI : class
   {
      private static Type TIType = typeof(TI);

      /// <param name="src">The source object containing the property to set.</param>
      public void SetPropertyValue(TI src, string property, object value)
      {
         SetPropertyValue(src, property, value, null);
      }

      public void SetPropertyValue(TI src, string property, 
                                   object value, object[] index)
      {
         PropertyInfo pi=null;
         if (!TryGetValue(property, out pi))
         {
            pi = TIType.GetProperty(property);//(cached!) //has to return public instances only
            Add(property, pi);
         }
         if (pi != null && pi.CanWrite)
         {
            pi.SetValue(src, value, index);
         }
      }

      public object GetPropertyValue(TI src, string property,
                                     object[] index)
      {
         PropertyInfo pi = null;
         if (!TryGetValue(property, out pi))
         {
            pi = TIType.GetProperty(property);//(cached!)
            Add(property, pi);
         }
         if (pi != null && pi.CanRead)
         {
            object retVal = pi.GetValue(src, index);
            if (retVal != null)
            {
               Type t = retVal.GetType();
               if (t.IsClass && retVal is ICloneable)
               {
                  return (retVal as ICloneable).Clone();//we may be able to store clone delegates
               }
            }
            return retVal;
         }
         return null;
      }
   }
}
