/*
 * Declares parameterless delegate types for OK, cancel, delete, address-delete and help click
 * callbacks.
 */
using System.Windows.Forms;


namespace Renrorio
{
    public delegate void clickDelegateOK();
    public delegate void clickDelegateCancel();
    public delegate void clickDelegateDelete();
    public delegate void clickDelegateAddressDelete();
    public delegate void clickDelegateHelp();
}
