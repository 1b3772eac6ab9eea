/*
 * Runs a one-shot layout export or import behind a dialog the user never sees. The constructor
 * fills a key-to-text table from a localized dictionary, falling back to built-in English texts.
 * On Load the form applies that table to its title and controls, shows a save or open file dialog,
 * runs DoAction on the chosen path and then closes itself. Export saves the foreground context's
 * workbench layouts, gathers the configuration folder's .mbn and .sts files in a temporary folder
 * and zips them to the chosen path. Import unzips the chosen file into that configuration folder.
 * Both lock the workbench from updates while they work and unlock it again on failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObjectStore;
using ObjectStore.pluginbase;
using OTForms;
using ObvaZo.CommonLibraries.ZipLibraryWrapper;
using ObjectStore.dictionary;
using ZipLibraryCreator = ObjectStore.ZipLibraryCreator;

namespace Starter.Helpers
{
    public partial class ConfigFilesHandling : OTForm
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used; export then skips the
        /// layout-saving step and only packs the files.
        /// </summary>
        private GUIEngine.IGUIEngine UI;
        /// <summary>
        /// Selects the file dialog type, the button and title texts, and whether DoAction exports
        /// or imports; it defaults to save.
        /// </summary>
        private FunctionMode currentAction = FunctionMode.save;
        /// <summary>
        /// Maps upper-cased control names and a few fixed keys to display texts. It stays empty
        /// when no dictionary is given, so the designer texts remain.
        /// </summary>
        private Dictionary<String, String> translation = new Dictionary<string, string>();

        public ConfigFilesHandling()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each entry starts from an English default and is replaced only when the dictionary
        /// returns a non-empty text for the matching CONFIGFILESHANDLING key. The mode decides
        /// whether the save or the load keys are read for the button and the title.
        /// </summary>
        public ConfigFilesHandling(FunctionMode SaveOrLoad, LocalizedDictionary dictionary, GUIEngine.IGUIEngine guiEngine)
            : this()
        {
            currentAction = SaveOrLoad;
            UI = guiEngine;
         
            if (dictionary != null)
            {
                translation["LABELFILENAME"] = "File name";
                if (!String.IsNullOrEmpty(dictionary.GetCompleteItem("CONFIGFILESHANDLING.LABELFILENAME")))
                {
                    translation["LABELFILENAME"] = dictionary.GetCompleteItem("CONFIGFILESHANDLING.LABELFILENAME");
                }

                translation["BUTTONCLOSE"] = "&Close";
                if (!String.IsNullOrEmpty(dictionary.GetCompleteItem("CONFIGFILESHANDLING.BUTTONCLOSE")))
                {
                    translation["BUTTONCLOSE"] = dictionary.GetCompleteItem("CONFIGFILESHANDLING.BUTTONCLOSE");
                }

                if (currentAction == FunctionMode.save)
                {
                    translation["BUTTONSAVELOAD"] = "&Save";
                    if (!String.IsNullOrEmpty(dictionary.GetCompleteItem("CONFIGFILESHANDLING.BUTTONSAVE")))
                    {
                        translation["BUTTONSAVELOAD"] = dictionary.GetCompleteItem("CONFIGFILESHANDLING.BUTTONSAVE");
                    }
                    

                    translation["DIALOGTITLE"] = "Export layout";
                    if (!String.IsNullOrEmpty(dictionary.GetCompleteItem("CONFIGFILESHANDLING.DIALOGTITLESAVE")))
                    {
                        translation["DIALOGTITLE"] = dictionary.GetCompleteItem("CONFIGFILESHANDLING.DIALOGTITLESAVE");
                    }
                }
                else
                {
                    translation["BUTTONSAVELOAD"] = "&Load";
                    if (!String.IsNullOrEmpty(dictionary.GetCompleteItem("CONFIGFILESHANDLING.BUTTONLOAD")))
                    {
                        translation["BUTTONSAVELOAD"] = dictionary.GetCompleteItem("CONFIGFILESHANDLING.BUTTONLOAD");
                    }

                    translation["DIALOGTITLE"] = "Import layout";
                    if (!String.IsNullOrEmpty(dictionary.GetCompleteItem("CONFIGFILESHANDLING.DIALOGTITLELOAD")))
                    {
                        translation["DIALOGTITLE"] = dictionary.GetCompleteItem("CONFIGFILESHANDLING.DIALOGTITLELOAD");
                    }
                }

                translation["DIALOGFILTER"] = "Layout backup file (*.olb)|*.olb";
                if (!String.IsNullOrEmpty(dictionary.GetCompleteItem("CONFIGFILESHANDLING.DIALOGFILTER")))
                {
                    // The localized text supplies only the description, and the pattern is
                    // appended, so "Backup" becomes "Backup (*.olb)|*.olb". This keeps the
                    // description|pattern form that FileDialog.Filter requires.
                    translation["DIALOGFILTER"] = dictionary.GetCompleteItem("CONFIGFILESHANDLING.DIALOGFILTER") + " (*.olb)|*.olb";
                }

                translation["EXPORTCONFIRMMESSAGE"] = "1tool layout exported in {0}";
                if (!String.IsNullOrEmpty(dictionary.GetCompleteItem("CONFIGFILESHANDLING.EXPORTCONFIRMMESSAGE")))
                {
                    translation["EXPORTCONFIRMMESSAGE"] = dictionary.GetCompleteItem("CONFIGFILESHANDLING.EXPORTCONFIRMMESSAGE");
                }

                translation["RESTOREMESSAGE"] = "Please close and restart the application to apply sattings.";
                if (!String.IsNullOrEmpty(dictionary.GetCompleteItem("CONFIGFILESHANDLING.RESTOREMESSAGE")))
                {
                    translation["RESTOREMESSAGE"] = dictionary.GetCompleteItem("CONFIGFILESHANDLING.RESTOREMESSAGE");
                }
            }
        }

        private void ConfigFilesHandling_Load(object sender, EventArgs e)
        {
            // Together with the designer's zero opacity, this keeps the form hidden, so the user
            // sees only the file dialog and any message boxes.
            this.Visible = false;

            if (translation.ContainsKey("DIALOGTITLE"))
            {
                Text = translation["DIALOGTITLE"];
            }

            String key;
            foreach (Control control in Controls)
            {
                // Keys are control names upper-cased, so labelFilename matches LABELFILENAME and
                // buttonSaveLoad matches BUTTONSAVELOAD. Controls without an entry, such as the
                // text box, keep their designer text.
                key = control.Name.ToUpperInvariant();
                if (translation.ContainsKey(key))
                {
                    control.Text = translation[key];
                }
            }

            // If the file dialog is cancelled, the text box stays empty, DoAction returns at once
            // and the form just closes.
            FileSearch();
            DoAction();
            Close();
        }

        private void buttonSearchFile_Click(object sender, EventArgs e)
        {
            FileSearch();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonSaveLoad_Click(object sender, EventArgs e)
        {
            DoAction();
        }

        private void FileSearch()
        {
            // The switch handles both modes; for any other mode value dialog stays null and no
            // dialog is shown.
            FileDialog dialog = null;
            switch (currentAction)
            {
                case FunctionMode.save:
                    dialog = new SaveFileDialog();
                    break;
                case FunctionMode.load:
                    dialog = new OpenFileDialog();
                    dialog.CheckPathExists = true;
                    break;
            }

            if (dialog != null)
            {
                dialog.RestoreDirectory = true;
                dialog.DefaultExt = "*.olb";
                if (translation.ContainsKey("DIALOGFILTER"))
                {
                    dialog.Filter = translation["DIALOGFILTER"];
                }

                // Only OK writes the chosen path. Cancel leaves the previous text, which is empty
                // on the first call from Load.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    textBoxFilename.Text = dialog.FileName ;
                }
            }
        }

        private void DoAction()
        {
            // An empty path means no file was chosen, so neither export nor import runs.
            if (String.IsNullOrEmpty(textBoxFilename.Text))
            {
                return;
            }

            if (currentAction == FunctionMode.save)
            {
                exportLayout();          
            }
            else
            {
                importLayout();               
            }
        }

        private void exportLayout()
        {
            try
            {

                if (UI != null)
                {
                    try
                    {
                        UI.WorkBench.LockFromUpdate(true);

                        String context = UI.WorkBench.ForegroundContext;
                        // A null document list becomes an empty list, so the remove and re-add
                        // loops simply run zero times.
                        var documents = UI.WorkBench.DocumentContainer.Documents( context) ?? new List<GUIEngine.WorkBench.DocumentContainer.IDocumentItem>();
                        // The steps run in this order: the document layout is saved, every
                        // document is removed, and the context is disabled while the control and
                        // menu layouts are saved. Then the context is re-enabled, the documents
                        // are added back under the same names and the document layout is reloaded.
                        UI.WorkBench.DocumentContainer.SaveLayout(context);
                        foreach (var document in documents)
                        {
                            UI.WorkBench.DocumentContainer.Remove(context, document.Name);
                        }

                        try
                        {
                            UI.WorkBench.SetState(context, false);
                            UI.WorkBench.ControlContainer.SaveLayout();
                            UI.WorkBench.MenuContainer.SaveLayout();
                        }
                        finally
                        {
                            // The removed documents come back even when saving the layout fails.
                            UI.WorkBench.SetState(context, true);

                            foreach (var document in documents)
                            {
                                UI.WorkBench.DocumentContainer.Add(document.Name, document.Text, context, document.Document);
                            }
                        }
                     
                        UI.WorkBench.DocumentContainer.LoadLayout(context);
                        UI.WorkBench.UnLockFromUpdate(true);
                    }
                    catch (Exception Ex) 
                    { 
                        MessageBox.Show(Ex.Message ); 
                        UI.WorkBench.UnLockFromUpdate(true);
                        // No file is exported with a layout that could not be saved.
                        Close();
                        return;
                    }
                }

                // GetTempFileName creates an empty file with a unique name. Clearing its read-only
                // flag lets it be deleted, and a directory is then created at the same path,
                // giving a unique empty folder.
                string folder = System.IO.Path.GetTempFileName();
                FileSystemPermissions.MakeFileWritable_ByRemovingReadOnlyFlag(folder);
                System.IO.File.Delete(folder);
                var folderInfo = System.IO.Directory.CreateDirectory(folder);
              
                //File configurazione layout
                String[] fileList =  System.IO.Directory.GetFiles(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ManifestFile.APPLICATION_CFG_PATH), "*.mbn");
                foreach (String file in fileList)
                {
                    // File.Copy is called without overwrite; the folder is freshly created, so an
                    // existing copy cannot block it.
                    System.IO.File.Copy(file, System.IO.Path.Combine(folderInfo.FullName, System.IO.Path.GetFileName(file))); 
                }
                //file stati server
                fileList = System.IO.Directory.GetFiles(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ManifestFile.APPLICATION_CFG_PATH), "*.sts");
                foreach (String file in fileList)
                {
                    System.IO.File.Copy(file, System.IO.Path.Combine(folderInfo.FullName, System.IO.Path.GetFileName(file)));
                }

                // Zips the temporary folder's contents to the path the user chose.
                ZipLibraryCreator.ZipLibraryElementCreator.CreateZipFromFolder(folder, folder, textBoxFilename.Text, null);

                // The recursive delete removes the temporary folder together with the copied files
                // once the archive is written.
                System.IO.Directory.Delete(folder, true);
                Close();
            }
            catch (Exception Ex)
            {
                // Any file-system or zip error is reported to the user, and the form closes
                // without an archive being confirmed.
                MessageBox.Show(Ex.Message);
                Close();
            }
        }

        private void importLayout()
        {
            // A path that does not exist ends the import silently; the Load handler still closes
            // the form afterwards.
            if (!System.IO.File.Exists(textBoxFilename.Text))
            {
                return;
            }

            string cfgFolder = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, ManifestFile.APPLICATION_CFG_PATH);
            try
            {
                // The folder is created first so the archive always has a target to extract into.
                if (!System.IO.Directory.Exists(cfgFolder))
                {
                    System.IO.Directory.CreateDirectory(cfgFolder);
                }

                UI.WorkBench.LockFromUpdate(true);

                String context = UI.WorkBench.ForegroundContext;
                // The foreground context is disabled while the files are extracted and re-enabled
                // afterwards. ShowEx then shows that context's documents again.
                UI.WorkBench.SetState(context, false);

                ZipLibraryWrapper manager = new ZipLibraryWrapper();
                // Extracts the archive into the same configuration folder that export reads its
                // .mbn and .sts files from.
                manager.UnZip(textBoxFilename.Text, cfgFolder, false);
                manager = null;

                UI.WorkBench.SetState(context, true);
                UI.WorkBench.DocumentContainer.ShowEx(context, true);
                UI.WorkBench.UnLockFromUpdate(true);

                Close();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
                // The context is re-enabled and the workbench unlocked here as well, so a failed
                // import does not leave the workbench disabled or locked.
                UI.WorkBench.SetState(UI.WorkBench.ForegroundContext, true);
                UI.WorkBench.UnLockFromUpdate(true);
                Close();
            }
        }
    }
}
