using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
[assembly: EdmSchemaAttribute()]
namespace DALDATIX.Core.DAL.EF
{
    #region Entities
    
    /// <summary>
    /// Класс EntiyObject для EXP_OPERATIONS_RESPONSE
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="EXP_OPERATIONS_RESPONSE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class EXP_OPERATIONS_RESPONSE : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Создание нового объекта EXP_OPERATIONS_RESPONSE.
        /// </summary>
        /// <param name="rEQUEST_ID">Начальное значение свойства REQUEST_ID.</param>
        /// <param name="rESPONSE_ID">Начальное значение свойства RESPONSE_ID.</param>
        /// <param name="dATE_CREATED">Начальное значение свойства DATE_CREATED.</param>
        /// <param name="dATE_RECEIVED">Начальное значение свойства DATE_RECEIVED.</param>
        /// <param name="dATE_EXPORTED">Начальное значение свойства DATE_EXPORTED.</param>
        /// <param name="iMP_STATUS">Начальное значение свойства IMP_STATUS.</param>
        /// <param name="mESSAGE_XML">Начальное значение свойства MESSAGE_XML.</param>
        /// <param name="sIGNATURE">Начальное значение свойства SIGNATURE.</param>
        public static EXP_OPERATIONS_RESPONSE CreateEXP_OPERATIONS_RESPONSE(global::System.String rEQUEST_ID, global::System.Decimal rESPONSE_ID, global::System.DateTime dATE_CREATED, global::System.DateTime dATE_RECEIVED, global::System.DateTime dATE_EXPORTED, global::System.Decimal iMP_STATUS, global::System.Byte[] mESSAGE_XML, global::System.Byte[] sIGNATURE)
        {
            EXP_OPERATIONS_RESPONSE eXP_OPERATIONS_RESPONSE = new EXP_OPERATIONS_RESPONSE();
            eXP_OPERATIONS_RESPONSE.REQUEST_ID = rEQUEST_ID;
            eXP_OPERATIONS_RESPONSE.RESPONSE_ID = rESPONSE_ID;
            eXP_OPERATIONS_RESPONSE.DATE_CREATED = dATE_CREATED;
            eXP_OPERATIONS_RESPONSE.DATE_RECEIVED = dATE_RECEIVED;
            eXP_OPERATIONS_RESPONSE.DATE_EXPORTED = dATE_EXPORTED;
            eXP_OPERATIONS_RESPONSE.IMP_STATUS = iMP_STATUS;
            eXP_OPERATIONS_RESPONSE.MESSAGE_XML = mESSAGE_XML;
            eXP_OPERATIONS_RESPONSE.SIGNATURE = sIGNATURE;
             return eXP_OPERATIONS_RESPONSE;
        }
        #endregion
    
        #region Scalar Properties
    
        /// <summary>
        /// Получает или задает значение свойства REQUEST_ID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
    
        public global::System.String REQUEST_ID
        {
            get
            {
                return _REQUEST_ID;
            }
            set
            {
                ReportPropertyChanging("REQUEST_ID");
                _REQUEST_ID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("REQUEST_ID");
            }
        }
        private global::System.String _REQUEST_ID;
    
        /// <summary>
        /// Получает или задает значение свойства RESPONSE_ID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
    
        public global::System.Decimal RESPONSE_ID
        {
            get
            {
                return _RESPONSE_ID;
            }
            set
            {
                if (_RESPONSE_ID != value)
                {
                    ReportPropertyChanging("RESPONSE_ID");
                    _RESPONSE_ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RESPONSE_ID");
                }
            }
        }
        private global::System.Decimal _RESPONSE_ID;
    
        /// <summary>
        /// Получает или задает значение свойства DESCRIPTION.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
    
        public global::System.String DESCRIPTION
        {
            get
            {
                return _DESCRIPTION;
            }
            set
            {
                ReportPropertyChanging("DESCRIPTION");
                _DESCRIPTION = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DESCRIPTION");
            }
        }
        private global::System.String _DESCRIPTION;
    
