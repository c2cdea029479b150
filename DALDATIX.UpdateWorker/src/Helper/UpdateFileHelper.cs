/*
 * Turns files the user picks in open-file dialogs into update records. LoadFile builds one
 * UpdateInformation with the file's name, length and MD5 hash, plus the BrokenFilesInfo list that
 * ModuleHelper.CreateBrokenFile returns for the bytes. LoadFiles builds one ModuleFileInfo per
 * chosen file, keeping the raw bytes. LoadBody later rebuilds an entry's Body from its
 * BrokenFilesInfo and stored Length through ModuleHelper.CollectBuffer. Both loaders use
 * ComputeHash, so their hashes share one text format.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using DALDATIX.FileWorker;
using DALDATIX.ResourceHandler;

namespace DALDATIX.UpdateWorker.Helper
{
    internal class UpdateFileHelper
    {
        private const int PartByteCount = 32 * 1024; // bytes
        
        public bool LoadBody(UpdateInformation information)
        {
            // An entry that already has a Body is left untouched and counts as loaded.
            if (information.Body != null)
            {
                return true;
            }

            bool result;
            // Without a Length the pieces cannot be collected, so the result is false. An
            // exception from CollectBuffer also gives false, and Body stays null because the
            // assignment never runs.
            if (information.Length != null)
            {
                try
                {
                    information.Body = ModuleHelper.CollectBuffer(information.BrokenFilesInfo, (long)information.Length);
                    result = true;
                }
                catch (Exception)
                {
                    result = false;
                }
            }
            else
            {
                return false;
            }

            return result;
        }

        public UpdateInformation LoadFile()
        {
            try
            {
                string filePath;
                // Returns null when the dialog is not confirmed. Length and Hash describe the
                // whole file, which is read fully into memory.
                if (FileWorker.FileWorker.TrySelectOpenFileDialog(SimpleResourceManager.Current.GetString("ChooseFile"), SimpleResourceManager.Current.GetString("AllFiles"), null, out filePath))
                {
                    FileInfo fileInfo = new FileInfo(filePath);

                    byte[] buffer = FileWorker.FileWorker.ReadAllBytes(filePath);
                    UpdateInformation updateInformation = new UpdateInformation()
                    {
                        FileName = fileInfo.Name,
                        Length = fileInfo.Length,
                        Hash = this.ComputeHash(buffer),
                    };

                    updateInformation.BrokenFilesInfo = ModuleHelper.CreateBrokenFile(buffer, fileInfo.Name);

                    return updateInformation;
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception with the same message, keeping the
                // original as its inner exception.
                throw new Exception(ex.Message, ex);
            }

            return null;
        }
        
        public List<ModuleFileInfo> LoadFiles(string mask)
        {
            List<ModuleFileInfo> result = new List<ModuleFileInfo>();
            try
            {
                string[] filePaths;
                if (FileWorker.FileWorker.TrySelectOpenFilesDialog(SimpleResourceManager.Current.GetString("ChooseFiles"), mask, out filePaths))
                {
                    foreach (string item in filePaths)
                    {
                        byte[] buffer = FileWorker.FileWorker.ReadAllBytes(item);

                        string[] segments = item.Split(new string[] { @"\" }, StringSplitOptions.None);
                        string fileName = segments[segments.Length - 1];

                        ModuleFileInfo moduleFileInfo = new ModuleFileInfo()
                        {
                            Buffer = buffer,
                            Name = fileName,
                            Hash = this.ComputeHash(buffer),
                            Length = buffer.LongLength,
                        };

                        result.Add(moduleFileInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }

            // The list is empty when the dialog is cancelled or returns no paths.
            return result;
        }

        public List<ModuleFileInfo> LoadFiles()
        {
            // Uses the AllFiles resource string as the dialog's filter mask.
            return this.LoadFiles(SimpleResourceManager.Current.GetString("AllFiles"));
        }

        public string ComputeHash(byte[] buffer)
        {
            string result = string.Empty;
            try
            {
                using (HashAlgorithm hashAlgorithm = new MD5CryptoServiceProvider())
                {
                    byte[] hash = hashAlgorithm.ComputeHash(buffer);
                    // BitConverter writes each byte as two uppercase hex digits joined by dashes,
                    // so the 16 MD5 bytes become a 47-character string like 0A-1B-…. On any
                    // failure the method returns an empty string instead of throwing.
                    result = BitConverter.ToString(hash);
                }
            }
            catch
            {
            }

            return result;
        }
    }
}
