/*
 * Publishes an update into per-module folders under a configured root. Run first makes sure each
 * module has its own folder plus Accumulative, Accumulative\Version and Histories subfolders, and
 * writes the module's update files into a fresh history folder. Only if every module succeeds does
 * it rebuild each module's Accumulative folder from that module's latest history folder and stamp
 * it with the version. File system failures inside each step are caught and reported through the
 * AdminUpdateShitException event rather than thrown. Progress and success are announced through
 * the other events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DALDATIX.FormWorkerInterfaces.Objects;
using System.IO;
using DALDATIX.FileWorker;
using DALDATIX.Updater;

namespace DALDATIX.FormWorkerInterfaces.Helper.UpdateHelper
{
    public class AdminUpdateHelper
    {
        private readonly UpdateFormEventArgs _args;

        /// <summary>
        /// Ensures the root ends with a backslash so names can be appended directly: "C:\Upd"
        /// becomes "C:\Upd\". Because UpdateModulesPath is static, each new instance replaces the
        /// root used by every other instance.
        /// </summary>
        public AdminUpdateHelper(UpdateFormEventArgs args, string updateModulesPath)
        {
            _args = args;
            UpdateModulesPath = updateModulesPath;

            if (!string.IsNullOrEmpty(updateModulesPath) && updateModulesPath[updateModulesPath.Length - 1].CompareTo('\\') != 0)
            {
                UpdateModulesPath += @"\";
            }
        }

        #region Events

        public event AdminUpdateHelperSuccessfullyUpdateEventHandler SuccessfullyUpdate;

        private void InvokeSuccessfullyUpdate(AdminUpdateHelperSuccessfullyUpdateEventArgs args)
        {
            // Copies the delegate to a local before the null check, so a handler removed in
            // between cannot cause a call on null.
            var temp = SuccessfullyUpdate;
            if (temp != null)
                temp(this, args);
        }

        private void InvokeEvent(EventHandler target, EventArgs e)
        {
            var temp = target;
            if (temp != null)
            {
                temp(this, e);
            }
        }

        public event AdminUpdateHelperProcessEventHandler CopyFileProcess;

        private void InvokeCopyFileProcess(AdminUpdateHelperProcessEventArgs args)
        {
            var temp = CopyFileProcess;
            if (temp != null)
                temp(this, args);
        }

        /// <summary>
        /// Announces a new maximum for a progress stage: with ProcessIndex 1 it is the module
        /// count, with 2 the file count of one module.
        /// </summary>
        public event AdminUpdateHelperMaxProcessEventHandler ChangeMaxValue;

        private void InvokeChangeMaxValue(AdminUpdateHelperProcessEventArgs args)
        {
            var temp = ChangeMaxValue;
            if (temp != null)
                temp(this, args);
        }

        public event AdminUpdateShitExceptionEventHandler AdminUpdateShitException;

        private void InvokeAdminUpdateShitException(AdminUpdateShitExceptionEventArgs args)
        {
            var temp = AdminUpdateShitException;
            if (temp != null)
                temp(this, args);
        }

        #endregion Events

        public static string UpdateModulesPath { get; set; }

        /// <summary>
        /// Returns false only when an exception occurs. A module with no parsable history folder
        /// copies nothing and still returns true.
        /// </summary>
        private bool RecalcModuleAccumulativeUpdate(SfmUpdateModuleInfo info)
        {
            try
            {
                var latestHistoryFolder = GetLatestModuleUpdate(info);
                if (latestHistoryFolder != null)
                {
                    var accPath = UpdateModulesPath + info.ModuleName + @"\Accumulative\";
                    InvokeChangeMaxValue(new AdminUpdateHelperProcessEventArgs(latestHistoryFolder.UpdateFiles.Count, 2));
                    int i = 0;
                    foreach (var updFile in latestHistoryFolder.UpdateFiles)
                    {
                        var srcPath = updFile.FullName;

                        var histPath = UpdateModulesPath + info.ModuleName + @"\Histories";
                        // Strips the Histories prefix and splits the rest. "1.2_stamp\sub\a.dll"
                        // gives three parts, so the history folder name is dropped and "sub\a.dll"
                        // is kept. "1.2_stamp\a.dll" gives two parts and falls back to the bare
                        // file name.
                        var path = updFile.FullName.Replace(histPath + @"\", @"").Split(new[] { "\\" }, StringSplitOptions.None);
                        string fileRelativePath = string.Empty;
                        if (path.Length > 2)
                        {
                            for (int j = 1; j < path.Length; j++)
                            {
                                fileRelativePath += path[j] + @"\";
                            }

                            fileRelativePath = fileRelativePath.Substring(0, fileRelativePath.Length - 1);
                        }
                        else
                        {
                            fileRelativePath = updFile.Name;
                        }

                        var accFilePath = accPath + fileRelativePath;

                        // If another process holds the target, waits through FileWorker before
                        // copying over it.
                        if (FileWorker.FileWorker.IsFileBusy(accFilePath))
                        {
                            FileWorker.FileWorker.WaitForBusyFile(accFilePath, 1000);
                        }

                        FileWorker.FileWorker.FileCopy(srcPath, accFilePath, FileMode.OpenOrCreate);

                        // Reports the file's zero-based position within stage 2, so the first
                        // copied file reports 0.
                        InvokeCopyFileProcess(new AdminUpdateHelperProcessEventArgs(i++, 2));
                    }

                    // Reached only after every file has been copied. An exception from any copy
                    // skips the version stamp, and the module counts as failed.
                    var versionFile = accPath + @"Version\Version.txt";
                    FileWorker.FileWorker.WriteAllText(versionFile, _args.UpdateVersion, false, Encoding.Default);
                    // The workplaces' updater takes this folder's files by its LastUpdateInfo.
                    ModuleUpdater.WriteInfo(accPath, _args.UpdateVersion);
                }
            }
            catch (Exception e)
            {
                // Only the message text is passed on, and the caller sees the module as failed.
                InvokeAdminUpdateShitException(new AdminUpdateShitExceptionEventArgs(e.Message));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Continues past a failed module, but that module gets no progress tick and no success
        /// event, so the stage-1 counter can end below the module count. The closing
        /// IsComplete=true event is raised regardless.
        /// </summary>
        public void RecalcAccumulativeUpdate()
        {
            int processCounter = 0;
            InvokeChangeMaxValue(new AdminUpdateHelperProcessEventArgs(_args.ModulesUpdate.Count, 1));

            foreach (var updateModule in _args.ModulesUpdate)
            {
                if (RecalcModuleAccumulativeUpdate(updateModule))
                {
                    InvokeCopyFileProcess(new AdminUpdateHelperProcessEventArgs(processCounter++, 1));
                    InvokeSuccessfullyUpdate(new AdminUpdateHelperSuccessfullyUpdateEventArgs(false, updateModule.ModuleName, _args.DateRelease,
                        _args.UpdateVersion));
                }
            }

            InvokeSuccessfullyUpdate(new AdminUpdateHelperSuccessfullyUpdateEventArgs(true));
        }

        /// <summary>
        /// Creates this run's history folder and writes each update file's Body under its Name
        /// directly in that folder.
        /// </summary>
        private bool AddUpdatesToModuleHistory(SfmUpdateModuleInfo moduleInfo)
        {
            var builder = new StringBuilder();
            builder.Append(UpdateModulesPath);
            builder.Append(moduleInfo.ModuleName + @"\");
            builder.Append(@"Histories\");
            // Each run gets its own folder named version_timestamp, on a 24-hour clock.
            builder.Append(_args.UpdateVersion + "_" + DateTime.Now.ToString(AdminUpdateHelperConstants.UpdateFolderDateFormat) + @"\");
            var path = builder.ToString();

            try
            {
                // A rerun within the same second with the same version reuses the existing folder.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                foreach (var updateFile in moduleInfo.UpdateFiles)
                {
                    FileWorker.FileWorker.WriteAllBytes(path + updateFile.Name, updateFile.Body, FileMode.OpenOrCreate);
                }
            }
            catch (Exception e)
            {
                InvokeAdminUpdateShitException(new AdminUpdateShitExceptionEventArgs(e.Message));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates any missing folders in this order: module, Accumulative, Accumulative\Version,
        /// Histories. Existing folders are left as they are, so repeated runs change nothing here.
        /// </summary>
        private bool UpdateModulePathStructure(SfmUpdateModuleInfo moduleInfo)
        {
            var path = UpdateModulesPath + moduleInfo.ModuleName + @"\";

            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                if (!Directory.Exists(path + AdminUpdateHelperConstants.AccumulativeUpdateFolderName))
                {
                    Directory.CreateDirectory(path + AdminUpdateHelperConstants.AccumulativeUpdateFolderName);
                }

                var accVersionFolder = path + AdminUpdateHelperConstants.AccumulativeUpdateFolderName + @"\" + AdminUpdateHelperConstants.VersionFolderName;
                if (!Directory.Exists(accVersionFolder))
                {
                    Directory.CreateDirectory(accVersionFolder);
                }

                if (!Directory.Exists(path + AdminUpdateHelperConstants.HistoryUpdateFolderName))
                {
                    Directory.CreateDirectory(path + AdminUpdateHelperConstants.HistoryUpdateFolderName);
                }
            }
            catch (Exception e)
            {
                InvokeAdminUpdateShitException(new AdminUpdateShitExceptionEventArgs(e.Message));

                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles modules one at a time and stops at the first failure. Earlier modules keep their
        /// new history folders, later ones are untouched, and Run then skips the accumulative step
        /// for all modules.
        /// </summary>
        private bool UpdateModulesPathStructure()
        {
            foreach (var moduleInfo in _args.ModulesUpdate)
            {
                if (!UpdateModulePathStructure(moduleInfo))
                {
                    return false;
                }

                if (!AddUpdatesToModuleHistory(moduleInfo))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Directory.GetDirectories throws if Histories is missing. The only caller runs this
        /// inside a try, so that case surfaces as an error event.
        /// </summary>
        private static HistoryUpdateFolder GetLatestModuleUpdate(SfmUpdateModuleInfo info)
        {
            var lookupPath = UpdateModulesPath + info.ModuleName + @"\" + AdminUpdateHelperConstants.HistoryUpdateFolderName;
            var histories = new List<HistoryUpdateFolder>();
            HistoryUpdateFolder latestFolder = null;

            foreach (var dir in Directory.GetDirectories(lookupPath))
            {
                var dirInfo = new DirectoryInfo(dir);
                // Folders that HistoryUpdateFolder.Parse rejects by returning null are ignored.
                var historyFolder = HistoryUpdateFolder.Parse(dirInfo.FullName);
                if (historyFolder != null)
                {
                    histories.Add(historyFolder);
                }
            }

            // Sorts by HistoryUpdateFolder's own comparison and takes the last entry as the
            // latest; with no entries, null is returned.
            histories.Sort();

            if (histories.Count > 0)
            {
                latestFolder = histories[histories.Count - 1];
            }

            return latestFolder;
        }

        /// <summary>
        /// Requires UpdateModulesPath to be set. Otherwise only an error event with a fixed message
        /// is raised, and nothing is touched on disk.
        /// </summary>
        public void Run()
        {
            if (string.IsNullOrEmpty(UpdateModulesPath))
            {
                InvokeAdminUpdateShitException(new AdminUpdateShitExceptionEventArgs("Не настроен Путь до сформированных обновлений для модулей"));

                return;
            }

            if (UpdateModulesPathStructure())
            {
                RecalcAccumulativeUpdate();
            }
        }
    }

    /// <summary>
    /// RecalcModuleAccumulativeUpdate spells Accumulative, Histories, Version and Version.txt out
    /// as literals, so these constants and those literals must change together.
    /// </summary>
    static class AdminUpdateHelperConstants
    {
        #region Constants

        public const string UpdateFolderDateFormat = @"yyyy.MM.dd.HH.mm.ss";
        public const string AccumulativeUpdateFolderName = "Accumulative";
        public const string HistoryUpdateFolderName = "Histories";
        public const string VersionFolderName = @"Version";
        public const string VersionFileName = @"Version.txt";
        /// <summary>
        /// Underscore separates the version from the timestamp in history folder names built by
        /// AddUpdatesToModuleHistory.
        /// </summary>
        public static readonly char[] HistoryFolderSplitSeparators = new[]{'_'};

        #endregion Constants
    }
}
