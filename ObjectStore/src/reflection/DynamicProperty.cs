using System;
using System.Reflection;
using System.Collections.Generic;
using System.Reflection.Emit;

namespace ObjectStore.reflection
{
    /// <summary>
    /// Creates and caches typed delegates to property get and set methods.
    /// </summary>
    public class DynamicProperty
    {
        public delegate PropertyType PropertyValueGetDelegate<ObjectType, PropertyType>(ObjectType obj);

        public delegate void PropertyValueSetDelegate<ObjectType, PropertyType>(ObjectType obj, PropertyType val);

        // -------------------------------------------------------------------------------
        // This class defines a structure for caching a set of compiled delegates
        // to the get or set methods for properties types associated with a particular class
        //
        internal class PropertyValueDictionary
                : Dictionary<Type, Dictionary<String, Object>>
        {
            public PropertyValueDictionary() : base()
            {
            }
        }

        // -------------------------------------------------------------------------------
        // This class defines a structure for caching compiled property delegates for 
        // multiple classes
        //
        internal class ObjectTypeDictionary
                : Dictionary<Type, PropertyValueDictionary>
        {
            public ObjectTypeDictionary() : base()
            {
            }
        }

        // -------------------------------------------------------------------------------
        // Static cache to store get or set delegates
        private static ObjectTypeDictionary _objectTypeGetDelegates = new ObjectTypeDictionary();

        private static ObjectTypeDictionary _objectTypeSetDelegates = new ObjectTypeDictionary();

        // -------------------------------------------------------------------------------
        // Private method to create a delegate for the get method for a property of 
        // a given class and of a specific property type
        //
        private static PropertyValueGetDelegate<ObjectType, PropertyType> CreatePropertyValueGetDelegate<ObjectType, PropertyType>(string propertyName)
        {
            MethodInfo method = typeof(ObjectType).GetMethod("get_" + propertyName);
            if (method == null)
                throw new System.Exception("'" + propertyName + "' is not a Property of Type: '" + typeof(ObjectType).Name);

            // Create DynamicMethod object
            DynamicMethod dm = new DynamicMethod(
                "Get" + propertyName + "PropertyValue",
                typeof(PropertyType),
                new Type[] { typeof(ObjectType) },
                typeof(ObjectType).Module, true);

            // Get hold of code generator
            ILGenerator ilgen = dm.GetILGenerator();
            // Load first parameter on stack
            //

            ilgen.Emit(OpCodes.Ldarg_0);
            // Call get method
            ilgen.EmitCall(method.IsVirtual ? OpCodes.Callvirt : OpCodes.Call, method, null);

            // At this point, on the stack, we have our property value, return it
            //
            ilgen.Emit(OpCodes.Ret);

            return dm.CreateDelegate(typeof(PropertyValueGetDelegate<ObjectType, PropertyType>))
                as PropertyValueGetDelegate<ObjectType, PropertyType>;
        }

        // -------------------------------------------------------------------------------
        // This method uses the cache to provide a delegate for the get method of
        // the given type, on the specified class and of a specific property type
        //
        public static PropertyValueGetDelegate<ObjectType, PropertyType> GetPropertyValueDelegate<ObjectType, PropertyType>(string propertyName)
        {
            PropertyValueDictionary typeDic = null;

            lock (_objectTypeGetDelegates)
            {
            if (!_objectTypeGetDelegates.TryGetValue(typeof(ObjectType), out typeDic))
            {
                typeDic = new PropertyValueDictionary();
                _objectTypeGetDelegates[typeof(ObjectType)] = typeDic;
            }

            Dictionary<string, object> methodDelegate = null;
            if (!typeDic.TryGetValue(typeof(PropertyType), out methodDelegate))
            {
                methodDelegate = new Dictionary<string, object>();
                typeDic[typeof(PropertyType)] = methodDelegate;
            }

            object o = null;
            if (!methodDelegate.TryGetValue(propertyName, out o))
            {
                o = CreatePropertyValueGetDelegate<ObjectType, PropertyType>(propertyName);
                methodDelegate[propertyName] = o;
            }

            return o as PropertyValueGetDelegate<ObjectType, PropertyType>;
            }
        }

        // ------------------------------------------------------------------------------

        // -------------------------------------------------------------------------------
        // Private method to create a delegate for the set method for a property of 
        // a given class and of a specific property type
        //
        private static PropertyValueSetDelegate<ObjectType, PropertyType> CreatePropertyValueSetDelegate<CtxType, ObjectType, PropertyType>(string propertyName)
        {
            MethodInfo method = typeof(ObjectType).GetMethod("set_" + propertyName);
            if (method == null)
                throw new System.Exception("'" + propertyName + "' is not a Property of Type: '" + typeof(ObjectType).Name);

            // Create DynamicMethod object
            DynamicMethod dm = new DynamicMethod(
                "Set" + propertyName + "PropertyValue",
                null,
                new Type[] { typeof(ObjectType), typeof(PropertyType) },
                typeof(CtxType).Module, true);

            // Get hold of code generator
            ILGenerator ilgen = dm.GetILGenerator();

            Type _tempType = typeof(PropertyType);
            ilgen.DeclareLocal(_tempType);

            // Load first parameter on stack
            ilgen.Emit(OpCodes.Ldarg_0);
            // Load second parameter on stack
            ilgen.Emit(OpCodes.Ldarg_1);

            // Call set method
            ilgen.EmitCall(OpCodes.Call, method, null);

            ilgen.Emit(OpCodes.Ret);

            return dm.CreateDelegate(typeof(PropertyValueSetDelegate<ObjectType, PropertyType>))
                as PropertyValueSetDelegate<ObjectType, PropertyType>;
        }

        // -------------------------------------------------------------------------------
        // This method uses the cache to provide a delegate for the set method of
        // the given type, on the specified class and of a specific property type
        //
        public static PropertyValueSetDelegate<ObjectType, PropertyType> SetPropertyValueDelegate<CtxType, ObjectType, PropertyType>(string propertyName)
        {
            PropertyValueDictionary typeDic = null;

            if (!_objectTypeSetDelegates.TryGetValue(typeof(ObjectType), out typeDic))
            {
                typeDic = new PropertyValueDictionary();
                _objectTypeSetDelegates[typeof(ObjectType)] = typeDic;
            }

            Dictionary<string, object> methodDelegate = null;
            if (!typeDic.TryGetValue(typeof(PropertyType), out methodDelegate))
            {
                methodDelegate = new Dictionary<string, object>();
                typeDic[typeof(PropertyType)] = methodDelegate;
            }

            object o = null;
            if (!methodDelegate.TryGetValue(propertyName, out o))
            {
                o = CreatePropertyValueSetDelegate<CtxType, ObjectType, PropertyType>(propertyName);
                methodDelegate[propertyName] = o;
            }

            return o as PropertyValueSetDelegate<ObjectType, PropertyType>;
        }

        // ------------------------------------------------------------------------------
    }
}
