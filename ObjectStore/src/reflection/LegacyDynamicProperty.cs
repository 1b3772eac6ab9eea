using System;
using System.Reflection;
using System.Collections.Generic;
using System.Reflection.Emit;

namespace ObjectStore.reflection
{
    /// <summary>
    /// Creates and caches untyped delegates to property get and set methods.
    /// </summary>
    public class LegacyDynamicProperty
    {
        public delegate object PropertyValueGetDelegate(object obj);

        public delegate void PropertyValueSetDelegate(object obj, object val);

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
        private static PropertyValueGetDelegate CreatePropertyValueGetDelegate(Type ObjectType, Type PropertyType, string propertyName)
        {
            MethodInfo method = ObjectType.GetMethod("get_" + propertyName);
            if (method == null)
                throw new System.Exception("'" + propertyName + "' is not a Property of Type: '" + ObjectType.Name);

            // Create DynamicMethod object
            DynamicMethod dm = new DynamicMethod(
                "Get" + propertyName + "PropertyValue",
                typeof(object),
                new Type[] { typeof(object) },
                ObjectType.Module, true);

            // Get hold of code generator
            ILGenerator ilgen = dm.GetILGenerator();
            // Load first parameter on stack
            //

            ilgen.Emit(OpCodes.Ldarg_0);
            // Cast it to our ObjectType
            //
            ilgen.Emit(OpCodes.Castclass, ObjectType);
            // Call get method
            ilgen.EmitCall(method.IsVirtual ? OpCodes.Callvirt : OpCodes.Call, method, null);

            if (PropertyType.IsValueType)
            {
                ilgen.Emit(OpCodes.Box, PropertyType);
            }

            // At this point, on the stack, we have our property value, return it
            //
            ilgen.Emit(OpCodes.Ret);

            return dm.CreateDelegate(typeof(PropertyValueGetDelegate))
                as PropertyValueGetDelegate;
        }

        // -------------------------------------------------------------------------------
        // This method uses the cache to provide a delegate for the get method of
        // the given type, on the specified class and of a specific property type
        //
        public static PropertyValueGetDelegate GetPropertyValueDelegate(Type ObjectType, Type PropertyType, string propertyName)
        {
            PropertyValueDictionary typeDic = null;

            if (!_objectTypeGetDelegates.TryGetValue(ObjectType, out typeDic))
            {
                typeDic = new PropertyValueDictionary();
                _objectTypeGetDelegates[ObjectType] = typeDic;
            }

            Dictionary<string, object> methodDelegate = null;
            if (!typeDic.TryGetValue(PropertyType, out methodDelegate))
            {
                methodDelegate = new Dictionary<string, object>();
                typeDic[PropertyType] = methodDelegate;
            }

            object o = null;
            if (!methodDelegate.TryGetValue(propertyName, out o))
            {
                o = CreatePropertyValueGetDelegate(ObjectType, PropertyType, propertyName);
                methodDelegate[propertyName] = o;
            }

            return o as PropertyValueGetDelegate;
        }

        // ------------------------------------------------------------------------------

        // -------------------------------------------------------------------------------
        // Private method to create a delegate for the set method for a property of 
        // a given class and of a specific property type
        //
        private static PropertyValueSetDelegate CreatePropertyValueSetDelegate(Type CtxType, Type ObjectType, Type PropertyType, string propertyName)
        {
            MethodInfo method = ObjectType.GetMethod("set_" + propertyName);
            if (method == null)
                throw new System.Exception("'" + propertyName + "' is not a Property of Type: '" + ObjectType.Name);

            // Create DynamicMethod object
            DynamicMethod dm = new DynamicMethod(
                "Set" + propertyName + "PropertyValue",
                null,
                new Type[] { typeof(object), typeof(object) },
                CtxType.Module, true);

            // Get hold of code generator
            ILGenerator ilgen = dm.GetILGenerator();

            Type _tempType = PropertyType;
            ilgen.DeclareLocal(_tempType);

            // Load first parameter on stack
            ilgen.Emit(OpCodes.Ldarg_0);
            // Cast it to our ObjectType
            ilgen.Emit(OpCodes.Castclass, ObjectType);
            // Load second parameter on stack
            ilgen.Emit(OpCodes.Ldarg_1);
            // Convert it to our PropertyType
            ilgen.Emit(OpCodes.Unbox_Any, PropertyType);

            // Call set method
            ilgen.EmitCall(OpCodes.Call, method, null);

            ilgen.Emit(OpCodes.Ret);

            return dm.CreateDelegate(typeof(PropertyValueSetDelegate))
                as PropertyValueSetDelegate;
        }

        // -------------------------------------------------------------------------------
        // This method uses the cache to provide a delegate for the set method of
        // the given type, on the specified class and of a specific property type
        //
        public static PropertyValueSetDelegate SetPropertyValueDelegate(Type CtxType, Type ObjectType, Type PropertyType, string propertyName)
        {
            PropertyValueDictionary typeDic = null;

            if (!_objectTypeSetDelegates.TryGetValue(ObjectType, out typeDic))
            {
                typeDic = new PropertyValueDictionary();
                _objectTypeSetDelegates[ObjectType] = typeDic;
            }

            Dictionary<string, object> methodDelegate = null;
            if (!typeDic.TryGetValue(PropertyType, out methodDelegate))
            {
                methodDelegate = new Dictionary<string, object>();
                typeDic[PropertyType] = methodDelegate;
            }

            object o = null;
            if (!methodDelegate.TryGetValue(propertyName, out o))
            {
                o = CreatePropertyValueSetDelegate(CtxType, ObjectType, PropertyType, propertyName);
                methodDelegate[propertyName] = o;
            }

            return o as PropertyValueSetDelegate;
        }

        // ------------------------------------------------------------------------------
    }
}
