/*
 * Declares writing a byte payload to a tag and reading tag data back as a string.
 */
namespace CyreRa
{
    public interface ITagManager
    {
        bool WriteDataToTag(string tag_id, byte[] data);
        /// <summary>
        /// Callers that omit the arguments get isWiegand false, port -1 and recalc_check false.
        /// </summary>
        string ReadDataFromTag(bool isWiegand = false, int wiegand_port = -1, bool recalc_check = false);
    }
}
