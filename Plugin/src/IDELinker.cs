/*
 * Reads an XML plugin descriptor and injects the controls, image lists, menus, toolbars, documents
 * and event bindings it declares into a GUI engine workbench. An instance comes either from the
 * configuration system through Create, which parses the section into the descriptor, or is built
 * directly with Descriptor set by hand. Plugin, GuiEngine and optionally Dictionary are then set,
 * and linkToIDE is called. linkToIDE builds the localizer, translates the descriptor, resolves the
 * graphics base path, and then walks the Components, Events and Logic sections in that order.
 * Every component is registered under a dotted key of the form context.name, and later steps find
 * earlier ones by that key, so an image list must be registered before anything that names it.
 */
using System;
using System.Configuration;

using System.Xml;
using System.Xml.XPath;
using ObjectStore;
using ObjectStore.configuration;
using ObjectStore.factory;
using ObjectStore.xml;
using ObjectStore.dictionary;
using ObjectStore.pluginbase;
using GUIEngine.WorkBench;
using System.Drawing;
using System.IO;
using GUIEngine;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.MenuContainer;
using System.Collections.Generic;

namespace Plugin
{
	/// <summary>
	/// Implements IConfigurationSectionHandler so that a section of the application configuration
	/// file yields a linker that already holds the parsed descriptor.
	/// </summary>
	public class IDELinker : IConfigurationSectionHandler
	{
		#region Constants de constructor
		/// <summary>
		/// Element names, attribute names and attribute values looked up in the descriptor.
		/// NodeName tests and string switches compare them ordinally and case-sensitively. The one
		/// exception is the IDEComponents root test in linkToIDE, which ignores case.
		/// </summary>
		public const string SECTION_GLOBAL_IDE = "GLOBAL";
		public const string SECTION_APPLICATION = "ApplicationData";
		public const string SECTION_IDECOMPONENTS = "IDEComponents";
		public const string SECTION_DICTIONARY = "dictionary";
		
		/// <summary>
		/// Child sections of IDEComponents; linkToIDE visits them as Components, then Events, then
		/// Logic, whatever their order in the file.
		/// </summary>
		public const string SECTION_IDECOMPONENTS_COMPONENTS = "Components";
		public const string SECTION_IDECOMPONENTS_EVENTS = "Events";
		public const string SECTION_IDECOMPONENTS_LOGIC = "Logic";
		
		// Event Declaration
		public const string SECTION_EVENTS_ITEM =  "PluginEvent";
		/// <summary>
		/// Attributes of each PluginEvent element read by AddEvents; the Name attribute together
		/// with Context forms the key of the control whose event is bound.
		/// </summary>
		public const string SECTION_EVENTS_EVENT = "Event";
		public const string SECTION_EVENTS_METHOD = "Method";
		public const string SECTION_EVENTS_CONTROL = "Name";
		
		// components configuration
		public const string COMPONENTS_SECT_CONTROLS = "Controls";
		/// <summary>
		/// Subsections of Components; GraphicsBasePath is read as an attribute of the IDEComponents
		/// element itself, not of Components.
		/// </summary>
		public const string COMPONENTS_SECT_MENUS = "Menus";
		public const string COMPONENTS_SECT_DOCUMENTS = "Documents";
		public const string GENERIC_IDE_GRAPHICSBASEPATH = "GraphicsBasePath";
		
		// generics
		public const string GENERIC_IDE_ITEM = "item";
		/// <summary>
		/// Attributes shared by control, menu and document items: Type selects the builder, Name
		/// and Context build the registration key, Text is localized for display, and configuration
		/// holds the type-specific content.
		/// </summary>
		public const string GENERIC_IDE_ITEM_CONTEXT = "Context";
		public const string GENERIC_IDE_ITEM_TYPE = "Type";
		public const string GENERIC_IDE_ITEM_NAME = "Name";
		public const string GENERIC_IDE_ITEM_TEXT = "Text";
		public const string GENERIC_IDE_ITEM_CONF = "configuration";
		public const string GENERIC_IDE_ITEM_CONF_IML = "imagelist";
		/// <summary>
		/// An item with this Name inside a control's configuration supplies that control's own
		/// image through its imagekey; list and group-bar builders skip such items so they do not
		/// become entries.
		/// </summary>
		public const string GENERIC_IDE_ITEM_DOCKIMAGE = "dockimage";
		
		// controls
		public const string IDE_CONTROLS_AUX = "Auxiliary";
		public const string IDE_CONTROLS_STD = "Standard";
		
		/// <summary>
		/// When a control item carries this attribute, AddControls asks the named plugin for the
		/// control instance instead of building it from configuration.
		/// </summary>
		public const string IDE_CONTROLS_PLUGINREFERENCE = "PluginReference";

		// image list
		public const string IDE_CTRL_IMGLIST_SIZEX = "sizex";
		public const string IDE_CTRL_IMGLIST_SIZEY = "sizey";
		public const string IDE_CTRL_IMGLIST_BASEPATH = "basepath";
		public const string IDE_CTRL_IMGLIST_CONTENTTYPE = "contenttype";
		public const string IDE_CTRL_IMGLIST_ITEM = "image";
		public const string IDE_CTRL_IMGLIST_FILE = "file";
		public const string IDE_CTRL_IMGLIST_ICON = "icon";
		public const string IDE_CTRL_IMGLIST_BITM = "bitmap";
		public const string IDE_CTRL_IMGLIST_GIF = "gif";
		/// <summary>
		/// all is honoured only in list mode, without basepath; AddImage then chooses the loader
		/// per file from its extension.
		/// </summary>
		public const string IDE_CTRL_IMGLIST_ALL= "all";
		public const string IDE_CTRL_IMGLIST_KEY = "key";

		// treeview
		public const string IDE_CTRL_TREEV_ATT_NAME = "name";
		public const string IDE_CTRL_TREEV_ATT_IMGIDX = "imageindex";
		public const string IDE_CTRL_TREEV_ITEM = "item";

		// listview
		public const string IDE_CTRL_LISTV_ATT_NAME = "name";
		public const string IDE_CTRL_LISTV_ATT_IMGIDX = "imageindex";
		public const string IDE_CTRL_LISTV_ITEM = "item";
		
		// grupbar
		public const string IDE_CTRL_GRP_ATT_NAME = "name";
		public const string IDE_CTRL_GRP_ATT_IMGIDX = "imageindex";
		public const string IDE_CTRL_GRP_ATT_ITEM = "item";
		public const string IDE_CTRL_GRP_ATT_ELEMENT = "subitem";
		public const string IDE_CTRL_GRP_ATT_INDEX = "index";

		// menu / toobar configuration

		// toolbar items
		public const string IDE_MENU_TLB_ITEM = "item";
		/// <summary>
		/// parentcontext replaces the menu's Context as the prefix of an item key, so an item can
		/// be keyed under another context, for example to attach it below an entry owned by another
		/// plugin.
		/// </summary>
		public const string IDE_MENU_TLB_ITEM_ATT_PCTX = "parentcontext";
		public const string IDE_MENU_TLB_ITEM_ATT_NAME = "name";
		public const string IDE_MENU_TLB_ITEM_ATT_IMGIDX = "imageindex";
		/// <summary>
		/// In every menu, toolbar and dock-image path, imagekey takes precedence over imageindex
		/// when both are present.
		/// </summary>
		public const string IDE_MENU_TLB_ITEM_ATT_IMGKEY = "imagekey";
		public const string IDE_MENU_TLB_ITEM_ATT_TEXT = "text";
		public const string IDE_MENU_TLB_ITEM_ATT_TOLLTIP = "tooltip";
		public const string IDE_MENU_TLB_ITEM_ATT_ENABLED = "enabled";
		public const string IDE_MENU_TLB_ITEM_ATT_CHECKED = "checked";
		
		// toolbar separator
		public const string IDE_MENU_TLB_SEPARATOR = "separator";
		/// <summary>
		/// The firstitem value of a separator is passed to AddSeparator as raw text, without
		/// parsing.
		/// </summary>
		public const string IDE_MENU_TLB_SEPARATOR_ATT = "firstitem";
		
		// toolbar combo
		public const string IDE_MENU_TLB_COMBOBOX = "combo";
		/// <summary>
		/// Combo options: editable goes through ItemEnable, simplelist is a separated list of
		/// choices, and minwidth is an integer that defaults to 100 when it is not numeric.
		/// </summary>
		public const string IDE_MENU_TLB_COMBO_EDITABLE = "editable";
		public const string IDE_MENU_TLB_COMBO_SIMPLELIST = "simplelist";
		public const string IDE_MENU_TLB_COMBO_MINWIDTH = "minwidth";
		
		// toolbar dropdownbutton
		public const string IDE_MENU_TLB_DROPDOWN = "dropdown";

