/*
 * Bundles a list of IOrganizationShotInfo entries with one IDocument. Both references are stored
 * as given and cannot be replaced after construction.
 */
using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
    public class ChooseSFMFormEventArgs : EventArgs
    {
        public ChooseSFMFormEventArgs(List<IOrganizationShotInfo> organizations, IDocument document)
        {
            Organizations = organizations;
            Document = document;
        }

        public List<IOrganizationShotInfo> Organizations { get; private set; }

        public IDocument Document { get; private set; }
    }
}
