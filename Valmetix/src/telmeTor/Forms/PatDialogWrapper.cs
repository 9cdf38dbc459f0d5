/*
 * Opens PatientDataEditor modally over the given handler and disposes it; the call returns only
 * after the browser closes.
 */
using Valmetix.DialogInterfaces;
using Valmetix.LocalDataStorage;

namespace telmeTor.Forms
{
    public class PatDialogWrapper : IPatDialog
    {
        public void ShowPatientDialog(LocalDataHandler handler)
        {
            using (PatientDataEditor editor = new PatientDataEditor(handler))
            {
                editor.ShowDialog();
            }
        }
    }
}
