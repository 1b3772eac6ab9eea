using System;
using System.Collections.Generic;

using GUIEngine;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.MenuContainer;
using System.Windows.Forms;
using Plugin;

using ObjectStore.dictionary;

namespace Starter
{
    public class AbstracrSupport : ISupport
    {
        /// <summary>
        /// Implementation of the DSL's GUIEngine
        /// </summary>
        protected IGUIEngine guiEngine;

        /// <summary>
        /// List of ActionBlocks' execution contexts, for wich the framework will not allow
        /// closing the related document.
        /// </summary>
        protected Dictionary<string, object> ctxAvoidClosingList = new Dictionary<string,object>(StringComparer.InvariantCultureIgnoreCase);
        #region ISupport Members

        public virtual void ConfigureGuiEngine(IGUIEngine guiEngine)
        {
            this.guiEngine = guiEngine;
        }

        public bool UsesFrameworkAboutDlg
        {
            get { return false; }
        }

        public virtual void ManageAboutDialog(IAboutDlg dlg, System.Windows.Forms.Form owner)
        {
            //No action
        }

        public virtual bool FirstArgumentChecking(string[] args)
        {
 	        return true;
        }

        public virtual bool VerifyHWKeyRequired()
        {
            return true;
        }   

        public virtual bool HWKeyCheck()
        {
            return true;
        }

        public virtual HWKeyCheckResult HWKeyCheckStartup(string sLanguage)
 	    {
            return HWKeyCheckResult.Success;
 	    }

        public virtual bool LicenseCheck(string sLanguage, out string licenseMsg, bool HardLocked)
        {
            licenseMsg = string.Empty;
            return true;
        }


        public virtual void OnErrorAuxiliaryFileCopy(IPluginManager PluginManager, string tmpBasePath)
        {
            //Nothing to do here.
        }

        public virtual void OnErrorDataFileCopy(IPluginManager PluginManager, string tmpBasePath)
        {
            //Nothing to do here
        }

        public virtual void OnErrorCleanTmpFiles(string tmpBasePath)
        {
            //Nothing to do here
        }

        public virtual void ManageAppTitleInfo(Form form)
 	    {
            
 	    }

        public virtual void ManageGlobalMenuItems(string menuID, IMenuItem_MenuBar mnu, Form form, IGUIEngine GUIEngine, IPluginManager PluginManager, LocalizedDictionary dictionary)
        {
            //Nothing to do here
        }

        public virtual bool IsAvoidClosingContext(string ctx)
        {
            return ctxAvoidClosingList.ContainsKey(ctx);
        }

        public virtual void SetUndoRedoLimits()
        {
            
        }
        #endregion
    }
}
