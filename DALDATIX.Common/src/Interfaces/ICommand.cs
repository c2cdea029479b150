using DALDATIX.DataManager.Common.Interfaces.Objects;
using System;
using System.Collections.Generic;

namespace DALDATIX.Common.Interfaces
{
    /// <summary>
    /// A named operation run against a document; Execute returns a list of strings for the caller.
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// Command Name
        /// </summary>
        String Name
        {
            get;
        }

        /// <summary>
        /// Information Manager
        /// </summary>
        IInformationManager InformationManager
        {
            // Settable so the command manager can hand its own notifier to each command.
            get;
            set;
        }

        /// <summary>
        /// Execute Operation Body
        /// </summary>
        List<string> Execute(object sender, IDocument document);
    }

    /// <summary>
    /// Maps keys to commands; the overload without a key leaves the key choice to the
    /// implementation.
    /// </summary>
    public interface ICommandManager
    {
        /// <summary>
        /// Information Manager
        /// </summary>
        IInformationManager InformationManager
        {
            get;
            set;
        }

        /// <summary>
        /// Register Command 
        /// </summary>
        void RegisterCommand(string keycommand, ICommand comand);

        /// <summary>
        /// Registers under a key chosen by the implementation.
        /// </summary>
        void RegisterCommand(ICommand comand);

        /// <summary>
        /// Get Command For Execute Operation
        /// </summary>
        ICommand ResolveCommand(string keycommand);
    }
}
