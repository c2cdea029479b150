/*
 * Carries out the FM-1 edit screen's actions. Saving and status changes go to
 * SFMFM1MessagesService, and sending goes to DynamicFormLogicAdapter by message ID. Status moves
 * follow fixed pairs: forward, Create_Editing becomes Control_Review and Create_Rework becomes
 * Control_Rework; back, either Control status becomes Create_Rework; and Exclude picks the Create
 * or Control excluded status by stage. A status outside these pairs is left unchanged, with no
 * error. Service failures are logged and rethrown with their original stack, and export, reject
 * and info request throw NotSupportedException.
 */
using System;
using ClientARM;
using DALDATIX.Core.SFMClientARM.DAL;
using SFM.ClientARM.Adapters;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.PL.ViewModels;

namespace SFM.ClientARM.ViewModelEventHandlers
{
    public class FM1EditViewModelEventHandler : IFM1EditViewModelEventHandler
    {
        private readonly SFMFM1MessagesService _sfmFM1MessagesService;
        private readonly DynamicFormLogicAdapter _dynamicFormLogicAdapter;

        public FM1EditViewModelEventHandler(
            SFMFM1MessagesService sfmFM1MessagesService,
            DynamicFormLogicAdapter dynamicFormLogicAdapter)
        {
            _sfmFM1MessagesService = sfmFM1MessagesService;
            _dynamicFormLogicAdapter = dynamicFormLogicAdapter;
        }

        /// <summary>
        /// The bare throw rethrows the same exception, keeping its stack, after it has been logged.
        /// </summary>
        public void Save(FM1EditViewModel fm1Message)
        {
            try
            {
                _sfmFM1MessagesService.Save(fm1Message);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Ошибка сохранения ФМ-1", ex);
                throw;
            }
        }

        public void ToNextStage(FM1EditViewModel fm1Message)
        {
            try
            {
                // For example, a message in SFM_Control_Review passes through both checks and
                // nothing is saved.
                if (fm1Message.Status == FM1Message.Statuses.SFM_Create_Editing)
                {
                    _sfmFM1MessagesService.SaveStatus(fm1Message, FM1Message.Statuses.SFM_Control_Review);
                }
                else if (fm1Message.Status == FM1Message.Statuses.SFM_Create_Rework)
                {
                    _sfmFM1MessagesService.SaveStatus(fm1Message, FM1Message.Statuses.SFM_Control_Rework);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Ошибка сохранения статуса ФМ-1", ex);
                throw;
            }
        }
        /// <summary>
        /// Each of these three members throws whatever its argument is.
        /// </summary>
        public bool ExportToEIAS(long messOfmId)
        {
            throw 
                new NotSupportedException();
        }

        public bool Reject(long messOfmId)
        {
            throw 
                new NotSupportedException();
        }

        public bool RequestInfo(long messOfmId)
        {
            throw 
                new NotSupportedException();
        }

        /// <summary>
        /// The parameter is the base FM1ViewModel, but it is cast to FM1EditViewModel when saved; a
        /// non-edit model in a Control status throws InvalidCastException, which is logged and
        /// rethrown.
        /// </summary>
        public void ToPreviousStage(FM1ViewModel fm1Message)
        {
            try
            {
                if (fm1Message.Status == FM1Message.Statuses.SFM_Control_Review
                    || fm1Message.Status == FM1Message.Statuses.SFM_Control_Rework)
                {
                    _sfmFM1MessagesService.SaveStatus((FM1EditViewModel)fm1Message, FM1Message.Statuses.SFM_Create_Rework);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Ошибка сохранения статуса ФМ-1", ex);
                throw;
            }
        }

        /// <summary>
        /// Not wrapped in try/catch, so a failure in the adapter propagates without being logged
        /// here.
        /// </summary>
        public void Send(FM1ViewModel fm1Message)
        {
            _dynamicFormLogicAdapter.SendMessage(fm1Message.ID);
        }

        public void Exclude(FM1EditViewModel fm1Message)
        {
            try
            {
                // The excluded status keeps the stage: Create statuses go to SFM_Create_Excluded
                // and Control statuses to SFM_Control_Excluded.
                if (fm1Message.Status == FM1Message.Statuses.SFM_Create_Editing
                    || fm1Message.Status == FM1Message.Statuses.SFM_Create_Rework)
                {
                    _sfmFM1MessagesService.SaveStatus(fm1Message, FM1Message.Statuses.SFM_Create_Excluded);
                }
                else if (fm1Message.Status == FM1Message.Statuses.SFM_Control_Review
                         || fm1Message.Status == FM1Message.Statuses.SFM_Control_Rework)
                {
                    _sfmFM1MessagesService.SaveStatus(fm1Message, FM1Message.Statuses.SFM_Control_Excluded);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error("Ошибка сохранения статуса ФМ-1", ex);
                throw;
            }
        }
    }
}
