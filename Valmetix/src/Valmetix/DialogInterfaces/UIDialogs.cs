using Valmetix.LocalDataStorage;

namespace Valmetix.DialogInterfaces
{
    /// <summary>
    /// Shows the patient browser over a data handler.
    /// </summary>
    public interface IPatDialog
    {
        void ShowPatientDialog(LocalDataHandler handler);
    }

    public interface IMessageBox
    {
    }

    /// <summary>
    /// The dialogs the module uses, set by Program before the main window is created.
    /// </summary>
    public static class UIDialogs
    {
        public static IPatDialog patDialog;
        public static IMessageBox messageBox;
    }
}
