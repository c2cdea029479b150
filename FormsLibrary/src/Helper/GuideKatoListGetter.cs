/*
 * Parameterless callback returning an IKatoGroupItem list, the same shape as
 * GuideKatoFindeListGetter.
 */
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace FormsLibrary.Helper
{
   public delegate List<IKatoGroupItem> GuideKatoListGetter ();
}
