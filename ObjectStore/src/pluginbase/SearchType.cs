/*
 * Lists the types in an assembly whose direct base type matches a given name, ignoring case, and
 * filters them by exact public and abstract flags. Each match is paired with the caller-supplied
 * path as a TypeAndDllPath. If some types fail to load, the file names of missing or unloadable
 * dependencies go to trace output, and the types that did load are still searched.
 */
using System;
using System.Collections;
using System.Reflection;

namespace ObjectStore.pluginbase
{
    public class SearchType
    {
        
        public SearchType()
        {
            
        }

        public ArrayList SearchClassType(Assembly myAssembly, string nameClass, bool typePubblic,bool typeAbstract, string pPathAssembly)
        {
            ArrayList myArray = new ArrayList();

            Type[] types = null;
            try
            {
                types = myAssembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException rE)
            {
                string msg = "";
                foreach (Exception e in rE.LoaderExceptions)
                {
                    if (e is System.IO.FileNotFoundException)
                        msg = msg + (e as System.IO.FileNotFoundException).FileName + "\n\n";
                    if (e is System.IO.FileLoadException)
                        msg = msg + (e as System.IO.FileLoadException).FileName + "\n\n";
                }
                System.Diagnostics.Trace.WriteLine(msg);
                // ReflectionTypeLoadException.Types holds null for each type that failed to load,
                // hence the null check below.
                types = rE.Types;
            }


            foreach (Type type in types)
            {

                // The flags must match exactly: typeAbstract false excludes abstract types instead
                // of ignoring the flag.
                if (type != null && type.IsPublic == typePubblic && type.IsAbstract == typeAbstract)
                {
                    if (type.BaseType != null )
                    {
                        // Only the immediate base type is compared, using its namespace-qualified
                        // ToString name, so a class reached through an intermediate base class is
                        // not found.
                        if (type.BaseType.ToString().ToUpperInvariant() == nameClass.ToUpperInvariant())
                        {
                            myArray.Add(new TypeAndDllPath(type, pPathAssembly));
                        }
                    }
                }

            }

            return myArray;
        }

    }
}
