/*
 * Keeps a process-wide registry that maps an integer id to a class name and the assembly holding
 * that class, and builds instances from it by reflection. Add stores both halves under the same id
 * in two dictionaries. CreateControl(int, object[]) looks both up and passes them to the private
 * overload, which creates the type with the given constructor arguments.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace GUIEngine.WorkBench.ControlContainer
{
    public sealed class ClExtendedControlBag
    {
        #region Private Members & Properties

        private Dictionary<int, string> classNames;
        private Dictionary<int, Assembly> assemblies;

        /// <summary>
        /// Private Constructor
        /// </summary>
        private ClExtendedControlBag()
        {
            classNames = new Dictionary<int, string>();
            assemblies = new Dictionary<int, Assembly>();
        }

        #endregion

        #region Class Members

        /// <summary>
        /// Add control to Extended bag
        /// </summary>
        /// <param name="clsid">reference</param>
        /// <param name="classname">class name</param>
        /// <param name="assembly">assembly</param>
        /// <returns>result</returns>
        public bool Add(int clsid, string classname, Assembly assembly)
        {
            // Both maps are always written together, so an id is either in both or in neither. A
            // duplicate id returns false and keeps the first entry: Add(5, "A", asm) then Add(5,
            // "B", asm) leaves 5 mapped to "A".
            if (!classNames.ContainsKey(clsid) && !assemblies.ContainsKey(clsid))
            {
                classNames[clsid] = classname;
                assemblies[clsid] = assembly;
            }
            else
                return false;

            return true;
        }
			
		/// <summary>
		/// Create class
		/// </summary>
		/// <param name="clsid">reference</param>
		/// <param name="pars">parameters</param>
		/// <returns>result</returns>
		public IControlItem CreateControl(int clsid, object[] pars)
		{
			string classname = String.Empty;
			Assembly assembly = null;
			if(classNames.TryGetValue(clsid,out classname))
			{
				if(assemblies.TryGetValue(clsid, out assembly))
				{
					return CreateControl(classname, assembly, pars);
				}
				else
					return null;
			}
			else
			{
				// An id that was never added yields null rather than an exception.
				return null;
			}
		}
		
		/// <summary>
		/// Create Control
		/// </summary>
		/// <param name="classname">class name</param>
		/// <param name="assembly">assembly</param>
		/// <param name="pars">parameters</param>
		/// <returns>result</returns>
		private IControlItem CreateControl(string classname, Assembly assembly, object[] pars)
		{
			if(String.IsNullOrEmpty(classname) || assembly==null)
			{
				return null;
			}
			
			// pars selects the constructor. If the assembly has no type by that name, GetType
			// returns null and Activator throws ArgumentNullException; a created object that is
			// not an IControlItem comes back as null.
			return (Activator.CreateInstance(assembly.GetType(classname),pars) as IControlItem);
		}
			#endregion
			
		#region Singleton
			
		/// <summary>
		/// Singleton
		/// </summary>
		/// <value>Instance</value>
		public static ClExtendedControlBag Instance
		{
			get
			{
				return Nested.instance;
			}
		}
			
		/// <summary>
		/// Private class
		/// </summary>
		private class Nested
		{
			/// <summary>
			/// Created on first use of Instance, because the nested class defers this static
			/// initializer until then.
			/// </summary>
			internal static readonly ClExtendedControlBag instance = new ClExtendedControlBag();
		}
		#endregion
    }
}
