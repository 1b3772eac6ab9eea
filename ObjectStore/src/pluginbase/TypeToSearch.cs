/*
 * An immutable record of a Type and two flags, Pubblic and Abstract, all fixed by the constructor
 * and exposed as read-only properties.
 */
using System;

namespace ObjectStore.pluginbase
{
    public class TypeToSearch
    {
        private Type mTypeObject = null;
        private bool mPubblic = false;
        private bool mAbstract = false;

        public TypeToSearch(Type pTypeObject, bool pPubblic, bool pAbstract)
        {
            mTypeObject = pTypeObject;
            mPubblic = pPubblic;
            mAbstract = pAbstract;
        }

        public Type TypeObject
        {
            get
            {
                return mTypeObject;
            }
        } 

        public bool Pubblic
        {
            get
            {
                return mPubblic;
            }
        }

        public bool Abstract
        {
            get
            {
                return mAbstract;
            }
        }
        
    }
}