		// menu bar 
		public const string IDE_MENU_MNB_NODE = "node";
		public const string IDE_MENU_MNB_ITEM = "item";
		public const string IDE_MENU_MNB_ITEM_ATT_PCTX = "parentcontext";
		public const string IDE_MENU_MNB_ITEM_ATT_NAME = "name";
		public const string IDE_MENU_MNB_ITEM_ATT_IMGIDX = "imageindex";
		/// <summary>
		/// shortcut and shortcuttxt are passed together to the menu bar as a two-element array, in
		/// that order.
		/// </summary>
		public const string IDE_MENU_MNB_ITEM_ATT_SHORTC = "shortcut";
		public const string IDE_MENU_MNB_ITEM_ATT_SHORTCTXT = "shortcuttxt";
		public const string IDE_MENU_MNB_ITEM_ATT_TEXT = "text";
		public const string IDE_MENU_MNB_ITEM_ATT_ENABLED = "enabled";
		public const string IDE_MENU_MNB_ITEM_ATT_CHECKED = "checked";

		// menu bar separator
		public const string IDE_MENU_MNB_SEPARATOR = "separator";
		public const string IDE_MENU_MNB_SEPARATOR_ATT = "firstitem";
		
		// menu bar mdilist
		public const string IDE_MENU_MNB_MDILIST = "mdilist";
		public const string IDE_MENU_MNB_MDILIST_NAME = "name";
		public const string IDE_MENU_MNB_MDILIST_TEXT = "text";

		// popup menu
		public const string IDE_MENU_PPM_NODE = "node";
		public const string IDE_MENU_PPM_ITEM = "item";
		public const string IDE_MENU_PPM_ITEM_ATT_PCTX = "parentcontext";
		public const string IDE_MENU_PPM_ITEM_ATT_NAME = "name";
		public const string IDE_MENU_PPM_ITEM_ATT_IMGIDX = "imageindex";
		public const string IDE_MENU_PPM_ITEM_ATT_TEXT =  "text";
		public const string IDE_MENU_PPM_ITEM_ATT_ENABLED ="enabled";
		public const string IDE_MENU_PPM_ITEM_ATT_CHECKED = "checked";
		
		// popup menu separator 
		public const string IDE_MENU_PPM_SEPARATOR = "separator";
		public const string IDE_MENU_PPM_SEPARATOR_ATT = "firstitem";

		// basepaths
		public const string BASEPATH_PLUGIN = "%PLUGINBASE%";

		#endregion
		#region CS Fields

		/// <summary>
		/// When this is null, linkToIDE still sets up localization and translation but registers no
		/// component.
		/// </summary>
		IGUIEngine m_oGUIEngine;
		/// <summary>
		/// Prefix of control, document, toolbar and popup keys; assigning Plugin overwrites it with
		/// the plugin's Name.
		/// </summary>
		private string m_sContextName = string.Empty;
		private IPluginInterface m_oPlugin;
		/// <summary>
		/// The root may be the IDEComponents element itself or an element that has IDEComponents as
		/// a child.
		/// </summary>
		private IXMLNode m_oDescriptor; // descriptor del plugin
		/// <summary>
		/// Folder that image files and image-list folders are combined with. It stays empty when
		/// the descriptor has no GraphicsBasePath, and Path.GetFullPath then resolves image paths
		/// against the process working directory.
		/// </summary>
		private string GraphicsBasePath = string.Empty;
		/// <summary>
		/// Filled by the first ProcessBasePath call that resolves %PLUGINBASE%; every later call
		/// with that prefix returns this cached value, whatever suffix it carries.
		/// </summary>
		private string pluginBasePath = string.Empty;

		/// <summary>
		/// Created in linkToIDE and used by every builder for display text, so no builder may run
		/// before linkToIDE has set it.
		/// </summary>
		private LocalizationUtil oLocUtil;
		private string m_sLanguage = string.Empty;

		/// <summary>
		/// Once set to true it is never reset, so a language given on any earlier call keeps
		/// translation search enabled.
		/// </summary>
		private bool m_bHasSpecifiedLanguage;

		/// <summary>
		/// Optional; when present it translates the descriptor and can veto translation search
		/// through SearchTranslation.
		/// </summary>
		private LocalizedDictionary m_oDictionary = null;
		
		/// <summary>
		/// Parses with short.TryParse and returns defaultOnError for null, empty, non-numeric or
		/// out-of-range text; for example "40000" exceeds 32767 and yields the default.
		/// </summary>
		private short ToShort(string input, short defaultOnError)
		{
			short result = 0;
			if(!short.TryParse(input, out result))
			{
				result =  defaultOnError;
			}
			return result;
		}
		
		/// <summary>
		/// Same rule for int; for example ToInt("abc", 1) returns 1, while ToInt(" 16 ", 1) returns
		/// 16 because the integer style allows surrounding spaces.
		/// </summary>
		private int ToInt(string input, int defaultOnError)
		{
			int result = 0;
			if(!int.TryParse(input, out result))
			{
				result =  defaultOnError;
			}
			return result;
		}
		
		/// <summary>
		/// bool.TryParse accepts only true or false, case-insensitively and ignoring surrounding
		/// spaces; text such as "1", "yes" or "no" falls back to defaultOnError.
		/// </summary>
		private bool ToBool(string input, bool defaultOnError)
		{
			bool result = true;
			if(!bool.TryParse(input, out result))
			{
				result =  defaultOnError;
			}
			return result;
		}
		#endregion CS Fields

		/// <summary>
		/// Parameterless, as the configuration system requires in order to instantiate a section
		/// handler.
		/// </summary>
		public IDELinker()
		{
		}

		#region Public Section
		/// <summary>
		/// Contexto asociado
		/// </summary>
		public string Context
		{
			get
			{
				return m_sContextName;
			}
			set
			{
				m_sContextName = value;
			}
		}

		/// <summary>
		/// Write-only; it must be set before linkToIDE to take part in translation.
		/// </summary>
		public LocalizedDictionary Dictionary
		{

			set
			{
				m_oDictionary = value;
			}
		}

		/// <summary>
		/// Plugin al que asocio este descriptor
		/// </summary>
		public IPluginInterface Plugin
		{
			get
			{
				return m_oPlugin;
			}
			// Assigning a plugin also replaces Context with the plugin's Name, so a Context set
			// earlier is lost; a null value throws, because Name is read straight away.
			set
			{
				m_oPlugin = value;
				this.Context = m_oPlugin.Name;
			}
		}

		/// <summary>
		/// Gui del main que me inyecta las cosas en su interfaz.
		/// </summary>
		public IGUIEngine GuiEngine
		{
			get
			{
				return m_oGUIEngine;
			}
			set
			{
				m_oGUIEngine = value;
			}
		}

		/// <summary>
		/// Plugin Descriptor
		/// </summary>
		public IXMLNode Descriptor
		{
			// Replaces any descriptor parsed earlier by Create.
			set
			{
				m_oDescriptor = value;
			}
		}
		#endregion Public Section

		#region  Config handler
		/// <summary>
		/// Obtains an IXMLNodeFactory from ObjectCreator using the factory properties of
		/// GlobalConfiguration, then parses the section into the descriptor. It returns this
		/// instance as the section object; parent and configContext are not used.
		/// </summary>
		public object Create(object parent, object configContext, XmlNode section)
		{
			this.m_oDescriptor = (ObjectCreator.createObjectFromProperty(GlobalConfiguration.IMPL_XMLFACTORY, GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY) as IXMLNodeFactory).parseFromNode(section, false);
			return this;
		}
		#endregion


		/// <summary>
		/// Main entry point, called after Plugin, GuiEngine and Descriptor are set; sLanguage must
		/// not be null, since it is trimmed before any test.
		/// </summary>
		public void linkToIDE(string sLanguage)
		{
			// A blank argument keeps the language of an earlier call, so a repeated call with ""
			// reuses the language given before.
			if(!sLanguage.Trim().Equals(string.Empty))
			{
				this.m_sLanguage = sLanguage;
			}
			if(!this.m_sLanguage.Trim().Equals(string.Empty))
			{
				this.m_bHasSpecifiedLanguage = true;
			}
			// Translation search is on only when a language is known and, if a dictionary exists,
			// its SearchTranslation allows it. For example, language "es" with no dictionary gives
			// true, while an empty language gives false whatever the dictionary says.
			this.oLocUtil = new LocalizationUtil(this.m_sLanguage, this.m_bHasSpecifiedLanguage && ((m_oDictionary != null)?m_oDictionary.SearchTranslation:true));
			
			// The descriptor is replaced by the result, so a second linkToIDE call starts from the
			// already translated tree.
			if(m_oDictionary != null)
				m_oDescriptor = m_oDictionary.TranslateXML(m_sLanguage, this.m_oDescriptor);
			

			if(m_oGUIEngine != null && m_oDescriptor != null)
			{
				// Accepts IDEComponents as the root, matched case-insensitively, or as a direct
				// child of the root; with neither, nothing is registered.
				IXMLNode config = (this.m_oDescriptor.NodeName.Equals(IDELinker.SECTION_IDECOMPONENTS, StringComparison.OrdinalIgnoreCase)?this.m_oDescriptor:this.m_oDescriptor.getNode(SECTION_IDECOMPONENTS));

				if(config != null)
				{
					if(config.hasAttribute(GENERIC_IDE_GRAPHICSBASEPATH))
					{
						// The %PLUGINBASE% prefix is resolved first, and a result that is still
						// relative is anchored at the application startup folder. For example,
						// "images" becomes Path.Combine(ApplicationStartup, "images"), and an
						// empty result becomes the startup folder itself.
						this.GraphicsBasePath = this.ProcessBasePath(config.getAttribute(GENERIC_IDE_GRAPHICSBASEPATH));
					
						if(!Path.IsPathRooted(this.GraphicsBasePath))
						{
							this.GraphicsBasePath = Path.Combine(ManifestFile.ApplicationStartup, this.GraphicsBasePath);
						}
					}
					
					
					// Components are registered before events are bound, and each binding names
					// its control by the same context.name key used at registration.
					IXMLNode oComponents = config.getNode(IDELinker.SECTION_IDECOMPONENTS_COMPONENTS);

					if(oComponents != null)
						this.AddComponents(oComponents);

					IXMLNode oEvents = config.getNode(IDELinker.SECTION_IDECOMPONENTS_EVENTS);

					if(oEvents != null)
						this.AddEvents(oEvents);

					IXMLNode oLogic = config.getNode(IDELinker.SECTION_IDECOMPONENTS_LOGIC);

					if(oLogic != null)
						this.AddLogic(oLogic);
				}
			}
		}

