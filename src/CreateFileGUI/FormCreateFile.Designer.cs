namespace CreateFileGUI
{
    partial class FormCreateFile
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelProject = new System.Windows.Forms.Label();
            this.comboBoxProject = new System.Windows.Forms.ComboBox();
            this.labelDiscipline = new System.Windows.Forms.Label();
            this.comboBoxDiscipline = new System.Windows.Forms.ComboBox();
            this.labelFileGroup = new System.Windows.Forms.Label();
            this.comboBoxFileGroup = new System.Windows.Forms.ComboBox();
            this.dataGridViewFileType = new System.Windows.Forms.DataGridView();
            this.columnFileType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelCounty = new System.Windows.Forms.Label();
            this.comboBoxCounty = new System.Windows.Forms.ComboBox();
            this.labelCoordinateSystem = new System.Windows.Forms.Label();
            this.comboBoxCoordinateSystem = new System.Windows.Forms.ComboBox();
            this.labelAction = new System.Windows.Forms.Label();
            this.textBoxAction = new System.Windows.Forms.TextBox();
            this.labelOutput = new System.Windows.Forms.Label();
            this.textBoxOutput = new System.Windows.Forms.TextBox();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.buttonCreateOpen = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileType)).BeginInit();
            this.SuspendLayout();
            // 
            // labelProject
            // 
            this.labelProject.AutoSize = true;
            this.labelProject.Location = new System.Drawing.Point(12, 15);
            this.labelProject.Name = "labelProject";
            this.labelProject.Text = "Project folder:";
            // 
            // comboBoxProject
            // 
            this.comboBoxProject.Location = new System.Drawing.Point(120, 12);
            this.comboBoxProject.Name = "comboBoxProject";
            this.comboBoxProject.Size = new System.Drawing.Size(420, 21);
            this.comboBoxProject.TabIndex = 0;
            this.comboBoxProject.TextChanged += new System.EventHandler(this.comboBoxProject_TextChanged);
            // 
            // labelDiscipline
            // 
            this.labelDiscipline.AutoSize = true;
            this.labelDiscipline.Location = new System.Drawing.Point(12, 42);
            this.labelDiscipline.Name = "labelDiscipline";
            this.labelDiscipline.Text = "Discipline:";
            // 
            // comboBoxDiscipline
            // 
            this.comboBoxDiscipline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDiscipline.Location = new System.Drawing.Point(120, 39);
            this.comboBoxDiscipline.Name = "comboBoxDiscipline";
            this.comboBoxDiscipline.Size = new System.Drawing.Size(200, 21);
            this.comboBoxDiscipline.TabIndex = 1;
            this.comboBoxDiscipline.SelectedIndexChanged += new System.EventHandler(this.comboBoxDiscipline_SelectedIndexChanged);
            // 
            // labelFileGroup
            // 
            this.labelFileGroup.AutoSize = true;
            this.labelFileGroup.Location = new System.Drawing.Point(12, 69);
            this.labelFileGroup.Name = "labelFileGroup";
            this.labelFileGroup.Text = "File group:";
            // 
            // comboBoxFileGroup
            // 
            this.comboBoxFileGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileGroup.Location = new System.Drawing.Point(120, 66);
            this.comboBoxFileGroup.Name = "comboBoxFileGroup";
            this.comboBoxFileGroup.Size = new System.Drawing.Size(420, 21);
            this.comboBoxFileGroup.TabIndex = 2;
            this.comboBoxFileGroup.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileGroup_SelectedIndexChanged);
            // 
            // dataGridViewFileType
            // 
            this.dataGridViewFileType.AllowUserToAddRows = false;
            this.dataGridViewFileType.AllowUserToDeleteRows = false;
            this.dataGridViewFileType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnFileType,
            this.columnDescription});
            this.dataGridViewFileType.Location = new System.Drawing.Point(12, 95);
            this.dataGridViewFileType.MultiSelect = false;
            this.dataGridViewFileType.Name = "dataGridViewFileType";
            this.dataGridViewFileType.ReadOnly = true;
            this.dataGridViewFileType.RowHeadersVisible = false;
            this.dataGridViewFileType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFileType.Size = new System.Drawing.Size(528, 150);
            this.dataGridViewFileType.TabIndex = 3;
            this.dataGridViewFileType.CurrentCellChanged += new System.EventHandler(this.dataGridViewFileType_CurrentCellChanged);
            // 
            // columnFileType
            // 
            this.columnFileType.HeaderText = "File type";
            this.columnFileType.Name = "columnFileType";
            this.columnFileType.Width = 150;
            // 
            // columnDescription
            // 
            this.columnDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.columnDescription.HeaderText = "Description";
            this.columnDescription.Name = "columnDescription";
            // 
            // labelCounty
            // 
            this.labelCounty.AutoSize = true;
            this.labelCounty.Location = new System.Drawing.Point(12, 257);
            this.labelCounty.Name = "labelCounty";
            this.labelCounty.Text = "County:";
            // 
            // comboBoxCounty
            // 
            this.comboBoxCounty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCounty.Location = new System.Drawing.Point(120, 254);
            this.comboBoxCounty.Name = "comboBoxCounty";
            this.comboBoxCounty.Size = new System.Drawing.Size(200, 21);
            this.comboBoxCounty.TabIndex = 4;
            this.comboBoxCounty.SelectedIndexChanged += new System.EventHandler(this.comboBoxCounty_SelectedIndexChanged);
            // 
            // labelCoordinateSystem
            // 
            this.labelCoordinateSystem.AutoSize = true;
            this.labelCoordinateSystem.Location = new System.Drawing.Point(330, 257);
            this.labelCoordinateSystem.Name = "labelCoordinateSystem";
            this.labelCoordinateSystem.Text = "Coordinates:";
            // 
            // comboBoxCoordinateSystem
            // 
            this.comboBoxCoordinateSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCoordinateSystem.Location = new System.Drawing.Point(420, 254);
            this.comboBoxCoordinateSystem.Name = "comboBoxCoordinateSystem";
            this.comboBoxCoordinateSystem.Size = new System.Drawing.Size(120, 21);
            this.comboBoxCoordinateSystem.TabIndex = 5;
            // 
            // labelAction
            // 
            this.labelAction.AutoSize = true;
            this.labelAction.Location = new System.Drawing.Point(12, 284);
            this.labelAction.Name = "labelAction";
            this.labelAction.Text = "Action key-ins:";
            // 
            // textBoxAction
            // 
            this.textBoxAction.Location = new System.Drawing.Point(120, 281);
            this.textBoxAction.Name = "textBoxAction";
            this.textBoxAction.Size = new System.Drawing.Size(420, 20);
            this.textBoxAction.TabIndex = 6;
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point(12, 311);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Text = "Output file:";
            // 
            // textBoxOutput
            // 
            this.textBoxOutput.Location = new System.Drawing.Point(120, 308);
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.ReadOnly = true;
            this.textBoxOutput.Size = new System.Drawing.Size(420, 20);
            this.textBoxOutput.TabStop = false;
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new System.Drawing.Point(240, 340);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(90, 25);
            this.buttonCreate.TabIndex = 7;
            this.buttonCreate.Text = "Create";
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // buttonCreateOpen
            // 
            this.buttonCreateOpen.Location = new System.Drawing.Point(336, 340);
            this.buttonCreateOpen.Name = "buttonCreateOpen";
            this.buttonCreateOpen.Size = new System.Drawing.Size(118, 25);
            this.buttonCreateOpen.TabIndex = 8;
            this.buttonCreateOpen.Text = "Create and Open";
            this.buttonCreateOpen.Click += new System.EventHandler(this.buttonCreateOpen_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(460, 340);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormCreateFile
            // 
            this.ClientSize = new System.Drawing.Size(552, 377);
            this.Controls.Add(this.labelProject);
            this.Controls.Add(this.comboBoxProject);
            this.Controls.Add(this.labelDiscipline);
            this.Controls.Add(this.comboBoxDiscipline);
            this.Controls.Add(this.labelFileGroup);
            this.Controls.Add(this.comboBoxFileGroup);
            this.Controls.Add(this.dataGridViewFileType);
            this.Controls.Add(this.labelCounty);
            this.Controls.Add(this.comboBoxCounty);
            this.Controls.Add(this.labelCoordinateSystem);
            this.Controls.Add(this.comboBoxCoordinateSystem);
            this.Controls.Add(this.labelAction);
            this.Controls.Add(this.textBoxAction);
            this.Controls.Add(this.labelOutput);
            this.Controls.Add(this.textBoxOutput);
            this.Controls.Add(this.buttonCreate);
            this.Controls.Add(this.buttonCreateOpen);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCreateFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create File";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFileType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelProject;
        public System.Windows.Forms.ComboBox comboBoxProject;
        private System.Windows.Forms.Label labelDiscipline;
        private System.Windows.Forms.ComboBox comboBoxDiscipline;
        private System.Windows.Forms.Label labelFileGroup;
        private System.Windows.Forms.ComboBox comboBoxFileGroup;
        private System.Windows.Forms.DataGridView dataGridViewFileType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnFileType;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnDescription;
        private System.Windows.Forms.Label labelCounty;
        private System.Windows.Forms.ComboBox comboBoxCounty;
        private System.Windows.Forms.Label labelCoordinateSystem;
        public System.Windows.Forms.ComboBox comboBoxCoordinateSystem;
        private System.Windows.Forms.Label labelAction;
        public System.Windows.Forms.TextBox textBoxAction;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.TextBox textBoxOutput;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.Button buttonCreateOpen;
        private System.Windows.Forms.Button buttonClose;
    }
}
