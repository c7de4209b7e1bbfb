using Bentley.Interop.MicroStationDGN;
using Bentley.MstnPlatformNET.InteropServices;
using CreateFileGUI;
using CreateFileORD.Properties;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Application = System.Windows.Forms.Application;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CreateFileORD.Tests
{
    /// <summary>
    /// Runs the key-ins as the host does and reads the stand-in's lines back from standard output.
    /// Paths are written with backslashes, as the add-in writes them (MONO_IOMAP=all).
    /// </summary>
    public class KeyinCommandsTests : IDisposable
    {
        /// <summary>
        /// Dispose deletes this folder with every file the test and the add-in wrote.
        /// </summary>
        private readonly string folder = Path.GetTempPath() + Path.GetRandomFileName();
        private readonly string project;
        private readonly StringWriter host = new StringWriter();
        private int messageBoxes;

        public KeyinCommandsTests()
        {
            project = folder + @"\22049555201";
            Directory.CreateDirectory(project);
            File.WriteAllText(folder + @"\active.dgn", "active");
            Console.SetOut(host);
            Utilities.ComApp.OpenDesignFile(folder + @"\active.dgn", false, MsdV7Action.msdV7ActionAskUser);
            // Set in memory only. As project is a new random path on each run, finding it after
            // Reload shows that the add-in saved it.
            Settings.Default.activeProjectList = project;
            Settings.Default.activeDiscipline = "STRUCTURES";
            Settings.Default.activeFileGroup = "Geotechnical Design Files";
            Settings.Default.activeFileType = "MSEWallGeo";
            Settings.Default.activeCounty = "Leon";
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Keys in CREATEFILEORD CREATE; once the dialog shows, act works on it and Close is pushed.
        /// Each message box is counted and answered with answer.
        /// </summary>
        private string KeyIn(Action<FormCreateFile> act, DialogResult answer = DialogResult.OK)
        {
            // Set before act runs: a message box raised inside act runs its own loop, and the Idle
            // events of that loop must answer the box, not rerun act.
            bool acted = false;
            EventHandler idle = (sender, e) =>
            {
                // Any other visible form with no DialogResult yet counts as a message box; setting
                // DialogResult closes it.
                Form messageBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FormCreateFile) && f.Visible && f.DialogResult == DialogResult.None);
                FormCreateFile form = Application.OpenForms.OfType<FormCreateFile>().FirstOrDefault();
                if (messageBox != null)
                {
                    messageBoxes++;
                    messageBox.DialogResult = answer;
                }
                else if (form != null && !acted)
                {
                    acted = true;
                    try
                    {
                        act(form);
                    }
                    finally
                    {
                        // In finally so the dialog closes even when an assert inside act fails.
                        Push(form, "buttonClose");
                    }
                }
            };
            Application.Idle += idle;
            // Idle fires while this call pumps messages; detaching afterwards keeps handlers from
            // stacking up over later KeyIn calls.
            KeyinCommands.CommandKeyin(string.Empty);
            Application.Idle -= idle;
            return host.ToString();
        }

        private static void Push(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        [Fact]
        public void HostLoadsTheAddInAndRunsItsKeyins()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "Host.exe CreateFileORD.dll active.dgn")
            {
                WorkingDirectory = Path.GetDirectoryName(typeof(KeyinCommands).Assembly.Location),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            // Puts the child's per-user data in folder, so the user.config the add-in saves lands
            // where the last assert looks.
            start.EnvironmentVariables["XDG_DATA_HOME"] = folder;
            using (Process process = Process.Start(start))
            {
                process.StandardInput.WriteLine("createfileord clearsettings");
                // Host wants the key-in plus a space: "createfileord clear " does not start with
                // "createfileord clearsettings ", so this line reaches no handler.
                process.StandardInput.WriteLine("createfileord clear");
                process.StandardInput.Close();
                Assert.Equal("opened: active.dgn\nUnknown key-in: createfileord clear\n", process.StandardOutput.ReadToEnd());
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
            Assert.NotEmpty(Directory.GetFiles(folder, "user.config", SearchOption.AllDirectories));
        }

        [Fact]
        public void CreateKeyinOpensTheDialogWithTheStoredChoices()
        {
            FormCreateFile shown = null;
            string output = KeyIn(form => shown = form);
            // The first stored folder, a backslash, the stored file type MSEWallGeo, then 01 and
            // .dgn.
            Assert.Equal(project + @"\MSEWallGeo01.dgn", shown.outputFilename);
            Assert.EndsWith("Seed.dgn", shown.seedFilename);
            Assert.Equal("mdl l plotscale;active level Default", shown.textBoxAction.Text);
            Assert.Equal("FL83-NF", shown.comboBoxCoordinateSystem.Text);
            Assert.Contains("key-in: qcinspector qcstop\n", output);
        }

        [Fact]
        public void CreateCopiesTheSeedMakesItActiveAndMovesToTheNextNumber()
        {
            string typed = folder + @"\24991119901", next = null;
            Directory.CreateDirectory(typed);
            string output = KeyIn(form =>
            {
                // A typed folder, which Create adds to the project list before raising its event.
                form.comboBoxProject.Text = typed;
                ((ComboBox)form.Controls["comboBoxDiscipline"]).SelectedItem = "ROADWAY";
                ((ComboBox)form.Controls["comboBoxCounty"]).SelectedItem = "Hillsborough";
                // The discipline change refilled the file groups and the grid with their first
                // entries, so the file type is DsgnRd.
                Push(form, "buttonCreate");
                next = form.outputFilename;
            });
            Assert.True(File.Exists(typed + @"\DsgnRd01.dgn"));
            Assert.Contains("active: " + typed + "\\DsgnRd01.dgn\nkey-in: geocoordinate assign FL83-WF\n", output);
            Assert.Equal(typed + @"\DsgnRd02.dgn", next);
            Settings.Default.Reload();
            Assert.Equal(project + "|" + typed, Settings.Default.activeProjectList);
            Assert.Equal("ROADWAY", Settings.Default.activeDiscipline);
        }

        [Fact]
        public void CreateRefusesTheActiveFileAsksBeforeReplacingAndSaysWhenTheSeedIsMissing()
        {
            // An existing target: the first Create must ask, and Cancel must keep "old".
            File.WriteAllText(project + @"\MSEWallGeo01.dgn", "old");
            KeyIn(form => Push(form, "buttonCreate"), DialogResult.Cancel);
            KeyIn(form =>
            {
                // A public field, so this bypasses the grid; the Create below targets the active
                // file and must be refused.
                form.outputFilename = folder + @"\active.dgn";
                Push(form, "buttonCreate");
                form.outputFilename = project + @"\new.dgn";
                form.seedFilename = folder + @"\missing.dgn";
                Push(form, "buttonCreate");
            });
            // One box from the first KeyIn, two from the second.
            Assert.Equal(3, messageBoxes);
            Assert.Equal("old", File.ReadAllText(project + @"\MSEWallGeo01.dgn"));
            Assert.Equal("active", File.ReadAllText(folder + @"\active.dgn"));
            Assert.False(File.Exists(project + @"\new.dgn"));
            Assert.DoesNotContain("active:", host.ToString());
        }

        [Fact]
        public void CreateAndOpenUsesTheWorksetBesideTheProjectAndRunsTheActionKeyins()
        {
            Environment.SetEnvironmentVariable("CONNECTUSER_NAME", "Ann Lee");
            Environment.SetEnvironmentVariable("CONNECTUSER_ORGANIZATION", "Acme");
            string output = KeyIn(form =>
            {
                // Every key-in mentioning plotscale, in any case, must be dropped; active level
                // Default is still sent.
                form.textBoxAction.Text = "MDL L PLOTSCALE;active level Default;plotscale set";
                // No .dgnws beside the project folder yet, so the seed is copied by
                // CreateDesignFile.
                Push(form, "buttonCreateOpen");
                // A workset beside the project folder and named after it: the second create writes
                // its info into MSEWallGeo02.dgn and opens that file.
                File.WriteAllText(project + ".dgnws", "workset");
                Push(form, "buttonCreateOpen");
            });
            string keyins = "Title: MSE Wall Geotechnical\nAuthor: Ann Lee\nCompany: Acme\n"
                + "key-in: active level Default\nkey-in: geocoordinate assign FL83-NF\n";
            Assert.Contains("created: " + project + @"\MSEWallGeo01.dgn from ", output);
            Assert.Contains("Seed.dgn\n" + keyins, output);
            Assert.Contains("workset info written: " + project + @"\MSEWallGeo02.dgn from " + project + ".dgnws\n"
                + "opened: " + project + "\\MSEWallGeo02.dgn\n" + keyins, output);
            Assert.DoesNotContain("plotscale", output, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void CloseSavesTheChoicesAndRestartsTheInspector()
        {
            Assert.EndsWith("key-in: qcinspector qcstart\n", KeyIn(form => { }));
            Settings.Default.Reload();
            Assert.Equal(project, Settings.Default.activeProjectList);
        }

        [Fact]
        public void ClearSettingsEmptiesTheStoredChoicesSoTheDialogOpensWithTheFirstEntries()
        {
            KeyinCommands.ClearSettings(string.Empty);
            Settings.Default.Reload();
            Assert.All(new[] { Settings.Default.activeProjectList, Settings.Default.activeDiscipline, Settings.Default.activeFileGroup,
                Settings.Default.activeFileType, Settings.Default.activeCounty }, Assert.Empty);
            FormCreateFile shown = null;
            KeyIn(form => shown = form);
            // No project folder, so the combo text is empty: nothing, a backslash, DsgnRd, 01 and
            // .dgn, DsgnRd being the first file type of the first group of the first discipline.
            Assert.Equal(@"\DsgnRd01.dgn", shown.outputFilename);
            // The System of the first County, as the stored county is empty.
            Assert.Equal("FL83-EF", shown.comboBoxCoordinateSystem.Text);
        }

        [Fact]
        public void CreateWorksetFileCopiesTheSeedOnlyWhenTheWorksetAndTheSeedExist()
        {
            string seed = folder + @"\seed.dgn", output = folder + @"\out.dgn", workset = folder + @"\p.dgnws";
            File.WriteAllText(output, "old");
            Assert.False(KeyinCommands.CreateWorksetFile(seed, output, workset));
            File.WriteAllText(workset, "workset");
            // The workset exists but the seed does not; output keeps "old".
            Assert.False(KeyinCommands.CreateWorksetFile(seed, output, workset));
            Assert.Equal("old", File.ReadAllText(output));
            File.WriteAllText(seed, "seed");
            File.SetAttributes(seed, FileAttributes.ReadOnly);
            Assert.True(KeyinCommands.CreateWorksetFile(seed, output, workset));
            Assert.Equal("seed", File.ReadAllText(output));
            Assert.False(new FileInfo(output).IsReadOnly);
            Assert.Contains("workset info written: " + output + " from " + workset + "\n", host.ToString());
        }
    }
}
