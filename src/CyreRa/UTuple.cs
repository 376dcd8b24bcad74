/*
 * Declares another empty internal class with no members.
 */
namespace CyreRa
{
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class UTuple
    {
    }
}