        /// <summary>
        /// Получает или задает значение свойства DATE_CREATED.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
    
        public global::System.DateTime DATE_CREATED
        {
            get
            {
                return _DATE_CREATED;
            }
            set
            {
                ReportPropertyChanging("DATE_CREATED");
                _DATE_CREATED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_CREATED");
            }
        }
        private global::System.DateTime _DATE_CREATED;
    
        /// <summary>
        /// Получает или задает значение свойства DATE_RECEIVED.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
    
        public global::System.DateTime DATE_RECEIVED
        {
            get
            {
                return _DATE_RECEIVED;
            }
            set
            {
                ReportPropertyChanging("DATE_RECEIVED");
                _DATE_RECEIVED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_RECEIVED");
            }
        }
        private global::System.DateTime _DATE_RECEIVED;
    
        /// <summary>
        /// Получает или задает значение свойства DATE_EXPORTED.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
    
        public global::System.DateTime DATE_EXPORTED
        {
            get
            {
                return _DATE_EXPORTED;
            }
            set
            {
                ReportPropertyChanging("DATE_EXPORTED");
                _DATE_EXPORTED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_EXPORTED");
            }
        }
        private global::System.DateTime _DATE_EXPORTED;
    
        /// <summary>
        /// Получает или задает значение свойства DATE_IMPORTED.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
    
