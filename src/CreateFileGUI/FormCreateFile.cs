using Bentley.MstnPlatformNET.WinForms;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CreateFileGUI
{
    public enum CaddPlatform
    {
        MicroStation
    }

    /// <summary>
    /// Carries nothing: the handler reads the form, the event's sender.
    /// </summary>
    public class CustomEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The create-file dialog. Its disciplines, file groups, file types and counties come from
    /// CreateFile.xml beside the DLL. Each button sets buttonTypePushed and raises
    /// CreateFileButtonPushed with the form as sender.
    /// </summary>
    public partial class FormCreateFile : Adapter
    {
        public static event EventHandler<CustomEventArgs> CreateFileButtonPushed;

        public string buttonTypePushed = string.Empty;
        public string outputFilename = string.Empty;
        public string seedFilename = string.Empty;

        private static readonly string dataFolder = Path.GetDirectoryName(typeof(FormCreateFile).Assembly.Location);
        private readonly XElement data = XElement.Load(Path.Combine(dataFolder, "CreateFile.xml"));
        private int sequenceNumber = 1;

        /// <summary>
        /// Selects the choices passed in where the data holds them, else the first entries.
        /// projectList is '|'-separated.
        /// </summary>
        public FormCreateFile(CaddPlatform caddPlatform, string projectList, string discipline, string fileGroup,
            string fileType, string county, string activeDesignFile)
        {
            InitializeComponent();
            comboBoxCoordinateSystem.Items.AddRange(data.Elements("County").Select(c => (string)c.Attribute("System")).Distinct().ToArray());
            comboBoxCounty.Items.AddRange(Names(data, "County"));
            Select(comboBoxCounty, county);
            comboBoxDiscipline.Items.AddRange(Names(data, "Discipline"));
            Select(comboBoxDiscipline, discipline);
            Select(comboBoxFileGroup, fileGroup);
            // The grid goes back to its first row when its handle is made, so the file type is
            // selected once the form loads.
            Load += delegate
            {
                foreach (DataGridViewRow row in dataGridViewFileType.Rows)
                {
                    if ((string)row.Cells[0].Value == fileType)
                        dataGridViewFileType.CurrentCell = row.Cells[0];
                }
            };

            comboBoxProject.Items.AddRange(projectList.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries));
            if (comboBoxProject.Items.Count > 0)
                comboBoxProject.SelectedIndex = 0;
        }

        public void IncrementSequenceNumber()
        {
            sequenceNumber++;
            UpdateOutputFilename();
        }

        private static object[] Names(XElement parent, string element)
        {
            return parent.Elements(element).Select(e => (string)e.Attribute("Name")).ToArray();
        }

        private static void Select(ComboBox comboBox, string text)
        {
            comboBox.SelectedIndex = Math.Max(comboBox.FindStringExact(text), 0);
        }

        private XElement SelectedFileGroup()
        {
            return data.Elements("Discipline").ElementAt(comboBoxDiscipline.SelectedIndex)
                .Elements("FileGroup").ElementAt(comboBoxFileGroup.SelectedIndex);
        }

        /// <summary>
        /// Read from the data by row: the grid makes a new row current before its cells hold values.
        /// </summary>
        private XElement SelectedFileType()
        {
            return SelectedFileGroup().Elements("FileType").ElementAt(dataGridViewFileType.CurrentRow.Index);
        }

        /// <summary>
        /// The project folder, '\', the file type and the two-digit sequence number.
        /// </summary>
        private void UpdateOutputFilename()
        {
            outputFilename = comboBoxProject.Text + @"\" + (string)SelectedFileType().Attribute("Name") + sequenceNumber.ToString("00") + ".dgn";
            textBoxOutput.Text = outputFilename;
        }

        private void comboBoxProject_TextChanged(object sender, EventArgs e)
        {
            UpdateOutputFilename();
        }

        private void comboBoxDiscipline_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxFileGroup.Items.Clear();
            comboBoxFileGroup.Items.AddRange(Names(data.Elements("Discipline").ElementAt(comboBoxDiscipline.SelectedIndex), "FileGroup"));
            comboBoxFileGroup.SelectedIndex = 0;
        }

        private void comboBoxFileGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the list above empties the selection too.
            if (comboBoxFileGroup.SelectedIndex < 0)
                return;
            dataGridViewFileType.Rows.Clear();
            foreach (XElement type in SelectedFileGroup().Elements("FileType"))
                dataGridViewFileType.Rows.Add((string)type.Attribute("Name"), (string)type.Attribute("Description"));
            dataGridViewFileType.CurrentCell = dataGridViewFileType.Rows[0].Cells[0];
        }

        private void dataGridViewFileType_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridViewFileType.CurrentRow == null)
                return;
            XElement type = SelectedFileType();
            seedFilename = Path.Combine(dataFolder, (string)type.Attribute("Seed"));
            textBoxAction.Text = (string)type.Attribute("Action");
            UpdateOutputFilename();
        }

        private void comboBoxCounty_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxCoordinateSystem.SelectedItem = (string)data.Elements("County").ElementAt(comboBoxCounty.SelectedIndex).Attribute("System");
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            OnButtonPushed("create");
        }

        private void buttonCreateOpen_Click(object sender, EventArgs e)
        {
            OnButtonPushed("createopen");
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            OnButtonPushed("close");
            Close();
        }

        /// <summary>
        /// A folder typed into comboBoxProject joins its list before the event is raised, so the
        /// handler saves it with the others.
        /// </summary>
        private void OnButtonPushed(string buttonType)
        {
            if (buttonType != "close" && comboBoxProject.Text.Length > 0 && !comboBoxProject.Items.Contains(comboBoxProject.Text))
                comboBoxProject.Items.Add(comboBoxProject.Text);
            buttonTypePushed = buttonType;
            CreateFileButtonPushed?.Invoke(this, new CustomEventArgs());
        }
    }
}
