/*
 * Holds the criteria for filtering documents: a status, Begin and End pairs for receive date, send
 * date, number and amounts, and single-value fields such as reason, currency and source type.
 * Clone copies every property into a new object through the private constructor. The two Equals
 * methods and GetHashCode give value equality, so two separately built filters with the same
 * criteria compare equal. Status is left out of both the comparison and the hash, and
 * SuspicionCriteria is compared but not hashed.
 */
using System;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;

namespace DALDATIX.DataManager.DataObjects
{
    internal class FilterOptions : IFilterOptions, ICloneable
    {
        /// <summary>
        /// Leaves every nullable criterion null, Status at its enum default and IsReceiveDateNow
        /// false.
        /// </summary>
        public FilterOptions() { }
        /// <summary>
        /// Used only by Clone. Many parameters share a type, so Clone's arguments must stay in
        /// exactly this order: swapping two int? values would still compile but would put each
        /// value into the other's property.
        /// </summary>
        private FilterOptions(DocumentStatus status, DateTime? receiveDateBegin, DateTime? receiveDateEnd, DateTime? sendDateBegin, DateTime? sendDateEnd, decimal? numberBegin, decimal? numberEnd, int? reason, int? suspicionCriteria, int? operationStatus, string operationNumber, int? idTypeOperation, int? idViewOperation, int? currencycode, decimal? amountCurrencyBegin, decimal? amountCurrencyEnd, decimal? amountCurrencyTengeBegin, decimal? amountCurrencyTengeEnd, bool isReceiveDateNow, int? receiveDayCount, string sfmName, int? sfmType, int? sourceType, int? documentType)
        {
            Status = status;
            ReceiveDateBegin = receiveDateBegin;
            ReceiveDateEnd = receiveDateEnd;
            SendDateBegin = sendDateBegin;
            SendDateEnd = sendDateEnd;
            NumberBegin = numberBegin;
            NumberEnd = numberEnd;
            Reason = reason;
            SuspicionCriteria = suspicionCriteria;
            OperationStatus = operationStatus;
            OperationNumber = operationNumber;
            IdTypeOperation = idTypeOperation;
            IdViewOperation = idViewOperation;
            Currencycode = currencycode;
            AmountCurrencyBegin = amountCurrencyBegin;
            AmountCurrencyEnd = amountCurrencyEnd;
            AmountCurrencyTengeBegin = amountCurrencyTengeBegin;
            AmountCurrencyTengeEnd = amountCurrencyTengeEnd;
            IsReceiveDateNow = isReceiveDateNow;
            ReceiveDayCount = receiveDayCount;
            SfmName = sfmName;
            SfmType = sfmType;
            SourceType = sourceType;
            DocumentType = documentType;
        }

        #region Implementation of IFilterOptions

        
        /// <summary>
        /// Mutable like all the criteria, but neither Equals nor GetHashCode looks at it.
        /// </summary>
        public DocumentStatus Status { get; set; }
        public DateTime? ReceiveDateBegin { get; set; }
        public DateTime? ReceiveDateEnd { get; set; }
        public DateTime? SendDateBegin { get; set; }
        public DateTime? SendDateEnd { get; set; }
        public decimal? NumberBegin { get; set; }
        public decimal? NumberEnd { get; set; }
        public int? Reason { get; set; }
        public int? SuspicionCriteria { get; set; }
        public int? OperationStatus { get; set; }
        public string OperationNumber { get; set; }
        public int? IdTypeOperation { get; set; }
        public int? IdViewOperation { get; set; }
        public int? Currencycode { get; set; }
        public decimal? AmountCurrencyBegin { get; set; }
        public decimal? AmountCurrencyEnd{ get; set; }
        public decimal? AmountCurrencyTengeBegin{ get; set; }
        public decimal? AmountCurrencyTengeEnd { get; set; }
        public bool IsReceiveDateNow { get; set; }
        public int? ReceiveDayCount { get; set; }
        public string SfmName { get; set; }
        public int? SfmType { get; set; }
        public int? SourceType { get; set; }
        public int? DocumentType { get; set; }

        #endregion
        #region Overrides of Object

        /// <summary>
        /// Returns false for null and for any object whose runtime type is not exactly
        /// FilterOptions, a subclass included. Otherwise it defers to the typed overload.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != typeof(FilterOptions)) return false;
            return Equals((FilterOptions)obj);
        }

        #endregion

        #region Implementation of ICloneable

        /// <summary>
        /// Passes every property to the private constructor, Status included. Every property is a
        /// value type or a string, and strings are immutable, so the copy can be changed without
        /// affecting the original. The result is typed object, so the caller must cast it.
        /// </summary>
        public object Clone()
        {
            return new FilterOptions(Status, ReceiveDateBegin, ReceiveDateEnd, SendDateBegin, SendDateEnd, NumberBegin, 
                NumberEnd, Reason, SuspicionCriteria, OperationStatus, OperationNumber, IdTypeOperation, IdViewOperation, 
                Currencycode, AmountCurrencyBegin, AmountCurrencyEnd, AmountCurrencyTengeBegin, AmountCurrencyTengeEnd,
                IsReceiveDateNow, ReceiveDayCount, SfmName, SfmType, SourceType, DocumentType);
        }

