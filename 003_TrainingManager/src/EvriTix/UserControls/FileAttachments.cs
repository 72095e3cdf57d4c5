/*
 * Shows, adds, opens, exports and deletes the file attachments of one record, chosen by RecordType
 * and RecordNumber. Build loads metaDataFiles, which holds the record's non-picture attachment
 * rows without file bytes and drives the list view, and creates an empty dataFiles that receives
 * each newly added file with its bytes. A new file gets a row in both objects and is shown under a
 * "NotSaved" plus TemporaryID key until Save writes it. Files opened into temp copies are tracked
 * in openedFiles so that edits made outside the program can be read back on Save, and deleted IDs
 * collect in removedFiles until Save removes them from the database.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using TelreRo.Common;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    public class FileAttachments : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds attachment rows loaded without the FileData column, plus a display row for each
        /// file added since the last Build. It is what Files returns and what loadFiles shows. It
        /// is null until Build runs.
        /// </summary>
        private TelreRo.TrainingManager.BLL.FileAttachments metaDataFiles;
        /// <summary>
        /// Starts empty on each Build and gets only newly added rows, with Record_ID, RecordType
        /// and file bytes. Save writes these rows, and getSelectedFileData reads unsaved bytes from
        /// here.
        /// </summary>
        private TelreRo.TrainingManager.BLL.FileAttachments dataFiles;
        /// <summary>
        /// Used as the RecordType filter in buildMetaDataFiles, stamped onto new rows, and used by
        /// addFile to pick which host form to save.
        /// </summary>
        private string recordtype;
        /// <summary>
        /// Zero means the owning record has no saved number yet, so addFile first tries to save the
        /// host form.
        /// </summary>
        private int recordnumber;
        /// <summary>
        /// Tab page whose text gets the attachment count after every list reload.
        /// </summary>
        private TabPage tabPageControl;
        #region controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStripFileAttachment;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton openToolStripButton;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ListView listViewFileAttachments;
        private System.Windows.Forms.ColumnHeader columnHeaderID;
        private System.Windows.Forms.ColumnHeader columnHeaderFileName;
        private System.Windows.Forms.OpenFileDialog openFileDialogAttachment;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAttachment;
        private System.Windows.Forms.ToolStripMenuItem addFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFileToolStripMenuItem;
        private System.Windows.Forms.ImageList imageListIcons;
        private System.Windows.Forms.ColumnHeader columnHeaderIcon;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        
        #endregion
        
        /// <summary>
        /// Raised at the end of addFile whenever the saved-record check passes, including when
        /// reading the file failed and the pending rows were rejected.
        /// </summary>
        public event EventHandler FileAdded;
        /// <summary>
        /// Raised once per confirmed delete, however many items were selected.
        /// </summary>
        public event EventHandler FileRemoved;
        /// <summary>
        /// Holds list-view ID strings: database IDs as text, or "NotSaved" keys. Save sends only
        /// the numeric ones to DeleteFile.
        /// </summary>
        ArrayList removedFiles = new ArrayList();
        /// <summary>
        /// Holds TemporaryFile entries for attachments opened into temp files. Entries are found
        /// with Contains and IndexOf on a fresh TemporaryFile built from the same ID, so matching
        /// depends on how TemporaryFile compares instances.
        /// </summary>
        ArrayList openedFiles = new ArrayList();

        #region form methods

        public FileAttachments()
        {
            InitializeComponent();
            this.newToolStripButton.DoubleClickEnabled = true;
            // Application.Idle is a static event, so Dispose removes this handler again. Otherwise
            // the application would keep referencing the control and keep running the handler for
            // it.
            System.Windows.Forms.Application.Idle += new EventHandler(Application_Idle);
            // These settings are assigned on the TempFileManager type, so they apply to every
            // later TempFileManager call in the process. openToolStripButton_Click also overwrites
            // TempFileIdentifier for each file it opens.
            TempFileManager.SubFolderName = "TMTEMP1";
            TempFileManager.TempFileIdentifier = "tmp1";
        }

        /// <summary>
        /// Picks an imageListIcons index from the last three characters of the file name,
        /// lowercased. "tml" and "peg" catch ".html" and ".jpeg". For example, "notes.TXT" gives
        /// "txt" and returns 14, while "plan.xlsx" gives "lsx" and falls to the default 5.
        /// </summary>
        private int imageIndex(string fileName)
        {
            switch (fileName.Substring(fileName.Length - 3).ToLower())
            {
                case "mdb": return 1;
                case "xls": return 7;
                case "txt": return 14;
                case "ini": return 9;
                case "doc": return 16;
                case "pdf": return 12;
                case "bmp": return 6;
                case "tml": return 8;
                case "htm": return 8;
                case "jpg": return 15;
                case "peg": return 15;
                default: return 5;
            }
        }
        
        /// <summary>
        /// Rebuilds the list view from scratch using the collection's current rows. Each item's
        /// first column stays empty for the icon, subitem 1 holds the ID key and subitem 2 holds
        /// the file name. Other methods read those two subitems by index.
        /// </summary>
        private void loadFiles(TelreRo.TrainingManager.BLL.FileAttachments filesToLoad)
        {
            // Before Build, a null collection leaves the list as it was.
            if (filesToLoad == null) return;

            listViewFileAttachments.Items.Clear();
            if (filesToLoad.RowCount > 0)
            {
                // The collection works through a cursor, so it must be rewound before the do/while
                // reads the current row. The RowCount check keeps that first read off an empty
                // collection.
                filesToLoad.Rewind();
                do
                {
                    ListViewItem lvi = new ListViewItem();
                    // An empty string ID means the row has no database ID yet. It is then keyed as
                    // "NotSaved" plus its TemporaryID, for example "NotSaved3".
                    if (filesToLoad.s_FileAttachmentID.Length < 1)
                    {
                        lvi.SubItems.Add("NotSaved" + filesToLoad.TemporaryID.ToString());
                    }
                    else
                    {
                        lvi.SubItems.Add(filesToLoad.s_FileAttachmentID);
                    }
                    lvi.SubItems.Add(filesToLoad.FileName);
                    lvi.ImageIndex = imageIndex(filesToLoad.FileName);

                    listViewFileAttachments.Items.Add(lvi);
                } while (filesToLoad.MoveNext() == true);
            }
            // The count includes unsaved additions, because it is taken from the list items just
            // built.
            TelreRo.Common.Utilities.AddNumberToTabPageText(this.TabPageControl, this.listViewFileAttachments.Items.Count);
        }

        /// <summary>
        /// Adds one file from disk to both row collections. If the record is unsaved or dataFiles
        /// was never built, it first saves the host form through the presenter that matches
        /// RecordType, casting TopLevelControl to that form type, and rebuilds on success. A failed
        /// form save returns without adding. Other record types skip that step.
        /// </summary>
        private void addFile(string filePath)
        {
            if (this.RecordNumber == 0 || dataFiles == null)
            {
                switch (this.RecordType)
                {
                    case "Course":
                        if (CourseFormPresenter.SaveCourseForm((CourseForm)this.TopLevelControl))
                            this.Build();
                        else
                            return;
                        break;
                    case "Person":
                        if (PersonnelFormPresenter.SavePersonnelForm((PersonnelForm)this.TopLevelControl))
                            this.Build();
                        else
                            return;
                        break;
                    case "ClassSession":
                        if (ClassSessionFormPresenter.SaveClassSessionForm((ClassSessionForm)this.TopLevelControl))
                            this.Build();
                        else
                            return;
                        break;
                    default:
                        break;
                }
            }

            // If no record number exists even after the save attempt, there is nothing to link the
            // attachment to.
            if (RecordNumber == 0)
            {
                TelreRo.Common.Forms.MessageBoxInformation.Show("This record must be saved before file attachments can be added.", "Cannot add file attachment");
                return;
            }

            // Only the bare name is stored on the rows. The full path is used once to read the
            // bytes.
            FileInfo fi = new FileInfo(filePath);
            
            //Add tables
            dataFiles.AddNew();                                         
            // getSelectedFileData and removeFileFromMetaData find the dataFiles row through the
            // TemporaryID shown from metaDataFiles. That is why the dataFiles and metaDataFiles
            // AddNew calls are kept paired in this order.
            dataFiles.FileName = fi.Name;
            dataFiles.IsPicture = false;
            dataFiles.Record_ID = this.RecordNumber;
            dataFiles.RecordType = this.RecordType;

            // The display row carries no bytes, so the list can show the file before it is saved.
            metaDataFiles.AddNew();
            metaDataFiles.FileName = fi.Name;
            metaDataFiles.IsPicture = false;

            try
            { 
                // On any of the three read failures below, the user gets a message and
                // RejectChanges is called on both objects to drop the pending rows. The list is
                // then reloaded as usual.
                dataFiles.FileData = Utilities.ReadFile2ByteArray(fi.FullName);                
            }
            catch (FileInUseException)
            {
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " is unable to attach the file because is in use by another process. If the file is open in another window, please close the file and try again.", "Cannot attach file");
                dataFiles.RejectChanges();
                metaDataFiles.RejectChanges();
            }
            catch (IOException)
            {
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " is unable to attach the file due to an IO Error when attempting to read the file. Please confirm that the file name is correct and that you have exclusive access to the file.", "Cannot attach file");
                dataFiles.RejectChanges();
                metaDataFiles.RejectChanges();
            }
            catch (UnauthorizedAccessException)
            {
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " is unable to attach the file due to an Unauthorized Access Error when attempting to read the file. Please confirm that you have read permission for the file.", "Cannot attach file");
                dataFiles.RejectChanges();
                metaDataFiles.RejectChanges();
            }
            // The list reloads after each file. newToolStripButton_Click reloads again once all
            // selected files are added.
            this.loadFiles(metaDataFiles);
            if (this.FileAdded != null) this.FileAdded(this, null);
        }

        /// <summary>
        /// Marks every row in both collections whose key matches the list-view ID, whether that ID
        /// is a database ID or a "NotSaved" key. Rows are only marked here. metaDataFiles is never
        /// saved by this control, so saved attachments are removed from the database through
        /// removedFiles in Save.
        /// </summary>
        private void removeFileFromMetaData(string fileAttachmentID)
        {
            if (metaDataFiles.RowCount > 0)
            {
                metaDataFiles.Rewind();
                do
                {
                    // The key is rebuilt exactly as loadFiles builds it, so the comparison matches
                    // the text taken from the list item.
                    if ("NotSaved" + metaDataFiles.TemporaryID.ToString() == fileAttachmentID || metaDataFiles.s_FileAttachmentID == fileAttachmentID)
                    { 
                        metaDataFiles.MarkAsDeleted();
                    }
                } while (metaDataFiles.MoveNext() == true);
            }
            if (dataFiles.RowCount > 0)
            {
                dataFiles.Rewind();
                do
                {
                    if ("NotSaved" + dataFiles.TemporaryID.ToString() == fileAttachmentID || dataFiles.s_FileAttachmentID == fileAttachmentID)
                    {
                        dataFiles.MarkAsDeleted();
                    }
                } while (dataFiles.MoveNext() == true);
            }
        }

        #endregion

        #region public interface
        /// <summary>
        /// Hidden from designer serialization, so the host sets it in code.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TabPage TabPageControl
        {
            get { return tabPageControl; }
            set { tabPageControl = value; }
        }

        /// <summary>
        /// Returns metaDataFiles, which has no file bytes and includes pending additions. It is
        /// null before Build.
        /// </summary>
        public TelreRo.TrainingManager.BLL.FileAttachments Files
        {
            get
            {
                return metaDataFiles;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RecordType
        {
            get
            {
                return recordtype;
            }
            set { recordtype = value; }
        }
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int RecordNumber
        {
            get
            {
                return recordnumber;
            }
            set { recordnumber = value; }
        }
        /// <summary>
        /// Returns true if any opened temp file was modified more than 50 milliseconds after it was
        /// created. For example, a file modified 30 ms after creation counts as unchanged, and one
        /// modified 80 ms after counts as changed. Save and saveUpdatedFiles compare without this
        /// tolerance.
        /// </summary>
        public bool ContainsUpdatedFiles
        {
            get
            {
                foreach (TemporaryFile tf in openedFiles)
                {
                    //give this a 50 millisecond tolerance to prevent false positive on new file
                    if (tf.ModifiedTimeStamp > tf.CreatedTimeStamp.AddMilliseconds(50)) return true;
                }
                return false;
            }
        }
        /// <summary>
        /// The order matters: the list is filled from the freshly queried metaDataFiles. Replacing
        /// both objects discards any additions not yet saved. removedFiles and openedFiles are left
        /// as they are.
        /// </summary>
        public void Build()
        {
            buildMetaDataFiles();
            buildDataFiles();
            loadFiles(metaDataFiles);
        }

        /// <summary>
        /// Selects every column except FileData, so listing does not pull file bytes. The filter is
        /// Record_ID = RecordNumber AND RecordType = RecordType AND IsPicture = false. Query.Load
        /// runs the query.
        /// </summary>
        private void buildMetaDataFiles()
        {
            metaDataFiles = new TelreRo.TrainingManager.BLL.FileAttachments();
            metaDataFiles.Query.AddResultColumn("FileAttachmentID");
            metaDataFiles.Query.AddResultColumn("FileName");
            metaDataFiles.Query.AddResultColumn("IsPicture");
            metaDataFiles.Query.AddResultColumn("Record_ID");
            metaDataFiles.Query.AddResultColumn("RecordType");
            metaDataFiles.Where.Record_ID.Value = this.RecordNumber;
            metaDataFiles.Where.Record_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            metaDataFiles.Where.RecordType.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            metaDataFiles.Where.RecordType.Value = this.RecordType;
            metaDataFiles.Where.RecordType.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            metaDataFiles.Where.IsPicture.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            metaDataFiles.Where.IsPicture.Value = false;
            metaDataFiles.Where.IsPicture.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            metaDataFiles.Query.Load();
        }

        /// <summary>
        /// Gets no query. It only collects rows added through addFile until the next Save or Build.
        /// </summary>
        private void buildDataFiles()
        {
            dataFiles = new TelreRo.TrainingManager.BLL.FileAttachments();
        }

        /// <summary>
        /// Saves without rebuilding the list.
        /// </summary>
        public void Save()
        {
            Save(false);
        }

        /// <summary>
        /// Works in a fixed order: write new rows from dataFiles, then write edits to opened files
        /// that were already saved, then delete removed saved IDs. Access-denied and out-of-memory
        /// failures are shown as messages. Other exceptions, such as the missing temp file error,
        /// reach the caller.
        /// </summary>
        public void Save(bool ReloadGrid)
        {
            try
            { 
                //Save the files in the datafiles object.
                if (dataFiles != null && dataFiles.RowCount > 0)
                {
                    dataFiles.Rewind();
                    do
                    {
                        // A new row that was opened is tracked under its TemporaryID.
                        // getSelectedFileID strips the "NotSaved" prefix, so "NotSaved2" is
                        // tracked as 2.
                        TemporaryFile tf = new TemporaryFile(dataFiles.TemporaryID);
                        if (openedFiles.Contains(tf))
                        {
                            TemporaryFile openedfile = (TemporaryFile)openedFiles[openedFiles.IndexOf(tf)];
                            // Edited temp contents replace the row's bytes before the row is
                            // saved.
                            if (openedfile.ModifiedTimeStamp > openedfile.CreatedTimeStamp)
                            {
                                if (!File.Exists(openedfile.TempFilePath)) throw new System.ApplicationException("Missing temp file.");
                                dataFiles.FileData = Utilities.ReadFile2ByteArray((openedfile.TempFilePath));
                            }
                            // The entry is dropped so that saveUpdatedFiles does not treat this
                            // TemporaryID as a database primary key.
                            openedFiles.Remove(tf);
                        }
                    } while (dataFiles.MoveNext() == true);
                    // All new rows, and rows marked deleted in dataFiles, are written in this one
                    // call after the loop.
                    dataFiles.Save();
                }

                //Save updated files - these will go straight to the database
                saveUpdatedFiles();

                //Delete files removed from file attachment list
                TelreRo.TrainingManager.BLL.FileAttachments files = new TelreRo.TrainingManager.BLL.FileAttachments();
                foreach (string attachmentID in removedFiles)
                {
                    // "NotSaved" entries never reached the database. Their rows were only marked
                    // deleted in dataFiles.
                    if (!attachmentID.Contains("NotSaved"))
                    {
                        TelreRo.TrainingManager.BLL.FileAttachments.DeleteFile(Convert.ToInt32(attachmentID));
                    }
                }
                // Rebuilding picks up the IDs the database assigned to the saved rows.
                if (ReloadGrid)
                 this.Build();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                TelreRo.TrainingManager.BLL.Authorization.DisplayAccessDeniedMessage();
            }

            catch (OutOfMemoryException)
            {
                string heading = "Out of memory";
                Common.Forms.MessageBoxInformation.Show("The system ran out of memory while attempting to perform the operation. The file attachment may be too large, or you may need to add fewer files at "
                    + "a time. If the problem continues, try restarting Training Manager.", heading);
            }
        }

        /// <summary>
        /// Reads the "FileDrop" data as an array of dropped paths. It returns true only if the drag
        /// allows Copy and at least one path is present. The out array is that same array, assigned
        /// even when the result is false, and the loop writes each entry back to its own index.
        /// </summary>
        protected bool GetFileName(out string[] filename, System.Windows.Forms.DragEventArgs e)
        {
            // retrieve the data from the Clipboard (IDataObject) as stored in the CF_HDROP format
            // the retrieved data is string[] that contains location of the files from which the file were dragged
            bool fileFound = false;
            int x = 0;
            filename = (string[])e.Data.GetData("FileDrop");

            if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
            {
                if (filename != null)
                {
                    foreach (string file in filename)
                    {
                        Path.GetExtension(file).ToLower();
                        try
                        {
                            filename[x] = file;
                            x += 1;
                            fileFound = true;
                        }
                        catch (Exception err)
                        {
                            MessageBox.Show(err.Message);
                        }
                    }
                }
            }

            return fileFound;
        }

        /// <summary>
        /// Runs whenever the message loop goes idle. Open and delete need at least one selected
        /// item. Save As needs exactly one, because saveFileAs exports only the first selected
        /// file.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            deleteFileToolStripMenuItem.Enabled = (listViewFileAttachments.SelectedItems.Count > 0);
            toolStripButtonDelete.Enabled = (listViewFileAttachments.SelectedItems.Count > 0);

            openFileToolStripMenuItem.Enabled = (listViewFileAttachments.SelectedItems.Count > 0);
            openToolStripButton.Enabled = (listViewFileAttachments.SelectedItems.Count > 0);

            saveAsToolStripMenuItem.Enabled = (listViewFileAttachments.SelectedItems.Count == 1);
            toolStripButtonSave.Enabled = (listViewFileAttachments.SelectedItems.Count == 1);
        }

        /// <summary>
        /// Shows the multi-select open dialog and adds each chosen file in turn.
        /// </summary>
        private void newToolStripButton_Click(object sender, System.EventArgs e)
        {
            using (openFileDialogAttachment)
            {
                DialogResult r;

                try
                {
                    r = openFileDialogAttachment.ShowDialog();
                }
                catch (AccessViolationException)
                {
                    openFileDialogAttachment.AutoUpgradeEnabled = false;
                    r = openFileDialogAttachment.ShowDialog();
                }

                if (r == DialogResult.OK)
                {
                    //Copy the attachment to the grid
                    foreach (string fileName in openFileDialogAttachment.FileNames)
                    {
                        addFile(fileName);
                    }
                    loadFiles(metaDataFiles);
                }
            }
        }

        /// <summary>
        /// After confirmation, each selected item is marked deleted in both collections and its ID
        /// is queued for Save. Nothing leaves the database until Save runs.
        /// </summary>
        private void toolStripButtonDelete_Click(object sender, System.EventArgs e)
        {
            if (TelreRo.Common.Forms.MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected files?", "Confirm delete") == DialogResult.Yes)
            {
                foreach (ListViewItem lvi in listViewFileAttachments.SelectedItems)
                {
                    removeFileFromMetaData(lvi.SubItems[1].Text);
                    removedFiles.Add(lvi.SubItems[1].Text);
                }
                if (this.FileRemoved != null) FileRemoved(this, null);
                loadFiles(metaDataFiles);
            }
        }

        /// <summary>
        /// For each selected item, reuses the temp path if that ID is already open. Otherwise it
        /// writes the bytes to a new temp file named with "tmp" plus the ID, then launches the file
        /// and tracks it so Save can read back edits.
        /// </summary>
        private void openToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            { 
                foreach (ListViewItem lvi in listViewFileAttachments.SelectedItems)
                {
                    string tmpPath;

                    if (listViewFileAttachments.SelectedItems.Count < 1) return;

                    string fileName = getSelectedFileName(lvi);
                    // The bytes are fetched even when an existing temp path is reused. For saved
                    // files this means a database load, which also sets the wait cursor that the
                    // finally block resets.
                    byte[] fileData = getSelectedFileData(lvi);
                    int fileID = getSelectedFileID(lvi);                
                    TemporaryFile tf = new TemporaryFile(fileID);
                    if (openedFiles.Contains(tf))
                        tmpPath = ((TemporaryFile)openedFiles[openedFiles.IndexOf(tf)]).TempFilePath;
                    else
                    {
                        // This changes the shared TempFileManager identifier for this and later
                        // files.
                        TempFileManager.TempFileIdentifier = "tmp" + fileID.ToString();
                        tmpPath = TempFileManager.CreateFile(fileData, fileName);
                        tf.TempFilePath = tmpPath;
                    }
                    Application.DoEvents();
                    Utilities.OpenFile(tmpPath);
                    // Each ID is tracked only once, so the first created timestamp stays the
                    // baseline for change checks.
                    if (!openedFiles.Contains(tf))
                        openedFiles.Add(tf);
                }             
            }
            catch (IOException)
            {
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " is unable to open the file.  This file might be open in another window or locked by another process.", "Cannot open file");
                return;
            } 
            catch (UnauthorizedAccessException)
            {
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " is unable to open the file.  The current user may not have access to create temporary files on this computer.", "Cannot open file");
                return;
            } 
            catch (NotEnoughDiskSpaceException)
            {
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " is unable to open the file.  The computer does not have enough temporary disk space available. You will need to free up some disk space before this file can be opened.", "Cannot open file");
                return;
            } 
            catch (NullFileDataException)
            {
                Common.Forms.MessageBoxInformation.Show("Cannot open selected file - file data is null.", "Null File");
                return;
            } 
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Exports only the first selected item. The dialog starts with the attachment's name, and
        /// the bytes come from dataFiles or the database through getSelectedFileData.
        /// </summary>
        private void saveFileAs()
        {
            try
            {
                if (listViewFileAttachments.SelectedItems.Count < 1) return;
                string fileName = getSelectedFileName(listViewFileAttachments.SelectedItems[0]);
                this.saveFileDialog1.FileName = fileName;
                using (saveFileDialog1)
                {
                    DialogResult r;

                    try
                    {
                        r = saveFileDialog1.ShowDialog();
                    }
                    catch (AccessViolationException)
                    {
                        saveFileDialog1.AutoUpgradeEnabled = false;
                        r = saveFileDialog1.ShowDialog();
                    }

                    if (r == DialogResult.OK)
                    {
                        string file = saveFileDialog1.FileName;
                        FileManager.CreateFile(getSelectedFileData(listViewFileAttachments.SelectedItems[0]), file);
                    }
                }
            }
            catch (IOException)
            {
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " is unable to save the file.  This file might be open in another window or locked by another process.", "Cannot save file");
                return;
            }
            catch (UnauthorizedAccessException)
            {
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " is unable to save the file.  The current user may not have access to create files on this location.", "Cannot save file");
                return;
            }
            catch (NotEnoughDiskSpaceException)
            {
                Common.Forms.MessageBoxInformation.Show(Application.ProductName + " is unable to save the file.  The computer does not have enough disk space available. You will need to free up some disk space before this file can be saved.", "Cannot save file");
                return;
            }
            catch (NullFileDataException)
            {
                Common.Forms.MessageBoxInformation.Show("Cannot save selected file - file data is null.", "Null File");
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Gets the binary data of the selected file, regardless of whether the file has been saved in the database.
        /// </summary>
        /// <param name="lvi"></param>
        /// <returns></returns>
        private byte[] getSelectedFileData(ListViewItem lvi)
        {
            // An unsaved item's bytes are still in memory. For example, "NotSaved4" moves the
            // dataFiles cursor to TemporaryID 4 and returns that row's bytes, which leaves the
            // cursor there.
            if (lvi.SubItems[1].Text.Contains("NotSaved"))
            {
                string tmpFileID = lvi.SubItems[1].Text.Replace("NotSaved", string.Empty);
                setFileIndexToSpecifiedTempFileID(Convert.ToInt32(tmpFileID));
                if (dataFiles.FileData == null) throw new TelreRo.Common.NullFileDataException("File index set to null file location.");
                return dataFiles.FileData;
            }
            // A saved item is loaded in full by primary key, bytes included, because metaDataFiles
            // does not carry FileData.
            Cursor.Current = Cursors.WaitCursor;
            TelreRo.TrainingManager.BLL.FileAttachments files = new TelreRo.TrainingManager.BLL.FileAttachments();
            files.LoadByPrimaryKey(Convert.ToInt32(lvi.SubItems[1].Text));
            if (files.FileData == null) throw new TelreRo.Common.NullFileDataException("Null file in database");
            return files.FileData;
        }

        private string getSelectedFileName(ListViewItem lvi)
        {
            // Reads subitem 2, the file name column filled by loadFiles.
            return lvi.SubItems[2].Text;
        }

        /// <summary>
        /// Returns the numeric part of the ID column, with any "NotSaved" prefix removed, or -1 if
        /// that part is not a whole number. For example, "NotSaved7" gives 7 and "15" gives 15.
        /// </summary>
        private int getSelectedFileID(ListViewItem lvi)
        {
            string fileID = lvi.SubItems[1].Text;
            if (fileID.Contains("NotSaved")) fileID = fileID.Replace("NotSaved", string.Empty);
            int val = -1;
            if (int.TryParse(fileID, out val))
                return val;
            else
                return -1;
        }

        /// <summary>
        /// Leaves the dataFiles cursor on the row whose TemporaryID matches, using break to stop
        /// the scan there. A negative ID or an empty collection leaves the cursor untouched.
        /// </summary>
        private void setFileIndexToSpecifiedTempFileID(int TempFileID)
        {
            if (dataFiles.RowCount > 0 && TempFileID > -1)
            {
                dataFiles.Rewind();
                do
                {
                    //The unsaved file ID will be in the name. We have to find it through navigation. This shouldn't be a performance hit.
                    //Could be issue with large number of unsaved attachments.
                    if (dataFiles.TemporaryID == TempFileID)
                    {
                        break;
                    }

                } while (dataFiles.MoveNext() == true);
            }
        }
        /// <summary>
        /// This will be called after the main tables are saved.
        /// </summary>
        private void saveUpdatedFiles()
        {
            foreach (object obj in openedFiles)
            {
                TemporaryFile tmpFile = (TemporaryFile)obj;
                if (tmpFile.ModifiedTimeStamp > tmpFile.CreatedTimeStamp)
                {
                    TelreRo.TrainingManager.BLL.FileAttachments files = new TelreRo.TrainingManager.BLL.FileAttachments();
                    if (files.LoadByPrimaryKey(((TemporaryFile)obj).FileID))
                    {
                        files.FileData = Utilities.ReadFile2ByteArray(((TemporaryFile)obj).TempFilePath);
                        files.Save();
                    }
                }
            }
            // Clearing the list ends tracking, so edits made after this Save are not picked up
            // until the file is opened again.
            openedFiles.Clear();
        }
        #region event handlers
        /// <summary>
        /// This handler, and the menu and key handlers below, pass null sender and arguments, which
        /// the target handlers do not read.
        /// </summary>
        private void listViewFileAttachments_DoubleClick(object sender, System.EventArgs e)
        {
            this.openToolStripButton_Click(null, null);
        }

        private void addFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.newToolStripButton_Click(null, null);
        }

        private void openFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.openToolStripButton_Click(null, null);
        }

        private void deleteFileToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.toolStripButtonDelete_Click(null, null);
        }

        /// <summary>
        /// Any drag is accepted visually. GetFileName does the real check on drop.
        /// </summary>
        private void FileAttachments_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.All | DragDropEffects.Move | DragDropEffects.Copy;
        }
        /// <summary>
        /// Adds each non-empty dropped path and reloads the list after each one.
        /// </summary>
        private void FileAttachments_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {

            string[] temp;
            if (this.GetFileName(out temp, e))
            {

                foreach (string t in temp)
                {
                    if (t.Length > 0)
                    {
                        this.addFile(t);
                        loadFiles(metaDataFiles);
                    }

                }

            }

        }

        private void FileAttachments_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = DragDropEffects.All | DragDropEffects.Move | DragDropEffects.Copy;
        }

        /// <summary>
        /// Delete asks to remove the selected files, and Enter opens them.
        /// </summary>
        private void listViewFileAttachments_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.toolStripButtonDelete_Click(null, null);
            }
            if (e.KeyCode == Keys.Enter)
            {
                this.openToolStripButton_Click(null, null);
            }
        }

        /// <summary>
        /// The context menu item and the toolbar button share one export path.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileAs();
        }

        private void toolStripButtonSaveAs_Click(object sender, EventArgs e)
        {
            saveFileAs();
        }

        #endregion

        private void listViewFileAttachments_Resize(object sender, EventArgs e)
        {
            // The file name column takes 95% of the list width. For example, a 300-pixel list
            // gives a 285-pixel column. The ID column has width 0, so it stays hidden but can
            // still be read.
            columnHeaderFileName.Width = Convert.ToInt32(this.listViewFileAttachments.Width * 0.95);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Removes the Idle handler added in the constructor. A new delegate for the same method
        /// and target matches the one added, so the removal takes effect.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                System.Windows.Forms.Application.Idle -= new EventHandler(Application_Idle);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the three-column list view (icon, hidden ID, file name), the context
        /// menu, and the icon list whose indices imageIndex relies on. It also enables dropping
        /// files onto the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileAttachments));
            this.toolStripFileAttachment = new System.Windows.Forms.ToolStrip();
            this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.listViewFileAttachments = new System.Windows.Forms.ListView();
            this.columnHeaderIcon = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripAttachment = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
            this.openFileDialogAttachment = new System.Windows.Forms.OpenFileDialog();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripFileAttachment.SuspendLayout();
            this.contextMenuStripAttachment.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripFileAttachment
            // 
            this.toolStripFileAttachment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStripFileAttachment.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripFileAttachment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.toolStripButtonSave,
            this.toolStripButtonDelete});
            this.toolStripFileAttachment.Location = new System.Drawing.Point(0, 0);
            this.toolStripFileAttachment.Name = "toolStripFileAttachment";
            this.toolStripFileAttachment.Size = new System.Drawing.Size(229, 25);
            this.toolStripFileAttachment.TabIndex = 0;
            this.toolStripFileAttachment.Text = "toolStrip1";
            // 
            // newToolStripButton
            // 
            this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newToolStripButton.Image = global::TrainingManagerWindows.Properties.Resources.attach16;
            this.newToolStripButton.Name = "newToolStripButton";
            this.newToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.newToolStripButton.Text = "&New";
            this.newToolStripButton.Click += new System.EventHandler(this.newToolStripButton_Click);
            // 
            // openToolStripButton
            // 
            this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openToolStripButton.Image = global::TrainingManagerWindows.Properties.Resources.openfolder16;
            this.openToolStripButton.Name = "openToolStripButton";
            this.openToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.openToolStripButton.Text = "&Open";
            this.openToolStripButton.Click += new System.EventHandler(this.openToolStripButton_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = global::TrainingManagerWindows.Properties.Resources.Delete16;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDelete.Text = "&Delete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // listViewFileAttachments
            // 
            this.listViewFileAttachments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderIcon,
            this.columnHeaderID,
            this.columnHeaderFileName});
            this.listViewFileAttachments.ContextMenuStrip = this.contextMenuStripAttachment;
            this.listViewFileAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFileAttachments.FullRowSelect = true;
            this.listViewFileAttachments.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFileAttachments.LargeImageList = this.imageListIcons;
            this.listViewFileAttachments.Location = new System.Drawing.Point(0, 25);
            this.listViewFileAttachments.Name = "listViewFileAttachments";
            this.listViewFileAttachments.Size = new System.Drawing.Size(229, 114);
            this.listViewFileAttachments.SmallImageList = this.imageListIcons;
            this.listViewFileAttachments.TabIndex = 1;
            this.listViewFileAttachments.UseCompatibleStateImageBehavior = false;
            this.listViewFileAttachments.View = System.Windows.Forms.View.Details;
            this.listViewFileAttachments.Resize += new System.EventHandler(this.listViewFileAttachments_Resize);
            this.listViewFileAttachments.DoubleClick += new System.EventHandler(this.listViewFileAttachments_DoubleClick);
            this.listViewFileAttachments.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listViewFileAttachments_KeyUp);
            // 
            // columnHeaderIcon
            // 
            this.columnHeaderIcon.Text = "";
            this.columnHeaderIcon.Width = 20;
            // 
            // columnHeaderID
            // 
            this.columnHeaderID.Text = "ID";
            this.columnHeaderID.Width = 0;
            // 
            // columnHeaderFileName
            // 
            this.columnHeaderFileName.Text = "File Name";
            this.columnHeaderFileName.Width = 160;
            // 
            // contextMenuStripAttachment
            // 
            this.contextMenuStripAttachment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.contextMenuStripAttachment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFileToolStripMenuItem,
            this.openFileToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.deleteFileToolStripMenuItem});
            this.contextMenuStripAttachment.Name = "contextMenuStripAttachment";
            this.contextMenuStripAttachment.Size = new System.Drawing.Size(134, 92);
            // 
            // addFileToolStripMenuItem
            // 
            this.addFileToolStripMenuItem.Image = global::TrainingManagerWindows.Properties.Resources.attach16;
            this.addFileToolStripMenuItem.Name = "addFileToolStripMenuItem";
            this.addFileToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.addFileToolStripMenuItem.Text = "Add file...";
            this.addFileToolStripMenuItem.Click += new System.EventHandler(this.addFileToolStripMenuItem_Click);
            // 
            // openFileToolStripMenuItem
            // 
            this.openFileToolStripMenuItem.Image = global::TrainingManagerWindows.Properties.Resources.openfolder16;
            this.openFileToolStripMenuItem.Name = "openFileToolStripMenuItem";
            this.openFileToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.openFileToolStripMenuItem.Text = "Open file...";
            this.openFileToolStripMenuItem.Click += new System.EventHandler(this.openFileToolStripMenuItem_Click);
            // 
            // deleteFileToolStripMenuItem
            // 
            this.deleteFileToolStripMenuItem.Image = global::TrainingManagerWindows.Properties.Resources.Delete16;
            this.deleteFileToolStripMenuItem.Name = "deleteFileToolStripMenuItem";
            this.deleteFileToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.deleteFileToolStripMenuItem.Text = "Delete file...";
            this.deleteFileToolStripMenuItem.Click += new System.EventHandler(this.deleteFileToolStripMenuItem_Click);
            // 
            // imageListIcons
            // 
            this.imageListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcons.ImageStream")));
            this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcons.Images.SetKeyName(0, "textdoc.ico");
            this.imageListIcons.Images.SetKeyName(1, "Access.ico");
            this.imageListIcons.Images.SetKeyName(2, "word2007.gif");
            this.imageListIcons.Images.SetKeyName(3, "16access2007.gif");
            this.imageListIcons.Images.SetKeyName(4, "16access.gif");
            this.imageListIcons.Images.SetKeyName(5, "16app.gif");
            this.imageListIcons.Images.SetKeyName(6, "16bitmap.gif");
            this.imageListIcons.Images.SetKeyName(7, "16excel2007.gif");
            this.imageListIcons.Images.SetKeyName(8, "16html.gif");
            this.imageListIcons.Images.SetKeyName(9, "16ini.gif");
            this.imageListIcons.Images.SetKeyName(10, "16mail.gif");
            this.imageListIcons.Images.SetKeyName(11, "16msi.gif");
            this.imageListIcons.Images.SetKeyName(12, "16pdf.gif");
            this.imageListIcons.Images.SetKeyName(13, "16poiwerpoint.gif");
            this.imageListIcons.Images.SetKeyName(14, "16text.gif");
            this.imageListIcons.Images.SetKeyName(15, "16tif.gif");
            this.imageListIcons.Images.SetKeyName(16, "16word2007.gif");
            this.imageListIcons.Images.SetKeyName(17, "access2007.gif");
            this.imageListIcons.Images.SetKeyName(18, "app.gif");
            this.imageListIcons.Images.SetKeyName(19, "app.ico");
            this.imageListIcons.Images.SetKeyName(20, "bitmap.gif");
            this.imageListIcons.Images.SetKeyName(21, "email.gif");
            this.imageListIcons.Images.SetKeyName(22, "excel200.gif");
            this.imageListIcons.Images.SetKeyName(23, "html.gif");
            this.imageListIcons.Images.SetKeyName(24, "ini.gif");
            this.imageListIcons.Images.SetKeyName(25, "inifile.ico");
            this.imageListIcons.Images.SetKeyName(26, "IPML.ICO");
            this.imageListIcons.Images.SetKeyName(27, "mail.ico");
            this.imageListIcons.Images.SetKeyName(28, "MSAccess.ico");
            this.imageListIcons.Images.SetKeyName(29, "MSExcel.ico");
            this.imageListIcons.Images.SetKeyName(30, "msi.gif");
            this.imageListIcons.Images.SetKeyName(31, "msi.ico");
            this.imageListIcons.Images.SetKeyName(32, "MSPowerpoint.ico");
            this.imageListIcons.Images.SetKeyName(33, "MSWord.ico");
            this.imageListIcons.Images.SetKeyName(34, "pdf.gif");
            this.imageListIcons.Images.SetKeyName(35, "pdf.ico");
            this.imageListIcons.Images.SetKeyName(36, "pdf.png");
            this.imageListIcons.Images.SetKeyName(37, "powerpoint2007.gif");
            this.imageListIcons.Images.SetKeyName(38, "rc_bitmap.ico");
            this.imageListIcons.Images.SetKeyName(39, "rc_html.ico");
            this.imageListIcons.Images.SetKeyName(40, "rc_tif.ico");
            this.imageListIcons.Images.SetKeyName(41, "Text Document_ico_4.ico");
            this.imageListIcons.Images.SetKeyName(42, "text.gif");
            this.imageListIcons.Images.SetKeyName(43, "tif.gif");
            // 
            // openFileDialogAttachment
            // 
            this.openFileDialogAttachment.Multiselect = true;
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.Image = global::TrainingManagerWindows.Properties.Resources.filesave16;
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSave.Text = "Save As...";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSaveAs_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Image = global::TrainingManagerWindows.Properties.Resources.filesave16;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveAsToolStripMenuItem.Text = "Save As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // FileAttachments
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.listViewFileAttachments);
            this.Controls.Add(this.toolStripFileAttachment);
            this.Name = "FileAttachments";
            this.Size = new System.Drawing.Size(229, 139);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.FileAttachments_DragOver);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.FileAttachments_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.FileAttachments_DragEnter);
            this.toolStripFileAttachment.ResumeLayout(false);
            this.toolStripFileAttachment.PerformLayout();
            this.contextMenuStripAttachment.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
