/*
 * Finds and creates an ISupport implementation by trying four sources in order: a Starter.Support
 * type resolved by name, support.dll beside the application, starter.exe, and finally the running
 * executable. Each file is loaded by reflection and searched for the first public concrete type
 * implementing ISupport. Both methods write the result to a static field.
 */
using Starter;
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;

namespace SupportFactory
{
	/// <summary>
	/// SupportCreator
	/// </summary>
	public class SupportCreator
	{
		/// <summary>
		/// Written by both methods; once it is non-null, every later fallback step in
		/// CreateSupportClass is skipped.
		/// </summary>
		private static ISupport supportClass=null;
		private const string SUPPORTEXE = "starter.exe";
		private const string SUPPORTDLL = "support.dll";
		public static ISupport CreateSupportClass()
		{
			string supportPath = Path.Combine(Application.StartupPath, SUPPORTEXE);   
			string supportDLLPath = Path.Combine(Application.StartupPath, SUPPORTDLL);   

			//try the Starter.Support type
			try
			{
				// An unqualified type name is only searched in the calling assembly and mscorlib,
				// so this returns null unless Starter.Support lives there.
				Type t = Type.GetType("Starter.Support");
				if(t!=null)
				{
					//we've got a match
					supportClass = Activator.CreateInstance(t,null) as ISupport;
					if(supportClass!=null)
						return supportClass;				
				}
			}
			catch(Exception)
			{
			}

			//if we're here, either we don't support this call, or
			//we're in development mode
			if(supportClass==null)
			{
				if(File.Exists(supportDLLPath))
				{
					supportClass= ReturnSupport(supportDLLPath);
				}
			}


			//try exe path
			if(supportClass==null)
			{
				if(File.Exists(supportPath))
				{
					supportClass = ReturnSupport(supportPath);
				}
			}

			//try default
			if(supportClass==null)
			{
				if(File.Exists(Application.ExecutablePath))
				{
					supportClass = ReturnSupport(Application.ExecutablePath);
				}
			}

			//return
			return supportClass;
		}
		private static ISupport ReturnSupport(string supportFile)
		{
			try
			{
				Assembly a = null;
				Type[] types = null;
				a = Assembly.LoadFrom(supportFile);
				types = a.GetTypes();
				foreach(Type t in types)
				{
					if(t.IsPublic && !(t.IsAbstract))
					{
						// Matches the interface by its full name, ignoring case.
						Type infType = t.GetInterface(typeof(Starter.ISupport).ToString(),true);
						if(infType!= null)
						{
							supportClass = Activator.CreateInstance(a.GetType(t.ToString()),null) as ISupport;
							return supportClass;
						}
					}
				}
				// Null tells the caller to try the next location.
				return null;
			}
			catch(Exception)
			{
				// Load failures, such as a file that is not a .NET assembly, also give null so the
				// search continues.
				return null;
			}
		}
	}
}
