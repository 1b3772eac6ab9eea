/*
 * Creates objects from type-name strings through their parameterless constructors, with an
 * optional fallback to a default type.
 */
using System;

namespace ObjectStore.system.factory
{
	/// <summary> 
	/// Contains utility methods taht allows to create objects given the class name as string
	/// 
	/// </summary>
	public class ObjectCreator
	{

		private ObjectCreator()
		{
		}

		/// <summary>
		/// Any failure, including an unknown name for which Type.GetType returns null, goes to
		/// standard error and the default is tried; a failure there reaches the caller.
		/// </summary>
		public static System.Object createObject(System.String sClassName,System.String sDefaulClassName)
		{
			System.Object oRetObj = null;
			try
			{
				oRetObj = System.Activator.CreateInstance( System.Type.GetType( sClassName ) );
				return oRetObj;
			}
			catch (System.Exception oError)
			{
				SupportClass.WriteStackTrace(oError, Console.Error);
			}
			return System.Activator.CreateInstance( System.Type.GetType( sDefaulClassName ) );
		}

		public static System.Object createObject(System.String sClassName)
		{
			return System.Activator.CreateInstance( System.Type.GetType( sClassName ) );
		}

	}
}
