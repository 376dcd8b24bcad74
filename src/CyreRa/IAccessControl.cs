/*
 * Declares a read-only integer limit, MaxPassPerApart, for implementers to supply.
 */
namespace CyreRa
{
    public interface IAccessControl
    {
        int MaxPassPerApart { get; }
    }
}
