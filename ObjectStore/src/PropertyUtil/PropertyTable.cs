/*
 * Stores property values by name in a dictionary and serves them to the PropertyBag base through
 * its get-value and set-value hooks. A property grid therefore reads and writes the same table
 * that the indexer exposes. A value must be stored under a spec's name before the grid asks for
 * it.
 */
using System.Collections.Generic;

namespace ObjectStore.PropertyUtil
{
  /// <summary>
  /// Represents a class that can be used as a property-grid base using
  /// PropertyBag and generated from an object's attributes
  /// </summary>
  public class PropertyTable : ObjectStore.PropertyUtil.PropertyBag
  {
    /// <summary>
    /// Initializes a new instance of this class
    /// </summary>
    public PropertyTable()
    {
      propValues = new Dictionary<string, object>();
    }

    /// <summary>
    /// Returns or sets the object
    /// stored at the given key
    /// </summary>
    public object this[string key]
    {
      get
      {
        // Throws KeyNotFoundException for an unknown key, while the setter adds a new entry or
        // replaces an existing one.
        return ((object)propValues[key]);
      }
      set
      {
        propValues[key] = value;
      }
    }

    /// <summary>
    /// Handle the GetValue events for this class by
    /// returning the stored values for the given property
    /// </summary>
    protected override void OnGetValue(PropertySpecEventArgs e)
    {
      // Looks up the value by the spec's Name; a spec with no stored value throws
      // KeyNotFoundException here.
      e.Value = propValues[((PropertySpec)e.Property).Name];
      base.OnGetValue(e);
    }

    /// <summary>
    /// Handle the SetValue events for this class by
    /// save settings to the given stored values for the 
    /// given property
    /// </summary>
    protected override void OnSetValue(PropertySpecEventArgs e)
    {
      // Stores the value under the same name and adds an entry if none exists yet.
      propValues[((PropertySpec)e.Property).Name] = e.Value;
      base.OnSetValue(e);
    }

    /// <summary>
    /// Internal storage for the properties in
    /// table form
    /// </summary>
    private Dictionary<string, object> propValues;
  }
}
