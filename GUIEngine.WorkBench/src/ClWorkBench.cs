/*
 * Switches a main Windows Forms window between named contexts, each shown or hidden across three
 * containers: menus, controls and documents. Show and Hide walk the context names gathered from
 * those containers and call SetState for each. SetState drives the containers in a fixed order and
 * raises the before/on show or hide events around them. Show also saves the outgoing foreground
 * context's layouts and loads the incoming one's. The name GLOBAL is special: Show(string, bool)
 * always shows it with the chosen context, and the per-context events skip it. LockFromUpdate and
 * UnLockFromUpdate are meant to be called as a pair; they freeze and release painting through a
 * FormFreezer and swap in a wait cursor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.DocumentContainer;
using GUIEngine.WorkBench.MenuContainer;

namespace GUIEngine.WorkBench
{
    public class ClWorkBench : IWorkBench
    {
        #region Private members

        /// <summary>
        /// Default for the parameterless LockFromUpdate: when true, the status strip's height is
        /// passed to the freeze.
        /// </summary>
        bool showStatusOnUpdate;
        private IntPtr mainContainerHandle = IntPtr.Zero;
        private ClMenuContainer menuContainer;
        private ClControlContainer controlContainer;
        private ClDocumentContainer documentContainer;
        /// <summary>
        /// True from LockFromUpdate until UnLockFromUpdate; exposed through Updating.
        /// </summary>
        private bool updating;
        /// <summary>
        /// Context currently in front. It is empty until the first Show, and Show(string, bool)
        /// saves layouts only when it is non-empty.
        /// </summary>
        private string foregroundContext = string.Empty;
        /// <summary>
        /// Foreground context before the latest change made by Show.
        /// </summary>
        private string previousContext = string.Empty;
        /// <summary>
        /// Show(string, bool) and Hide(string) set this before the SetState calls that follow, so
        /// handlers raised by those calls can read the target context.
        /// </summary>
        private string contextGoingToShow = string.Empty;
        /// <summary>
        /// Context names already shown through Show(string, bool). The first show of each name also
        /// calls ShowGlobalDocs. The check uses List.Contains, so it is case-sensitive.
        /// </summary>
        private List<string> loadedContexts = new List<string>();
        /// <summary>
        /// Suppresses repainting of MainForm while locked. It is created in the constructor when a
        /// form is given, otherwise on the first LockFromUpdate.
        /// </summary>
        private FormFreezer formFreezer;
        private Form MainForm;
        /// <summary>
        /// Cursor saved by LockFromUpdate and restored once the freezer is no longer frozen.
        /// </summary>
        private Cursor oldCurs;

        [DllImport("user32.dll")]
        private static extern bool LockWindowUpdate(long windowHandle);

        #endregion

        #region Constructors

        /// <summary>
        /// mainForm is cast straight to Form, so it must be a Form or null. The control container
        /// is created before the document container because the document container is built around
        /// it.
        /// </summary>
        public ClWorkBench(object mainForm)
        {
            this.MainForm = (Form)mainForm;
            if (menuContainer == null)
            {
                menuContainer = new ClMenuContainer();
            }
            if (controlContainer == null)
            {
                controlContainer = new ClControlContainer();
            }
            if (documentContainer == null)
            {
                documentContainer = new ClDocumentContainer(controlContainer);
            }
            // With no form, no freezer is made here; LockFromUpdate creates one later.
            if ((MainForm != null) && (formFreezer == null))
            {
                formFreezer = new FormFreezer(MainForm, false);
            }
        }

        #endregion

        #region IWorkbench Members

        /// <summary>
        /// Returns MainForm
        /// </summary>
        public object IDEMainForm
        {
            get { return this.MainForm; }
        }

        public IMenuContainer MenuContainer
        {
            get
            {
                return this.menuContainer;
            }
        }

        public IControlContainer ControlContainer
        {
            get
            {
                return this.controlContainer;
            }
        }

        public IDocumentContainer DocumentContainer
        {
            get
            {
                return this.documentContainer;
            }
        }

        public bool Updating
        {
            get
            {
                return this.updating;
            }
        }

        public bool ShowStatusBarOnUpdateDefault
        {
            get
            {
                return this.showStatusOnUpdate;
            }
            set
            {
                this.showStatusOnUpdate = value;
            }
        }

        /// <summary>
        /// Returns the same object as ControlContainer.
        /// </summary>
        public IControlContainer Controls
        {
            get
            {
                return this.controlContainer;
            }
        }

        public string ForegroundContext
        {
            get
            {
                return this.foregroundContext;
            }
        }

        public string PreviousContext
        {
            get
            {
                return this.previousContext;
            }
        }

        public string ContextGoingToShow
        {
            get
            {
                return this.contextGoingToShow;
            }
        }

        /// <summary>
        /// Merges names from the menu, control and document containers in that order, keeping only
        /// the first occurrence of each. The check is case-sensitive, so "Edit" and "edit" both
        /// appear. Example: menus {A, B}, controls {B, C}, documents {} gives [A, B, C].
        /// </summary>
        public List<string> Contexts()
        {
            List<string> contextslist = new List<string>();
            List<string> contexts = new List<string>();

            if (menuContainer != null)
            {
                contexts = menuContainer.Contexts();
                foreach (string context in contexts)
                {
                    if (!contextslist.Contains(context))
                    {
                        contextslist.Add(context);
                    }
                }
            }
            if (controlContainer != null)
            {
                contexts = controlContainer.Contexts();
                foreach (string context in controlContainer.Contexts())
                {
                    if (!contextslist.Contains(context))
                    {
                        contextslist.Add(context);
                    }

                }
            }
            if (documentContainer != null)
            {
                contexts = documentContainer.Contexts();
                foreach (string context in documentContainer.Contexts())
                {
                    if (!contextslist.Contains(context))
                    {
                        contextslist.Add(context);
                    }

                }
            }

            return contextslist;
        }

        /// <summary>
        /// Same as Show(Context, true): document panes are switched and the saved document layout
        /// for Context is loaded.
        /// </summary>
        public void Show(string Context)
        {
            Show(Context, true);
        }

        /// <summary>
        /// Order matters. PreBeforeShowContext fires first. Next, the outgoing foreground context's
        /// layouts are saved while it is still visible. Every other listed context is then hidden,
        /// GLOBAL included if it is listed, and finally GLOBAL and Context are shown. The other
        /// contexts are matched to Context case-insensitively, so asking for "edit" does not hide
        /// "Edit". When closedocuments is false, document panes are neither hidden nor shown and no
        /// layout is loaded.
        /// </summary>
        public void Show(string Context, bool closedocuments)
        {
            if (preBeforeShowContext != null)
            {
                preBeforeShowContext(this, Context);
            }

            List<string> Clist = this.Contexts();

            this.ControlContainer.Focus();

            if (this.foregroundContext != string.Empty)
            {
                this.DocumentContainer.SaveLayout(foregroundContext);
                this.MenuContainer.SaveLayout(foregroundContext);
            }
            foreach (string context in Clist)
            {
                if (!context.Equals(Context, StringComparison.InvariantCultureIgnoreCase))
                {
                    this.SetState(context, false, closedocuments);
                }
            }
            this.contextGoingToShow = Context;

            // GLOBAL is shown first, so it is visible whichever context is chosen, even if the
            // loop above hid it.
            this.SetState("GLOBAL", true, closedocuments);
            this.SetState(Context, true, closedocuments);

            if (closedocuments)
            {
                this.DocumentContainer.LoadLayout(Context);
            }

            // The context fields change only after every SetState call. During the hide calls,
            // foregroundContext still names the outgoing context, and SetState passes that to the
            // containers' Hide as the foreground flag.
            this.previousContext = foregroundContext;
            this.foregroundContext = Context;

            // ShowGlobalDocs runs once per context name, the first time that name is shown.
            if (!loadedContexts.Contains(Context))
            {
                this.DocumentContainer.ShowGlobalDocs();
                loadedContexts.Add(Context);
            }

            // Fires last, after foregroundContext already names Context.
            if (afterShowContext != null)
            {
                afterShowContext(this, Context);
            }

        }

        /// <summary>
        /// Hides every listed context except GLOBAL, saving layouts first for the foreground one.
        /// It then shows each entry of ContextList in order, loading its document layout before
        /// showing it. foregroundContext moves with each entry, so afterwards it names the last
        /// entry and previousContext the one before it. An empty list leaves every non-GLOBAL
        /// context hidden and the foreground unchanged. Names are compared case-sensitively here.
        /// </summary>
        public void Show(string[] ContextList)
        {
            List<string> Clist = this.Contexts();
            foreach (string context in Clist)
            {
                if (context != "GLOBAL")
                {
                    if (context == foregroundContext)
                    {
                        this.DocumentContainer.SaveLayout(context);
                        this.MenuContainer.SaveLayout(context);
                    }
                    this.SetState(context, false);
                }
            }
            foreach (string context in ContextList)
            {
                this.DocumentContainer.LoadLayout(context);
                SetState(context, true);
                this.previousContext = foregroundContext;
                this.foregroundContext = context;
            }
        }

        /// <summary>
        /// Saves menu and document layouts only when Context is the foreground context.
        /// foregroundContext is not changed, so it still names the hidden context afterwards.
        /// </summary>
        public void Hide(string Context)
        {
            if (Context == foregroundContext)
            {
                this.MenuContainer.SaveLayout(Context);
                this.DocumentContainer.SaveLayout(Context);
            }
            this.contextGoingToShow = Context;
            this.SetState(Context, false);
        }
        /// <summary>
        /// First runs a show pass over every listed context except GLOBAL, saving the foreground
        /// one's layouts after it is shown. It then hides each entry of ContextList. Listed
        /// contexts not in ContextList therefore end up shown, and the entries of ContextList end
        /// up hidden.
        /// </summary>
        public void Hide(string[] ContextList)
        {
            List<string> Clist = this.Contexts();
            foreach (string context in Clist)
            {
                if (context != "GLOBAL")
                {
                    this.SetState(context, true);
                    if (context == foregroundContext)
                    {
                        this.DocumentContainer.SaveLayout(context);
                        this.MenuContainer.SaveLayout(context);
                    }
                }
            }
            foreach (string context in ContextList)
            {
                SetState(context, false);
            }
        }

        /// <summary>
        /// Passes closedocuments as true, so document panes are included.
        /// </summary>
        public void SetState(string context, bool state)
        {
            SetState(context, state, true);
        }

        /// <summary>
        /// Each accessor is marked Synchronized, so the instance is locked while Delegate.Combine
        /// or Delegate.Remove rebuilds the handler chain, and concurrent subscriptions do not lose
        /// handlers. Raised by SetState after all containers have shown a non-GLOBAL context.
        /// </summary>
        public event EventShowHideContentDelegate OnShowContext
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.onShowContext = (EventShowHideContentDelegate)Delegate.Combine(this.onShowContext, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.onShowContext = (EventShowHideContentDelegate)Delegate.Remove(this.onShowContext, value);
            }
        }
        /// <summary>
        /// Raised by SetState before the containers show a non-GLOBAL context, with true as the
        /// last argument.
        /// </summary>
        public event EventShowHideContentDelegate BeforeShowContext
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.beforeShowContext = (EventShowHideContentDelegate)Delegate.Combine(this.beforeShowContext, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.beforeShowContext = (EventShowHideContentDelegate)Delegate.Remove(this.beforeShowContext, value);
            }
        }
        /// <summary>
        /// Raised by SetState after a non-GLOBAL context's documents, controls and menus are
        /// hidden, with false.
        /// </summary>
        public event EventShowHideContentDelegate OnHideContext
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.onHideContext = (EventShowHideContentDelegate)Delegate.Combine(this.onHideContext, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.onHideContext = (EventShowHideContentDelegate)Delegate.Remove(this.onHideContext, value);
            }
        }
        /// <summary>
        /// Raised by SetState before a non-GLOBAL context's documents are hidden.
        /// </summary>
        public event EventShowHideContentDelegate BeforeHideContext
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.beforeHideContext = (EventShowHideContentDelegate)Delegate.Combine(this.beforeHideContext, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.beforeHideContext = (EventShowHideContentDelegate)Delegate.Remove(this.beforeHideContext, value);
            }
        }
        /// <summary>
        /// Raised only by Show(string, bool), once per call, after the context fields are updated.
        /// </summary>
        public event EventContentDelegate AfterShowContext
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.afterShowContext = (EventContentDelegate)Delegate.Combine(this.afterShowContext, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.afterShowContext = (EventContentDelegate)Delegate.Remove(this.afterShowContext, value);
            }
        }
        /// <summary>
        /// Raised at the very start of Show(string, bool), before any layout is saved or context
        /// hidden.
        /// </summary>
        public event EventContentDelegate PreBeforeShowContext
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.preBeforeShowContext = (EventContentDelegate)Delegate.Combine(this.preBeforeShowContext, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.preBeforeShowContext = (EventContentDelegate)Delegate.Remove(this.preBeforeShowContext, value);
            }
        }

        #endregion

        /// <summary>
        /// Backing fields for the events above. Each is null when nobody is subscribed, which is
        /// why every raise checks it first.
        /// </summary>
        EventShowHideContentDelegate onShowContext;
        EventShowHideContentDelegate beforeShowContext;
        EventShowHideContentDelegate onHideContext;
        EventShowHideContentDelegate beforeHideContext;
        EventContentDelegate afterShowContext;
        EventContentDelegate preBeforeShowContext;
        /// <summary>
        /// Shows in the order menus, controls, documents, and hides in reverse: documents,
        /// controls, menus. GLOBAL gets no events, is never passed to the control container, and
        /// when hidden only its documents are hidden. Document panes change only when
        /// closedocuments is true. On hide, each container is told whether the context is the
        /// current foregroundContext.
        /// </summary>
        private void SetState(string context, bool state, bool closedocuments)
        {
            // if showing context
            if ((state == true))
            {
                if ((beforeShowContext != null) && (context != "GLOBAL"))
                {
                    beforeShowContext(this, new string[] { context }, true);
                }
                if (menuContainer != null)
                {
                    menuContainer.Show(context, false);
                }
                if ((context != "GLOBAL") && (controlContainer != null))
                {
                    controlContainer.Show(context, false);
                }
                if (documentContainer != null)
                {
                    if (closedocuments)
                    {
                        documentContainer.Show(context, false);
                    }
                }
                if ((onShowContext != null) && (context != "GLOBAL"))
                {
                    onShowContext(this, new string[] { context }, true);
                }
            }
            else // if hiding context
            {
                if ((beforeHideContext != null) && (context != "GLOBAL"))
                {
                    beforeHideContext(this, new string[] { context }, false);
                }
                if (documentContainer != null)
                {
                    if (closedocuments)
                    {
                        documentContainer.Hide(context, context == foregroundContext);
                    }
                }
                if (context != "GLOBAL")
                {
                    if (controlContainer != null)
                    {
                        controlContainer.Hide(context, context == foregroundContext);
                    }
                    if (menuContainer != null)
                    {
                        menuContainer.Hide(context, context == foregroundContext);

                    }

                    if (onHideContext != null)
                    {
                        onHideContext(this, new string[] { context }, false);
                    }
                }
            }
        }

        public void SetMainContainerHandle(IntPtr handle)
        {
            this.mainContainerHandle = handle;
        }

        /// <summary>
        /// Freezes the form so that there is no display updating.
        /// </summary>
        /// <param name="showstatusbar">set to true if status bar is to be shown.</param>
        /// <remarks>UnLockFromUpdate should be used to get back to normal operation.</remarks>
        public void LockFromUpdate()
        {
            LockFromUpdate(this.showStatusOnUpdate);
        }

        /// <summary>
        /// Sets Updating, saves the cursor, shows the wait cursor, then freezes the form and
        /// suspends its layout. When showstatusbar is true, the height of the first status strip
        /// among the control container's items goes to Freeze; otherwise 0 is passed. A second call
        /// before unlocking saves the wait cursor as oldCurs.
        /// </summary>
        public void LockFromUpdate(bool showstatusbar)
        {
            // Determine if IStatusStrip object is visible so we know if we parse a height for the freeze.
            // We do this in case we are in the process of updating the status output counts on the IStatusStrip object.
            int statusstriptheight = 0;
            this.updating = true;
            this.oldCurs = MainForm.Cursor;
            MainForm.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Covers a workbench whose freezer was not created in the constructor.
            if (formFreezer == null)
            {
                formFreezer = new FormFreezer(this.MainForm, false);
            }

            if (showstatusbar)
            {
                // The first status strip found wins. With none, the height stays 0.
                foreach (IControlItem item in this.ControlContainer.Controls())
                {
                    if (item is GUIEngine.WorkBench.ControlContainer.IControlItem_StatusStrip)
                    {
                        statusstriptheight = ((System.Windows.Forms.Control)((GUIEngine.WorkBench.ControlContainer.IControlItem_StatusStrip)item).StatusStripControl).Height;
                        break;
                    }
                }
            }

            formFreezer.Freeze(statusstriptheight);
            MainForm.SuspendLayout();
        }

        /// <summary>
        /// Releases without forcing.
        /// </summary>
        public void UnLockFromUpdate()
        {
            UnLockFromUpdate(false);
        }

        /// <summary>
        /// Unfreezes the main form after update.
        /// </summary>
        /// <param name="force">set to true to force a release from the freeze.</param>
        public void UnLockFromUpdate(bool force)
        {
            // Reset state.
            this.updating = false;
            this.MainForm.ResumeLayout();
            this.formFreezer.Unfreeze(force);
            if (!this.formFreezer.IsFrozen)
            {
                // If the saved cursor is the wait cursor itself, as after two LockFromUpdate calls
                // in a row, restoring it would leave the form looking busy, so the arrow is used
                // instead.
                if (oldCurs != Cursors.WaitCursor)
                {
                    this.MainForm.Cursor = this.oldCurs;
                }
                else
                {
                    this.MainForm.Cursor = Cursors.Arrow;
                }
            }
        }

        public void LoadLayout()
        {
            // not used
        }

        public void SaveLayout()
        {
            // not used
        }

        /// <summary>
        /// Forwards the refresh to menus, controls and documents, in that order.
        /// </summary>
        public void RefreshIDE()
        {
            if (menuContainer != null)
            {
                menuContainer.RefreshIDE();
            }
            if (controlContainer != null)
            {
                controlContainer.RefreshIDE();
            }
            if (documentContainer != null)
            {
                documentContainer.RefreshIDE();
            }
        }

        /// <summary>
        /// Hides the foreground context first, saving its layouts, so the containers get their hide
        /// calls before being disposed. If nothing was ever shown, Hide runs with the empty string
        /// as the context.
        /// </summary>
        public void Dispose()
        {
            this.Hide(this.foregroundContext);
            if (menuContainer != null)
            {
                menuContainer.Dispose();
            }
            if (controlContainer != null)
            {
                controlContainer.Dispose();
            }
            if (documentContainer != null)
            {
                documentContainer.Dispose();
            }
        }
    }

    /// <summary>
    /// A string-keyed dictionary of arbitrary values that meets IEventElementParams without adding
    /// members.
    /// </summary>
    public class EventElementParams : Dictionary<string, object>, IEventElementParams
    {
    }
}
