/*
 * Entity Framework object-layer class for the MESS_OFM_ATTACHMENTS entity. Its composite key is
 * MESS_OFM_ID plus ATTACH_NUMBER, so one MESS_OFM_ID can own many attachments told apart by
 * number. Each setter brackets its write with change notifications for the ObjectContext, and the
 * name, size and content are stored alongside the key.
 */
namespace DALDATIX.Core.DAL.EF.FM1
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName="FM1MessagesModel", Name="MESS_OFM_ATTACHMENTS")]
    public class MESS_OFM_ATTACHMENTS : EntityObject
    {
        private decimal _MESS_OFM_ID;
        private decimal _ATTACH_NUMBER;
        private string _ATTACH_NAME;
        private decimal _ATTACH_SIZE;
        private byte[] _ATTACH_INFO;

        /// <summary>
        /// Sets the four non-nullable properties. ATTACH_INFO stays null until assigned. A null
        /// aTTACH_NAME is refused by the ATTACH_NAME setter.
        /// </summary>
        public static MESS_OFM_ATTACHMENTS CreateMESS_OFM_ATTACHMENTS(decimal mESS_OFM_ID, decimal aTTACH_NUMBER, string aTTACH_NAME, decimal aTTACH_SIZE)
        {
            return new MESS_OFM_ATTACHMENTS
                { 
                    MESS_OFM_ID = mESS_OFM_ID, 
                    ATTACH_NUMBER = aTTACH_NUMBER, 
                    ATTACH_NAME = aTTACH_NAME, 
                    ATTACH_SIZE = aTTACH_SIZE 
                };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false), DataMember]
        public decimal MESS_OFM_ID
        {
            get
            {
                return this._MESS_OFM_ID;
            }
            set
            {
                // The equality guard lets an equal key be reassigned without reporting a key
                // change to a tracked entity, and the same applies to ATTACH_NUMBER below.
                if (this._MESS_OFM_ID != value)
                {
                    this.ReportPropertyChanging("MESS_OFM_ID");
                    this._MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false), DataMember]
        public decimal ATTACH_NUMBER
        {
            get
            {
                return this._ATTACH_NUMBER;
            }
            set
            {
                if (this._ATTACH_NUMBER != value)
                {
                    this.ReportPropertyChanging("ATTACH_NUMBER");
                    this._ATTACH_NUMBER = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ATTACH_NUMBER");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false), DataMember]
        public string ATTACH_NAME
        {
            get
            {
                return this._ATTACH_NAME;
            }
            set
            {
                this.ReportPropertyChanging("ATTACH_NAME");
                // Passing false to SetValidValue makes null invalid, matching IsNullable = false.
                this._ATTACH_NAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ATTACH_NAME");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false), DataMember]
        public decimal ATTACH_SIZE
        {
            get
            {
                return this._ATTACH_SIZE;
            }
            set
            {
                this.ReportPropertyChanging("ATTACH_SIZE");
                this._ATTACH_SIZE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ATTACH_SIZE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public byte[] ATTACH_INFO
        {
            get
            {
                // Unlike the other getters, the byte array is returned through GetValidValue
                // rather than as the raw field.
                return StructuralObject.GetValidValue(this._ATTACH_INFO);
            }
            set
            {
                this.ReportPropertyChanging("ATTACH_INFO");
                // A null array is accepted because null is allowed here.
                this._ATTACH_INFO = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ATTACH_INFO");
            }
        }
    }
}