		#region Components

		/// <summary>
		/// The processing order is fixed whatever the document order: auxiliary controls, then
		/// menus, then standard controls, then documents. Menus and standard controls that name an
		/// image list find it only if it was registered earlier, for example under Auxiliary.
		/// </summary>
		private void AddComponents(IXMLNode oComponents)
		{

			// The first hasNode test guards the chained getNode on Controls, so a Components
			// section without Controls is skipped safely.
			if(oComponents.hasNode(COMPONENTS_SECT_CONTROLS) && oComponents.getNode(COMPONENTS_SECT_CONTROLS).hasNode(IDELinker.IDE_CONTROLS_AUX))	
				AddControls(oComponents.getNode(COMPONENTS_SECT_CONTROLS).getNode(IDELinker.IDE_CONTROLS_AUX));

			if(oComponents.hasNode(COMPONENTS_SECT_MENUS))
				AddMenus(oComponents.getNode(COMPONENTS_SECT_MENUS));

			if(oComponents.hasNode(COMPONENTS_SECT_CONTROLS) && oComponents.getNode(COMPONENTS_SECT_CONTROLS).hasNode(IDELinker.IDE_CONTROLS_STD))
				AddControls(oComponents.getNode(COMPONENTS_SECT_CONTROLS).getNode(IDELinker.IDE_CONTROLS_STD));

			// Las gestiono al final por ser posibles requisitos de recovery para el resto de contenidos.
			if(oComponents.hasNode(COMPONENTS_SECT_DOCUMENTS))
				AddDocuments(oComponents.getNode(COMPONENTS_SECT_DOCUMENTS));
		}

		/// <summary>
		/// Returns basePath unchanged unless it begins with %PLUGINBASE%, compared
		/// case-insensitively. The prefix is then replaced by plain concatenation with the
		/// manifest's absolute path, found by the plugin's Name, so "%PLUGINBASE%\gfx" with
		/// manifest path "C:\p" becomes "C:\p\gfx" and the separator must come from the suffix.
		/// With no Plugin the raw text is returned; when the lookup fails the still empty cache is
		/// returned.
		/// </summary>
		private string ProcessBasePath(string basePath)
		{
			if(basePath.StartsWith(IDELinker.BASEPATH_PLUGIN, StringComparison.OrdinalIgnoreCase))
			{
				// Cache hit: the suffix passed in this call is ignored.
				if(! this.pluginBasePath.Equals(string.Empty))
				{
					return this.pluginBasePath;
				}
				else
				{
					if(m_oPlugin != null)
					{
						PluginTypes.AvailablePlugin data = m_oPlugin.PluginManager.AvailablePlugins.Find(m_oPlugin.Name);
						
						if(data != null)
							pluginBasePath = data.InternalManifestFile.PathAbsolute + basePath.Substring(IDELinker.BASEPATH_PLUGIN.Length);	
						
						return this.pluginBasePath;
					}
					return basePath;
				}
			}
			else
				return basePath;
		}
		
		private void AddControls(IXMLNode oControls)
		{
			if(oControls != null)
			{
				// Only direct children named item are handled; other elements are skipped.
				for(int i = 0; i < oControls.size(); i++)
				{
				
					if(oControls.getNode(i).NodeName.Equals(GENERIC_IDE_ITEM))
					{
						XMLDinamicNode itemControl = oControls.getNode(i) as XMLDinamicNode;
						string pluginRef = itemControl.getAttribute(IDELinker.IDE_CONTROLS_PLUGINREFERENCE);
					
						// The control instance comes from another plugin of the same manager,
						// which must be an AbstractPlugin, and the Type attribute is passed to it.
						// The key uses this plugin's Name rather than Context, for example
						// "Db.Grid" for Name "Grid".
						if(!string.IsNullOrEmpty(pluginRef))
						{
							AbstractPlugin DynPlugin = this.Plugin.PluginManager.GetPlugin(pluginRef) as AbstractPlugin;
							
							String sType = itemControl.getAttribute(GENERIC_IDE_ITEM_TYPE);
							// A missing or non-numeric Type is passed to the other plugin as 0.
							int controlType = ToInt(sType, 0);
							
							IControlItem oControl = DynPlugin.GetControlInstance(controlType);
							
							string key = itemControl.getAttribute("Name");
							key = this.Plugin.Name + "." + key;
							
							this.GuiEngine.WorkBench.ControlContainer.Add(key, this.Plugin.Name, (short) controlType, oControl);
						}
						else
						{
							// Without a plugin reference, the control is built from its own
							// configuration according to its Type.
							AddControl(itemControl);
						}
					}
			
				}
			}
		}
		
		/// <summary>
		/// Registers a control under its dotted key and returns that key, so the type-specific
		/// builders can search the container for the created control and fill it. An existing key
		/// is not added again, so a duplicate item keeps the first control, and its caller still
		/// applies the new configuration to that control.
		/// </summary>
		private string AddControl_Generic(IXMLNode oNode)
		{
			string strContext = string.Empty;
			
			// The linker's Context wins whenever it is non-empty, and the item's Context attribute
			// applies only otherwise. For example, Context "Db" with Name "Tree" gives "Db.Tree",
			// an empty Context with attribute "Main" gives "Main.Tree", and neither gives ".Tree".
			if(! String.IsNullOrEmpty(m_sContextName))
			{
				strContext = m_sContextName + "." + oNode.getAttribute("Name");
			}
			else if(oNode.hasAttribute(GENERIC_IDE_ITEM_CONTEXT))
			{
				strContext = oNode.getAttribute(GENERIC_IDE_ITEM_CONTEXT) + "." + oNode.getAttribute("Name");
			}
			else
			{
				strContext = m_sContextName + "." + oNode.getAttribute("Name");
			}
			
			// Compruebo si hay configuracion pertinente para lanzar antes de incluir el objeto
			IXMLNode oConfiguration = oNode.getNode(GENERIC_IDE_ITEM_CONF);
			
			string imlKey = null;
			string imlName = null;
			IImage itemImage = null;
			
			// Dock image: the configuration must name an imagelist and contain an item whose Name
			// is dockimage. That item's imagekey is looked up in the named list, which must
			// already be registered.
			if(oConfiguration != null)
			{
				imlName = oConfiguration.getAttribute(GENERIC_IDE_ITEM_CONF_IML);
				
				if(imlName != null)
				{
					IXMLNode imageNode = null;
					// An exception while fetching the item leaves imageNode null, and the control
					// is then registered without an image.
					try{
						if(oConfiguration.hasNodes())
						{
							imageNode = oConfiguration.getNode(GENERIC_IDE_ITEM);
						}
					}
					catch(Exception)
					{
						// no tiene item asociado de tipo dock
					}
					if(imageNode != null)
					{
						string nameValue = imageNode.getAttribute("Name");
						
						if(nameValue == GENERIC_IDE_ITEM_DOCKIMAGE)
						{
							imlKey = imageNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY);
						}
					}
				}
				
				if(imlName != null && imlKey != null)
				{
					IControlItem_ImageList containerControl = this.m_oGUIEngine.WorkBench.ControlContainer.Search(imlName) as IControlItem_ImageList;					
				
					if(containerControl != null)
					{
						itemImage = containerControl.GetImageFromKey(imlKey);
					}
				}
			}
			
			// The display text is localized from the Text attribute, and a missing or invalid Type
			// is registered as 0.
			if(this.m_oGUIEngine.WorkBench.ControlContainer.Search(strContext) == null)
			{
				short myType = ToShort(oNode.getAttribute(GENERIC_IDE_ITEM_TYPE), 0);
				
				if(itemImage != null)
					this.m_oGUIEngine.WorkBench.ControlContainer.Add(strContext, oLocUtil.getLocalizedText(oNode, GENERIC_IDE_ITEM_TEXT), 
					                                             	 oNode.getAttribute(GENERIC_IDE_ITEM_CONTEXT), myType, itemImage);
				else
					this.m_oGUIEngine.WorkBench.ControlContainer.Add(strContext, oLocUtil.getLocalizedText(oNode, GENERIC_IDE_ITEM_TEXT), oNode.getAttribute(GENERIC_IDE_ITEM_CONTEXT), myType);					                                             	
			}
			return strContext;
		}

