/*
 * Holds the message fields as raw strings. ReadXml fills every property from the same-named child
 * element of the given node, and WriteXml writes them back as children of whatever element the
 * writer has open, in one fixed order. The caller opens and closes that enclosing element. Because
 * absence reads as null and null is skipped on write, a read followed by a write keeps absent
 * elements absent, while an element that was present but empty comes back as an empty string and
 * is written again. EknpId is the only element carrying an attribute and is handled by hand in
 * both directions.
 */
using System.Xml;

namespace DALDATIX.FormWorkerInterfaces.FormFmHelper
{
    /// <summary>
    /// Служебная информация сообщения ФМ-1 (раздел MessageInformation). Значения хранятся текстом,
    /// как они стоят в документе; элемент, которого не было (null), не пишется.
    /// </summary>
    public class FmGeneralInformation
    {
        #region Properties

        /// <summary>
        /// Every property defaults to null, so a freshly constructed instance writes no elements at
        /// all.
        /// </summary>
        public string DocumentType { get; set; }
        public string MessageNumber { get; set; }
        public string LastModifyDate { get; set; }
        public string TransactionDate { get; set; }
        public string MessTransDate { get; set; }
        public string ViewOperationId { get; set; }
        public string OperationNumber { get; set; }
        public string DocOperationReason { get; set; }
        public string DocOperationNumber { get; set; }
        public string DocOperationDate { get; set; }
        public string CurrencyCodeId { get; set; }
        public string AmountCurrency { get; set; }
        public string AmountCurrencyTenge { get; set; }
        public string OperationStatusId { get; set; }
        public string ReasonFilingId { get; set; }
        public string SuspicionsCriterians { get; set; }
        public string CounterMeasure { get; set; }
        public string SuspicionFirst { get; set; }
        public string SuspicionSecond { get; set; }
        public string SuspicionThird { get; set; }
        public string DescriptionDifficulties { get; set; }
        public string MoreInformation { get; set; }
        public string ParticipantCount { get; set; }
        public string MerchTypes { get; set; }
        public string MerchReginfo { get; set; }
        public string EknpId { get; set; }
        /// <summary>
        /// Атрибут IsEknpNotSetup элемента EknpId
        /// </summary>
        public string IsEknpNotSetup { get; set; }
        public string ReferCount { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Every property is assigned, so values from an earlier call are overwritten, and anything
        /// missing from this node becomes null rather than keeping its old value.
        /// </summary>
        public void ReadXml(XmlNode node)
        {
            DocumentType = Read(node, "DocumentType");
            MessageNumber = Read(node, "MessageNumber");
            LastModifyDate = Read(node, "LastModifyDate");
            TransactionDate = Read(node, "TransactionDate");
            MessTransDate = Read(node, "MessTransDate");
            ViewOperationId = Read(node, "ViewOperationId");
            OperationNumber = Read(node, "OperationNumber");
            DocOperationReason = Read(node, "DocOperationReason");
            DocOperationNumber = Read(node, "DocOperationNumber");
            DocOperationDate = Read(node, "DocOperationDate");
            CurrencyCodeId = Read(node, "CurrencyCodeId");
            // Amounts and dates are kept as text without parsing, so their formatting passes
            // through a round trip unchanged.
            AmountCurrency = Read(node, "AmountCurrency");
            AmountCurrencyTenge = Read(node, "AmountCurrencyTenge");
            OperationStatusId = Read(node, "OperationStatusId");
            ReasonFilingId = Read(node, "ReasonFilingId");
            SuspicionsCriterians = Read(node, "SuspicionsCriterians");
            CounterMeasure = Read(node, "CounterMeasure");
            SuspicionFirst = Read(node, "SuspicionFirst");
            SuspicionSecond = Read(node, "SuspicionSecond");
            SuspicionThird = Read(node, "SuspicionThird");
            DescriptionDifficulties = Read(node, "DescriptionDifficulties");
            MoreInformation = Read(node, "MoreInformation");
            ParticipantCount = Read(node, "ParticipantCount");
            MerchTypes = Read(node, "MerchTypes");
            MerchReginfo = Read(node, "MerchReginfo");
            EknpId = Read(node, "EknpId");
            // Read returns only the element text, so the attribute has to be fetched from the
            // element itself.
            var eknp = node["EknpId"];
            // An EknpId without the attribute gives null, so no attribute is written back; an
            // attribute that is present but empty gives "" and is written again as empty.
            IsEknpNotSetup = eknp != null && eknp.HasAttribute("IsEknpNotSetup") ? eknp.GetAttribute("IsEknpNotSetup") : null;
            ReferCount = Read(node, "ReferCount");
        }

        /// <summary>
        /// Порядок элементов тот же, что в формате сообщения ФМ-1.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            Write("DocumentType", DocumentType, writer);
            Write("MessageNumber", MessageNumber, writer);
            Write("LastModifyDate", LastModifyDate, writer);
            Write("TransactionDate", TransactionDate, writer);
            Write("MessTransDate", MessTransDate, writer);
            Write("ViewOperationId", ViewOperationId, writer);
            Write("OperationNumber", OperationNumber, writer);
            Write("DocOperationReason", DocOperationReason, writer);
            Write("DocOperationNumber", DocOperationNumber, writer);
            Write("DocOperationDate", DocOperationDate, writer);
            Write("CurrencyCodeId", CurrencyCodeId, writer);
            Write("AmountCurrency", AmountCurrency, writer);
            Write("AmountCurrencyTenge", AmountCurrencyTenge, writer);
            Write("OperationStatusId", OperationStatusId, writer);
            Write("ReasonFilingId", ReasonFilingId, writer);
            Write("SuspicionsCriterians", SuspicionsCriterians, writer);
            Write("CounterMeasure", CounterMeasure, writer);
            Write("SuspicionFirst", SuspicionFirst, writer);
            Write("SuspicionSecond", SuspicionSecond, writer);
            Write("SuspicionThird", SuspicionThird, writer);
            Write("DescriptionDifficulties", DescriptionDifficulties, writer);
            Write("MoreInformation", MoreInformation, writer);
            Write("ParticipantCount", ParticipantCount, writer);
            Write("MerchTypes", MerchTypes, writer);
            Write("MerchReginfo", MerchReginfo, writer);
            // The shared Write helper cannot add attributes, so this element is built by hand; an
            // IsEknpNotSetup value with a null EknpId is silently dropped.
            if (EknpId != null)
            {
                writer.WriteStartElement("EknpId");
                // The attribute has to come before WriteString, because XmlWriter accepts
                // attributes only before the element's content.
                if (IsEknpNotSetup != null)
                    writer.WriteAttributeString("IsEknpNotSetup", IsEknpNotSetup);
                writer.WriteString(EknpId);
                writer.WriteEndElement();
            }
            Write("ReferCount", ReferCount, writer);
        }

        private static string Read(XmlNode node, string name)
        {
            // The XmlNode indexer finds the first direct child element with that name, so deeper
            // or repeated elements are ignored.
            var n = node[name];
            // InnerText joins all descendant text, so any markup nested inside the element is
            // flattened into one string.
            return n != null ? n.InnerText : null;
        }

        private static void Write(string name, string value, XmlWriter writer)
        {
            // Only null suppresses the element; an empty string still produces one.
            if (value != null)
                writer.WriteElementString(name, value);
        }

        #endregion
    }
}
