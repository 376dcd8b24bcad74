/*
 * Declares a read-only MaxExternalAmmountContacts limit; IDeviceContactList's matching property is
 * also settable.
 */
namespace CyreRa
{
    public interface IExternalMemory
    {
        int MaxExternalAmmountContacts { get; }
    }
}
