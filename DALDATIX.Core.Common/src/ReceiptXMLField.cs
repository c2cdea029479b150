namespace DALDATIX.Core.Common
{
    /// <summary>Имена xml полей документа "квитанция"</summary>
    public static class ReceiptXMLField
    {
        /// <summary>Root</summary>
        public const string Root = "Root";
        /// <summary>Check</summary>
        public const string Check = "Check";
		/// <summary>Receipt</summary>
		public const string Receipt = "Receipt";
		/// <summary>Version</summary>
		public const string Version = "Version";
		/// <summary>DocumentUniqueIdentifier</summary>
		public const string DocumentUniqueIdentifier = "DocumentUniqueIdentifier";
		/// <summary>OriginalDocumentGuid</summary>
		public const string OriginalDocumentGuid = "OriginalDocumentGuid";
        /// <summary>OriginalDocumentIdentifier</summary>
        public const string OriginalDocumentIdentifier = "OriginalDocumentIdentifier";
        /// <summary>ErrorCode</summary>
        public const string ErrorCode = "ErrorCode";
        /// <summary>ErrorName</summary>
        public const string ErrorName = "ErrorName";
        /// <summary>ErrorNameKz</summary>
        public const string ErrorNameKz = "ErrorNameKz";
        /// <summary>ErrorText</summary>
        public const string ErrorText = "ErrorText";
        /// <summary>ErrorTextKz</summary>
        public const string ErrorTextKz = "ErrorTextKz";
        /// <summary>MessDate</summary>
        public const string MessageDate = "MessDate";
        /// <summary>MessOwn</summary>
        public const string MessageOwner = "MessOwn";
        /// <summary>SystemID</summary>
        public const string SystemID = "SystemId";
        /// <summary>AcceptanceDateTime</summary>
        public const string AcceptanceDateTime = "AcceptanceDateTime";
    }
}
