/*
 * Loads FM1 message data by message id: enhanced data, a certificate string, and the contents of
 * an edit view model.
 */
using System;
using System.Xml.Schema;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.BL;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.Core.PL.Models;

namespace DALDATIX.Core.DAL
{
    public interface IFM1MessagesService
    {
        FM1EnhancedData GetEnhancedData(long messOfmId);
        String GetCertificate(long messOfmId);
		
		/// <summary>
		/// Fills the view model passed in instead of returning a new one, so the caller owns and
		/// supplies it.
		/// </summary>
		void FillFM1EditViewModel(long messageID, PL.ViewModels.FM1EditViewModel viewModel);
	}
}
