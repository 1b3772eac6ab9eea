/*
 * Shows a dialog that works in one of two modes, chosen when it is built: exporting saves the
 * workbench layout and zips the Docking folder into a named .olb archive in the Layouts folder,
 * and importing unpacks a chosen archive back into Docking and redisplays the workspace. The list
 * box, the text box and the action button share the file name. Names in the list have no
 * extension, and GetCorrectName adds ".olb" before any file is touched. DoExport and DoImport both
 * close the form when they finish.
 */
namespace Starter.Helpers
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.ComponentModel;
	using GUIEngine;
	using ObjectStore;
	using ObjectStore.ZipLibraryCreator;
	using ObjectStore.Core;
    using ObvaZo.CommonLibraries.ZipLibraryWrapper;
    /// <summary>
	/// Esta ventana nos permite editar la lista de Layouts disponible
	/// </summary>
	public class LayoutEditorForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox listBoxLayouts;
		private System.Windows.Forms.Button openSaveButton;
		private System.Windows.Forms.TextBox textBoxEditLayout;
		private System.Windows.Forms.Timer tickTimer;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Label fileNamelbl;
		private System.Windows.Forms.Button openButton;
		private System.Windows.Forms.Label listlbl;

		/// <summary>
		/// Layouts folder under the installation directory, set by the constructor.
		/// </summary>
		String directory = "";
		/// <summary>
		/// Only files whose extension equals this string exactly, compared case-sensitively, are
		/// listed.
		/// </summary>
		String extension = "";
		/// <summary>
		/// Localized text used as the overwrite confirmation prompt in openSaveButton_Click.
		/// </summary>
		string errorMessage = "";
		/// <summary>
		/// True for save mode and false for restore mode; it selects the title, the button text and
		/// the action.
		/// </summary>
		private bool isExporting;
		private IGUIEngine guiEngine;

		/// <summary>
		/// Libera los recursos que se estén utilizando.
		/// </summary>
		/// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutEditorForm));
            this.listBoxLayouts = new System.Windows.Forms.ListBox();
            this.openSaveButton = new System.Windows.Forms.Button();
            this.textBoxEditLayout = new System.Windows.Forms.TextBox();
            this.tickTimer = new System.Windows.Forms.Timer(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.fileNamelbl = new System.Windows.Forms.Label();
            this.openButton = new System.Windows.Forms.Button();
            this.listlbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBoxLayouts
            // 
            this.listBoxLayouts.FormattingEnabled = true;
            this.listBoxLayouts.Location = new System.Drawing.Point(12, 30);
            this.listBoxLayouts.Name = "listBoxLayouts";
            this.listBoxLayouts.Size = new System.Drawing.Size(353, 134);
            this.listBoxLayouts.TabIndex = 1;
            this.listBoxLayouts.SelectedIndexChanged += new System.EventHandler(this.listBoxLayouts_SelectedIndexChanged);
            // 
            // openSaveButton
            // 
            this.openSaveButton.Location = new System.Drawing.Point(209, 196);
            this.openSaveButton.Name = "openSaveButton";
            this.openSaveButton.Size = new System.Drawing.Size(75, 23);
            this.openSaveButton.TabIndex = 5;
            this.openSaveButton.Text = "OpenSave";
            this.openSaveButton.UseVisualStyleBackColor = true;
            this.openSaveButton.Click += new System.EventHandler(this.openSaveButton_Click);
            // 
            // textBoxEditLayout
            // 
            this.textBoxEditLayout.Location = new System.Drawing.Point(75, 170);
            this.textBoxEditLayout.Name = "textBoxEditLayout";
            this.textBoxEditLayout.Size = new System.Drawing.Size(290, 20);
            this.textBoxEditLayout.TabIndex = 4;
            // 
            // tickTimer
            // 
            this.tickTimer.Enabled = true;
            this.tickTimer.Tick += new System.EventHandler(this.tickTimer_Tick);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(290, 196);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // fileNamelbl
            // 
            this.fileNamelbl.AutoSize = true;
            this.fileNamelbl.Location = new System.Drawing.Point(12, 173);
            this.fileNamelbl.Name = "fileNamelbl";
            this.fileNamelbl.Size = new System.Drawing.Size(57, 13);
            this.fileNamelbl.TabIndex = 10;
            this.fileNamelbl.Text = "File Name:";
            // 
            // openButton
            // 
            this.openButton.Location = new System.Drawing.Point(13, 196);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(131, 23);
            this.openButton.TabIndex = 11;
            this.openButton.Text = "Open containing folder";
            this.openButton.UseVisualStyleBackColor = true;
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            // 
            // listlbl
            // 
            this.listlbl.AutoSize = true;
            this.listlbl.Location = new System.Drawing.Point(12, 9);
            this.listlbl.Name = "listlbl";
            this.listlbl.Size = new System.Drawing.Size(58, 13);
            this.listlbl.TabIndex = 12;
            this.listlbl.Text = "Layout List";
            // 
            // LayoutEditorForm
            // 
            this.AcceptButton = this.openSaveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(376, 227);
            this.Controls.Add(this.listlbl);
            this.Controls.Add(this.openButton);
            this.Controls.Add(this.fileNamelbl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.openSaveButton);
            this.Controls.Add(this.textBoxEditLayout);
            this.Controls.Add(this.listBoxLayouts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LayoutEditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Layouts";
            this.Load += new System.EventHandler(this.LayoutEditorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// InitializeComponent must run before translateComponents, because the latter writes into
		/// the controls it creates.
		/// </summary>
		public LayoutEditorForm(bool isExporting,IGUIEngine guiEngine, ObjectStore.dictionary.LocalizedDictionary dic)
		{
			this.isExporting = isExporting;
			this.guiEngine = guiEngine;

			//Accedemos a la carpeta donde almacenamos todos los Layouts
			directory = ObjectStore.Core.DirectoryManager.Combine(
				ObjectStore.Core.DirectoryContext.InstallationDirectory, "Layouts");

			//Aceptamos la extension .olb que es la que usamos por defecto para los layouts
			extension = ".olb";

			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();

			translateComponents(dic);
		}

		private void translateComponents(ObjectStore.dictionary.LocalizedDictionary dic)
		{
			this.Text =	(isExporting ?
						dic.GetCompleteItem("%LAYOUTPANEL.TITLE_EXPORT%") :
						dic.GetCompleteItem("%LAYOUTPANEL.TILE_IMPORT%"));
			openSaveButton.Text =	(isExporting ?
									dic.GetCompleteItem("%LAYOUTPANEL.BUTTON_SAVE%") :
									dic.GetCompleteItem("%LAYOUTPANEL.BUTTON_IMPORT%"));
			cancelButton.Text = dic.GetCompleteItem("%LAYOUTPANEL.BUTTON_CANCEL%");
			fileNamelbl.Text = dic.GetCompleteItem("%LAYOUTPANEL.LBL_FILENAME%");
			listlbl.Text = dic.GetCompleteItem("%LAYOUTPANEL.LBL_LAYOUTLIST%");
			openButton.Text = dic.GetCompleteItem("%LAYOUTPANEL.BUTTON_OPEN%");
			errorMessage = dic.GetCompleteItem("%LAYOUTPANEL.ERROR_MESSAGE%");
		}

		private void LayoutEditorForm_Load(object sender, System.EventArgs e)
		{
			string extension;
			string aux;
			
			// Only top-level files are listed. Their names are shown without the extension, so
			// "main.olb" appears as "main".
			foreach(string file in Directory.GetFiles(directory))
			{
				extension = Path.GetExtension(file);

				if (extension == this.extension)
				{
					aux = Path.GetFileNameWithoutExtension(file);
					listBoxLayouts.Items.Add(aux);
				}
			}

			if (isExporting)
			{
				{
					string name = "new_layout" + this.extension;
					string path = Path.Combine(directory, name);

					// Proposes a name that is not yet taken. If new_layout.olb exists, the loop
					// tries new_layout_1.olb, then new_layout_2.olb, and so on. It stops after
					// new_layout_39.olb even if that file exists as well.
					for (int i = 1; File.Exists(path) && i < 40; i++)
					{
						name = "new_layout_" + i + this.extension;
						path = Path.Combine(directory, name);
					}

					// The proposed name keeps its ".olb" extension, which GetCorrectName later
					// leaves unchanged.
					textBoxEditLayout.Text = name;
				}

			}
			else
				textBoxEditLayout.Text = "";
		}

		private void listBoxLayouts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A null selection, for example after the list is cleared, is ignored.
			if (listBoxLayouts.SelectedItem != null)
			{
				string layoutName = listBoxLayouts.SelectedItem.ToString();
				string path = Path.Combine(directory, layoutName) + this.extension;

				// The selected layout was removed from disk after the list was filled, so the list
				// is rebuilt from the folder.
				if (!File.Exists(path))
				{
					listBoxLayouts.Items.Clear();

					foreach (string file in Directory.GetFiles(directory))
					{
						string extension = Path.GetExtension(file);

						if (extension == this.extension)
						{
							string aux = Path.GetFileNameWithoutExtension(file);
							listBoxLayouts.Items.Add(aux);
						}
					}
					// List entries have no extension, so text such as "a.olb" never matches and is
					// cleared, while "a" survives if a.olb still exists.
					if (!listBoxLayouts.Items.Contains(textBoxEditLayout.Text))
					{
						textBoxEditLayout.Text = "";
					}
				}
				else
				{
					textBoxEditLayout.Text = listBoxLayouts.SelectedItem.ToString();
				}
			}
		}

		/// <summary>
		/// The button is disabled first so a second click cannot start the same work while this one
		/// runs.
		/// </summary>
		private void openSaveButton_Click(object sender, System.EventArgs e)
		{
			openSaveButton.Enabled = false;
			if (!isExporting)
			{
				this.DoImport();
			}
			else
			{
				//Actualizamos la lista de Layouts por si hay alguno nuevo

				listBoxLayouts.Items.Clear();

				// The list is refreshed so it matches the files on disk before the overwrite
				// check.
				foreach (string file in Directory.GetFiles(directory))
				{
					string extension = Path.GetExtension(file);

					if (extension == this.extension)
					{
						string aux = Path.GetFileNameWithoutExtension(file);
						listBoxLayouts.Items.Add(aux);
					}
				}

				//Comprobamos si el fichero con el nombre indicado ya existe en el directorio de Layouts

				if (string.IsNullOrEmpty(textBoxEditLayout.Text))
					return;

				// The typed name is normalized to end in ".olb", so "main" and "main.olb" both
				// look for main.olb.
				string newFile = GetCorrectName(textBoxEditLayout.Text);
				string layoutPath = DirectoryManager.Combine(DirectoryContext.InstallationDirectory, "Layouts");
				bool found = false;
				string targetFile = "";

				foreach (string item in Directory.GetFiles(layoutPath))
				{
					string name = Path.GetFileName(item);
					// This is an exact, case-sensitive match on the file name, so main.OLB on disk
					// does not count as main.olb.
					if (newFile == name)
					{
						targetFile = item;
						found = true;
						break;
					}
				}

				if (found)
				{
					DialogResult result = MessageBox.Show(errorMessage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

					if (result == DialogResult.Yes)
					{
						try
						{
							//Nos aseguramos que el fichero no tenga ReadOnly
							FileSystemPermissions.MakeFileWritable_ByRemovingReadOnlyFlag(targetFile);
							// The old archive is removed before DoExport writes a new one at the
							// same path.
							System.IO.File.Delete(targetFile);
						}
						catch (IOException ex)
						{
							MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
							// If the delete fails, the method returns without exporting.
							return;
						}
						DoExport();
					}
					else
					{
						return;
					}
				}
				else
					DoExport();
			}
			openSaveButton.Enabled = true;
		}

		private void tickTimer_Tick(object sender, System.EventArgs e)
		{
			openSaveButton.Enabled = !string.IsNullOrEmpty(textBoxEditLayout.Text);
			if (!isExporting && string.IsNullOrEmpty(textBoxEditLayout.Text))
			{
				openSaveButton.Enabled = false;
			}
		}

		/// <summary>
		/// Examples: "a" gives "a.olb", "a.olb" is kept as it is, "a.txt" gives "a.olb" and "a.OLB"
		/// gives "a.olb". Any directory part is dropped whenever the extension is replaced.
		/// </summary>
		private static string GetCorrectName(string name)
		{
			string aux = Path.GetExtension(name);

			if (string.IsNullOrEmpty(aux))
				return name + ".olb";

			if (aux == ".olb")
				return name;

			return Path.GetFileNameWithoutExtension(name) + ".olb";
		}

		/// <summary>
		/// This first makes the workbench write its current layout into the Docking folder, then
		/// zips that folder. Updates are locked around the save, and the controls are turned off
		/// while the control and menu layouts are written. The form is closed in every case.
		/// </summary>
		private void DoExport()
		{
			try
			{
				{
                    // If there is no GUI engine, the save is skipped and the archive is built from
                    // whatever Docking already holds.
                    if (guiEngine != null)
                    {
                        string foregroundContext = null;
                        bool locked = false;
                        bool stateOff = false;
                        try
                        {
                            guiEngine.WorkBench.LockFromUpdate(true);
                            locked = true;
                            foregroundContext = guiEngine.WorkBench.ForegroundContext;
                            guiEngine.WorkBench.DocumentContainer.SaveLayout(foregroundContext);

                            //no se recargan los Controles
                            guiEngine.WorkBench.SetState(foregroundContext, false);
                            stateOff = true;
                            //salvamos layout
                            guiEngine.WorkBench.ControlContainer.SaveLayout();
                            guiEngine.WorkBench.MenuContainer.SaveLayout();
                            //vuleven a cargarse los controles
                            guiEngine.WorkBench.SetState(foregroundContext, true);
                            stateOff = false;
                            // The foreground document layout is reloaded so the workspace looks as
                            // it did before the save.
                            guiEngine.WorkBench.DocumentContainer.LoadLayout(foregroundContext);
                            guiEngine.WorkBench.UnLockFromUpdate(true);
                            locked = false;
                        }
                        catch(Exception ex)
                        {
                            // A failure here is only reported, and the archive is still created
                            // from the Docking folder.
                            MessageBox.Show(ex.Message);
                        }
                        finally
                        {
                            if (stateOff)
                                guiEngine.WorkBench.SetState(foregroundContext, true);
                            if (locked)
                                guiEngine.WorkBench.UnLockFromUpdate(true);
                        }


                    }

                    string docking = DirectoryManager.Combine(DirectoryContext.InstallationDirectory, "Docking");
					string layouts = DirectoryManager.Combine(DirectoryContext.InstallationDirectory, "Layouts");
					string path = Path.Combine(layouts, GetCorrectName(textBoxEditLayout.Text));

					// The result is the .olb file named in the text box, placed in the Layouts
					// folder.
					ZipLibraryElementCreator.CreateZipFromFolder(docking, docking, path, null);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				Close();
			}
		}

		private void DoImport()
		{
			//Buscamos que el Layout que se ha seleccionado exista en la carpeta Layouts 

			string layoutPath = DirectoryManager.Combine(DirectoryContext.InstallationDirectory, "Layouts");
			// With the list, the text box holds "main", so this becomes main.olb.
			string fileName = GetCorrectName(textBoxEditLayout.Text);
			string finalPath = Path.Combine(layoutPath, fileName);

			if (!File.Exists(finalPath))
			{
				// A missing archive ends the import without a message.
				return;
			}
            
            //Vaciamos la carpeta Docking

            string layout = DirectoryManager.Combine(DirectoryContext.InstallationDirectory, "Docking");

			//Descomprimimos el fichero olb en la carpeta Docking

            String currentDocContext = "";
            bool locked = false;
            bool stateOff = false;

			try
            {
                guiEngine.WorkBench.LockFromUpdate(true);
                locked = true;

                currentDocContext = guiEngine.WorkBench.ForegroundContext;
                // The foreground context is turned off while the files are replaced underneath it,
                // then turned back on and shown.
                guiEngine.WorkBench.SetState(currentDocContext, false);
                stateOff = true;

                // Only top-level files are removed, so the unpacked archive does not mix with the old
                // layout files.
                foreach (string item in Directory.GetFiles(layout))
                {
                    File.Delete(item);
                }

				ZipLibraryWrapper zipLibWrap = new ZipLibraryWrapper();
				zipLibWrap.UnZip(finalPath, layout, false);
				zipLibWrap = null;

                guiEngine.WorkBench.SetState(currentDocContext, true);
                stateOff = false;

                guiEngine.WorkBench.DocumentContainer.ShowEx(currentDocContext, true);

                guiEngine.WorkBench.UnLockFromUpdate(true);
                locked = false;

				Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				if (stateOff)
					guiEngine.WorkBench.SetState(currentDocContext, true);
				if (locked)
					guiEngine.WorkBench.UnLockFromUpdate(true);
				// The form closes whether the unpack succeeded or not.
				Close();
			}

		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void openButton_Click(object sender, EventArgs e)
		{
			string layoutPath = DirectoryManager.Combine(DirectoryContext.InstallationDirectory, "Layouts");
			// Starting a process on a folder path opens that folder in the Windows shell.
			Process.Start(layoutPath);
		}
	}
}
