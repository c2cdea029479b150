/*
 * Entity Framework object-layer class for the MESS_OFM_DOPINF entity. It carries an optional
 * description and day count and is keyed by MESS_OFM_ID alone, so there is at most one per ID.
 * Scalar setters report changes to the ObjectContext. MESS_OFM and MESS_OFMReference both reach
 * the related entity through the MESS_OFM_DOPINF1 association.
 */
namespace DALDATIX.Core.DAL.EF.FM1
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName="FM1MessagesModel", Name="MESS_OFM_DOPINF")]
    public class MESS_OFM_DOPINF : EntityObject
    {
        private decimal _MESS_OFM_ID;
        private string _DESCRIPTION;
        private decimal? _DAYS_COUNT;

        /// <summary>
        /// Sets only the key. DESCRIPTION and DAYS_COUNT remain null.
        /// </summary>
        public static MESS_OFM_DOPINF CreateMESS_OFM_DOPINF(decimal mESS_OFM_ID)
        {
            return new MESS_OFM_DOPINF
                { 
                    MESS_OFM_ID = mESS_OFM_ID 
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
                // Skips the notifications when the key is unchanged, so reassigning an equal key
                // to a tracked entity raises no key change.
                if (this._MESS_OFM_ID != value)
                {
                    this.ReportPropertyChanging("MESS_OFM_ID");
                    this._MESS_OFM_ID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("MESS_OFM_ID");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public string DESCRIPTION
        {
            get
            {
                return this._DESCRIPTION;
            }
            set
            {
                this.ReportPropertyChanging("DESCRIPTION");
                this._DESCRIPTION = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DESCRIPTION");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember]
        public decimal? DAYS_COUNT
        {
            get
            {
                return this._DAYS_COUNT;
            }
            set
            {
                this.ReportPropertyChanging("DAYS_COUNT");
                // DAYS_COUNT is a nullable decimal, so fractional or negative values are not
                // rejected here.
                this._DAYS_COUNT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DAYS_COUNT");
            }
        }

        [SoapIgnore, XmlIgnore, DataMember,
        EdmRelationshipNavigationProperty("FM1MessagesModel", "MESS_OFM_DOPINF1", "MESS_OFM")]
        public MESS_OFM MESS_OFM
        {
            get
            {
                // Returns the currently held related MESS_OFM or null, without loading it.
                return ((IEntityWithRelationships)this)
                    .RelationshipManager.GetRelatedReference<MESS_OFM>
                        ("FM1MessagesModel.MESS_OFM_DOPINF1", "MESS_OFM")
                            .Value;
            }
            set
            {
                ((IEntityWithRelationships)this)
                    .RelationshipManager.GetRelatedReference<MESS_OFM>
                        ("FM1MessagesModel.MESS_OFM_DOPINF1", "MESS_OFM")
                    .Value = value;
            }
        }

        [BrowsableAttribute(false), DataMember]
        public EntityReference<MESS_OFM> MESS_OFMReference
        {
            get
            {
                return ((IEntityWithRelationships)this)
                    .RelationshipManager.GetRelatedReference<MESS_OFM>
                        ("FM1MessagesModel.MESS_OFM_DOPINF1", "MESS_OFM");
            }
            set
            {
                // Null is ignored. Otherwise, InitializeRelatedReference installs the given
                // reference for the MESS_OFM_DOPINF1 association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this)
                        .RelationshipManager.InitializeRelatedReference<MESS_OFM>
                            ("FM1MessagesModel.MESS_OFM_DOPINF1", "MESS_OFM", value);
                }
            }
        }
    }
}
