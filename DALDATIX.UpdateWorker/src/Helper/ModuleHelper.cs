/*
 * Converts update data between two shapes. One is a flat list of UpdateInformation, one entry per
 * distinct file hash, carrying the modules that use it and its content cut into chunks. The other
 * is a tree of ModuleInfo, each with its own files and resource folders of files.
 * Convert(List<ModuleInfo>) walks each module's files and resources through the two
 * LoadInformations overloads. Convert(List<UpdateInformation>) parses each path and passes it to
 * LoadFileResource or LoadFileModule, which build files through CreateFileInfo. CreateBrokenFile
 * and CollectBuffer split and rejoin content and must agree on PartByteCount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DALDATIX.UpdateWorker.Helper;

namespace DALDATIX.UpdateWorker.Helper
{
    /// <summary>
    /// Утилитный конвертер справночных данных (информация о обновлениях, информация об используемых модулях, информация о ресурсах).
    /// </summary>
    internal class ModuleHelper
    {
        /// <summary>
        /// CollectBuffer places chunk j at offset j * PartByteCount, so it can only rejoin chunk
        /// lists cut with this same size by CreateBrokenFile.
        /// </summary>
        private const int PartByteCount = 32768;      // Размер части буфера, отправляемого клиенту (2^16/2), т.е. 32768 байт

        /// <summary>
        /// Конвертирует список модулей в список информаций о файлах обновления.
        /// </summary>
        public List<UpdateInformation> Convert(List<ModuleInfo> modules)
        {
            try
            {
                List<UpdateInformation> informations = new List<UpdateInformation>();

                // The first file seen with a given hash decides the entry's FileName and content.
                // Later files with that hash only add their module to ModuleUsing.
                foreach (ModuleInfo module in modules)
                {
                    LoadInformations(ref informations, module.FileInfo, module);

                    foreach (ModuleResource resource in module.Resources)
                    {
                        LoadInformations(ref informations, resource, module);
                    }
                }

                return informations;
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new Exception with the same message and the
                // original as inner exception; the other Convert does the same.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Конвертирует список информаций о файлах обновления в список модулей.
        /// </summary>
        public List<ModuleInfo> Convert(List<UpdateInformation> informations)
        {
            try
            {
                List<ModuleInfo> modules = new List<ModuleInfo>();

                foreach (UpdateInformation information in informations)
                {
                    // Example: "Images\logo.png" splits into two parts and is a resource file,
                    // while "Main.dll" is one part. RemoveEmptyEntries makes "\Main.dll" count as
                    // one part too. Paths with three or more parts, or empty names, match neither
                    // branch and are dropped.
                    String[] fileNameParts = information.FileName.Split(new String[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);       // Разобьем, если под-папка существует

                    if (fileNameParts.Length == 2)                          // Это файл ресурса
                    {
                        LoadFileResource(ref modules, information, fileNameParts);
                    }
                    else if (fileNameParts.Length == 1)
                    {
                        LoadFileModule(ref modules, information);
                    }
                }

                return modules;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex);
            }
        }

        #region Convert functions

        /// <summary>
        /// Registers the file under every module named in ModuleUsing, creating the module and the
        /// resource whose Value equals partsstring[0] as needed. Example: "Images\logo.png" used by
        /// A and B gives modules A and B, each holding resource "Images" with file "logo.png".
        /// </summary>
        private static void LoadFileResource(ref List<ModuleInfo> modules, UpdateInformation information, String[] partsstring)
        {
            foreach (ModuleUsing item in information.ModuleUsing)
            {
                ModuleUsing moduleName = item;

                #region Load module

                ModuleInfo module = modules.Find(delegate(ModuleInfo m) { return m.Name == moduleName.ModuleName; });
                if (module == null)
                {
                    ModuleInfo newModule = new ModuleInfo(moduleName.ModuleName);
                    ModuleResource newResource = new ModuleResource(partsstring[0]);
                    ModuleFileInfo newFileInfo = CreateFileInfo(information, partsstring[1]);

                    newResource.FileInfo.Add(newFileInfo);
                    newModule.Resources.Add(newResource);

                    modules.Add(newModule);

                    // A freshly created module already holds the resource and file, so the lookups
                    // below are skipped.
                    continue;
                }

                #endregion

                #region Load resource

                ModuleResource resource = module.Resources.Find(delegate(ModuleResource r) { return r.Value == partsstring[0]; });

                if (resource == null)
                {
                    ModuleResource newResource = new ModuleResource(partsstring[0]);
                    ModuleFileInfo newFileInfo = CreateFileInfo(information, partsstring[1]);

                    newResource.FileInfo.Add(newFileInfo);
                    module.Resources.Add(newResource);

                    continue;
                }

                #endregion

                #region Load file

                // Within a resource, files are keyed by Hash, so a second file with the same hash
                // is not added even under another name.
                ModuleFileInfo fileInfo = resource.FileInfo.Find(delegate(ModuleFileInfo f) { return f.Hash == information.Hash; });

                if (fileInfo == null)
                {
                    ModuleFileInfo newFileInfo = CreateFileInfo(information, partsstring[1]);
                    resource.FileInfo.Add(newFileInfo);
                }

                #endregion
            }
        }

        /// <summary>
        /// Works like LoadFileResource for paths with no folder part. The file goes straight into
        /// each using module's FileInfo under its full FileName, keyed by Hash.
        /// </summary>
        private static void LoadFileModule(ref List<ModuleInfo> modules, UpdateInformation information)
        {
            foreach (ModuleUsing item in information.ModuleUsing)
            {
                ModuleUsing moduleName = item;

                #region Load module

                ModuleInfo module = modules.Find(delegate(ModuleInfo m) { return m.Name == moduleName.ModuleName; });
                if (module == null)
                {
                    ModuleInfo newModule = new ModuleInfo(moduleName.ModuleName);
                    ModuleFileInfo newFileInfo = CreateFileInfo(information, information.FileName);

                    newModule.FileInfo.Add(newFileInfo);
                    
                    modules.Add(newModule);

                    continue;
                }

                #endregion

                #region Load file

                ModuleFileInfo fileInfo = module.FileInfo.Find(delegate(ModuleFileInfo f) { return f.Hash == information.Hash; });

                if (fileInfo == null)
                {
                    ModuleFileInfo newFileInfo = CreateFileInfo(information, information.FileName);
                    module.FileInfo.Add(newFileInfo);
                }

                #endregion
            }
        }

        /// <summary>
        /// Takes the content from Body when it is present. Otherwise the content is rebuilt from
        /// BrokenFilesInfo, and Length sizes the rebuilt array, so it must be set. Name is the bare
        /// file name passed in, not the path.
        /// </summary>
        private static ModuleFileInfo CreateFileInfo(UpdateInformation information, String filename)
        {
            ModuleFileInfo fileInfo = new ModuleFileInfo()
            {
                Name = filename,
                Buffer = information.Body == null ? CollectBuffer(information.BrokenFilesInfo, (Int64)information.Length) : information.Body,
                Length = information.Length,
                Hash = information.Hash 
            };

            return fileInfo;
        }



        /// <summary>
        /// Adds one UpdateInformation for each hash not yet in the list, storing the whole buffer
        /// in Body and its chunked copy from CreateBrokenFile. For a hash already present, it only
        /// adds this module to ModuleUsing if it is missing. Null entries are skipped.
        /// </summary>
        private static void LoadInformations(ref List<UpdateInformation> informations, List<ModuleFileInfo> files, ModuleInfo module)
        {
            foreach (ModuleFileInfo item in files)
            {
                if (item != null)
                {
                    ModuleFileInfo fileInfo = item;

                    UpdateInformation information = informations.Find(delegate(UpdateInformation i) { return i.Hash == fileInfo.Hash; });

                    if (information == null)
                    {
                        UpdateInformation newInformation = new UpdateInformation();
                        newInformation.FileName = item.Name;
                        newInformation.Hash = item.Hash;
                        newInformation.Length = item.Length;
                        newInformation.Body = item.Buffer;
                        newInformation.BrokenFilesInfo = CreateBrokenFile(item.Buffer, item.Name);
                        newInformation.ModuleUsing.Add(new ModuleUsing { ModuleName = module.Name });

                        informations.Add(newInformation);
                    }
                    else
                    {
                        ModuleInfo moduleInfo = module;
                        ModuleUsing moduleExist = information.ModuleUsing.Find(delegate(ModuleUsing u)
                                                                                       {
                                                                                           return u.ModuleName == moduleInfo.Name;
                                                                                       });

                        if (moduleExist == null)
                        {
                            information.ModuleUsing.Add(new ModuleUsing { ModuleName = module.Name });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the file-list overload, except that FileName joins the resource Value and the
        /// file name with a backslash. For example, "Images" and "logo.png" give "Images\logo.png",
        /// which the reverse Convert splits apart again. Chunk names use only the bare file name.
        /// </summary>
        private static void LoadInformations(ref List<UpdateInformation> informations, ModuleResource resource, ModuleInfo module)
        {
            foreach (ModuleFileInfo item in resource.FileInfo)
            {
                if (item != null)
                {
                    ModuleFileInfo fileInfo = item;

                    UpdateInformation information = informations.Find(delegate(UpdateInformation i) { return i.Hash == fileInfo.Hash; });

                    if (information == null)
                    {
                        UpdateInformation newInformation = new UpdateInformation();
                        newInformation.FileName = resource.Value + "\\" + item.Name;
                        newInformation.Hash = item.Hash;
                        newInformation.Length = item.Length;
                        newInformation.Body = item.Buffer;
                        newInformation.BrokenFilesInfo = CreateBrokenFile(item.Buffer, item.Name);
                        newInformation.ModuleUsing.Add(new ModuleUsing { ModuleName = module.Name });

                        informations.Add(newInformation);
                    }
                    else
                    {
                        ModuleInfo moduleInfo = module;
                        ModuleUsing moduleExist = information.ModuleUsing.Find(delegate(ModuleUsing u)
                                                                                       {
                                                                                           return u.ModuleName == moduleInfo.Name;
                                                                                       });

                        if (moduleExist == null)
                        {
                            information.ModuleUsing.Add(new ModuleUsing { ModuleName = module.Name });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes chunk j at offset j * PartByteCount into a zeroed array of the given length.
        /// Position comes from list order, not chunk names. Chunks with a null Length are skipped
        /// and leave zeros. Example: length 70000 with chunks of 32768, 32768 and 4464 bytes fills
        /// offsets 0, 32768 and 65536.
        /// </summary>
        public static Byte[] CollectBuffer(List<BrokenFileInfo> brokenFile, Int64 length)
        {
            Int64 totalLength = length;
            Byte[] trueBuffer = new Byte[totalLength];

            for (int j = 0; j < brokenFile.Count; j++)
            {
                if (brokenFile[j].Length != null)
                {
                    Byte[] tmpBuffer = new Byte[(Int64)brokenFile[j].Length];

                    // Buffer must be no longer than Length, because CopyTo into the Length-sized
                    // array fails otherwise. A shorter Buffer leaves trailing zeros.
                    brokenFile[j].Buffer.CopyTo(tmpBuffer, 0);

                    for (int z = 0; z < tmpBuffer.Length; z++)
                    {
                        trueBuffer[j * PartByteCount + z] =
                        tmpBuffer[z];
                    }
                }
            }

            return trueBuffer;
        }

        /// <summary>
        /// Cuts the buffer into PartByteCount-sized chunks named after the file with a running
        /// index. Example: 70000 bytes give innerMax = 3 chunks, x.0, x.1 and x.2, of 32768, 32768
        /// and 70000 - 2 * 32768 = 4464 bytes. A null or empty buffer returns an empty list.
        /// </summary>
        public static List<BrokenFileInfo> CreateBrokenFile(Byte[] buffer, String selectedFile)
        {
            List<BrokenFileInfo> brokenFile = new List<BrokenFileInfo>();

            if (buffer == null)
            {
                return brokenFile;
            }

            Int32 parts = PartByteCount;

            Int32 readBytes;

            // Decimal division keeps the fraction, so a partial last chunk rounds the count up
            // instead of being lost.
            Int32 innerMax = (Int32)Math.Ceiling((Decimal)buffer.Length / (Decimal)parts);

            for (int i = 0; i < innerMax; i++)
            {
                if (i == innerMax - 1)
                {
                    readBytes = buffer.Length - (innerMax - 1) * parts;
                }
                else
                {
                    readBytes = parts;
                }

                Byte[] buf = new Byte[readBytes];
                for (int j = 0; j < readBytes; j++)
                {
                    buf[j] = buffer[i * parts + j];
                }

                BrokenFileInfo info =
                    new BrokenFileInfo
                    {
                        Buffer = buf,
                        Length = buf.Length,
                        Name = String.Concat(selectedFile, ".", i)
                    };
                brokenFile.Add(info);
            }

            return brokenFile;
        }

        #endregion
    }
}
