namespace telmeTor.Forms
{
    partial class PatientDataEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientDataEditor));
            this.btnSelectPatient = new System.Windows.Forms.Button();
            this.btnNewPatient = new System.Windows.Forms.Button();
            this.patientDateOfBirth = new System.Windows.Forms.DateTimePicker();
            this.patientForename1 = new System.Windows.Forms.TextBox();
            this.patientSurname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.patientsGridView = new System.Windows.Forms.DataGridView();
            this.sessionsGridView = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnLoadSession = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPatId = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbGender = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.patientsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSelectPatient
            // 
            this.btnSelectPatient.Location = new System.Drawing.Point(320, 526);
            this.btnSelectPatient.Name = "btnSelectPatient";
            this.btnSelectPatient.Size = new System.Drawing.Size(153, 23);
            this.btnSelectPatient.TabIndex = 119;
            this.btnSelectPatient.Text = "OK";
            this.btnSelectPatient.UseVisualStyleBackColor = true;
            this.btnSelectPatient.Click += new System.EventHandler(this.btnSelectPatient_Click);
            // 
            // btnNewPatient
            // 
            this.btnNewPatient.Enabled = false;
            this.btnNewPatient.Location = new System.Drawing.Point(277, 78);
            this.btnNewPatient.Name = "btnNewPatient";
            this.btnNewPatient.Size = new System.Drawing.Size(196, 23);
            this.btnNewPatient.TabIndex = 118;
            this.btnNewPatient.Text = "Create new patient";
            this.btnNewPatient.UseVisualStyleBackColor = true;
            this.btnNewPatient.Click += new System.EventHandler(this.btnNewPatient_Click);
            // 
            // patientDateOfBirth
            // 
            this.patientDateOfBirth.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.patientDateOfBirth.Location = new System.Drawing.Point(90, 78);
            this.patientDateOfBirth.Name = "patientDateOfBirth";
            this.patientDateOfBirth.Size = new System.Drawing.Size(181, 20);
            this.patientDateOfBirth.TabIndex = 117;
            this.patientDateOfBirth.ValueChanged += new System.EventHandler(this.OnPatDataEntry);
            // 
            // patientForename1
            // 
            this.patientForename1.Location = new System.Drawing.Point(90, 12);
            this.patientForename1.Name = "patientForename1";
            this.patientForename1.Size = new System.Drawing.Size(181, 20);
            this.patientForename1.TabIndex = 115;
            this.patientForename1.TextChanged += new System.EventHandler(this.OnPatDataEntry);
            // 
            // patientSurname
            // 
            this.patientSurname.Location = new System.Drawing.Point(90, 44);
            this.patientSurname.Name = "patientSurname";
            this.patientSurname.Size = new System.Drawing.Size(181, 20);
            this.patientSurname.TabIndex = 116;
            this.patientSurname.TextChanged += new System.EventHandler(this.OnPatDataEntry);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 120;
            this.label1.Text = "First name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 121;
            this.label2.Text = "Last name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 122;
            this.label3.Text = "Date of birth";
            // 
            // patientsGridView
            // 
            this.patientsGridView.BackgroundColor = System.Drawing.Color.White;
            this.patientsGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.patientsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.patientsGridView.Location = new System.Drawing.Point(14, 121);
            this.patientsGridView.MultiSelect = false;
            this.patientsGridView.Name = "patientsGridView";
            this.patientsGridView.ReadOnly = true;
            this.patientsGridView.RowHeadersVisible = false;
            this.patientsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.patientsGridView.Size = new System.Drawing.Size(459, 396);
            this.patientsGridView.TabIndex = 125;
            this.patientsGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.patientsGridView_CellDoubleClick);
            this.patientsGridView.SelectionChanged += new System.EventHandler(this.patientsGridView_SelectionChanged);
            // 
            // sessionsGridView
            // 
            this.sessionsGridView.BackgroundColor = System.Drawing.Color.White;
            this.sessionsGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.sessionsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sessionsGridView.Location = new System.Drawing.Point(493, 12);
            this.sessionsGridView.Name = "sessionsGridView";
            this.sessionsGridView.Size = new System.Drawing.Size(318, 505);
            this.sessionsGridView.TabIndex = 126;
            this.sessionsGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sessionsGridView_CellDoubleClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(161, 526);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(153, 23);
            this.btnCancel.TabIndex = 127;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnLoadSession
            // 
            this.btnLoadSession.Location = new System.Drawing.Point(633, 526);
            this.btnLoadSession.Name = "btnLoadSession";
            this.btnLoadSession.Size = new System.Drawing.Size(178, 23);
            this.btnLoadSession.TabIndex = 128;
            this.btnLoadSession.Text = "Load Session";
            this.btnLoadSession.UseVisualStyleBackColor = true;
            this.btnLoadSession.Click += new System.EventHandler(this.btnLoadSession_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(287, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 13);
            this.label4.TabIndex = 129;
            this.label4.Text = "ID";
            // 
            // tbPatId
            // 
            this.tbPatId.Location = new System.Drawing.Point(363, 16);
            this.tbPatId.Name = "tbPatId";
            this.tbPatId.Size = new System.Drawing.Size(110, 20);
            this.tbPatId.TabIndex = 130;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(287, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 131;
            this.label5.Text = "Gender";
            // 
            // cbGender
            // 
            this.cbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGender.FormattingEnabled = true;
            this.cbGender.Location = new System.Drawing.Point(363, 47);
            this.cbGender.Name = "cbGender";
            this.cbGender.Size = new System.Drawing.Size(110, 21);
            this.cbGender.TabIndex = 132;
            // 
            // PatientDataEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(824, 561);
            this.Controls.Add(this.cbGender);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbPatId);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnLoadSession);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.sessionsGridView);
            this.Controls.Add(this.patientsGridView);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSelectPatient);
            this.Controls.Add(this.btnNewPatient);
            this.Controls.Add(this.patientDateOfBirth);
            this.Controls.Add(this.patientForename1);
            this.Controls.Add(this.patientSurname);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PatientDataEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Valmetix Patient Browser";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.patientsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sessionsGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnSelectPatient;
        private System.Windows.Forms.Button btnNewPatient;
        private System.Windows.Forms.DateTimePicker patientDateOfBirth;
        private System.Windows.Forms.TextBox patientForename1;
        private System.Windows.Forms.TextBox patientSurname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView patientsGridView;
        private System.Windows.Forms.DataGridView sessionsGridView;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnLoadSession;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPatId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbGender;
    }
}
