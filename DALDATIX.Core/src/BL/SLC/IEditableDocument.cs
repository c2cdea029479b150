/*
 * Lets rule results change a single field value: its required flag, visibility and content.
 */
using System;

namespace DALDATIX.Core.BL.SLC
{
    public interface IEditableDocument
    {
        void SetRequired(DocumentFieldValue fieldValue, bool value);

        void SetHidden(DocumentFieldValue fieldValue, bool value);

        void SetValue(DocumentFieldValue fieldValue, String value);
    }
}
