/*
 * Test helpers that build in-memory documents from Moq mocks, record the results a form reports,
 * and reach a form's private click handlers and control fields by reflection, so workers can be
 * driven as if a user clicked.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using Moq;

namespace Workers.Tests
{
    /// <summary>Documents without a database, and the form's button handlers and fields by name.</summary>
    internal static class FormHelper
    {
        public static IDocument Doc(long id, string externalId = null, string body = null)
        {
            // SetupAllProperties makes each property keep what is assigned, so the form reads back
            // these header values and whatever Body it writes.
            var header = new Mock<IDocumentInfo>().SetupAllProperties().Object;
            header.ID = id;
            header.ExternalID = externalId;
            header.IsEditable = true;
            header.WorkStage = 1;
            var doc = new Mock<IDocument>().SetupAllProperties().Object;
            doc.Header = header;
            // Without body text the Body is left as the mock gives it, for forms that build their
            // own.
            if (body != null)
            {
                doc.Body = new XmlDocument();
                doc.Body.LoadXml(body);
            }
            return doc;
        }

        public static List<Clicked> Results(ISDFOForm form)
        {
            var results = new List<Clicked>();
            // The handler returns true and appends each Result in firing order; subscribe before
            // the click, since earlier events are not captured.
            form.FormFillComplete += (s, a) => { results.Add(a.Result); return true; };
            return results;
        }

        public static void Click(object form, string handler)
        {
            // Handlers take the usual (sender, EventArgs) pair; the form itself is passed as
            // sender.
            Member<MethodInfo>(form, t => t.GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance))
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static T Field<T>(object form, string name)
        {
            return (T)Member<FieldInfo>(form, t => t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)).GetValue(form);
        }

        private static T Member<T>(object form, Func<Type, T> find) where T : class
        {
            // GetMethod and GetField with NonPublic do not return private members declared on a
            // base class, so each type up the chain is asked in turn, nearest first.
            for (var type = form.GetType(); type != null; type = type.BaseType)
            {
                var member = find(type);
                if (member != null)
                    return member;
            }
            throw new MissingMemberException(form.GetType().Name);
        }

        public static string Text(IDocument doc, string element)
        {
            // Returns null when the element is missing, which tests use to assert that a field was
            // not written.
            return doc.Body.DocumentElement[element]?.InnerText;
        }
    }
}
