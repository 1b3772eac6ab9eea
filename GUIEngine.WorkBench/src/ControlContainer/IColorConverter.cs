/*
 * Describes a converter between IColor values and other representations, where callers can ask
 * CanConvertFrom or CanConvertTo before converting. Only ConvertFromInvariantString returns
 * IColor; the other conversions return Object, so their results need a cast. Equals, GetHashCode,
 * GetType and ToString restate Object members, which any implementing class already satisfies
 * through inheritance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;

using System.Security.Permissions;


namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    ///   A type converter to convert Color structures to and from various other representations.
    /// </summary>
    public interface IColorConverter
    {
        System.Boolean CanConvertFrom(Type sourceType);

        System.Boolean CanConvertTo(Type destinationType);
        
        Object ConvertFrom(Object value);

        IColor ConvertFromInvariantString(String text);

        Object ConvertFromString(String text);

        Object ConvertTo(Object value, Type destinationType);

        String ConvertToInvariantString(Object value);

        String ConvertToString(Object value);

        Boolean Equals(Object obj);
        
        System.Boolean GetCreateInstanceSupported();

        Int32 GetHashCode();

        System.Collections.ICollection GetStandardValues();

        System.Boolean GetStandardValuesExclusive();

        System.Boolean GetStandardValuesSupported();

        Type GetType();

        System.Boolean IsValid(Object value);

        System.String ToString();
    } 
}
