/*
 * Static helpers for writing, reading and copying files, and for showing Windows Forms file
 * dialogs. Before writing, the write and copy methods create any missing parent folders with
 * TrainingFolders and clear a read-only flag on an existing target. FileCopy either goes through
 * ReadAllBytes and WriteAllBytes, or keeps the old destination at a backup path before overwriting
 * it. IsFileBusy and WaitForBusyFile let callers poll until no other handle holds a file.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DALDATIX.FileWorker
{
    public static class FileWorker
    {
        /// <summary>
        /// Prepares the target according to whether it exists and which mode is given. Open, Append
        /// and Truncate on an existing file take no preparation step.
        /// </summary>
        public static void WriteAllBytes(string path, byte[] bytes, FileMode fileMode)
        {
            if (!File.Exists(path))
            {
                // A missing file needs its parent folders, or the FileStream constructor below
                // throws.
                TrainingFolders(path);
            }
            else if (fileMode == FileMode.OpenOrCreate || fileMode == FileMode.Create)
            {
                FileAttributes att = File.GetAttributes(path);

                bool isReadOnly = ((att & FileAttributes.ReadOnly) == FileAttributes.ReadOnly);

                if (isReadOnly)
                {
                    File.SetAttributes(path, att & ~FileAttributes.ReadOnly);
                }
            }
            else if (fileMode == FileMode.CreateNew)
            {
                // CreateNew throws if the file exists, so deleting it first makes CreateNew act as
                // a plain overwrite here.
                File.Delete(path);
            }
            using (FileStream fs = new FileStream(path, fileMode, FileAccess.Write))
            {
                fs.Write(bytes, 0, bytes.Length);
                // Cut at the bytes written, so a longer old file opened with OpenOrCreate keeps no
                // tail of its own.
                fs.SetLength(fs.Position);
                fs.Flush();
                fs.Close();
            }
        }

        /// <summary>
        /// With append false the file is replaced, and with true the text is added at its end. Both
        /// use the given encoding.
        /// </summary>
        public static void WriteAllText(string path, string text, bool append, Encoding encoding)
        {
            TrainingFolders(path);

            using (StreamWriter sw = new StreamWriter(path, append, encoding))
            {
                sw.Write(text);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Splits only on backslashes and builds each folder in turn. The last segment is treated
        /// as the file name and is not created. For example, "C:\a\b\f.txt" gives "C:", "a", "b",
        /// "f.txt", so C:\a and then C:\a\b are created.
        /// </summary>
        private static void TrainingFolders(string pathfile)
        {
            if (File.Exists(pathfile))
                return;

            string[] s = pathfile.Split(new string[] { "\\" }, StringSplitOptions.None);

            // A bare name with no backslash has no folder to create.
            if (s.Length >= 2)
            {
                string pathFolders = s[0];

                // An empty first segment, as from a path starting with a backslash, is not passed
                // to CreateDirectory.
                if (pathFolders.Length > 0 && !Directory.Exists(pathFolders))
                {
                    Directory.CreateDirectory(pathFolders);
                }

                for (int i = 1; i < (s.Length - 1); i++)
                {
                    pathFolders += "\\" + s[i];

                    if (!Directory.Exists(pathFolders))
                    {
                        Directory.CreateDirectory(pathFolders);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike TrainingFolders, every segment is taken as a folder, including the last. The
        /// first segment is only used as a prefix and is never created itself. For example,
        /// "D:\x\y" creates D:\x and then D:\x\y.
        /// </summary>
        public static void TrainingOnlyFolders(string path)
        {
            if (Directory.Exists(path))
                return;

            string[] s = path.Split(new string[] { "\\" }, StringSplitOptions.None);

            if (s.Length >= 2)
            {
                string pathFolders = s[0];

                for (int i = 1; i < (s.Length); i++)
                {
                    pathFolders += "\\" + s[i];

                    if (!Directory.Exists(pathFolders))
                    {
                        Directory.CreateDirectory(pathFolders);
                    }
                }
            }
        }

        /// <summary>
        /// Passing a null owner lets the dialog choose its own parent window.
        /// </summary>
        public static bool TrySelectSaveFileDialog(string fileName, string title, string filter, out string selectedFile)
        {
            return FileWorker.TrySelectSaveFileDialog(fileName, title, filter, null, out selectedFile);
        }

        public static bool TrySelectSaveFileDialog(string fileName, string title, string filter, IWin32Window owner, out string selectedFile)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = fileName;
            sfd.Title = title;
            sfd.Filter = filter;

            // On any result other than OK, selectedFile is set to string.Empty, so callers should
            // check the return value rather than the string.
            if (sfd.ShowDialog(owner) == DialogResult.OK)
            {
                selectedFile = sfd.FileName;

                return true;
            }

            selectedFile = string.Empty;
            return false;
        }

        public static bool TrySelectOpenFileDialog(string title, string filter, IWin32Window owner, out string selectedFile)
        {
            OpenFileDialog fileBrowse = new OpenFileDialog();
            fileBrowse.Title = title;
            fileBrowse.Filter = filter;
            // Names of files that do not exist are refused inside the dialog itself.
            fileBrowse.CheckFileExists = true;

            if (fileBrowse.ShowDialog(owner) == DialogResult.OK)
            {
                selectedFile = fileBrowse.FileName;

                return true;
            }

            selectedFile = string.Empty;
            return false;
        }

        public static bool TrySelectOpenFileDialog(string title, string filter, out string selectedFile)
        {
            return FileWorker.TrySelectOpenFileDialog(title, filter, null, out selectedFile);
        }

        public static bool TrySelectOpenFilesDialog(string title, string filter, out string[] selectedFiles)
        {
            return FileWorker.TrySelectOpenFilesDialog(title, filter, null, out selectedFiles);
        }

        public static bool TrySelectOpenFilesDialog(string title, string filter, IWin32Window owner, out string[] selectedFiles)
        {
            OpenFileDialog fileBrowse = new OpenFileDialog();
            fileBrowse.Title = title;
            fileBrowse.Filter = filter;
            fileBrowse.CheckFileExists = true;
            fileBrowse.Multiselect = true;

            if (fileBrowse.ShowDialog(owner) == DialogResult.OK)
            {
                selectedFiles = fileBrowse.FileNames;

                return true;
            }

            // On cancel the array is null, not empty.
            selectedFiles = null;
            return false;
        }
        public static byte[] ReadAllBytes(string path)
        {
            byte[] bytes;
            // The buffer size comes from the file length read before the stream is opened. The
            // cast to int limits the read to int.MaxValue bytes.
            FileInfo info = new FileInfo(path);

            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                bytes = new byte[info.Length];
                fs.Read(bytes, 0, (int)info.Length);
                fs.Close();
            }

            return bytes;
        }

        /// <summary>
        /// The whole source is held in memory, and the destination then follows WriteAllBytes'
        /// rules for the given mode.
        /// </summary>
        public static void FileCopy(string sourceFileName, string destinationFileName, FileMode destFileMode)
        {
            byte[] bytes = FileWorker.ReadAllBytes(sourceFileName);
            FileWorker.WriteAllBytes(destinationFileName, bytes, destFileMode);
        }

        /// <summary>
        /// When the destination exists, its old content is copied to tempPath before being
        /// overwritten. A new destination gets its folders created, and the copy does not
        /// overwrite.
        /// </summary>
        public static void FileCopy(string sourceFileName, string destinationFileName, string tempPath)
        {
            if (File.Exists(destinationFileName))
            {
                FileAttributes att = File.GetAttributes(destinationFileName);

                bool isReadOnly = ((att & FileAttributes.ReadOnly) == FileAttributes.ReadOnly);

                if (isReadOnly)
                {
                    // Overwriting fails on a read-only destination, so the flag is cleared first.
                    File.SetAttributes(destinationFileName, att & ~FileAttributes.ReadOnly);
                }

                // The backup path's folders must exist before the old destination is copied
                // there.
                TrainingFolders(tempPath);

                // The old destination is kept at tempPath, and the source stays where it is.
                File.Copy(destinationFileName, tempPath, true);
                File.Copy(sourceFileName, destinationFileName, true);
            }
            else
            {
                TrainingFolders(destinationFileName);

                File.Copy(sourceFileName, destinationFileName);
            }
        }

        /// <summary>
        /// Tries to open the file with no sharing. An IOException means another handle holds it, so
        /// the method returns true. A missing file, or any other exception such as a denied access,
        /// gives false. The finally block closes the probe handle so it does not itself keep the
        /// file busy.
        /// </summary>
        public static bool IsFileBusy(string path)
        {
            FileStream fs = null;
            try
            {
                if (File.Exists(path))
                    fs = File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None);

                return false;
            }
            catch (IOException)
            {
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
            }
        }

        /// <summary>
        /// Returns only once IsFileBusy reports false, sleeping checkBusyInterval milliseconds
        /// between checks. There is no limit on how many checks are made.
        /// </summary>
        public static void WaitForBusyFile(string path, int checkBusyInterval)
        {
            while (FileWorker.IsFileBusy(path))
            {
                System.Threading.Thread.Sleep(checkBusyInterval);
            }
        }
    }
}
