/*
 * Scans the application base directory for files with the given extension and loads each one as an
 * assembly. It creates the first public, non-abstract type that implements GUIEngine.IGUIEngine.
 * Files that fail to load or to list their types are skipped, and null means no match was found.
 */
using System;
using System.IO;
using System.Reflection;

namespace GUIEngine
{
	public class GUIEngineLoader
	{
		private GUIEngineLoader()
		{
		}

		public static IGUIEngine LoadGUIEngine(string sLibExtension)   
		{   
			// Searches the top level only; passing ".dll" gives the pattern "*.dll".
			foreach(string filename in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*" + sLibExtension))   
			{   
				FileInfo assemblyFile = new FileInfo(filename);   
				Assembly lib = null;   
				Type[] types = null;   

				try   
				{   
					lib = Assembly.LoadFrom(filename);   
				}   
				catch(BadImageFormatException)   
				{   
					// happens when loading native dll's. Not an assembly so lets try the next file   
					continue;   
				}   
				catch(Exception)   
				{   
					continue;   
				}   

				try   
				{   
					types = lib.GetTypes();   
				}   
				catch(ReflectionTypeLoadException)   
				{   
					continue;   
				}   

				foreach(Type type in types)   
				{   
					if(type.IsPublic && !type.IsAbstract)   
					{   
						// The interface lookup by full name ignores case.
						Type interfaceType = type.GetInterface("GUIEngine.IGUIEngine", true);   
						if(interfaceType != null)   
						{   
							// The type needs a public parameterless constructor.
							object engineObject = Activator.CreateInstance(lib.GetType(type.ToString()));   
							return (IGUIEngine) engineObject;   
						}   
						else   
						{   
							interfaceType = null;   
						}   
					}   
				}   

				// nothing found, clean up   
				lib = null;   
			}   
			return null;   
		}   
	}   
}