		private void AddControl(IXMLNode oComponent)
		{
			
			// Dispatch on Type: 1 tree view, 2 list view, 3 and 14 group panel, 4 image list, 5
			// property grid, 11 status strip. The value 9, the fallback 0 for missing or invalid
			// text, and every other number take the generic path.
			string oType = oComponent.getAttribute(GENERIC_IDE_ITEM_TYPE);
			short sType = ToShort(oType, 0);
			switch(sType)
			{	
				case 1: // treeview
				{
					this.AddControl_Treeview(oComponent);
					break;
				}
				case 2: // listview
				{
					this.AddControl_ListView(oComponent);
					break;
				}
				case 3: // group panel
				{
					this.AddControl_GroupPanel(oComponent);
					break;
				}
				case 4: // image list
				{
					this.AddControl_ImageList(oComponent);
					break;
				}
				case 5: // property grid
				{
					this.AddControl_PropertyGrid(oComponent);
					break;
				}				
				case 9: // generic control
				{
					this.AddControl_Generic(oComponent);
					break;
				}
				case 11: // status strip
				{
					this.AddControl_StatusStrip(oComponent);
					break;
				}
				case 14:
				{
					this.AddControl_GroupPanel(oComponent);
					break;
				}
					
				default: // generic control
				{
					this.AddControl_Generic(oComponent);
					break;
				}
			}
	
		}

