/*
 * The main window, built in code: its button opens the patient browser through UIDialogs.patDialog
 * on the window's own LocalDataHandler. When that call returns, the label shows the handler's
 * current patient and, if a session was loaded, its time stamp.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using telmeTor.WinForms.Properties;
using Valmetix.DialogInterfaces;
using Valmetix.LocalDataStorage;
using Valmetix.Strings.MainWindow;
using Valmetix.Strings.PatientWindow;

namespace telmeTor.Forms
{
    /// <summary>
    /// The main window: opens the patient browser over the local patient store and shows the
    /// current patient and session.
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// One handler for the window's life, so a patient chosen in the browser stays current when
        /// it is opened again.
        /// </summary>
        readonly LocalDataHandler handler = new LocalDataHandler();
        readonly Button btnPatients;
        readonly Label lblCurrent;

        public FrmMain()
        {
            Text = "Valmetix";
            ClientSize = new Size(400, 110);

            btnPatients = new Button
            {
                Name = "btnPatients",
                Text = PatientWindow.PatBrowserTitle,
                Image = Resources.patient,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Location = new Point(12, 12),
                Size = new Size(220, 30),
            };
            btnPatients.Click += btnPatients_Click;

            lblCurrent = new Label { Name = "lblCurrent", Location = new Point(12, 54), AutoSize = true };

            Controls.Add(btnPatients);
            Controls.Add(lblCurrent);
        }

        private void btnPatients_Click(object sender, EventArgs e)
        {
            // UIDialogs.patDialog must be set before the first click. The fields read below hold
            // the browser's choice only if this call blocks until the browser closes, as
            // PatDialogWrapper's ShowDialog does.
            UIDialogs.patDialog.ShowPatientDialog(handler);

            ValmetixPatient patient = handler.currentPatient;
            // With no current patient the label keeps its previous text; otherwise it reads e.g.
            // "Berg, Anna".
            if (patient != null)
            {
                lblCurrent.Text = patient.Lastname + ", " + patient.Firstname;
                if (handler.currentSession != null)
                {
                    lblCurrent.Text += Environment.NewLine + MainWindow.Session + " " + handler.currentSession.TimeStamp;
                }
            }
        }
    }
}
