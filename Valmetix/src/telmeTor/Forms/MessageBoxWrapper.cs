/*
 * Implements IMessageBox, which declares no members.
 */
using Valmetix.DialogInterfaces;

namespace telmeTor.Forms
{
    public class MessageBoxWrapper : IMessageBox
    {
    }
}
