/*
 * Public data object for one attachment: its file name, its raw bytes and its attachment number.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    public class UponRequestAttachment : IUponRequestAttachment
    {
        // Имя файла
        public string FileName { get; set; }
        // Набор бит вложения
        public byte[] Buffer { get; set; }
        // Номер вложения
        public int Number { get; set; }
    }
}
