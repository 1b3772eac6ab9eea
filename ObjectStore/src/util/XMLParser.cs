using System;
using System.Collections.Generic;
using System.Reflection;
using ObjectStore.reflection;

namespace ObjectStore.util
{
    /// <summary>
    /// Helper class for parsing and saving objects from Xml.
    /// </summary>
    public static class XMLParser
    {
        private static Dictionary<Type, Dictionary<string, PropertyInfo>> typeDict = new Dictionary<Type, Dictionary<string, PropertyInfo>>();

        /// <summary>
        /// Returnst the property info for the specified type.
        /// </summary>
        /// <param name="objType">Type to return property info for.</param>
        /// <param name="propertyName">Name of the property to return info for.</param>
        /// <returns>PropertyInfo of the specified property.</returns>
        public static PropertyInfo getPropertyInfo(Type objType, string propertyName)
        {
            Dictionary<string, PropertyInfo> PropertyDict = null;
            bool hasType = typeDict.TryGetValue(objType, out PropertyDict);

            if (!hasType)
            {
                PropertyDict = new Dictionary<string, PropertyInfo>();
                typeDict.Add(objType, PropertyDict);
            }

            PropertyInfo pInfo = null;
            bool pi_hasPropertyInfo = PropertyDict.TryGetValue(propertyName, out pInfo);

            if (!pi_hasPropertyInfo)
            {
                pInfo = objType.GetProperty(propertyName);
                PropertyDict.Add(propertyName, pInfo);
            }

            return pInfo;
        }

        /// <summary>
        /// Sets the value of the named property.
        /// If the object has no such property, or setting a property named "value" fails,
        /// the property is set on the object returned by the "Value" property instead.
        /// </summary>
        /// <param name="newObj">Object to set the property on.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">Value to set.</param>
        public static void setAttribute(object newObj, string propertyName, object propertyValue)
        {
            Type T = newObj.GetType();

            PropertyInfo pInfo = getPropertyInfo(T, propertyName);

            bool tryLater = false;

            if (pInfo != null)
            {
                if (pInfo.CanWrite)
                {
                    try
                    {
                        pInfo.SetValue(newObj, propertyValue, null);
                    }
                    catch (Exception e)
                    {
                        if (propertyName.ToLowerInvariant() == "value")
                             tryLater = true;
                         else 
                             throw e;
                    }
                }
            }
             if ((pInfo == null || tryLater == true))
             {
                 PropertyInfo pInfoValue = getPropertyInfo(T, "Value");

                 if (pInfoValue != null)
                 {
                    object propertyObject = pInfoValue.GetValue(newObj, null);
                    if (propertyObject != null)
                    {
                        Type propertyType = propertyObject.GetType();
                        PropertyInfo pInfo2 = getPropertyInfo(propertyType, propertyName);

                        if (pInfo2 != null && pInfo2.CanWrite)
                        {
                            pInfo2.SetValue(propertyObject, propertyValue, null);
                        }
                    }
                 }
            }
        }

        private class EnumPropertyInfo
        {
            public Type pdType = null;
            public PropertyInfo pdInfo =null;
            public DynamicInvokeHandler di = null;
            public LegacyDynamicProperty.PropertyValueGetDelegate ldp = null;           
        }

        private static Dictionary<Type, EnumPropertyInfo> enumDict = new Dictionary<Type, EnumPropertyInfo>();

        /// <summary>
        /// Sets the attribute of the specified type. 
        /// </summary>
        /// <param name="newObj">Object to set the property on.</param>
        /// <param name="propertyName">Name of the property; if empty only the value is resolved.</param>
        /// <param name="enumType">Enumeration type of the value.</param>
        /// <param name="enumDescription">Description or id of the enumeration value.</param>
        /// <returns>The resolved value, or null on failure.</returns>
        public static object setAttribute(object newObj, string propertyName, Type enumType, object enumDescription)
        {
            object retVal = null;
            object oD = null;
            object[] sObj = { enumDescription };

            try
            {
                if (enumType != null)
                {
                    EnumPropertyInfo ePInfo = null;
                    bool hasEnumType = enumDict.TryGetValue(enumType, out ePInfo);

                    if (!hasEnumType)
                    {
                        if (enumType.GetMethod("SearchByEnumID") != null)
                        {
                            MethodInfo mInfo = enumType.GetMethod("SearchByEnumID", BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod);
                            ePInfo = new EnumPropertyInfo();
                            ePInfo.di = DynamicInvoker.GetMethodInvoker(enumType, mInfo);
                            oD = ePInfo.di.Invoke(enumType, sObj);
                            ePInfo.pdType = oD.GetType();
                            ePInfo.pdInfo = getPropertyInfo(ePInfo.pdType, "Detail");
                            ePInfo.ldp = LegacyDynamicProperty.GetPropertyValueDelegate(ePInfo.pdType, ePInfo.pdInfo.PropertyType, ePInfo.pdInfo.Name);
                            enumDict.Add(enumType, ePInfo);
                        }
                    }

                    if (ePInfo != null)
                    {
                        if (oD == null)
                            oD = ePInfo.di.Invoke(enumType, sObj);
                        retVal = ePInfo.ldp(oD);
                    }
                }

                if (retVal == null && enumDescription != null)
                {
                    retVal = Enum.Parse(enumType, enumDescription.ToString(), true);
                }

                if (String.IsNullOrEmpty(propertyName))
                {
                    return retVal;
                }

                Type T = newObj.GetType();
                PropertyInfo pInfo = getPropertyInfo(T, propertyName);

                if (pInfo != null)
                {
                    // Fall back to a case-insensitive parse of the description.
                    if (retVal == null && Enum.IsDefined(enumType, enumDescription))
                    {
                        retVal = Enum.Parse(enumType, enumDescription.ToString(), true);
                    }

                    try
                    {
                        pInfo.SetValue(newObj, retVal, null);
                    }
                    catch
                    {
                        T.GetProperty(propertyName).SetValue(newObj, retVal, null);
                    }

                    return retVal;
                }


                string objMethodName = "SetProperty";
                Object[] args = { propertyName, retVal };

                Object res = T.InvokeMember(objMethodName,
                    BindingFlags.InvokeMethod |
                    BindingFlags.Public | BindingFlags.Instance,
                    null, newObj, args);

                return retVal;
            }
            catch (Exception e)
            {
                string exceptionText = e.ToString();
               
            }

            return null;
        }
    }
}
