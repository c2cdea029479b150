/*
 * Attachment held in memory as a file name, a byte buffer and a number.
 */
namespace DALDATIX.DataManager.Common.Interfaces.Objects
{
    public interface IUponRequestAttachment
    {
        string FileName { get; set; }
        byte[] Buffer { get; set; }
        int Number { get; set; }
    }
}
