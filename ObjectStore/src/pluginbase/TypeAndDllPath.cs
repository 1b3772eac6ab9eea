/*
 * A type found by SearchType and the path of the assembly file it was loaded from.
 */
using System;

namespace ObjectStore.pluginbase
{
    public class TypeAndDllPath
    {
        private readonly Type mTypeObject;
        private readonly string mDllPath;

        public TypeAndDllPath(Type pTypeObject, string pDllPath)
        {
            mTypeObject = pTypeObject;
            mDllPath = pDllPath;
        }

        public Type GetTypeObject { get { return mTypeObject; } }

        public string GetDllPath { get { return mDllPath; } }
    }
}