        #endregion
        #region Equality members

        /// <summary>
        /// Compares every property except Status. Nullable fields are equal when both are null or
        /// both hold equal values. Strings go through the static object.Equals, which handles null
        /// on either side.
        /// </summary>
        public bool Equals(FilterOptions other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Decimals compare by value, so a NumberBegin of 1.0m equals one of 1.00m. A null
            // NumberBegin does not equal 0m.
            return other.ReceiveDateBegin.Equals(ReceiveDateBegin) && other.ReceiveDateEnd.Equals(ReceiveDateEnd) && other.SendDateBegin.Equals(SendDateBegin) && other.SendDateEnd.Equals(SendDateEnd) && other.NumberBegin.Equals(NumberBegin) && other.NumberEnd.Equals(NumberEnd) && other.Reason.Equals(Reason) && other.SuspicionCriteria.Equals(SuspicionCriteria) && other.OperationStatus.Equals(OperationStatus) && Equals(other.OperationNumber, OperationNumber) && other.IdTypeOperation.Equals(IdTypeOperation) && other.IdViewOperation.Equals(IdViewOperation) && other.Currencycode.Equals(Currencycode) && other.AmountCurrencyBegin.Equals(AmountCurrencyBegin) && other.AmountCurrencyEnd.Equals(AmountCurrencyEnd) && other.AmountCurrencyTengeBegin.Equals(AmountCurrencyTengeBegin) && other.AmountCurrencyTengeEnd.Equals(AmountCurrencyTengeEnd) && other.IsReceiveDateNow.Equals(IsReceiveDateNow) && other.ReceiveDayCount.Equals(ReceiveDayCount) && Equals(other.SfmName, SfmName) && other.SfmType.Equals(SfmType) && other.SourceType.Equals(SourceType) && other.DocumentType.Equals(DocumentType);
        }

        #endregion

        #region Overrides of Object

        /// <summary>
        /// Folds each hashed property in by multiplying the running value by 397 and XORing in the
        /// next value. A null property adds 0, and an int? adds its own value. With every property
        /// null or false the result is 0; if only DocumentType is 5, the last step gives 0 * 397 ^
        /// 5 = 5. Status and SuspicionCriteria are not hashed, so equal filters still get equal
        /// hashes. Changing a property after the object is stored in a hashed collection changes
        /// its hash, and the entry can no longer be found.
        /// </summary>
        public override int GetHashCode()
        {
            // The repeated multiplication overflows int; unchecked makes it wrap instead of
            // throwing, even in a checked build.
            unchecked
            {
                int hashCode = ReceiveDateBegin.HasValue ? ReceiveDateBegin.Value.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (ReceiveDateEnd.HasValue ? ReceiveDateEnd.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (SendDateBegin.HasValue ? SendDateBegin.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (SendDateEnd.HasValue ? SendDateEnd.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NumberBegin.HasValue ? NumberBegin.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (NumberEnd.HasValue ? NumberEnd.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Reason.HasValue ? Reason.Value : 0);
                hashCode = (hashCode * 397) ^ (OperationStatus.HasValue ? OperationStatus.Value : 0);
                hashCode = (hashCode * 397) ^ (OperationNumber != null ? OperationNumber.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (IdTypeOperation.HasValue ? IdTypeOperation.Value : 0);
                hashCode = (hashCode * 397) ^ (IdViewOperation.HasValue ? IdViewOperation.Value : 0);
                hashCode = (hashCode * 397) ^ (Currencycode.HasValue ? Currencycode.Value : 0);
                hashCode = (hashCode * 397) ^ (AmountCurrencyBegin.HasValue ? AmountCurrencyBegin.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AmountCurrencyEnd.HasValue ? AmountCurrencyEnd.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AmountCurrencyTengeBegin.HasValue ? AmountCurrencyTengeBegin.Value.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AmountCurrencyTengeEnd.HasValue ? AmountCurrencyTengeEnd.Value.GetHashCode() : 0);
                // A bool hashes to 1 for true and 0 for false.
                hashCode = (hashCode * 397) ^ IsReceiveDateNow.GetHashCode();
                hashCode = (hashCode * 397) ^ (ReceiveDayCount.HasValue ? ReceiveDayCount.Value : 0);
                hashCode = (hashCode * 397) ^ (SfmName != null ? SfmName.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (SfmType.HasValue ? SfmType.Value : 0);
                hashCode = (hashCode * 397) ^ (SourceType.HasValue ? SourceType.Value : 0);
                hashCode = (hashCode * 397) ^ (DocumentType.HasValue ? DocumentType.Value : 0);
                return hashCode;
            }
        }

        #endregion
    }
}
