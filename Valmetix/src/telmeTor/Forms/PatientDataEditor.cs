/*
 * Lets the user pick an existing patient, create a new one from the typed fields, or load one of
 * the chosen patient's sessions, with every action carried out by the shared LocalDataHandler. The
 * constructor builds both grids' columns by hand and binds them to the handler's patient and
 * session lists. Selecting a patient row asks the handler for that patient's sessions and clears
 * the name boxes. Typing a name clears the row selection, so creating and selecting stay mutually
 * exclusive. Create and OK always close the form, while Load Session closes it only when a session
 * row is selected.
 */
using Valmetix.LocalDataStorage;
using Valmetix.Strings.Core;
using Valmetix.Strings.MainWindow;
using Valmetix.Strings.PatientWindow;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace telmeTor.Forms
{
    public partial class PatientDataEditor : Form
    {
        /// <summary>
        /// Source of both grids' data and target of the create, select and load calls.
        /// </summary>
        LocalDataHandler handler;
        public PatientDataEditor(LocalDataHandler dataHandler)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because Localize writes to the controls created
            // there.
            Localize();

            handler = dataHandler;

            // With auto-generation off, ColumnCount = 5 makes five plain columns, and each
            // DataPropertyName maps one to a ValmetixPatient property. The counter i walks them in
            // display order.
            patientsGridView.AutoGenerateColumns = false;
            patientsGridView.ColumnCount = 5;
            int i = 0;
            patientsGridView.Columns[i].DataPropertyName = "PatientId";
            patientsGridView.Columns[i].HeaderText = PatientWindow.PatId;
            // In Fill mode, widths follow FillWeight relative to the default of 100, so ID gets
            // 50, name columns 100, date 80 and gender 60.
            patientsGridView.Columns[i].FillWeight = 50;
            i++;
            patientsGridView.Columns[i].DataPropertyName = "Firstname";
            patientsGridView.Columns[i].HeaderText = PatientWindow.Firstname;
            i++;
            patientsGridView.Columns[i].DataPropertyName = "Lastname";
            patientsGridView.Columns[i].HeaderText = PatientWindow.Lastname;
            i++;
            patientsGridView.Columns[i].DataPropertyName = "DateOfBirth";
            patientsGridView.Columns[i].HeaderText = PatientWindow.DateOfBirth;
            patientsGridView.Columns[i].DefaultCellStyle.Format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            patientsGridView.Columns[i].FillWeight = 80;
            i++;
            patientsGridView.Columns[i].DataPropertyName = "GenderText";
            patientsGridView.Columns[i].HeaderText = PatientWindow.Gender;
            patientsGridView.Columns[i].FillWeight = 60;
            i++;

            patientsGridView.DataSource = new SortableBindingList<ValmetixPatient>(handler.patientList);
            patientsGridView.MultiSelect = false;
            patientsGridView.ReadOnly = true;
            patientsGridView.RowHeadersVisible = false;
            patientsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            patientsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            patientsGridView.AllowUserToResizeRows = false;
            patientsGridView.AllowUserToAddRows = false;
            // OK is disabled when there is no patient to pick.
            btnSelectPatient.Enabled = handler.patientList.Count > 0;

            // Columns are added one by one because their types differ: a text column for the
            // timestamp, then check boxes for the two ear flags.
            sessionsGridView.AutoGenerateColumns = false;
            i = 0;
            sessionsGridView.Columns.Add(new DataGridViewTextBoxColumn());
            sessionsGridView.Columns[i].DataPropertyName = "TimeStamp";
            sessionsGridView.Columns[i].HeaderText = MainWindow.Session;
            sessionsGridView.Columns[i].FillWeight = 150;
            i++;
            sessionsGridView.Columns.Add(new DataGridViewCheckBoxColumn());
            sessionsGridView.Columns[i].DataPropertyName = "LeftEar";
            sessionsGridView.Columns[i].HeaderText = MainWindow.LeftEar;
            i++;
            sessionsGridView.Columns.Add(new DataGridViewCheckBoxColumn());
            sessionsGridView.Columns[i].DataPropertyName = "RightEar";
            sessionsGridView.Columns[i].HeaderText = MainWindow.RightEar;
            i++;
            sessionsGridView.MultiSelect = false;
            sessionsGridView.ReadOnly = true;
            sessionsGridView.RowHeadersVisible = false;
            sessionsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            sessionsGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            sessionsGridView.AllowUserToResizeRows = false;
            sessionsGridView.AllowUserToAddRows = false;
            sessionsGridView.DataSource = handler.sessionList;

            
        }

        private void Localize()
        {
            this.Text = PatientWindow.PatBrowserTitle;

            // Item order defines the Gender code stored on creation: empty is 0, female 1, male 2
            // and diverse 3. An untouched DropDownList gives SelectedIndex -1. Reordering the
            // items changes the stored meaning.
            cbGender.Items.Clear();
            cbGender.Items.Add(String.Empty);
            cbGender.Items.Add(Texts.GenderFemale);
            cbGender.Items.Add(Texts.GenderMale);
            cbGender.Items.Add(Texts.GenderDiverse);

            btnNewPatient.Text = PatientWindow.BtnCreate;
            btnSelectPatient.Text = PatientWindow.BtnOK;
            btnLoadSession.Text = PatientWindow.BtnLoadSession;
            btnCancel.Text = PatientWindow.BtnCancel;
            label1.Text = PatientWindow.Firstname;
            label2.Text = PatientWindow.Lastname;
            label3.Text = PatientWindow.DateOfBirth;
            label4.Text = PatientWindow.PatId;
            label5.Text = PatientWindow.Gender;
        }

        private void btnNewPatient_Click(object sender, EventArgs e)
        {
            // Gender is the raw combo index rather than the displayed text.
            ValmetixPatient patient = new ValmetixPatient()
            {
                Firstname = patientForename1.Text,
                Lastname = patientSurname.Text,
                DateOfBirth = patientDateOfBirth.Value,
                Gender = cbGender.SelectedIndex,
                PatientId = tbPatId.Text,
            };
            handler.AddPatient(patient);

            this.Close();
        }

        private void patientsGridView_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow can be null, for example when the grid is empty. A row that is not bound
            // to a patient is ignored.
            DataGridViewRow row = patientsGridView.CurrentRow;
            if (row != null)
            {
                ValmetixPatient patient = row.DataBoundItem as ValmetixPatient;
                if (patient != null)
                {
                    // The Load Session button below is enabled from handler.sessionList, which is
                    // also the sessions grid's data source.
                    handler.GetSessionsForPatient(patient);

                    // This handler also runs when OnPatDataEntry clears the selection, so OK is
                    // disabled by the selected-row count and not by CurrentRow.
                    if (patientsGridView.SelectedRows.Count == 0)
                    {
                        btnSelectPatient.Enabled = false;
                    }
                    else
                    {
                        btnSelectPatient.Enabled = true;

                        // Clearing the names fires OnPatDataEntry, which leaves the selection alone
                        // for an emptied name, so the row stays selected and the handlers do not loop.
                        patientSurname.Text = String.Empty;
                        patientForename1.Text = String.Empty;
                    }

                    btnLoadSession.Enabled = handler.sessionList.Count > 0;
                }
            }
        }

        private void btnSelectPatient_Click(object sender, EventArgs e)
        {
            // Without a selected row the form closes without selecting anyone.
            if (patientsGridView.SelectedRows.Count > 0)
            {
                handler.SelectExistingPatient();
            }

            this.Close();
        }

        private void btnLoadSession_Click(object sender, EventArgs e)
        {
            if (sessionsGridView.SelectedRows.Count > 0)
            {
                // The row index is used as the position in handler.sessionList, the list the grid
                // is bound to. Without a selected row the form stays open.
                handler.LoadSessionByIndex(sessionsGridView.CurrentRow.Index);
                this.Close();
            }
        }

        private void sessionsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) // column header
            {
                return;
            }
            // A double-click on a data row acts like pressing Load Session. EventArgs is null here
            // and is not read.
            btnLoadSession_Click(sender, null);
        }

        private void patientsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1) // column header
            {
                return;
            }
            // A double-click on a patient row acts like pressing OK, selecting that patient and
            // closing.
            btnSelectPatient_Click(sender, null);
        }

        /// <summary>
        /// Runs on text changes of both name boxes and on value changes of the date picker.
        /// </summary>
        private void OnPatDataEntry(object sender, EventArgs e)
        {
            bool noTextAtAll = false;
            // Create is enabled when either name has text. For example, an empty first name with
            // last name "Li" still enables it.
            if (String.IsNullOrEmpty(patientForename1.Text) && String.IsNullOrEmpty(patientSurname.Text))
            {
                noTextAtAll = true;
            }

            if (noTextAtAll)
            {
                btnNewPatient.Enabled = false;
            }
            else
            {
                // Typing a name drops the row selection, keeping "create" and "select existing"
                // exclusive. A name emptied by the selection handler keeps the selection.
                if (((Control)sender).Text.Length > 0)
                {
                    patientsGridView.ClearSelection();
                }
                btnNewPatient.Enabled = true;
            }

        }
    }
}
