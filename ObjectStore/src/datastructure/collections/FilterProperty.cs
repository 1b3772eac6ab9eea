/*
 * Holds one filter condition: a property name, a FilterClause, the value to compare against, the
 * property type, and an optional getter delegate. The name, clause and value are fixed by the
 * constructor. The type and the getter can be set afterwards through their properties.
 */
using System;
using ObjectStore.reflection;

namespace ObjectStore.datastructure.collections
{
    /// <summary>
    /// Class that hold all the information for a <tt>Filter</tt>.
    /// </summary>
    internal sealed class FilterProperty
    {
        /// <summary>
        /// Starts empty, but the constructor overwrites it, possibly with null. PropertyName then
        /// turns null into an empty string.
        /// </summary>
        private string _Name = string.Empty;
        /// <summary>
        /// Also overwritten by the constructor, so a null propertyValue stays null and
        /// PropertyValue returns it unchanged.
        /// </summary>
        private object _Value = string.Empty;
        private Type _Type = null;
        private FilterClause _Clause = FilterClause.Equals;

        /// <summary>
        /// Null until a value is assigned through GetProperty, since the constructor does not set
        /// it.
        /// </summary>
        private LegacyDynamicProperty.PropertyValueGetDelegate _GetProperty = null;

        /// <summary>
        /// Creates a <tt>FilterProperty</tt>
        /// </summary>
        /// <param name="propertyName">property name</param>
        /// <param name="clause">clause</param>
        /// <param name="propertyValue">property value</param>
        /// <param name="propertyType">property type</param>
        public FilterProperty(string propertyName, FilterClause clause, Object propertyValue, Type propertyType)
        {
            _Name = propertyName;
            _Clause = clause;
            _Value = propertyValue;
            _Type = propertyType;
        }


        /// <summary>
        /// Gets the compared property name.
        /// </summary>
        /// <value>property name</value>
        public string PropertyName
        {
            get
            {
                // Null is replaced once and stored, so this and later reads return an empty string
                // and never null.
                if (this._Name == null)
                {
                    this._Name = string.Empty;
                }
                return this._Name;
            }
        }

        /// <summary>
        /// Gets the CompareTo value.
        /// </summary>
        /// <value>property value</value>
        public object PropertyValue
        {
            get { return this._Value; }
        }

        /// <summary>
        /// Gets/Sets the property type.
        /// </summary>
        /// <value>type</value>
        public Type PropertyType
        {
            get { return this._Type; }
            set { this._Type = value; }
        }

        /// <summary>
        /// Gets the <CODE>FilterClause</CODE> value.
        /// </summary>
        /// <value>filter clause</value>
        public FilterClause PropertyClause
        {
            get { return this._Clause; }
        }

        /// <summary>
        /// Gets/Sets the property getter.
        /// </summary>
        /// <value>getter</value>
        public LegacyDynamicProperty.PropertyValueGetDelegate GetProperty
        {
            get { return this._GetProperty; }
            set { this._GetProperty = value; }
        }

    }
}
