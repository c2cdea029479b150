/*
 * Run reads the LastUpdateInfo of the update folder and of the module folder and decides whether
 * to update. It then checks the update files, copies the chosen ones into the module folder and
 * saves the update folder's info there, so the next run sees that version as installed. RunUpdate,
 * CheckRunUpdate and CumulativeUpdate differ only in the two flags they pass to Run. Progress and
 * status go out through events, and every failure is reported once through ShitException.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using DALDATIX.Updater.Events;
using DALDATIX.Updater.Exceptions;
using DALDATIX.Updater.Helper;

namespace DALDATIX.Updater
{
    /// <summary>
    /// Обновляет файлы модуля из папки обновлений по её LastUpdateInfo.
    /// </summary>
    public class ModuleUpdater
    {
        public event UpdateCheckHelperEventHandler CheckBdUpdate;
        public event SuccessfullyUpdateEventHandler SuccessfullyUpdate;
        public event UpdateProcessEventHandler UpdateProcessFileCopy;
        /// <summary>
        /// Raised once before copying with the number of files to copy; UpdateProcessFileCopy then
        /// counts up to that number, for example 3, then 1, 2, 3.
        /// </summary>
        public event UpdateProcessEventHandler ChangeMaxProgressValue;
        public event ProcessStatusUpdateEventHandler ProcessStatus;
        public event UpdateShitExceptionEventHandler ShitException;

        public ModuleUpdater(string updatePath)
        {
            DownloadPath = updatePath;
        }

        /// <summary>
        /// Папка обновлений.
        /// </summary>
        public string DownloadPath { get; set; }

        /// <summary>
        /// Обновляет модуль, если версия в папке обновлений отличается от установленной.
        /// </summary>
        public void RunUpdate()
        {
            Run(false, false);
        }

        /// <summary>
        /// То же, что RunUpdate, но только если БД сообщает, что обновление нужно.
        /// </summary>
        public void CheckRunUpdate()
        {
            Run(true, false);
        }

        /// <summary>
        /// Копирует все файлы обновления независимо от установленной версии.
        /// </summary>
        public void CumulativeUpdate()
        {
            Run(false, true);
        }

        /// <summary>
        /// askBd lets the CheckBdUpdate handlers veto the update. all copies every listed file,
        /// even when the version is the same.
        /// </summary>
        private void Run(bool askBd, bool all)
        {
            try
            {
                OnProcessStatus("Проверка обновлений");
                UpdateInfo update = ReadInfo(DownloadPath);
                if (update == null)
                    throw new ModuleUpdaterException("В папке обновлений нет сведений об обновлении: " + DownloadPath);

                UpdateInfo installed = GetDownloadedVersion();
                bool sameVersion = installed != null && installed.Version == update.Version;
                // Versions are compared only for equality, so any other version string goes ahead.
                // The handlers are asked only when the first clause has not already skipped, for
                // example installed 1.2 and update 1.3.
                if ((!all && sameVersion) || (askBd && !OnCheckBdUpdate(update.Version)))
                {
                    // Reports the installed version, or null if there is none, with false because
                    // nothing was copied.
                    OnSuccessfullyUpdate(new SuccessfullyUpdateEventArgs(installed != null ? installed.Version : null, false));
                    return;
                }

                OnProcessStatus("Проверка файлов обновления");
                // Checked before any copy, so a mismatching update folder leaves the module
                // untouched.
                if (!update.IsValid(DownloadPath))
                    throw new ModuleUpdaterException("Файлы обновления не совпадают с LastUpdateInfo (размер или хэш): " + DownloadPath);

                // A file is copied when all is set, when nothing is installed, when the installed
                // list has no entry with the same name and hash, or when the file is missing from
                // the module folder. For example, with a.dll/X installed and a.dll/X plus b.dll/Y
                // in the update, only b.dll is copied. Installed files that are absent from the
                // update stay in place.
                var changed = update.UpdateFileList.FindAll(f => all || installed == null ||
                    !installed.UpdateFileList.Exists(i => i.Name == f.Name && i.Hash == f.Hash) ||
                    !File.Exists(Path.Combine(PathHelper.CurentPath, f.Name)));
                OnUpdateProcess(ChangeMaxProgressValue, changed.Count);

                int count = 0;
                foreach (UpdateFileInfo file in changed)
                {
                    OnProcessStatus("Копирование " + file.Name);
                    CopyFile(Path.Combine(DownloadPath, file.Name), Path.Combine(PathHelper.CurentPath, file.Name));
                    OnUpdateProcess(UpdateProcessFileCopy, ++count);
                }

                // Written only after every copy succeeded, so a failure midway keeps the old info
                // and the next run copies again. The path matches the one ReadInfo reads.
                string infoPath = PathHelper.CurentPath + "\\" + PathHelper.ModuleInfoUpdate;
                Directory.CreateDirectory(infoPath);
                XmlWorker.GetXml(update).Save(infoPath + PathHelper.ModuleInfoUpdateFileName);

                // True only if a file was copied. A new version whose hashes all match still
                // records its info but reports false.
                OnSuccessfullyUpdate(new SuccessfullyUpdateEventArgs(update.Version, count > 0));
            }
            catch (ModuleUpdaterException ex)
            {
                OnShitException(ex);
            }
            catch (Exception ex)
            {
                OnShitException(new ModuleUpdaterException(ex.Message, ex));
            }
        }

        /// <summary>
        /// Сведения об установленном обновлении; null, если модуль ещё не обновлялся.
        /// </summary>
        private static UpdateInfo GetDownloadedVersion()
        {
            try
            {
                return ReadInfo(PathHelper.CurentPath);
            }
            catch (Exception ex)
            {
                throw new GetDownloadedVersionException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Записывает LastUpdateInfo папки обновлений: версию и имя, размер и хэш каждого файла папки
        /// (вложенные папки не входят), как их затем сверяет UpdateInfo.IsValid.
        /// </summary>
        public static void WriteInfo(string folder, string version)
        {
            // Only top-level files are listed, so the info file in its subfolder is never
            // included. Hash is the MD5 written as hyphen-separated hex pairs, such as 0A-1B-...,
            // and each file is read whole into memory.
            var update = new UpdateInfo { Version = version };
            foreach (FileInfo file in new DirectoryInfo(folder).GetFiles())
            {
                using (var md5 = MD5.Create())
                    update.UpdateFileList.Add(new UpdateFileInfo { Name = file.Name, Length = file.Length, Hash = BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file.FullName))) });
            }
            string infoPath = folder + "\\" + PathHelper.ModuleInfoUpdate;
            Directory.CreateDirectory(infoPath);
            XmlWorker.GetXml(update).Save(infoPath + PathHelper.ModuleInfoUpdateFileName);
        }

        private static UpdateInfo ReadInfo(string folder)
        {
            string fileName = folder + "\\" + PathHelper.ModuleInfoUpdate + PathHelper.ModuleInfoUpdateFileName;
            // A missing file gives null, which Run treats as an error for the update folder and as
            // never updated for the module folder. Malformed XML throws from Load.
            if (!File.Exists(fileName))
                return null;
            var doc = new XmlDocument();
            doc.Load(fileName);
            return XmlWorker.FillClass(doc);
        }

        /// <summary>
        /// Загруженную сборку нельзя перезаписать, но можно переименовать: старый файл уходит в .old.
        /// </summary>
        private static void CopyFile(string source, string target)
        {
            // Only one .old copy is kept. The earlier one is deleted first because File.Move fails
            // when the destination exists, which also leaves the target free for File.Copy.
            if (File.Exists(target))
            {
                string old = target + ".old";
                if (File.Exists(old))
                    File.Delete(old);
                File.Move(target, old);
            }
            File.Copy(source, target);
        }

        private bool OnCheckBdUpdate(string version)
        {
            var args = new UpdateCheckHelperEventArgs(version);
            var handler = CheckBdUpdate;
            if (handler != null) handler(this, args);
            // Read after all handlers have run, so with several handlers the last value set wins.
            return args.IsNeedUpdate;
        }

        private void OnSuccessfullyUpdate(SuccessfullyUpdateEventArgs args)
        {
            var handler = SuccessfullyUpdate;
            if (handler != null) handler(this, args);
        }

        private void OnUpdateProcess(UpdateProcessEventHandler handler, int count)
        {
            if (handler != null) handler(this, new UpdateProcessEventArgs(count));
        }

        private void OnProcessStatus(string status)
        {
            var handler = ProcessStatus;
            if (handler != null) handler(this, new ProcessStatusUpdateEventArgs(status));
        }

        /// <summary>
        /// Без подписчиков исключение выбрасывается.
        /// </summary>
        private void OnShitException(ModuleUpdaterException exception)
        {
            var handler = ShitException;
            // With a handler attached, the Run callers return normally after a failure.
            if (handler == null) throw exception;
            handler(this, new UpdateShitExceptionEventArgs(exception));
        }
    }
}
