/*
 * Reports a rule error on a field value; the second-language text errorKz is optional and defaults
 * to null.
 */
using System;

namespace DALDATIX.Core.BL.SLC
{
    public interface ISLCErrorListener
    {
        void SetError(DocumentFieldValue fieldValue, String error, String errorKz = null);
    }
}
