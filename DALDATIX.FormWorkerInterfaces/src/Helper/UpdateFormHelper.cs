using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.FormWorkerInterfaces.Helper
{
    /// <summary>
    /// Represents sfm update form event handler
    /// </summary>
    public delegate void SfmUpdateFormEventHandler(object sender, UpdateFormEventArgs e);
}
