/*
 * Declares a settable MaxExternalAmmountContacts limit; IExternalMemory exposes the same name
 * read-only.
 */
namespace CyreRa
{
    public interface IDeviceContactList
    {
        int MaxExternalAmmountContacts { get; set; }
    }
}
