/*
 * Holds a list of CustomProperty items and presents them as the properties of one object through
 * ICustomTypeDescriptor, so that a property grid can edit a changing set of fields. Items are
 * added and removed by name. GetProperties(Attribute[]) builds one CustomPropertyDescriptor per
 * item in list order and adds the password attribute for items flagged IsPwd. The other descriptor
 * members delegate to TypeDescriptor with the flag that ignores custom descriptors, so they
 * describe this class itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer.CustomPropertyGrid
{
    public class CustomPropertyClass: CollectionBase, ICustomTypeDescriptor
    {
        public void Add(CustomProperty Value)
        {    // Gives inheriting class an "Add"    
            List.Add(Value);
        } 
  
        public void Remove(string Name)
        {    // Gives inheriting class a "Remove"
            
            // Step through the collection.
            foreach (CustomProperty prop in List)         
                // If prop.Name = the Name This is the one
                // to remove.            
                if (prop.Name == Name)            
                {    // Remove it and exit           
                    // Returning right after the removal is needed, because continuing the foreach
                    // over a changed list would throw InvalidOperationException. Only the first
                    // item whose Name matches, compared case-sensitively, is removed; no match
                    // leaves the list unchanged.
                    List.Remove(prop);                 
                    return;            
                }         
        }  
        
        
        public bool IsExist(string customPropertyName){
              CustomProperty prop = null;
              
              foreach (CustomProperty propLoop in List)         
                if (propLoop.Name == customPropertyName)            
                {    
                	prop = propLoop;
                    break;            
                }
              
              // Returns false when no item has that name; otherwise the first match is checked
              // again by list membership.
              if(prop==null)
              	return false;
              
              return IsExist(prop);
        }
        
        public bool IsExist(CustomProperty valueName)
        {
              return List.Contains(valueName);
        }

        public CustomProperty this[int index]
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException from the underlying
            // list.
            get { return (CustomProperty) List[index]; }
            set { List[index] = value; }
        }
    
  
        #region "TypeDescriptor Implementation"
        
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }
         
        public AttributeCollection GetAttributes()
        {    
            return TypeDescriptor.GetAttributes(this, true);
        }
         
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
         
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }
    
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
         
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
      
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
       
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
     
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {    // Called to get the properties of this type.     
        	// There is one slot per item, so props[i] describes this[i]; an empty collection
        	// yields an empty descriptor collection.
        	PropertyDescriptor[] props = new PropertyDescriptor[Count];
            for( int i =0; i<Count; i++)        
            {
            	CustomProperty prop = this[i];
            	// Items that are not IsPwd share the caller's attribute array. Only IsPwd items
            	// get their own copy, and building that copy needs attributes to be non-null.
            	Attribute[] propAttributes = attributes;
            	if(prop.IsPwd)
            	{
	            	List<Attribute> atts = new List<Attribute>(attributes);
	            	PasswordPropertyTextAttribute pptA = new PasswordPropertyTextAttribute(true);
	            	if(atts.Contains(pptA))
	            	{
	            		// PasswordPropertyTextAttribute compares by its Password value, so the
	            		// first matching entry in the copy is removed before one is appended,
	            		// which keeps the attribute from appearing twice.
	            		atts.Remove(pptA);
	            	}
	            	atts.Add(new PasswordPropertyTextAttribute(true));
	            	propAttributes = atts.ToArray();
            	}
            	
                props[i] = new CustomPropertyDescriptor(ref prop, propAttributes);
            }
            
            return new PropertyDescriptorCollection(props);    
        }
    
        public PropertyDescriptorCollection GetProperties()
        {    // Called to get the properties of this type.     
            // Passing true bypasses this descriptor, so this overload returns the reflected
            // members of the collection class, not the custom items.
            return TypeDescriptor.GetProperties(this, true);
        }
    
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor gets this collection as the owner of its value.
            return this;
           
        }
        #endregion
    }
}
