/*
 * Contract for builders that create or load an ISDFOForm after being given settings, a manager
 * builder, and a user or a document through SetBuilderData.
 */
using ConfigurationHandler.Interfaces;
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.DataManager.Common.Interfaces.Forms;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.FormWorkerInterfaces.Interfaces
{
    public interface IFormBuilder
    {
        ISDFOForm Create();

        ISDFOForm Load();

        void SetBuilderData(ICustomSettings config, IManagerBuilder managerBuilder, IUser user);

        void SetBuilderData(IManagerBuilder managerBuilder, IDocument document);

        void SetBuilderData(ICustomSettings config, IManagerBuilder managerBuilder, IDocument document);
    }
}
