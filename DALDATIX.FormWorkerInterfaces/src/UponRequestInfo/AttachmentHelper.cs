/*
 * Splits files into fixed-size parts for sending and joins parts back into bytes. LoadAttachments
 * cuts each file picked in an open dialog into 32768-byte parts. ConvertToBytes and SaveAttachment
 * rebuild the bytes by placing part i at offset i × 32768, after CheckPart confirms that the part
 * fits. The two dialog methods show any error in a message box instead of rethrowing it, while
 * ConvertToBytes lets InvalidDataException reach its caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DALDATIX.ResourceHandler;

namespace DALDATIX.FormWorkerInterfaces.UponRequestInfo
{
    public class AttachmentHelper
    {
        /// <summary>
        /// Part size shared by splitting and joining; parts cut to any other size would land at the
        /// wrong offsets or be rejected.
        /// </summary>
        private const int _partbytecount = 32768; //32KB 

        public void SaveAttachment(Attachment attachment)
        {
            string path;
            // A cancelled save dialog ends the method without writing anything.
            if (FileWorker.FileWorker.TrySelectSaveFileDialog(attachment.fName, String.Empty, String.Empty, out path))
            {
                try
                {
                    // The declared length must fit in the available parts; with 3 parts it may be
                    // at most 98304 bytes. The long cast keeps the product from overflowing int.
                    if (attachment.fLength < 0 || attachment.fLength > (long)attachment.BrokenFilesInfo.Count * _partbytecount)
                        throw new InvalidDataException();

                    var filebody = new byte[attachment.fLength];
                    for (int i = 0; i < attachment.BrokenFilesInfo.Count; i++)
                    {
                        // Throws InvalidDataException when the part's range falls outside the
                        // file, or InvalidOperationException when its Length is null.
                        CheckPart(attachment.BrokenFilesInfo[i], i, filebody.Length);
                        var brokenFileBody = new byte[attachment.BrokenFilesInfo[i].Length.Value];
                        // A Buffer shorter than Length leaves the rest of the slot as zeros.
                        attachment.BrokenFilesInfo[i].Buffer.CopyTo(brokenFileBody, 0);
                        for (int k = 0; k < brokenFileBody.Length; k++)
                        {
                            filebody[i * _partbytecount + k] = brokenFileBody[k];
                        }
                    }

                    FileWorker.FileWorker.WriteAllBytes(path, filebody, FileMode.OpenOrCreate);
                }
                catch (Exception ex)
                {
                    // The error is only shown; if it occurs before WriteAllBytes, no file is
                    // written.
                    MessageBox.Show(ex.Message, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public List<Attachment> LoadAttachments()
        {
            string[] paths;
            var attachments = new List<Attachment>();
            // If the dialog is cancelled, an empty list is returned.
            if (FileWorker.FileWorker.TrySelectOpenFilesDialog(GetGlobalMessage("ChooseFiles"), GetGlobalMessage("AllFiles"),
                                                    out paths))
            {
                try
                {
                    foreach (string filename in paths)
                    {
                        FileInfo fInfo = new FileInfo(filename);

                        var attachment = new Attachment
                        {
                            fLength = (int)fInfo.Length,
                            fName = fInfo.Name,
                        };

                        // Example: a 70000-byte file gives 3 parts, while an empty file gives 0
                        // parts and an attachment with no parts.
                        int partcount = (int)Math.Ceiling((decimal)fInfo.Length / _partbytecount);

                        var filebody = FileWorker.FileWorker.ReadAllBytes(filename);

                        for (int i = 0; i < partcount; i++)
                        {
                            int partbytecount;
                            if (i == partcount - 1)
                            {
                                // The last part holds the remainder: 70000 − 2 × 32768 = 4464
                                // bytes in the example above.
                                partbytecount = (int)fInfo.Length - (partcount - 1) * _partbytecount;
                            }
                            else
                            {
                                partbytecount = _partbytecount;
                            }

                            byte[] bytes = new byte[partbytecount];
                            for (int k = 0; k < partbytecount; k++)
                            {
                                bytes[k] = filebody[i * _partbytecount + k];
                            }

                            // Each part is named by the file name followed by its index, such as
                            // report.pdf0.
                            var brokenFileInfo = new BrokenFileInfo
                                {
                                    Buffer = bytes,
                                    Length = bytes.Length,
                                    Name = fInfo.Name + i
                                };
                            attachment.BrokenFilesInfo.Add(brokenFileInfo);
                        }
                        attachments.Add(attachment);
                    }
                }
                catch (Exception ex)
                {
                    // An error stops the loop, but the attachments finished before it are still
                    // returned.
                    MessageBox.Show(ex.Message, GetMessage("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return attachments;

        }

        public byte[] ConvertToBytes(List<BrokenFileInfo> brokenFilesInfo)
        {
            // Null or empty input gives null, not an empty array.
            if (brokenFilesInfo == null || brokenFilesInfo.Count == 0)
                return null;

            foreach (var info in brokenFilesInfo)
            {
                // Every declared length must lie between 0 and 32768 before anything is allocated.
                if (info.Length.HasValue && (info.Length.Value < 0 || info.Length.Value > _partbytecount))
                    throw new InvalidDataException();
            }

            long totalLength = 0;

            //Определить, сколько всего байт.
            brokenFilesInfo.ForEach(info => totalLength += info.Length.HasValue ? info.Length.Value : 0);


            if (totalLength == 0)
                return null;


            // The array is sized by the sum of the lengths, but each part is placed at index ×
            // 32768, so every part except the last must be full. Lengths 32768, 32768 and 4464
            // give 70000 and fit; lengths 100 and 100 give 200, and the second part, which starts
            // at 32768, is rejected.
            var filebody = new byte[totalLength];
            for (int i = 0; i < brokenFilesInfo.Count; i++)
            {
                BrokenFileInfo brokenFileInfo = brokenFilesInfo[i];
                // A part without a Length is skipped but still keeps its slot.
                if (brokenFileInfo.Length != null)
                {
                    CheckPart(brokenFileInfo, i, filebody.Length);
                    var brokenFileBody = new byte[brokenFileInfo.Length.Value];
                    brokenFileInfo.Buffer.CopyTo(brokenFileBody, 0);
                    for (int k = 0; k < brokenFileBody.Length; k++)
                    {
                        filebody[i * _partbytecount + k] = brokenFileBody[k];
                    }
                }
            }
            return filebody;
        }

        /// <summary>
        /// Checks one part: its length is within 0 to 32768, its Buffer is non-null and no longer
        /// than that length, and its end offset, computed in long, stays within totalLength.
        /// </summary>
        private static void CheckPart(BrokenFileInfo part, int index, long totalLength)
        {
            int length = part.Length.Value;
            if (length < 0 || length > _partbytecount || part.Buffer == null || part.Buffer.Length > length
                || (long)index * _partbytecount + length > totalLength)
            {
                throw new InvalidDataException();
            }
        }

        private String GetMessage(string value)
        {
            return SimpleResourceManager.Current.GetString(this, value);
        }

        private string GetGlobalMessage(string value)
        {
            return SimpleResourceManager.Current.GetString(value);
        }
    }
}
