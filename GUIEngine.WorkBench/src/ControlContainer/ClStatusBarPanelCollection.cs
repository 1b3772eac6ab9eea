/*
 * Adapts the Windows Forms status bar panel collection to IStatusBarPanelCollection. It holds one
 * native collection and forwards each call to it. Incoming panels are cast to ClStatusBarPanel and
 * unwrapped through NativeObject, and outgoing panels are wrapped again. Count, order and keys all
 * live in the native collection, since the wrapper keeps no state of its own.
 */
using System;
using System.Collections.Generic;

namespace GUIEngine.WorkBench.ControlContainer {
    public class ClStatusBarPanelCollection:IStatusBarPanelCollection {
        /// <summary>
        /// Every member reads or changes this native collection, so wrappers built over the same
        /// native collection see each other's changes.
        /// </summary>
        internal System.Windows.Forms.StatusBar.StatusBarPanelCollection internalObject;
        internal System.Windows.Forms.StatusBar.StatusBarPanelCollection NativeObject {
            get {
                return this.internalObject;
            }
        }

        internal ClStatusBarPanelCollection(System.Windows.Forms.StatusBar.StatusBarPanelCollection col) {
            this.internalObject = col;
        }

        /// <summary>
        /// Builds a native collection bound to the status bar's native control. statusBar must be a
        /// ClStatusBar, because any other implementation makes the cast null and the NativeObject
        /// access then throws.
        /// </summary>
        public ClStatusBarPanelCollection(IStatusBar statusBar) {
            ClStatusBar baseStatusBar = statusBar as ClStatusBar;
            this.internalObject = new System.Windows.Forms.StatusBar.StatusBarPanelCollection(baseStatusBar.NativeObject);
        }

        #region IStatusBarPanelCollection Members

        /// <summary>
        /// As in every member taking a panel, panel must be a ClStatusBarPanel. The native panel is
        /// stored, not the wrapper.
        /// </summary>
        public void Add(IStatusBarPanel panel) {
            ClStatusBarPanel baseStatusPanel = panel as ClStatusBarPanel;
            this.internalObject.Add(baseStatusPanel.NativeObject);
        }

        /// <summary>
        /// A wrapper is made only to carry the text; just its native panel is added, so the caller
        /// keeps no reference to the new panel.
        /// </summary>
        public void Add(string panelText) {
            ClStatusBarPanel baseStatusPanel = new ClStatusBarPanel();
            baseStatusPanel.Text = panelText;
            this.internalObject.Add(baseStatusPanel.NativeObject);
        }

        /// <summary>
        /// Unwraps each element into a native array of the same length and order, then adds them
        /// all in one native call.
        /// </summary>
        public void AddRange(IStatusBarPanel[] panel) {
            System.Windows.Forms.StatusBarPanel[] baseStatusPanels = new System.Windows.Forms.StatusBarPanel[panel.Length];
            for (int i = 0; i < baseStatusPanels.Length; i++) {
                ClStatusBarPanel baseStatusPanel = panel[i] as ClStatusBarPanel;
                baseStatusPanels[i] = baseStatusPanel.NativeObject;
            }
            this.internalObject.AddRange(baseStatusPanels);
        }

        public void Clear() {
            this.internalObject.Clear();
        }

        public bool Constains(IStatusBarPanel panel) {
            ClStatusBarPanel baseStatusPanel = panel as ClStatusBarPanel;
            return this.internalObject.Contains(baseStatusPanel.NativeObject);
        }

        public bool ContainsKey(string Key) {
            return this.internalObject.ContainsKey(Key);
        }

        public int IndexOf(IStatusBarPanel panel) {
            ClStatusBarPanel baseStatusPanel = panel as ClStatusBarPanel;
            return this.internalObject.IndexOf(baseStatusPanel.NativeObject);
        }

        /// <summary>
        /// Like IndexOf, this returns the native result, which is -1 when no panel matches.
        /// </summary>
        public int IndexOfKey(string Key) {
            return this.internalObject.IndexOfKey(Key);
        }

        public void InsertAt(int Index, IStatusBarPanel panel) {
            ClStatusBarPanel baseStatusPanel = panel as ClStatusBarPanel;
            internalObject.Insert(Index, baseStatusPanel.NativeObject);
        }

        public void Remove(IStatusBarPanel panel) {
            ClStatusBarPanel baseStatusPanel = panel as ClStatusBarPanel;
            this.internalObject.Remove(baseStatusPanel.NativeObject);
        }

        public void RemoveAt(int Index) {
            this.internalObject.RemoveAt(Index);
        }

        public void RemoveByKey(string Key) {
            this.internalObject.RemoveByKey(Key);
        }

        public int Count {
            get {
                return this.internalObject.Count;
            }
        }

        /// <summary>
        /// The getter creates a new wrapper on every read, so two reads of one index give distinct
        /// wrapper objects around the same native panel.
        /// </summary>
        public IStatusBarPanel this[int index] {
            set {
                ClStatusBarPanel baseStatusPanel = value as ClStatusBarPanel;
                this.internalObject[index] = baseStatusPanel.NativeObject;
            }
            get {
                return new ClStatusBarPanel(this.internalObject[index]);
            }
        }

        public IStatusBarPanel this[string key] {
            get {
                return new ClStatusBarPanel(this.internalObject[key]);
            }
        }

        #endregion
    }
}
