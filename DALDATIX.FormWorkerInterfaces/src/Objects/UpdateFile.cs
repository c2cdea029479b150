/*
 * Holds one file's name and bytes; the parameterless constructor leaves Name empty and Body null.
 */
using System;

namespace DALDATIX.FormWorkerInterfaces.Objects
{
    public class UpdateFile
    {
        public UpdateFile()
        {
            Name = String.Empty;
            Body = null;
        }

        public UpdateFile(string name, byte[] body)
        {
            Name = name;
            Body = body;
        }

        public string Name { get; set; }

        public byte[] Body { get; set; }
    }
}
