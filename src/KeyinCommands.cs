/*
 * Shows a file-creation dialog from a key-in and carries out whichever button the user pushes on
 * it. CommandKeyin fills the dialog from the last-used values in user settings, subscribes the
 * static button handler, and shows the dialog modally. CreateFileButtonPushed reads the form's
 * controls back into settings and then branches on the pushed-button string. The "create" branch
 * copies the seed and opens the copy as the new design file. The "createopen" branch creates or
 * opens the file, stamps its properties and runs the form's action key-ins. The "close" branch
 * only sends a key-in. ClearSettings blanks the saved selections.
 */
using Bentley.DgnPlatformNET;
using Bentley.Interop.MicroStationDGN;
using Bentley.MstnPlatformNET;
using Bentley.MstnPlatformNET.InteropServices;
using Bentley.MstnPlatformNET.WinForms;
using CreateFileGUI;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComboBox = System.Windows.Forms.ComboBox;
using MessageBox = System.Windows.Forms.MessageBox;

namespace CreateFileORD
{
    class KeyinCommands
    {
        /// <summary>
        /// Platform value passed to every dialog this class constructs.
        /// </summary>
        public static CaddPlatform caddPlatform = CaddPlatform.MicroStation;
        /// <summary>
        /// The button event is static on FormCreateFile, so subscribing on every key-in would stack
        /// handlers and run the work once per earlier call; this flag limits subscription to the
        /// first CommandKeyin.
        /// </summary>
        private static bool initialRun = true;
        private static string selectedProject = string.Empty;

        /// <summary>
        /// The dialog is pre-filled with the saved project list, discipline, file group, file type
        /// and county, plus the full path of the active design file; the unparsed key-in text is
        /// ignored.
        /// </summary>
        public static void CommandKeyin(string unparsed)
        {
            CreateFileGUI.FormCreateFile createFile = new CreateFileGUI.FormCreateFile(caddPlatform, Properties.Settings.Default.activeProjectList,
                                                                   Properties.Settings.Default.activeDiscipline,
                                                                    Properties.Settings.Default.activeFileGroup,
                                                                    Properties.Settings.Default.activeFileType,
                                                                    Properties.Settings.Default.activeCounty,
                                                                    Utilities.ComApp.ActiveDesignFile.FullName);
            if (initialRun)
            {
                CreateFileGUI.FormCreateFile.CreateFileButtonPushed += new EventHandler<CustomEventArgs>(CreateFileButtonPushed);
                initialRun = false;
            }

            // Ties the form to this add-in instance before it is shown.
            createFile.AttachAsTopLevelForm(Program.Instance, true);

            // Sent before the modal dialog opens; the "close" branch of the button handler sends
            // the matching qcstart key-in.
            Utilities.ComApp.CadInputQueue.SendCommand("qcinspector qcstop", false);

            createFile.ShowDialog();
            // Disposal waits until ShowDialog returns, because the button handler reads the form's
            // controls while it is still open.
            createFile.Dispose();
        }

        /// <summary>
        /// Empties all five saved selections and persists them, so the next CommandKeyin passes
        /// empty strings to the form instead of the previous choices.
        /// </summary>
        public static void ClearSettings(string unparsed)
        {
            Properties.Settings.Default.activeProjectList = string.Empty;
            Properties.Settings.Default.activeDiscipline = string.Empty;
            Properties.Settings.Default.activeFileGroup = string.Empty;
            Properties.Settings.Default.activeFileType = string.Empty;
            Properties.Settings.Default.activeCounty = string.Empty;
            Properties.Settings.Default.Save();
        }

        private static string GetProjectPath(string filename)
        {
            int idx = filename.IndexOf("_meta_info");
            if (idx > 0)
            {
                return filename.Substring(0, idx - 1);
            }
            else
                return string.Empty;
        }


       


