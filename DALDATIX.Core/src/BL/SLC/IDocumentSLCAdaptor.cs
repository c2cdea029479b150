/*
 * Gives the rule-checking logic read access to a document: fields by id, their values, and
 * directory checks.
 */
using System;
using System.Collections.Generic;

namespace DALDATIX.Core.BL.SLC
{
    public interface IDocumentSLCAdaptor
    {
        DocumentField GetField(String id);

        /// <summary>
        /// Returns a list because one field can hold several values.
        /// </summary>
        List<DocumentFieldValue> GetFieldValue(DocumentField field);

        bool CheckDirectoryValue(DocumentFieldValue value);

		bool CheckChildDirectoryValue(DocumentFieldValue value, DocumentField parentField);

        /// <summary>
        /// Finds the value of a field relative to the given context value.
        /// </summary>
        DocumentFieldValue GetContextValue(DocumentFieldValue context, DocumentField field);
	}
}