        public global::System.Nullable<global::System.DateTime> DATE_IMPORTED
        {
            get
            {
                return _DATE_IMPORTED;
            }
            set
            {
                ReportPropertyChanging("DATE_IMPORTED");
                _DATE_IMPORTED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_IMPORTED");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DATE_IMPORTED;
    
        /// <summary>
        /// Получает или задает значение свойства IMP_STATUS.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
    
        public global::System.Decimal IMP_STATUS
        {
            get
            {
                return _IMP_STATUS;
            }
            set
            {
                ReportPropertyChanging("IMP_STATUS");
                _IMP_STATUS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IMP_STATUS");
            }
        }
        private global::System.Decimal _IMP_STATUS;
    
        /// <summary>
        /// Получает или задает значение свойства IMP_COMMENTS.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
    
        public global::System.String IMP_COMMENTS
        {
            get
            {
                return _IMP_COMMENTS;
            }
            set
            {
                ReportPropertyChanging("IMP_COMMENTS");
                _IMP_COMMENTS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("IMP_COMMENTS");
            }
        }
        private global::System.String _IMP_COMMENTS;
    
        /// <summary>
        /// Получает или задает значение свойства MESSAGE_XML.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
    
        public global::System.Byte[] MESSAGE_XML
        {
            get
            {
                return StructuralObject.GetValidValue(_MESSAGE_XML);
            }
            set
            {
                ReportPropertyChanging("MESSAGE_XML");
                _MESSAGE_XML = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESSAGE_XML");
            }
        }
        private global::System.Byte[] _MESSAGE_XML;
    
        /// <summary>
        /// Получает или задает значение свойства SIGNATURE.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
    
        public global::System.Byte[] SIGNATURE
        {
            get
            {
                return StructuralObject.GetValidValue(_SIGNATURE);
            }
            set
            {
                ReportPropertyChanging("SIGNATURE");
                _SIGNATURE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SIGNATURE");
            }
        }
        private global::System.Byte[] _SIGNATURE;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Получает или задает значение свойства Model1.EXP_OPERATIONS_RESPONSE_DA_R01
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_OPERATIONS_RESPONSE_DA_R01", "EXP_OPERATIONS_RESPONSE_DATA")]
        public EntityCollection<EXP_OPERATIONS_RESPONSE_DATA> EXP_OPERATIONS_RESPONSE_DATA
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<EXP_OPERATIONS_RESPONSE_DATA>("Model1.EXP_OPERATIONS_RESPONSE_DA_R01", "EXP_OPERATIONS_RESPONSE_DATA");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<EXP_OPERATIONS_RESPONSE_DATA>("Model1.EXP_OPERATIONS_RESPONSE_DA_R01", "EXP_OPERATIONS_RESPONSE_DATA", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// Класс EntiyObject для EXP_OPERATIONS_RESPONSE_DATA
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model1", Name="EXP_OPERATIONS_RESPONSE_DATA")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class EXP_OPERATIONS_RESPONSE_DATA : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Создание нового объекта EXP_OPERATIONS_RESPONSE_DATA.
        /// </summary>
        /// <param name="id">Начальное значение свойства ID.</param>
        /// <param name="rESPONSE_ID">Начальное значение свойства RESPONSE_ID.</param>
        /// <param name="mESS_UUID">Начальное значение свойства MESS_UUID.</param>
        public static EXP_OPERATIONS_RESPONSE_DATA CreateEXP_OPERATIONS_RESPONSE_DATA(global::System.Decimal id, global::System.Decimal rESPONSE_ID, global::System.String mESS_UUID)
        {
            EXP_OPERATIONS_RESPONSE_DATA eXP_OPERATIONS_RESPONSE_DATA = new EXP_OPERATIONS_RESPONSE_DATA();
            eXP_OPERATIONS_RESPONSE_DATA.ID = id;
            eXP_OPERATIONS_RESPONSE_DATA.RESPONSE_ID = rESPONSE_ID;
            eXP_OPERATIONS_RESPONSE_DATA.MESS_UUID = mESS_UUID;
             return eXP_OPERATIONS_RESPONSE_DATA;
        }
        #endregion
    
        #region Scalar Properties
    
        /// <summary>
        /// Получает или задает значение свойства ID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
    
        public global::System.Decimal ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Decimal _ID;
    
        /// <summary>
        /// Получает или задает значение свойства RESPONSE_ID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
    
        public global::System.Decimal RESPONSE_ID
        {
            get
            {
                return _RESPONSE_ID;
            }
            set
            {
                ReportPropertyChanging("RESPONSE_ID");
                _RESPONSE_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RESPONSE_ID");
            }
        }
        private global::System.Decimal _RESPONSE_ID;
    
        /// <summary>
        /// Получает или задает значение свойства MESS_UUID.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
    
        public global::System.String MESS_UUID
        {
            get
            {
                return _MESS_UUID;
            }
            set
            {
                ReportPropertyChanging("MESS_UUID");
                _MESS_UUID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MESS_UUID");
            }
        }
        private global::System.String _MESS_UUID;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// Получает или задает значение свойства Model1.EXP_OPERATIONS_RESPONSE_DA_R01
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model1", "EXP_OPERATIONS_RESPONSE_DA_R01", "EXP_OPERATIONS_RESPONSE")]
        public EXP_OPERATIONS_RESPONSE EXP_OPERATIONS_RESPONSE
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EXP_OPERATIONS_RESPONSE>("Model1.EXP_OPERATIONS_RESPONSE_DA_R01", "EXP_OPERATIONS_RESPONSE").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EXP_OPERATIONS_RESPONSE>("Model1.EXP_OPERATIONS_RESPONSE_DA_R01", "EXP_OPERATIONS_RESPONSE").Value = value;
            }
        }
        /// <summary>
        /// Ссылка EntityReference для свойства Model1.EXP_OPERATIONS_RESPONSE_DA_R01.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EXP_OPERATIONS_RESPONSE> EXP_OPERATIONS_RESPONSEReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EXP_OPERATIONS_RESPONSE>("Model1.EXP_OPERATIONS_RESPONSE_DA_R01", "EXP_OPERATIONS_RESPONSE");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EXP_OPERATIONS_RESPONSE>("Model1.EXP_OPERATIONS_RESPONSE_DA_R01", "EXP_OPERATIONS_RESPONSE", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