        /// <summary>
        /// Settings are saved first for every button. buttonTypePushed then selects create,
        /// createopen or close; any other value only saves settings.
        /// </summary>
        private static void CreateFileButtonPushed(object sender, CustomEventArgs e)
        {
            FormCreateFile createFileForm = (FormCreateFile)sender;

            //Get current variable settings from guid form.
            string description = string.Empty;
            // Author and company come from configuration variables rather than the form, and are
            // written to the file only in the createopen branch.
            string author = Bentley.DgnPlatformNET.ConfigurationManager.GetVariable("CONNECTUSER_NAME");
            string company = Bentley.DgnPlatformNET.ConfigurationManager.GetVariable("CONNECTUSER_ORGANIZATION");

            // Only the form's direct child controls are scanned, matched by Name, so a renamed or
            // nested control no longer has its value saved.
            foreach (Control ctl in createFileForm.Controls)
            {
                //Save project list, Despline, & File Group in user settings
                switch (ctl.Name)
                {
                    case "comboBoxProject":
                        ComboBox comboBox = (ComboBox)ctl;
                        selectedProject = comboBox.Text;
                        string projectList = string.Empty;
                        // Items are joined with a leading '|' that is then trimmed, e.g. items A
                        // and B give "|A|B" and then "A|B", the same format as the default
                        // activeProjectList; no items give an empty string.
                        foreach (string project in comboBox.Items)
                        {
                            projectList = projectList + "|" + project;
                        }

                        projectList = projectList.TrimStart(new char[] { '|' });
                        Properties.Settings.Default.activeProjectList = projectList;
                        break;
                    case "comboBoxDiscipline":
                        comboBox = (ComboBox)ctl;
                        Properties.Settings.Default.activeDiscipline = comboBox.Text;
                        break;
                    case "comboBoxFileGroup":
                        comboBox = (ComboBox)ctl;
                        Properties.Settings.Default.activeFileGroup = comboBox.Text;
                        break;
                    // Assumes the grid has a current row: cell 0 is saved as the file type, and
                    // cell 1 becomes the description later used as the file title.
                    case "dataGridViewFileType":
                        System.Windows.Forms.DataGridView dataGridView = (System.Windows.Forms.DataGridView)ctl;
                        Properties.Settings.Default.activeFileType = (string)dataGridView.CurrentRow.Cells[0].Value;
                        description = (string)dataGridView.CurrentRow.Cells[1].Value;
                        break;
                    case "comboBoxCounty":
                        comboBox = (ComboBox)ctl;
                        Properties.Settings.Default.activeCounty = comboBox.Text;
                        break;
                }
            }

            Properties.Settings.Default.Save();

            if (createFileForm.buttonTypePushed == "create")
            {
                FileInfo fileOut = new FileInfo(createFileForm.outputFilename);
                bool canWrite = true;
                if (fileOut.Exists)
                {
                    // The comparison ignores case, matching Windows paths. Overwriting the open
                    // file is refused outright, while any other existing file needs OK from the
                    // user.
                    if (createFileForm.outputFilename.ToLower() == Utilities.ComApp.ActiveDesignFile.FullName.ToLower())
                    {
                        MessageBox.Show("Can not overwrite current open design file");
                        canWrite = false;
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("File: " + createFileForm.outputFilename + " already exists. Would you like to replace file?", "File Exists", MessageBoxButtons.OKCancel);
                        if (dr == DialogResult.OK)
                        {
                            canWrite = true;
                        }
                        else
                        {
                            canWrite = false;
                        }
                    }
                }

                if (canWrite)
                {
                    bool fileFlag = false;
                    //Copy the file instead of replacing it.  This will keep EC on the models.
                    fileFlag = CopyFile(createFileForm.seedFilename, createFileForm.outputFilename);
                    //Now update the GEO coordinates and model name designation of the open file
                    if (fileFlag)
                    {
                        // Switching the session to the copied file makes the geocoordinate key-in
                        // that follows apply to it, rather than to the file that was open when the
                        // dialog started.
                        Bentley.MstnPlatformNET.Session.Instance.NewDesignFile(createFileForm.outputFilename);
                        Bentley.DgnPlatformNET.DgnFile outputfile = Bentley.MstnPlatformNET.Session.Instance.GetActiveDgnFile();
                        string coordinate = createFileForm.comboBoxCoordinateSystem.Text;
                        // The coordinate system name from the combo box is appended to the key-in
                        // exactly as typed.
                        Utilities.ComApp.CadInputQueue.SendCommand("geocoordinate assign " + coordinate, false);
                        //Increment the sequence counter
                        createFileForm.IncrementSequenceNumber();
                    }
                }
            }
            else if (createFileForm.buttonTypePushed == "createopen")
            {
                //Produce file name to save new file
                FileInfo fileOut = new FileInfo(createFileForm.outputFilename);
                // Same overwrite rules as the create branch: the open file is never replaced, and
                // other existing files need confirmation.
                bool canWrite = true;
                if (fileOut.Exists)
                {
                    if (createFileForm.outputFilename.ToLower() == Utilities.ComApp.ActiveDesignFile.FullName.ToLower())
                    {
                        MessageBox.Show("Can not overwrite current open design file");
                        canWrite = false;
                    }
                    else
                    {
                        DialogResult dr = MessageBox.Show("File: " + createFileForm.outputFilename + " already exists. Would you like to replace file?", "File Exists", MessageBoxButtons.OKCancel);
                        if (dr == DialogResult.OK)
                        {
                            canWrite = true;
                        }
                        else
                        {
                            canWrite = false;
                        }
                    }
                }

                if (canWrite)
                {
                    // The project text is treated as a folder path, and the workset file is looked
                    // for beside it, named after its last segment. For example, D:\P\Job gives fld
                    // D:\P, projpath Job and workset D:\P\Job.dgnws. Text without a backslash
                    // skips the workset attempt.
                    string projpath = createFileForm.comboBoxProject.Text;

                    int index = projpath.LastIndexOf('\\');
                    bool worksetfile = false;
                    

                    if (index >= 0)
                    {
                        string fld = createFileForm.comboBoxProject.Text.Substring(0, index);
                        projpath = projpath.Replace(fld, string.Empty).Replace("\\", string.Empty);

                        worksetfile = CreateWorksetFile(createFileForm.seedFilename, createFileForm.outputFilename, fld + @"\" + projpath + ".dgnws");

                    }

                    // When the workset step returned true, the output already exists as a seed
                    // copy and is opened. Otherwise CreateDesignFile builds the output from the
                    // seed. Either way, the file gets the same title, author and company.
                    if (worksetfile)
                    {
                            Bentley.Interop.MicroStationDGN.DesignFile df = Utilities.ComApp.OpenDesignFile(createFileForm.outputFilename, false, MsdV7Action.msdV7ActionAskUser);
                            df.Title = description;
                            df.Author = author;
                            df.Company = company;
                    }
                    else
                    {
                        Bentley.Interop.MicroStationDGN.DesignFile df = Utilities.ComApp.CreateDesignFile(createFileForm.seedFilename, createFileForm.outputFilename, true);
                        df.Title = description;
                        df.Author = author;
                        df.Company = company;
                    }

                    //Increment the sequence counter
                     createFileForm.IncrementSequenceNumber();


                    // Action text is a ';'-separated list of key-ins sent in order to the newly
                    // opened file. For example, "a;;b" sends a and then b, and the empty entry is
                    // skipped.
                    string actionCommand = createFileForm.textBoxAction.Text;
                    string[] actionArg = actionCommand.Split(new char[] { ';' });
                    if (actionArg.Length > 0)
                    {
                        foreach (string stAction in actionArg)
                        {
                            //plotscale prompts you, so we don't want to run this from the quickset
                            string actionLower = stAction.ToLower();
                            // The match is exact after lowercasing, so a plotscale command with
                            // extra spaces or arguments is still sent.
                            if(actionLower == "mdl l plotscale" || actionLower == "plotscale set")
                            {
                                continue;
                            }
                            if (!string.IsNullOrEmpty(stAction))
                            {
                                // A failing key-in is swallowed so the remaining actions and the
                                // geocoordinate step still run.
                                try
                                {
                                    Utilities.ComApp.CadInputQueue.SendCommand(stAction, false);
                                }
                                catch { }
                            }
                        }
                    }
                    //Now update the GEO coordinates and model name designation of the open file
                    foreach (Bentley.Interop.MicroStationDGN.ModelReference model in Utilities.ComApp.ActiveDesignFile.Models)
                    {
                        // The identical geocoordinate key-in is sent once for each model of the
                        // now-active file.
                        string coordinate = createFileForm.comboBoxCoordinateSystem.Text;
                        Utilities.ComApp.CadInputQueue.SendCommand("geocoordinate assign " + coordinate, false);
                    }

                }
            }
            else if(createFileForm.buttonTypePushed == "close")
            {

                // Pairs with the qcstop key-in sent when the dialog was opened.
                Utilities.ComApp.CadInputQueue.SendCommand("qcinspector qcstart", false);
            }
        }

        /// <summary>
        /// Returns false and touches nothing unless both the workset file and the seed exist.
        /// Otherwise it copies the seed over the output and loads the workset file read-only. If
        /// that file carries workset info, the info is written into the output and saved. True is
        /// returned even when no workset info was found, so the caller opens the plain copy.
        /// </summary>
        public static bool CreateWorksetFile(string seedFilename, string outputFilename, string worksetFilename)
        {
            if (File.Exists(worksetFilename))
            {
                if (File.Exists(seedFilename))
                {
                
                    File.Copy(seedFilename, outputFilename, true);
                    FileInfo fileInfo = new FileInfo(outputFilename);
                    // File.Copy keeps the seed's read-only attribute; clearing it lets the output
                    // be loaded read-write below.
                    fileInfo.IsReadOnly = false;

                    DgnDocument docworkset = Bentley.DgnPlatformNET.DgnDocument.CreateForLocalFile(worksetFilename);
                    DgnFileOwner worksetfileOwner = DgnFile.Create(docworkset, DgnFileOpenMode.ReadOnly);

                    StatusInt open;
                    DgnFile targetWorksetfile = worksetfileOwner.DgnFile;
                    targetWorksetfile.LoadDgnFile(out open);

                    if (DgnWorkSetInfo.ExistsOnDgnFile(targetWorksetfile))
                    {
                        DgnWorkSetInfo dgnWorkSetInfo = DgnWorkSetInfo.ExtractFromDgnFile(targetWorksetfile);

                        DgnDocument doc = Bentley.DgnPlatformNET.DgnDocument.CreateForLocalFile(outputFilename);
                        DgnFileOwner fileOwner = DgnFile.Create(doc, DgnFileOpenMode.ReadWrite);

                        fileOwner.DgnFile.LoadDgnFile(out open);

                        DgnFile targetFile = fileOwner.DgnFile;

                        WorkSetStatus status = dgnWorkSetInfo.Write(targetFile);

                        // The full-save flag plus ProcessChanges writes the workset info to disk
                        // before Release frees the output file.
                        targetFile.SetFullSaveFlag();
                        targetFile.ProcessChanges(DgnSaveReason.ApplInitiated);
                        targetFile.Release();

                    }

                    // The workset file was opened read-only and is released whether or not it held
                    // workset info.
                    targetWorksetfile.Release();

                    return true;
                }
                else
                    return false;
            }
            else
            {
                return false;
            }




        }

        /// <summary>
        /// Overwrites the output with the seed, clears its read-only flag and stamps the current
        /// time so the copy does not keep the seed's timestamp. A missing seed shows a message and
        /// returns false, and the caller then neither opens the file nor increments the sequence.
        /// </summary>
        private static bool CopyFile(string seedfilename, string outfilename)
        {
            bool retValue = false;
            FileInfo file = new FileInfo(seedfilename);
            if (file.Exists)
            {
                File.Copy(seedfilename, outfilename, true);
                FileInfo fileInfo = new FileInfo(outfilename);
                fileInfo.IsReadOnly = false;
                fileInfo.LastWriteTime = DateTime.Now;
                retValue = true;
            }
            else
            {
                MessageBox.Show("Seed file: " + seedfilename + "\r\n Cannot be found");
            }

            return retValue;

        }
    }
}
