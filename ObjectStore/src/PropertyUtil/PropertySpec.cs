/*
 * Describes properties for an editing grid in two ways. PropertySpec holds a name, type, category,
 * editor and converter as text for properties defined at run time. ExpandableObject subclasses
 * instead register a per-instance type description provider, so TypeDescriptor queries for that
 * instance reach ExpandablePropertiesTypeDescriptor, which builds descriptors by reflection, marks
 * object-valued properties as expandable and caches its results on the provider. Type arguments
 * become assembly-qualified names through AssemblyNameResolver, and PropertySpecEventArgs carries
 * a spec's value with its item reference and copies each new value into the spec's
 * LastValueReaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;

using ObjectStore.state;

namespace ObjectStore.PropertyUtil
{
	/// <summary>
	/// The two-argument form carries no item reference and reports a single selection.
	/// </summary>
	public class PropertySpecEventArgs : EventArgs
	{
		private PropertySpec property;
		private object val;
		private GenericItemReference reference = null;
		private bool multiSelection = false;

		public PropertySpecEventArgs( PropertySpec property , object val , GenericItemReference reference , bool multiselection )
		{
			this.property = property;
			this.val = val;
			this.reference = reference;
			multiSelection = multiselection;
		}

		public PropertySpecEventArgs( PropertySpec property , object val )
			: this( property , val , null , false )
		{
		}

		public PropertySpec Property
		{
			get { return property; }
		}

		public object Value
		{
			get { return val; }
			// Setting the value also stores it as the spec's LastValueReaded, so the spec keeps
			// the last value that passed through these arguments.
			set
			{
				val = value;
				if ( property != null )
					property.LastValueReaded = value;
			}
		}

		public GenericItemReference Reference
		{
			get { return reference; }
		}

		public bool MultiSelection
		{
			get { return multiSelection; }
		}
	}


	#region ExpandableObject

	/// <summary>
	/// Each instance gets its own provider when it is built, so only this object sees expandable
	/// descriptors; Dispose or the finalizer removes that registration.
	/// </summary>
	public abstract class ExpandableObject : IDisposable
	{
		~ExpandableObject()
		{

			Dispose( false );

		}

		public void Dispose()
		{
			Dispose( true );

			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// The provider is removed on both the Dispose and the finalizer path, and setting
		/// _provider to null afterwards makes a later call skip the removal.
		/// </summary>
		protected virtual void Dispose( bool bDisposing )
		{
			if ( bDisposing )
			{
				// free other managed objects that implement 
				// IDisposable only
			}

			// release any unmanaged objects
			// set the object references to null
			if ( _provider != null )
				TypeDescriptor.RemoveProvider( _provider , this );
			_provider = null;

		}


		private ExpandablePropertiesTypeDescriptionProvider _provider = null;


		// constructor

		protected ExpandableObject()
		{

			// The provider reads the type's current provider before AddProvider runs, so it wraps
			// the earlier description and not itself.
			_provider = new ExpandablePropertiesTypeDescriptionProvider( GetType() );

			TypeDescriptor.AddProvider( _provider , this );

		}
	}

	#endregion

	// Standard PropertyDescriptor for every property defined in object
	public class DefaultPropertyDescriptor : PropertyDescriptor
	{
		private System.Reflection.PropertyInfo _prop;

		public System.Reflection.PropertyInfo Prop
		{
			get { return _prop; }
		}

		/// <summary>
		/// Read-only when the property has no public setter, because GetSetMethod() without
		/// arguments returns only a public accessor.
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				if ( Prop.GetSetMethod() == null )
					return true;
				else
					return false;
			}
		}

		public override void ResetValue( object component )
		{
		}

		public override bool CanResetValue( object component )
		{
			return false;
		}

		public override bool ShouldSerializeValue( object component )
		{
			return true;
		}

		public override Type ComponentType
		{
			get { return _prop.DeclaringType; }
		}

		public override Type PropertyType
		{
			get { return _prop.PropertyType; }
		}

		/// <summary>
		/// The descriptor takes the property's name and all of its inherited custom attributes.
		/// </summary>
		public DefaultPropertyDescriptor( System.Reflection.PropertyInfo prop ) : base( prop.Name , Attribute.GetCustomAttributes( prop , tAttribute , true ) )
		{
			_prop = prop;
		}

		public override object GetValue( object component )
		{
			return _prop.GetValue( component , null );
		}

		/// <summary>
		/// Writes through reflection and then raises the value-changed notification for this
		/// component.
		/// </summary>
		public override void SetValue( object component , object value )
		{
			_prop.SetValue( component , value , null );
			OnValueChanged( component , EventArgs.Empty );
		}

		public override int GetHashCode()
		{
			return _prop.GetHashCode();
		}

		/// <summary>
		/// Equality and the hash follow the wrapped PropertyInfo, so two descriptors over the same
		/// property compare equal.
		/// </summary>
		public override bool Equals( object obj )
		{
			DefaultPropertyDescriptor prop = obj as DefaultPropertyDescriptor;
			return ( prop != null && prop._prop.Equals( _prop ) );
		}

		static Type tAttribute = typeof( Attribute );
	}

	public class ExpandablePropertiesTypeDescriptionProvider : TypeDescriptionProvider
	{
		/// <summary>
		/// Provider registered for the type before this one; every description other than the
		/// property list is taken from it.
		/// </summary>
		private TypeDescriptionProvider _baseProvider;

		/// <summary>
		/// Unfiltered property list, built once per provider and returned for every later
		/// unfiltered request.
		/// </summary>
		private PropertyDescriptorCollection _propCache = null;


		/// <summary>
		/// Holds only the most recent filtered request, and a request with different attributes
		/// replaces it.
		/// </summary>
		private FilterCache _filterCache = null;

		// constructor

		public ExpandablePropertiesTypeDescriptionProvider( Type t )
		{
			_baseProvider = TypeDescriptor.GetProvider( t );
		}

		public override ICustomTypeDescriptor GetTypeDescriptor( Type objectType , object instance )
		{
			return new ExpandablePropertiesTypeDescriptor( this , _baseProvider.GetTypeDescriptor( objectType , instance ) , objectType );

		}

		public class ExpandabPropertyDescriptor : DefaultPropertyDescriptor
		{
			private TypeConverter conv = null;

			// Constructor

			public ExpandabPropertyDescriptor( System.Reflection.PropertyInfo prop ) : base( prop ) { }

			/// <summary>
			/// When the property type has only the plain TypeConverter, an
			/// ExpandableObjectConverter is put in its place so the grid shows sub-properties; a
			/// specific converter is kept, so a string property stays on StringConverter. The
			/// choice is made once and kept in conv.
			/// </summary>
			public override TypeConverter Converter
			{
				get
				{
					if ( conv == null )
					{
						if ( base.Converter.GetType() == typeof( TypeConverter ) )
						{
							conv = new ExpandableObjectConverter();
						}
						else conv = base.Converter;
					}
					return conv;
				}
			}
		}

		private class FilterCache
		{
			public Attribute[] Attributes;
			public PropertyDescriptorCollection FilteredProperties;

			/// <summary>
			/// Matches only when both arrays have the same length and each attribute matches the
			/// one at the same position, so the same filter given in another order misses the
			/// cache.
			/// </summary>
			public Boolean IsValid( Attribute[] other )
			{
				if ( other == null || Attributes == null )
					return false;

				if ( Attributes.Length != other.Length )
					return false;

				for ( Int32 i = 0 ; i < other.Length ; i++ )
				{
					if ( !Attributes[ i ].Match( other[ i ] ) )
						return false;
				}
				return true;
			}
		}

		private class ExpandablePropertiesTypeDescriptor : CustomTypeDescriptor
		{
			private Type _objectType;

			private ExpandablePropertiesTypeDescriptionProvider _provider;

			// constructor

			public ExpandablePropertiesTypeDescriptor(
				ExpandablePropertiesTypeDescriptionProvider provider ,
				ICustomTypeDescriptor descriptor ,
				Type objectType )
				: base( descriptor )
			{
				if ( provider == null )
					throw new ArgumentNullException( "provider" );

				if ( descriptor == null )
					throw new ArgumentNullException( "descriptor" );

				if ( objectType == null )
					throw new ArgumentNullException( "objectType" );

				_objectType = objectType;

				_provider = provider;
			}

			public override PropertyDescriptorCollection GetProperties()
			{
				return GetProperties( null );
			}

			public override PropertyDescriptorCollection GetProperties( Attribute[] attributes )
			{
				// Test if we can use the filter to get the results
				bool useFilter = ( attributes != null ) && ( attributes.Length > 0 );

				FilterCache cachedValues = _provider._filterCache;

				// Test if we already filtered this, in which case return the cached FilterCache
				if ( useFilter && cachedValues != null && cachedValues.IsValid( attributes ) )
				{
					return cachedValues.FilteredProperties;
				}

				// If no filter cache and prop is not null, return it
				if ( ( !useFilter ) && _provider._propCache != null )
				{
					return _provider._propCache;
				}
				// Properties come from the public properties of the object type, not the instance,
				// so a cached list stays valid for every later call.
				PropertyDescriptorCollection props = new PropertyDescriptorCollection( null );

				// use reflection to get the properties
				System.Reflection.PropertyInfo[] propinfos = _objectType.GetProperties();
				foreach ( System.Reflection.PropertyInfo p in propinfos )
				{
					System.Reflection.PropertyInfo[] Sub_propinfos = p.PropertyType.GetProperties();
					// create the descriptor
					PropertyDescriptor prop = null;
					// A property is expandable when its type is not an array, pointer or by-ref
					// type and has public properties of its own, so an int[] property gets a plain
					// descriptor even though arrays expose Length.
					if ( !p.PropertyType.HasElementType && ( Sub_propinfos.Length > 0 ) )
						prop = new ExpandabPropertyDescriptor( p );
					else
						prop = new DefaultPropertyDescriptor( p );

					// With a filter, a property is kept only when its attributes contain every
					// attribute of the filter.
					if ( !useFilter || prop.Attributes.Contains( attributes ) )
						props.Add( prop );
				}

				// The result is stored so the next identical request returns this same collection
				// object.
				if ( !useFilter )
					_provider._propCache = props;
				else
				{
					FilterCache newCache = new FilterCache();
					newCache.FilteredProperties = props;
					newCache.Attributes = attributes;
					_provider._filterCache = newCache;
				}
				return props;
			}
		}

		[System.Diagnostics.Conditional( "DEBUG" )]
		private static void DumpAttributes( System.Reflection.PropertyInfo p , Attribute[] a )
		{
			String sInfo =
				String.Format(
						"\nACCESS: {0}" ,
						p.PropertyType.IsPublic ? "public" : "private" );
			foreach ( Attribute at in a )
				;
		}
	}

	#region AssemblyNameResolver

	public class AssemblyNameResolver
	{
		/// <summary>
		/// Keeps each type's assembly-qualified name for reuse; a null type resolves to an empty
		/// string and is not stored.
		/// </summary>
		static Dictionary<Type , string> typeAssemblyNames = new Dictionary<Type , string>();

		public static string Resolve( Type t )
		{
			String value = string.Empty;
			if ( t == null )
				return string.Empty;
			if ( !typeAssemblyNames.TryGetValue( t , out value ) )
			{
				value = t.AssemblyQualifiedName;
				typeAssemblyNames.Add( t , value );
			}
			return value;
		}
	}
	#endregion

	/// <summary>
	/// Run-time description of one property, with type, editor and converter held as type names;
	/// every constructor leads to the six-argument text form, which throws when the name is null or
	/// empty.
	/// </summary>
	public class PropertySpec
	{
		/// <summary>
		/// Null until Attributes is assigned or ReadOnly is set, and ReadOnly reads and writes its
		/// flag in this array.
		/// </summary>
		private System.Attribute[] attributes;

		private string category;

		private object defaultValue;

		private string description;

		private string editor;

		private string name;

		private string type;

		private string typeConverter;

		/// <summary>
		/// Empty unless set through the six-argument constructor or through KeyName.
		/// </summary>
		private String keyname;


		public PropertySpec( string name , string type )
			: this( name , type , null , null , null , string.Empty )
		{ }

		public PropertySpec( string name , Type type )
			: this( name , AssemblyNameResolver.Resolve( type ) , null , null , null , string.Empty )
		{ }

		public PropertySpec( string name , string type , string category )
			: this( name , type , category , null , null , string.Empty )
		{ }

		public PropertySpec( string name , Type type , string category )
			: this( name , AssemblyNameResolver.Resolve( type ) , category , null , null , string.Empty )
		{ }

		public PropertySpec( string name , string type , string category , string description )
			: this( name , type , category , description , null , string.Empty )
		{ }

		public PropertySpec( string name , Type type , string category , string description )
			: this( name , AssemblyNameResolver.Resolve( type ) , category , description , null , string.Empty )
		{ }

		public PropertySpec( string name , string type , string category , string description , object defaultValue , string keyname )
		{
			if ( String.IsNullOrEmpty( name ) )
			{
				throw new Exception( "DEV name property NULL" );
			}
			this.name = name;
			this.keyname = keyname;
			this.type = type;
			this.category = category;
			this.description = description;
			this.defaultValue = defaultValue;
			this.attributes = null;
		}

		public PropertySpec( string name , Type type , string category , string description , object defaultValue )
			: this( name , AssemblyNameResolver.Resolve( type ) , category , description , defaultValue , string.Empty )
		{ }

		/// <summary>
		/// Chains with an empty key name and then stores the editor and converter names.
		/// </summary>
		public PropertySpec( string name , string type , string category , string description , object defaultValue , string editor , string typeConverter )
			: this( name , type , category , description , defaultValue , string.Empty )
		{
			this.editor = editor;
			this.typeConverter = typeConverter;
		}

		public PropertySpec( string name , Type type , string category , string description , object defaultValue , string editor , string typeConverter )
			: this( name , AssemblyNameResolver.Resolve( type ) , category , description , defaultValue , editor , typeConverter )
		{ }

		public PropertySpec( string name , string type , string category , string description , object defaultValue , Type editor , string typeConverter )
			: this( name , type , category , description , defaultValue , editor.AssemblyQualifiedName , typeConverter )
		{ }

		public PropertySpec( string name , Type type , string category , string description , object defaultValue , Type editor , string typeConverter )
			: this( name , AssemblyNameResolver.Resolve( type ) , category , description , defaultValue , AssemblyNameResolver.Resolve( editor ) , typeConverter )
		{ }

		public PropertySpec( string name , string type , string category , string description , object defaultValue , string editor , Type typeConverter )
			: this( name , type , category , description , defaultValue , editor , AssemblyNameResolver.Resolve( typeConverter ) )
		{ }

		public PropertySpec( string name , Type type , string category , string description , object defaultValue , string editor , Type typeConverter )
			: this( name , AssemblyNameResolver.Resolve( type ) , category , description , defaultValue , editor , AssemblyNameResolver.Resolve( typeConverter ) )
		{ }

		public PropertySpec( string name , string type , string category , string description , object defaultValue , Type editor , Type typeConverter )
			: this( name , type , category , description , defaultValue , AssemblyNameResolver.Resolve( editor ) , AssemblyNameResolver.Resolve( typeConverter ) )
		{ }

		public PropertySpec( string name , Type type , string category , string description , object defaultValue , Type editor , Type typeConverter )
			: this( name , AssemblyNameResolver.Resolve( type ) , category , description , defaultValue , AssemblyNameResolver.Resolve( editor ) , AssemblyNameResolver.Resolve( typeConverter ) )
		{ }

		public System.Attribute[] Attributes
		{
			get { return this.attributes; }
			set { this.attributes = value; }
		}

		/// <summary>
		/// Indica que la propiedad se puede modificar. Si no tiene editor y no tiene converter, es como pasar ReadOnly a false
		/// </summary>
		public bool Enable
		{
			// With ReadOnlyAttribute(true) and no editor or converter, Enable is false; giving it
			// an editor name makes it true again without changing ReadOnly.
			get { return ( !ReadOnly || !String.IsNullOrEmpty( editor ) || !String.IsNullOrEmpty( typeConverter ) ); }
			// Disabling also drops the editor and converter names, so Enable then reads false,
			// while enabling only clears ReadOnly and restores neither name.
			set { ReadOnly = !value; if ( !value ) { typeConverter = null; editor = null; } }
		}

		/// <summary>
		/// Indica que no se puede modificar la propiedad. Si tiene editor o tiene converter, va a poder seguir interaccionando
		/// </summary>
		public bool ReadOnly
		{
			// The first ReadOnlyAttribute in the array decides; no array or no such attribute
			// means the property is not read-only.
			get
			{
				if ( attributes == null )
					return false;
				for ( int i = 0 ; i < attributes.Length ; i++ )
				{
					if ( attributes[ i ] as ReadOnlyAttribute != null )
					{
						return ( attributes[ i ] as ReadOnlyAttribute ).IsReadOnly;
					}
				}
				return false;
			}
			set
			{
				// An existing ReadOnlyAttribute is replaced inside the same array object that
				// Attributes returns, so anyone holding that array sees the change; otherwise a
				// new array with the flag appended is assigned.
				if ( attributes != null )
				{
					for ( int i = 0 ; i < attributes.Length ; i++ )
					{
						if ( attributes[ i ] as ReadOnlyAttribute != null )
						{
							attributes[ i ] = new ReadOnlyAttribute( value );
							return;
						}
					}
					List<Attribute> temp = new List<Attribute>( attributes );
					if ( value )
						temp.Add( ReadOnlyAttribute.Yes );
					else
						temp.Add( ReadOnlyAttribute.No );
					attributes = temp.ToArray();
					
				}
				else
				{
					this.attributes = new Attribute[] { new ReadOnlyAttribute( value ) };
				}
			}
		}

		public string Category
		{
			get { return this.category; }
			set { this.category = value; }
		}

		public string ConverterTypeName
		{
			get { return this.typeConverter; }
			set { this.typeConverter = value; }
		}

		public object DefaultValue
		{
			get { return this.defaultValue; }
			set { this.defaultValue = value; }
		}

		public string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		public string EditorTypeName
		{
			get { return this.editor; }
			set { this.editor = value; }
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public string TypeName
		{
			get { return this.type; }
			set { this.type = value; }
		}

		public String KeyName
		{
			get { return this.keyname; }
			set { this.keyname = value; }
		}

		object mLastValueReaded = null;
		/// <summary>
		/// ultimo valor leido asociado a esta propiedad
		/// </summary>
		public object LastValueReaded
		{
			get { return mLastValueReaded; }
			set { mLastValueReaded = value; }
		}
	}
}