		/// <summary>
		/// Registers the image list, then sets its size and loads images when the container returns
		/// an IControlItem_ImageList for the key. Images come from every file of a folder when
		/// basepath is set, or otherwise from the listed children.
		/// </summary>
		private void AddControl_ImageList(IXMLNode oComponent)
		{
			string id = this.AddControl_Generic(oComponent);
			
			IXMLNode oConfiguration = oComponent.getNode(GENERIC_IDE_ITEM_CONF);
			
			if(oConfiguration != null)
			{
				IControlItem_ImageList imgList = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(id)) as IControlItem_ImageList;
			
				if(imgList != null)
				{
					// Missing or invalid sizes become 1; for example, sizex "16" with no sizey
					// gives a size of 16 by 1.
					int sizex = ToInt(oConfiguration.getAttribute(IDE_CTRL_IMGLIST_SIZEX), 1);
					int sizey = ToInt(oConfiguration.getAttribute(IDE_CTRL_IMGLIST_SIZEY), 1);
					String imageBasePath = oConfiguration.getAttribute(IDE_CTRL_IMGLIST_BASEPATH);
					
					imgList.Size = new Size(sizex, sizey);
					
					// basepath is combined with GraphicsBasePath, and a rooted basepath replaces
					// GraphicsBasePath, as Path.Combine does.
					if(!imageBasePath.Equals(string.Empty))
					{
						imageBasePath = Path.Combine(this.GraphicsBasePath, imageBasePath);
						
						// In folder mode only icon, bitmap and gif load anything; all or any other
						// value leaves the list empty.
						switch(oConfiguration.getAttribute(IDE_CTRL_IMGLIST_CONTENTTYPE))
						{
							case IDE_CTRL_IMGLIST_ICON:
							{
								try
								{
									// A missing or unreadable folder, or a failing load, ends the
									// loop silently; images already added stay in the list.
									DirectoryInfo impath = new DirectoryInfo(imageBasePath);
									
									// Files get the keys "0", "1", "2" in the order
									// GetFileSystemInfos returns them; subdirectories are skipped
									// and do not use up a number.
									int i = 0;
									foreach (FileSystemInfo fsi in impath.GetFileSystemInfos())
					                {
					                    string sFile = Path.GetFullPath(Path.Combine(imageBasePath, fsi.Name));
					
					                    if (fsi is FileInfo)
					                    {
					                    	// Every file is loaded as an icon, whatever its
					                    	// extension.
					                    	imgList.AddIcon(sFile, string.Empty + (i++));
					                    }
					                }
								}
								catch(Exception)
								{
									// Directorio inexistente
								}
								break;
							}
							case IDE_CTRL_IMGLIST_BITM:
							{
								try
								{
									// Same numbering and failure rules as the icon case, loading
									// each file as a bitmap.
									DirectoryInfo impath = new DirectoryInfo(imageBasePath);
									
									int i = 0;
									foreach (FileSystemInfo fsi in impath.GetFileSystemInfos())
					                {
					                    string sFile = Path.GetFullPath(Path.Combine(imageBasePath, fsi.Name));
					
					                    if (fsi is FileInfo)
					                    {
					                    	imgList.AddBitmap(sFile, string.Empty + (i++));
					                    }
					                }
								}
								catch(Exception)
								{
									// Directorio inexistente
								}
								
								break;
							}
							case IDE_CTRL_IMGLIST_GIF:
							{
								try
								{
									// Same numbering and failure rules as the icon case, loading
									// each file as a GIF.
									DirectoryInfo impath = new DirectoryInfo(imageBasePath);
									
									int i = 0;
									foreach (FileSystemInfo fsi in impath.GetFileSystemInfos())
					                {
					                    string sFile = Path.GetFullPath(Path.Combine(imageBasePath, fsi.Name));
					
					                    if (fsi is FileInfo)
					                    {
					                    	imgList.AddGif(sFile, string.Empty + (i++));
					                    }
					                }
								}
								catch(Exception)
								{
									// Directorio inexistente
								}
								
								break;								
							}
						}
					}
					else
					{
						switch(oConfiguration.getAttribute(IDE_CTRL_IMGLIST_CONTENTTYPE))
						{
							case IDE_CTRL_IMGLIST_ICON:
							{
								
								// List mode reads file from every child of configuration, whatever
								// its element name. Without a key attribute the one-argument
								// overload is called, so the list assigns the key itself.
								for(int i = 0; i < oConfiguration.size(); i++)
								{
									string sFile = oConfiguration.getNode(i).getAttribute(IDE_CTRL_IMGLIST_FILE);
									
									string key = (oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))?oConfiguration.getNode(i).getAttribute(IDE_CTRL_IMGLIST_KEY):"-";
									
									// Each file is resolved against GraphicsBasePath and made
									// absolute; for example, GraphicsBasePath "C:\app\gfx" with
									// file "new.ico" gives "C:\app\gfx\new.ico".
									string fullfilename = Path.GetFullPath(Path.Combine(this.GraphicsBasePath, sFile));
									
									if(oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))
									{
										imgList.AddIcon(fullfilename, key);
									}
									else
									{
										imgList.AddIcon(fullfilename);
									}
									
								}
								break;
							}
							case IDE_CTRL_IMGLIST_BITM:
							{
								
								for(int i = 0; i < oConfiguration.size(); i++)
								{
									string sFile = oConfiguration.getNode(i).getAttribute(IDE_CTRL_IMGLIST_FILE);
									
									string key = (oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))?oConfiguration.getNode(i).getAttribute(IDE_CTRL_IMGLIST_KEY):"-";
									
									string fullfilename = Path.GetFullPath(Path.Combine(this.GraphicsBasePath, sFile));
									
									if(oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))
									{
										imgList.AddBitmap(fullfilename, key);
									}
									else
									{
										imgList.AddBitmap(fullfilename);
									}
								}
								break;
							}
							case IDE_CTRL_IMGLIST_GIF:
							{
								
								for(int i = 0; i < oConfiguration.size(); i++)
								{
									string sFile = oConfiguration.getNode(i).getAttribute(IDE_CTRL_IMGLIST_FILE);
									
									string key = (oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))?oConfiguration.getNode(i).getAttribute(IDE_CTRL_IMGLIST_KEY):"-";
									
									string fullfilename = Path.GetFullPath(Path.Combine(this.GraphicsBasePath, sFile));

									
									if(oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))
									{
										imgList.AddGif(fullfilename, key);
									}
									else
									{
										imgList.AddGif(fullfilename);
									}
								}
								break;
							}
							// Mixed content: AddImage chooses the loader for each file.
							case IDE_CTRL_IMGLIST_ALL:
							{
								this.AddImage(oConfiguration, imgList);
								break;
							}
						}
						
					}
				}
			}
		}
		
		/// <summary>
		/// Chooses the loader from the extension, compared in upper case: ".ico", ".bmp" and ".gif"
		/// are loaded, so "Save.Gif" goes to AddGif, while any other extension, such as ".png", is
		/// skipped silently. Keys follow the same rule as list mode.
		/// </summary>
		private void AddImage (IXMLNode oConfiguration, IControlItem_ImageList img)
		{
			for(int i = 0; i < oConfiguration.size(); i++)
			{
				string sFile = oConfiguration.getNode(i).getAttribute(IDE_CTRL_IMGLIST_FILE);

				string key = (oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))?oConfiguration.getNode(i).getAttribute(IDE_CTRL_IMGLIST_KEY):"-";

				string extension = Path.GetExtension(sFile);
									
				string fullfilename = Path.GetFullPath(Path.Combine(this.GraphicsBasePath, sFile));
				
				switch(extension.ToUpperInvariant())
				{
					case ".ICO":
					{
						if(oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))
						{
							img.AddIcon(fullfilename, key);
						}
						else
						{
							img.AddIcon(fullfilename);
						}
						break;
					
					}
					case ".BMP":
					{
						if(oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))
						{
							img.AddBitmap(fullfilename, key);
						}
						else
						{
							img.AddBitmap(fullfilename);
						}
						break;
					}
					case ".GIF":
					{
						if(oConfiguration.getNode(i).hasAttribute(IDE_CTRL_IMGLIST_KEY))
						{
							img.AddGif(fullfilename, key);
						}
						else
						{
							img.AddGif(fullfilename);
						}
						break;
					}
				}
			}
		
		}
		
		/// <summary>
		/// Registers the tree, attaches the image list named by imagelist when one is found, then
		/// adds each top-level item child and its subtree.
		/// </summary>
		private void AddControl_Treeview(IXMLNode oComponent) 
		{
			
			string id = this.AddControl_Generic(oComponent);
			IXMLNode oConfiguration = oComponent.getNode(GENERIC_IDE_ITEM_CONF);
			
			if(oConfiguration != null)
			{
				// When configuration exists, the control under this key must implement
				// IControlItem_TreeView, because the result is used without a null test.
				IControlItem_TreeView tvw = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(id)) as IControlItem_TreeView;
				
				string imlId = (oConfiguration.hasAttribute(GENERIC_IDE_ITEM_CONF_IML))?oConfiguration.getAttribute(GENERIC_IDE_ITEM_CONF_IML):string.Empty;

				if(!imlId.Equals(string.Empty))
				{
					IControlItem_ImageList imgL = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(imlId)) as IControlItem_ImageList;
					
					// A named image list that is not registered is ignored, and the tree keeps its
					// current image list.
					if(imgL != null)
						tvw.ImageList = imgL;
				}
										
				for(int i = 0; i < oConfiguration.size(); i++)
				{
					if(oConfiguration.getNode(i).NodeName.Equals(IDELinker.GENERIC_IDE_ITEM))
					{					
						addTreeviewRecursiveItem(tvw, oConfiguration.getNode(i), null);
					}
				}				
			}
		}

		private void AddControl_ListView(IXMLNode oComponent)
		{
			
			// addcontrol
			string id = this.AddControl_Generic(oComponent);
			
			IXMLNode oConfiguration = oComponent.getNode(GENERIC_IDE_ITEM_CONF);
			
			if(oConfiguration != null)
			{
				// When configuration exists, the control under this key must implement
				// IControlItem_ListView.
				IControlItem_ListView lst = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(id)) as IControlItem_ListView;
				
				string imlId = (oConfiguration.hasAttribute(GENERIC_IDE_ITEM_CONF_IML))?oConfiguration.getAttribute(GENERIC_IDE_ITEM_CONF_IML):string.Empty;

				if(!imlId.Equals(string.Empty))
				{
					IControlItem_ImageList imgL = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(imlId)) as IControlItem_ImageList;
					
					if(imgL != null)
						lst.ImageList = imgL;
				}
				
				// add items
				for(int i = 0; i < oConfiguration.size(); i++)
				{
					IXMLNode oItem = oConfiguration.getNode(i);
					short imgx = ToShort(oItem.getAttribute(IDE_CTRL_LISTV_ATT_IMGIDX), 0);
					
					// Entries come only from item children whose Name is not dockimage. The text
					// is localized from name and the icon comes from imageindex, defaulting to 0;
					// the dockimage item is left to AddControl_Generic.
					if(oItem.NodeName.Equals(IDE_CTRL_LISTV_ITEM) && !oItem.getAttribute(GENERIC_IDE_ITEM_NAME).Equals(GENERIC_IDE_ITEM_DOCKIMAGE))
					{						
						lst.Items.Add(oLocUtil.getLocalizedText(oItem, IDE_CTRL_LISTV_ATT_NAME), imgx);
					}
				}				
			}
		}
		
		/// <summary>
		/// Each item child becomes a tab titled by its localized name and given its index
		/// attribute. Each subitem child of that tab becomes an entry addressed to the tab by the
		/// same localized title. The image list is attached only after all items are added.
		/// </summary>
		private void AddControl_GroupPanel(IXMLNode oComponent)
		{
			string id = this.AddControl_Generic(oComponent);

			IXMLNode oConfiguration = oComponent.getNode(GENERIC_IDE_ITEM_CONF);
			
			if(oConfiguration != null)
			{
				// When configuration exists, the control under this key must implement
				// IControlItem_GroupBar.
				IControlItem_GroupBar grp = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(id)) as IControlItem_GroupBar;
				
				// add items
				for(int i = 0; i< oConfiguration.size(); i++)
				{
					IXMLNode oItem = oConfiguration.getNode(i);
					
					if(oItem.NodeName.Equals(IDE_CTRL_GRP_ATT_ITEM))
					{
						
						string title = oLocUtil.getLocalizedText(oItem, IDE_CTRL_GRP_ATT_NAME);
						grp.AddGroupBarTab(title, oItem.getAttribute(IDE_CTRL_GRP_ATT_INDEX));
						
						for(int j = 0; j< oItem.size(); j++)
						{
							IXMLNode oItemEl = oItem.getNode(j);
							
							short imgx = ToShort(oItemEl.getAttribute(IDE_CTRL_GRP_ATT_IMGIDX), 0);
							string index = oItem.getNode(j).getAttribute(IDE_CTRL_GRP_ATT_INDEX);
							if(oItemEl.NodeName.Equals(IDE_CTRL_GRP_ATT_ELEMENT) && !oItemEl.getAttribute(GENERIC_IDE_ITEM_NAME).Equals(GENERIC_IDE_ITEM_DOCKIMAGE))
							{
								// The entry names its tab by the localized title, not by the tab's
								// index attribute, and passes its own index and imageindex, which
								// defaults to 0.
								grp.AddGroupBarTabItem(title, oLocUtil.getLocalizedText(oItemEl, IDE_CTRL_GRP_ATT_NAME), (int)imgx, index);
							}
						}
						
					}
				}
				
				string imlId = (oConfiguration.hasAttribute(GENERIC_IDE_ITEM_CONF_IML))?oConfiguration.getAttribute(GENERIC_IDE_ITEM_CONF_IML):string.Empty;

				if(!imlId.Equals(string.Empty))
				{
					IControlItem_ImageList imgL = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(imlId)) as IControlItem_ImageList;
					
					if(imgL != null)
						grp.ImageList = imgL;
				}
					
			}
		}

		private void AddControl_PropertyGrid(IXMLNode oComponent)
		{
			
			// addcontrol
			this.AddControl_Generic(oComponent);
			
			IXMLNode oConfiguration = oComponent.getNode(GENERIC_IDE_ITEM_CONF);
		}
		
		/// <summary>
		/// Depth-first: adds this node below sParent, or at the root of the tree when sParent is
		/// null, then recurses into its item children with the new node as parent. imageindex is
		/// passed only when it is present, and a non-numeric value gives image 0. Children with
		/// other element names are ignored together with their subtrees.
		/// </summary>
		private void addTreeviewRecursiveItem (IControlItem_TreeView tvw, IXMLNode oNode, IControlItem_TreeNode sParent)
		{
			
			string oImage = (oNode.hasAttribute(IDE_CTRL_TREEV_ATT_IMGIDX))?oNode.getAttribute(IDE_CTRL_TREEV_ATT_IMGIDX):string.Empty;
			IControlItem_TreeNode treeNode;
			if(!oImage.Equals(string.Empty))
			{
				short imgx = ToShort(oImage, 0);
				if(sParent != null)
					treeNode = sParent.Nodes.Add(oLocUtil.getLocalizedText(oNode, IDE_CTRL_TREEV_ATT_NAME), imgx);
				else
					treeNode = tvw.Nodes.Add(oLocUtil.getLocalizedText(oNode, IDE_CTRL_TREEV_ATT_NAME), imgx);
						
			}
			else if(sParent != null)
				treeNode = sParent.Nodes.Add(oLocUtil.getLocalizedText(oNode, IDE_CTRL_TREEV_ATT_NAME));
			else
				treeNode = tvw.Nodes.Add(oLocUtil.getLocalizedText(oNode, IDE_CTRL_TREEV_ATT_NAME));

			for(int j = 0; j < oNode.size(); j++)
			{
				IXMLNode opNode = oNode.getNode(j);

				if(opNode.NodeName.Equals(IDELinker.GENERIC_IDE_ITEM))
				{					
					addTreeviewRecursiveItem(tvw, opNode, treeNode);
				}
			}
		}


		private void AddControl_StatusStrip(IXMLNode oComponent)
		{
			this.AddControl_Generic(oComponent);
			
			IXMLNode oConfiguration = oComponent.getNode(GENERIC_IDE_ITEM_CONF);
			
		}

		private void AddControl_ControlEditor(IXMLNode oComponent)
		{
			this.AddControl_Generic(oComponent);
			
			IXMLNode oConfiguration = oComponent.getNode(GENERIC_IDE_ITEM_CONF);
		}
		#endregion

		#region Menus
		/// <summary>
		/// A menu bar, Type "1", is keyed under GLOBAL, so linkers of different plugins that
		/// declare a bar with the same Name reach one entry, and only the first registers it. For
		/// example, Name "Main" gives "GLOBAL.Main" for type "1" and "Db.Main" for type "2" under
		/// Context "Db". The key test compares the raw text with "1", while the type passed to Add
		/// is parsed.
		/// </summary>
		private string AddMenu_Generic (IXMLNode oNode)
		{
			string strKey = string.Empty;
			
			string strType = oNode.getAttribute(GENERIC_IDE_ITEM_TYPE);
			if(strType.Equals("1"))
			{
				strKey = "GLOBAL." + oNode.getAttribute(GENERIC_IDE_ITEM_NAME);
			}
			else
			{
				strKey = m_sContextName + "." + oNode.getAttribute(GENERIC_IDE_ITEM_NAME);
			}
			
			short sType = ToShort(oNode.getAttribute(GENERIC_IDE_ITEM_TYPE), 0);
			if(this.m_oGUIEngine.WorkBench.MenuContainer.Search(strKey) == null)
			{
				this.m_oGUIEngine.WorkBench.MenuContainer.Add(strKey, oLocUtil.getLocalizedText(oNode, GENERIC_IDE_ITEM_TEXT), oNode.getAttribute(GENERIC_IDE_ITEM_CONTEXT), sType);
			}
			return strKey;
		}
		private void AddMenus(IXMLNode oMenus)
		{
			// Only item children with Type 1, 2 or 3 are built; other values, including
			// non-numeric text, are ignored.
			for(int i = 0; i < oMenus.size();i++)
			{
				
				if(oMenus.getNode(i).NodeName.Equals(GENERIC_IDE_ITEM))
				{
					
					string oType = oMenus.getNode(i).getAttribute(GENERIC_IDE_ITEM_TYPE);
					short sType = ToShort(oType, 0);

					switch(sType)
					{	
						case 1: // menubar
						{
							this.AddMenu_MenuBar(oMenus.getNode(i));
							break;
						}
						case 2: // toolbar
						{
							this.AddMenu_ToolBar(oMenus.getNode(i));
							break;
						}
						case 3: // popupmenu
						{
							this.AddMenu_PopUp(oMenus.getNode(i));
							break;
						}

					}
					

				}
			}
		}
		
		/// <summary>
		/// Registers the popup under the linker's Context, but keys its entries under the menu
		/// element's own Context attribute, unless an entry gives parentcontext.
		/// </summary>
		private void AddMenu_PopUp (IXMLNode oMenu)
		{
			string id = this.AddMenu_Generic(oMenu);
			
			IXMLNode oConfiguration = oMenu.getNode(GENERIC_IDE_ITEM_CONF);
			string oContext = oMenu.getAttribute(GENERIC_IDE_ITEM_CONTEXT);
			if(oConfiguration != null)
			{
				// When configuration exists, the registered menu under this key must implement
				// IMenuItem_PopupMenu.
				IMenuItem_PopupMenu ppm = (this.m_oGUIEngine.WorkBench.MenuContainer.Search(id)) as IMenuItem_PopupMenu;
				
				string imlId = (oConfiguration.hasAttribute(GENERIC_IDE_ITEM_CONF_IML))?oConfiguration.getAttribute(GENERIC_IDE_ITEM_CONF_IML):string.Empty;

				if(!imlId.Equals(string.Empty))
				{
					// The search result is assigned as it is, so a name that is not registered
					// sets ImageList to null.
					IControlItem_ImageList imgL = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(imlId)) as IControlItem_ImageList;
					
					ppm.ImageList = imgL;
				}
				
				for(int i = 0; i < oConfiguration.size(); i++)
				{
					// Every child is passed on, whatever its name; unknown elements are dropped
					// inside the recursion together with their subtrees.
					addPopupMenuRecursiveItem(oContext, ppm, oConfiguration.getNode(i), string.Empty);
				}
			}
		}
		
		/// <summary>
		/// Finds or registers the shared GLOBAL menu bar, attaches it to the main form, then merges
		/// this descriptor's entries into it. Because an existing key is not added again, a second
		/// plugin's menu-bar section adds its entries to the bar created by the first.
		/// </summary>
		private void AddMenu_MenuBar (IXMLNode oMenu)
		{
			string id = this.AddMenu_Generic(oMenu);
			
			IXMLNode oConfiguration = oMenu.getNode(GENERIC_IDE_ITEM_CONF);
			string oContext = oMenu.getAttribute(GENERIC_IDE_ITEM_CONTEXT);
			if(oConfiguration != null)
			{
				// When configuration exists, the registered menu under this key must implement
				// IMenuItem_MenuBar.
				IMenuItem_MenuBar mnb = (this.m_oGUIEngine.WorkBench.MenuContainer.Search(id)) as IMenuItem_MenuBar;
				
				// Tengo que asociar el menubar al formulario principal
				GuiEngine.WorkBench.MenuContainer.Attach2MainForm(mnb.MenuBarObject);
								
				string imlId = (oConfiguration.hasAttribute(GENERIC_IDE_ITEM_CONF_IML))?oConfiguration.getAttribute(GENERIC_IDE_ITEM_CONF_IML):string.Empty;

				if(!imlId.Equals(string.Empty))
				{
					IControlItem_ImageList imgL = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(imlId)) as IControlItem_ImageList;
					
					mnb.ImageList = imgL;
				}
								
				for(int i = 0; i < oConfiguration.size(); i++)
				{
					// Top-level entries get an empty parent, which the recursion uses to choose
					// the root-level overloads.
					addMenuBarRecursiveItem(oContext, mnb, oConfiguration.getNode(i), string.Empty);
				}				
			}
		}
		
		/// <summary>
		/// Builds toolbar entries from configuration children by element name: item, separator,
		/// dropdown or combo; any other element is ignored. Keys are parentcontext.name, or the
		/// toolbar element's Context attribute followed by .name.
		/// </summary>
		private void AddMenu_ToolBar(IXMLNode oMenu)
		{
			string oId = this.AddMenu_Generic(oMenu);
			
			IXMLNode oConfiguration = oMenu.getNode(GENERIC_IDE_ITEM_CONF);
			string oContext = oMenu.getAttribute(GENERIC_IDE_ITEM_CONTEXT);
			
			if(oConfiguration != null)
			{
				// When configuration exists, the registered menu under this key must implement
				// IMenuItem_ToolBar.
				IMenuItem_ToolBar tlb = (this.m_oGUIEngine.WorkBench.MenuContainer.Search(oId)) as IMenuItem_ToolBar;
				
				string imlId = (oConfiguration.hasAttribute(GENERIC_IDE_ITEM_CONF_IML))?oConfiguration.getAttribute(GENERIC_IDE_ITEM_CONF_IML):string.Empty;

				if(!imlId.Equals(string.Empty))
				{
					IControlItem_ImageList imgL = (this.m_oGUIEngine.WorkBench.ControlContainer.Search(imlId)) as IControlItem_ImageList;
					
					tlb.ImageList = imgL;
				}
				
				for(int i = 0; i < oConfiguration.size(); i++)
				{
					// Set for every recognised element, so enabled and checked are then applied to
					// this child's key. For a separator that key stays empty.
					bool standardItem = false;
					IXMLNode item = oConfiguration.getNode(i);
					
					string key = string.Empty;
					
					if(item.NodeName.Equals(IDE_MENU_TLB_ITEM))
					{
						key = item.getAttribute(IDE_MENU_TLB_ITEM_ATT_NAME);
						
						if(item.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_PCTX))
						{
							key = item.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_PCTX) + "." + key; // ojo esto son injertos que deben gestionarse propio.-
						}
						else
						{
							key = oContext + "." + key;
						}
						
						// An imagekey names an image in the attached list; otherwise imageindex is
						// used, defaulting to 0.
						if(item.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY))
						{
							tlb.AddItem(oContext, key, item.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), oLocUtil.getLocalizedText(item, IDELinker.IDE_MENU_TLB_ITEM_ATT_TEXT), oLocUtil.getLocalizedText(item, IDE_MENU_TLB_ITEM_ATT_TOLLTIP));
						}
						else
						{
							tlb.AddItem(oContext, key, ToShort(item.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGIDX), 0), oLocUtil.getLocalizedText(item, IDELinker.IDE_MENU_TLB_ITEM_ATT_TEXT), oLocUtil.getLocalizedText(item, IDE_MENU_TLB_ITEM_ATT_TOLLTIP));
						}
						
						standardItem = true;
					}
					else if(item.NodeName.Equals(IDELinker.IDE_MENU_TLB_SEPARATOR))
					{
						tlb.AddSeparator(item.getAttribute(IDELinker.IDE_MENU_TLB_SEPARATOR_ATT));
						standardItem = true;
					}
					else if(item.NodeName.Equals(IDE_MENU_TLB_DROPDOWN))
					{
						key = item.getAttribute(IDE_MENU_TLB_ITEM_ATT_NAME);
						
						if(item.hasAttribute(IDE_MENU_TLB_ITEM_ATT_PCTX))
						{
							key = item.getAttribute(IDE_MENU_TLB_ITEM_ATT_PCTX) + "." + key; // ojo esto son injertos que deben gestionarse propio.-
						}
						else
						{
							key = oContext + "." + key;
						}
						
						if(item.hasAttribute(IDE_MENU_TLB_ITEM_ATT_IMGKEY))
						{
							tlb.AddDropDown(oContext, key, item.getAttribute(IDE_MENU_TLB_ITEM_ATT_IMGKEY), oLocUtil.getLocalizedText(item, IDE_MENU_TLB_ITEM_ATT_TEXT), oLocUtil.getLocalizedText(item, IDE_MENU_TLB_ITEM_ATT_TOLLTIP));
						}
						else
						{
							tlb.AddDropDown(oContext, key, ToShort(item.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGIDX), 0), oLocUtil.getLocalizedText(item, IDE_MENU_TLB_ITEM_ATT_TEXT), oLocUtil.getLocalizedText(item, IDE_MENU_TLB_ITEM_ATT_TOLLTIP));
						}
						
						standardItem = true;
						
						// Drop-down children are added under the drop-down's full key, but their
						// own keys are the bare name, with no context prefix. Every child is
						// taken, whatever its element name.
						if(item.hasNodes())
						{
							foreach(IXMLNode oDropDownNode in item.getNodesEnumerator())
							{
								string itemKey = oDropDownNode.getAttribute(IDE_MENU_TLB_ITEM_ATT_NAME);
								
								if(oDropDownNode.hasAttribute(IDE_MENU_TLB_ITEM_ATT_IMGKEY))
								{
									tlb.AddDropDownItem(key, itemKey, oDropDownNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), oLocUtil.getLocalizedText(oDropDownNode, IDELinker.IDE_MENU_TLB_ITEM_ATT_TEXT), oLocUtil.getLocalizedText(oDropDownNode, IDE_MENU_TLB_ITEM_ATT_TOLLTIP));
								}
								else
								{
									tlb.AddDropDownItem(key, itemKey, ToShort(oDropDownNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGIDX), 0), oLocUtil.getLocalizedText(oDropDownNode, IDELinker.IDE_MENU_TLB_ITEM_ATT_TEXT), oLocUtil.getLocalizedText(oDropDownNode, IDE_MENU_TLB_ITEM_ATT_TOLLTIP));
								}
							}
						}
					}
					else if(item.NodeName.Equals(IDELinker.IDE_MENU_TLB_COMBOBOX))
					{
						key = item.getAttribute(IDE_MENU_TLB_ITEM_ATT_NAME);
						
						if(item.hasAttribute(IDE_MENU_TLB_ITEM_ATT_PCTX))
						{
							key = item.getAttribute(IDE_MENU_TLB_ITEM_ATT_PCTX) + "." + key; // ojo esto son injertos que deben gestionarse propio.-
						}
						else
						{
							key = oContext + "." + key;
						}
				
						if(item.hasAttribute(IDE_MENU_TLB_ITEM_ATT_IMGKEY))
						{
							tlb.AddCombo(oContext, key, item.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), oLocUtil.getLocalizedText(item, IDELinker.IDE_MENU_TLB_ITEM_ATT_TEXT), oLocUtil.getLocalizedText(item, IDE_MENU_TLB_ITEM_ATT_TOLLTIP));
						}
						else
						{
							tlb.AddCombo(oContext, key, ToShort(item.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGIDX), 0), oLocUtil.getLocalizedText(item, IDELinker.IDE_MENU_TLB_ITEM_ATT_TEXT), oLocUtil.getLocalizedText(item, IDE_MENU_TLB_ITEM_ATT_TOLLTIP));
						}
						
						// editable is applied through ItemEnable on the combo's key, so an enabled
						// attribute on the same element, applied later with the same call and key,
						// takes its place.
						if(item.hasAttribute(IDE_MENU_TLB_COMBO_EDITABLE))
						{
							string oEditable = item.getAttribute(IDE_MENU_TLB_COMBO_EDITABLE);
							
							if(!oEditable.Equals(string.Empty))
							{
								tlb.ItemEnable(key,ToBool(oEditable, true));
							}
						}
						
						if(item.hasAttribute(IDE_MENU_TLB_COMBO_SIMPLELIST))
						{
							string oSimpleList = item.getAttribute(IDE_MENU_TLB_COMBO_SIMPLELIST);
							
							if(!oSimpleList.Equals(string.Empty))
							{
								// Splits on both ';' and ',' and keeps empty pieces: "A;B,C" gives
								// A, B and C, while "A;;B" gives an empty middle choice.
								tlb.ComboSetChoiceList(key, oSimpleList.Split(';',','));
							}
						}

						if(item.hasAttribute(IDE_MENU_TLB_COMBO_MINWIDTH))
						{
							string oMinWidth = item.getAttribute(IDE_MENU_TLB_COMBO_MINWIDTH);
							
							if(!oMinWidth.Equals(string.Empty))
							{
								tlb.ComboSetMinWidth(key, ToInt(oMinWidth, 100));
							}
						}				
						
						standardItem = true;
					}
					
					
					// Both flags default to true on text that is not true or false; for example,
					// enabled="no" leaves the item enabled.
					if(standardItem)
					{
						
						if(item.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_ENABLED))
						{
							string oEnabled = item.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_ENABLED);
							
							if(!oEnabled.Equals(string.Empty))
							{
								tlb.ItemEnable(key,ToBool(oEnabled, true));
							}
						}
						
						if(item.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_CHECKED))
						{
							string oChecked = item.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_CHECKED);
							
							if(!oChecked.Equals(string.Empty))
							{
								tlb.ItemChecked(key,ToBool(oChecked, true));
							}
						}
					}
					
				}				
			}
		}

		/// <summary>
		/// Adds one menu-bar element and then, if it was added or already existed, its children
		/// with this element's key as parent. An existing key is not added again but still receives
		/// its enabled and checked state and its children. A descriptor that repeats an existing
		/// node can therefore add new entries below it.
		/// </summary>
		private void addMenuBarRecursiveItem (string sContext, IMenuItem_MenuBar mnb, IXMLNode oNode, string sParent)
		{
			bool hasValue = true;
				
			string idItem = oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_NAME);
			
			if(oNode.hasAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_PCTX))
			{
				idItem = oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_PCTX) + "." + idItem;   // ojo este campo es injerto
			}
			else
			{
				idItem = sContext + "." + idItem;
			}
			
			// FindItem on the full key decides between adding a new entry and merging into an
			// existing one.
			bool alreadyExists = (mnb.FindItem(idItem) != null);
			
			if(!alreadyExists)
			{
				// The element name selects node, item, separator or mdilist. Anything else sets
				// hasValue to false, so neither its flags nor its children are processed.
				switch (oNode.NodeName)
				{
					case IDELinker.IDE_MENU_MNB_NODE:
					{
						// Root-level overloads take no parent; nested ones receive sParent, the
						// full key of the enclosing element.
						if(sParent.Equals(string.Empty))
						{
							if(oNode.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY))
							{
								mnb.AddNodeItem(sContext, idItem, oNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), oLocUtil.getLocalizedText(oNode, IDELinker.IDE_MENU_MNB_ITEM_ATT_TEXT));
							}
							else
							{
								mnb.AddNodeItem(sContext, idItem, ToShort(oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_IMGIDX), 0), oLocUtil.getLocalizedText(oNode, IDELinker.IDE_MENU_MNB_ITEM_ATT_TEXT));
							}
						}
						else
						{
							if(oNode.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY))
							{
								mnb.AddNodeItem(sContext, idItem, oNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), oLocUtil.getLocalizedText(oNode, IDELinker.IDE_MENU_MNB_ITEM_ATT_TEXT), sParent);
							}
							else
							{
								mnb.AddNodeItem(sContext, idItem, ToShort(oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_IMGIDX), 0), oLocUtil.getLocalizedText(oNode, IDELinker.IDE_MENU_MNB_ITEM_ATT_TEXT), sParent);
							}
						}
						
						break;
					}
					case IDELinker.IDE_MENU_MNB_ITEM:
					{
						string sShortcut = string.Empty, sShortcutText = string.Empty;
						
						if(oNode.hasAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_SHORTC))
						{
							sShortcut = oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_SHORTC);
						}
						
						if(oNode.hasAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_SHORTCTXT))
						{
							sShortcutText = oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_SHORTCTXT);
						}
						
						string[] shortcuts = {sShortcut, sShortcutText};
						
						// At root level the item overloads receive no localized text; only nested
						// items pass the text attribute.
						if(sParent.Equals(string.Empty))
						{
							if(oNode.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY))
							{
								mnb.AddItem(sContext, idItem, oNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), shortcuts);
							}
							else
							{
								mnb.AddItem(sContext, idItem, ToShort(oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_IMGIDX), 0), shortcuts);
							}
						}
						else
						{
							if(oNode.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY))
							{
								mnb.AddItem(sContext, idItem, oNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), oLocUtil.getLocalizedText(oNode, IDELinker.IDE_MENU_MNB_ITEM_ATT_TEXT), sParent, shortcuts);
							}
							else
							{
								mnb.AddItem(sContext, idItem, ToShort(oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_IMGIDX), 0), oLocUtil.getLocalizedText(oNode, IDELinker.IDE_MENU_MNB_ITEM_ATT_TEXT), sParent, shortcuts);
							}
						}
						break;
					}
					case IDELinker.IDE_MENU_MNB_SEPARATOR:
					{
						mnb.AddSeparator(oNode.getAttribute(IDELinker.IDE_MENU_MNB_SEPARATOR_ATT));
						break;
					}
					case IDELinker.IDE_MENU_MNB_MDILIST:
					{
						// The mdilist text is passed as it is, without localization.
						mnb.AddItemMDIList(sContext, idItem, oNode.getAttribute(IDELinker.IDE_MENU_MNB_MDILIST_TEXT), sParent);
						break;
					}

					default:
					{
						hasValue = false;
						break;
					}
				}
			}
			else
			{
				hasValue = false;
			}
			
			// Flags default to true on text that is not true or false, as in the toolbar.
			if(hasValue || alreadyExists)
			{
				if(oNode.hasAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_ENABLED))
				{
					string oEnabled = oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_ENABLED);
					
					if(!oEnabled.Equals(string.Empty))
					{
						mnb.ItemEnable(idItem,ToBool(oEnabled, true));
					}
				}
				
				if(oNode.hasAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_CHECKED))
				{
					string oChecked = oNode.getAttribute(IDELinker.IDE_MENU_MNB_ITEM_ATT_CHECKED);
					
					if(!oChecked.Equals(string.Empty))
					{
						mnb.ItemChecked(idItem,ToBool(oChecked, true));
					}
				}

			}
			
			if(hasValue || alreadyExists)
			{
				for(int i = 0; i < oNode.size(); i++)
				{
					// Children get this element's full key as parent; for example, a node "File"
					// under Context "Db" passes "Db.File" to its items.
					addMenuBarRecursiveItem(sContext, mnb, oNode.getNode(i), idItem);
				}				
			}
		}

		/// <summary>
		/// Uses the same add-or-merge rule as the menu bar, but knows only node, item and
		/// separator, so an mdilist element is ignored together with its subtree. The text is
		/// localized once before dispatch, and root-level entries receive it too.
		/// </summary>
		private void addPopupMenuRecursiveItem (string sContext, IMenuItem_PopupMenu ppm, IXMLNode oNode, string sParent)
		{
			bool hasValue = true;
				
			string idItem = oNode.getAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_NAME);
			
			if(oNode.hasAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_PCTX))
			{
				idItem = oNode.getAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_PCTX) + "." + idItem;
			}
			else
			{
				idItem = sContext + "." + idItem;
			}
			
			bool alreadyExists = (ppm.FindItem(idItem) != null);
			
			if(!alreadyExists)
			{
				// Localized for every new element, separators included, although the separator
				// case does not use it.
				string sText = oLocUtil.getLocalizedText(oNode, IDELinker.IDE_MENU_PPM_ITEM_ATT_TEXT);
				
				switch (oNode.NodeName)
				{
					case IDELinker.IDE_MENU_PPM_NODE:
					{
						bool hasImageKey = oNode.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY);
						
						if(sParent.Equals(string.Empty))
						{
							if(hasImageKey)
								ppm.AddNodeItem(sContext, idItem, oNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), sText);
							else
								ppm.AddNodeItem(sContext, idItem, ToShort(oNode.getAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_IMGIDX), 0), sText);
						}
						else
						{
							if(hasImageKey)
								ppm.AddNodeItem(sContext, idItem, oNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), sText, sParent);
							else
								ppm.AddNodeItem(sContext, idItem, ToShort(oNode.getAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_IMGIDX), 0), sText, sParent);
						}
						break;
					}
					case IDELinker.IDE_MENU_PPM_ITEM:
					{
						bool hasImageKey = oNode.hasAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY);
						
						if(sParent.Equals(string.Empty))
						{
							if(hasImageKey)
								ppm.AddItem(sContext, idItem, oNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), sText);
							else
								ppm.AddItem(sContext, idItem, ToShort(oNode.getAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_IMGIDX), 0), sText);
						}
						else
						{
							if(hasImageKey)
								ppm.AddItem(sContext, idItem, oNode.getAttribute(IDELinker.IDE_MENU_TLB_ITEM_ATT_IMGKEY), sText, sParent);
							else
								ppm.AddItem(sContext, idItem, ToShort(oNode.getAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_IMGIDX), 0), sText, sParent);
						}
						break;
					}
					case IDELinker.IDE_MENU_PPM_SEPARATOR:
					{
						ppm.AddSeparator(oNode.getAttribute(IDELinker.IDE_MENU_PPM_SEPARATOR_ATT));
						break;
					}

					default:
					{
						hasValue = false;
						break;
					}
				}
			}
			else
			{
				hasValue = false;
			}
			
			if(hasValue || alreadyExists)
			{
				if(oNode.hasAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_ENABLED))
				{
					string oEnabled = oNode.getAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_ENABLED);
					
					if(!oEnabled.Equals(string.Empty))
					{
						ppm.ItemEnable(idItem,ToBool(oEnabled, true));
					}
				}
				
				if(oNode.hasAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_CHECKED))
				{
					string oChecked = oNode.getAttribute(IDELinker.IDE_MENU_PPM_ITEM_ATT_CHECKED);
					
					if(!oChecked.Equals(string.Empty))
					{
						ppm.ItemChecked(idItem,ToBool(oChecked, true));
					}
				}
				
				for(int i = 0; i < oNode.size(); i++)
				{
					// Recursion happens only for added or existing elements, with this element's
					// full key as the parent of its children.
					addPopupMenuRecursiveItem(sContext, ppm, oNode.getNode(i), idItem);
				}
			}
		}

		#endregion
		#region editors
		/// <summary>
		/// Each item child becomes a document keyed Context.Name, with localized Text and the raw
		/// Context attribute. Its content comes from the plugin's getNewDocument, called with the
		/// Type attribute and the item node. Without a Plugin nothing is added.
		/// </summary>
		private void AddDocuments(IXMLNode oDocuments)
		{
			if(m_oPlugin != null)
			{
				for(int i = 0; i < oDocuments.size(); i++)
				{
					if(oDocuments.getNode(i).NodeName.Equals(GENERIC_IDE_ITEM))
					{
						IXMLNode oItem = oDocuments.getNode(i);
						m_oGUIEngine.WorkBench.DocumentContainer.Add(m_sContextName + "." + oItem.getAttribute(GENERIC_IDE_ITEM_NAME), oLocUtil.getLocalizedText(oItem, GENERIC_IDE_ITEM_TEXT), oItem.getAttribute(GENERIC_IDE_ITEM_CONTEXT), m_oPlugin.getNewDocument(oItem.getAttribute(GENERIC_IDE_ITEM_TYPE), oItem));
					}
				}
			}
		}
		
		#endregion

		#region events
		/// <summary>
		/// For each PluginEvent child, binds the plugin method named by Method to the event named
		/// by Event on the control keyed Context.Name. That key is built from the event element's
		/// own Context attribute and must equal the key the control was registered under.
		/// </summary>
		private void AddEvents(IXMLNode oEvents)
		{
			string sControl = string.Empty;
			string sEvent = string.Empty;
			string sMethod = string.Empty;
			string sContext = string.Empty;
			
			bool bLnk = false;

			IEnumerable<IXMLNode> eventsEnumerator = oEvents.getNodesEnumerator(SECTION_EVENTS_ITEM);
			foreach(IXMLNode curr in eventsEnumerator)
			{
				sContext = curr.getAttribute(GENERIC_IDE_ITEM_CONTEXT);
				sControl = curr.getAttribute(GENERIC_IDE_ITEM_NAME);
				sEvent = curr.getAttribute(SECTION_EVENTS_EVENT);
				sMethod = curr.getAttribute(SECTION_EVENTS_METHOD);
				
				//hago un monkey-patch.
				sControl = sContext + "." + sControl;
				bLnk = m_oGUIEngine.BindEventData(m_oPlugin, sControl, sEvent, sMethod);
				
				// The first binding that fails throws, which ends linkToIDE: later events and the
				// Logic section are not processed, and bindings made earlier are not undone here.
				if (bLnk == false)
				{
					// For example: "Can not bind OnOpen to the event Click of Db.Open".
					String strEx = "Can not bind " + sMethod + " to the event " + sEvent + " of " + sControl;
					throw new Exception(strEx);
				}
			} 
			
			eventsEnumerator.GetEnumerator().Dispose();
			eventsEnumerator = null;
		}

		private void AddLogic(IXMLNode oLogic)
		{
		}
		#endregion
	}
}
