/*
 * Abstract base for builders that produce ISDFOForm objects: SetBuilderData stores the context
 * that derived Create and Load implementations read from the protected fields.
 */
using DALDATIX.DataManager.Common.Interfaces.Builders;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using ConfigurationHandler.Interfaces;
using  DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.FormWorkerInterfaces.FormBuilder
{
	public abstract class BaseFormBuilder : IFormBuilder
	{
		protected IManagerBuilder ManagerBuilder;
		protected ICustomSettings Config;
		protected IUser User;
		protected IDocument Document;

		/// <summary>
		/// Each overload sets one of User and Document and nulls the other, so a builder works from
		/// a user or from a document, not both.
		/// </summary>
		public void SetBuilderData(ICustomSettings config, IManagerBuilder managerBuilder, IUser user)
		{
            this.Config = config;
            this.ManagerBuilder = managerBuilder;
            this.User = user;
			this.Document = null;
		}

		/// <summary>
		/// Leaves Config as it was, possibly from an earlier call.
		/// </summary>
		public void SetBuilderData(IManagerBuilder managerBuilder, IDocument document)
		{
			this.ManagerBuilder = managerBuilder;
			this.Document = document;
			this.User = null;
		}
        public void SetBuilderData(ICustomSettings config, IManagerBuilder managerBuilder, IDocument document)
        {
            this.Config = config;
            this.ManagerBuilder = managerBuilder;
            this.Document = document;
            this.User = null;
        }

        public abstract ISDFOForm Create();
		public abstract ISDFOForm Load();
	}
}
