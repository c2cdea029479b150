using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]

#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("Model", "MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMAdminARM.DAL.EF.MESS_VELVAZO), "MESS_VELVAZO_EXEC", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.SFMAdminARM.DAL.EF.MESS_VELVAZO_EXEC), true)]
[assembly: EdmRelationshipAttribute("Model", "MESS_VELVAZO_XML1", "MESS_VELVAZO", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(DALDATIX.Core.SFMAdminARM.DAL.EF.MESS_VELVAZO), "MESS_VELVAZO_XML", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(DALDATIX.Core.SFMAdminARM.DAL.EF.MESS_VELVAZO_XML), true)]

#endregion

namespace DALDATIX.Core.SFMAdminARM.DAL.EF
{
    #region USER_ROLES

    ///<summary>
    /// No Metadata Documentation available.
    ///</summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Model", Name = "USER_ROLES")]
    public class USER_ROLES : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new USER_ROLES object.
        /// </summary>
        /// <param name="uSERID">Initial value of the USERID property.</param>
        /// <param name="rOLEID">Initial value of the ROLEID property.</param>
        /// <param name="dATEBEGIN">Initial value of the DATEBEGIN property.</param>
        public static USER_ROLES CreateUSER_ROLES(global::System.Decimal uSERID, global::System.Decimal rOLEID, global::System.DateTime dATEBEGIN)
        {
            USER_ROLES uSER_ROLES = new USER_ROLES();
            uSER_ROLES.USERID = uSERID;
            uSER_ROLES.ROLEID = rOLEID;
            uSER_ROLES.DATEBEGIN = dATEBEGIN;
            return uSER_ROLES;
        }

        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal USERID
        {
            get
            {
                return _USERID;
            }
            set
            {
                if (_USERID != value)
                {
                    ReportPropertyChanging("USERID");
                    _USERID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("USERID");
                }
            }
        }
        private global::System.Decimal _USERID;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ROLEID
        {
            get
            {
                return _ROLEID;
            }
            set
            {
                if (_ROLEID != value)
                {
                    ReportPropertyChanging("ROLEID");
                    _ROLEID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ROLEID");
                }
            }
        }
        private global::System.Decimal _ROLEID;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DATEBEGIN
        {
            get
            {
                return _DATEBEGIN;
            }
            set
            {
                if (_DATEBEGIN != value)
                {
                    ReportPropertyChanging("DATEBEGIN");
                    _DATEBEGIN = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("DATEBEGIN");
                }
            }
        }
        private global::System.DateTime _DATEBEGIN;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATEEND
        {
            get
            {
                return _DATEEND;
            }
            set
            {
                ReportPropertyChanging("DATEEND");
                _DATEEND = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATEEND");
            }
        }
        private Nullable<global::System.DateTime> _DATEEND;

        #endregion
    
    }

    #endregion

    #region USERS

    ///<summary>
    /// No Metadata Documentation available.
    ///</summary>
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "Model", Name = "USERS")]
    public class USERS : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new USERS object.
        /// </summary>
        /// <param name="uSERID">Initial value of the USERID property.</param>
        /// <param name="lOGINNAME">Initial value of the LOGINNAME property.</param>
        public static USERS CreateUSERS(global::System.Decimal uSERID, global::System.String lOGINNAME)
        {
            USERS uSERS = new USERS();
            uSERS.USERID = uSERID;
            uSERS.LOGINNAME = lOGINNAME;
            return uSERS;
        }

        #endregion

        #region Primitive Properties

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal USERID
        {
            get
            {
                return _USERID;
            }
            set
            {
                if (_USERID != value)
                {
                    ReportPropertyChanging("USERID");
                    _USERID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("USERID");
                }
            }
        }
        private global::System.Decimal _USERID;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LOGINNAME
        {
            get
            {
                return _LOGINNAME;
            }
            set
            {
                ReportPropertyChanging("LOGINNAME");
                _LOGINNAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LOGINNAME");
            }
        }
        private global::System.String _LOGINNAME;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ORAID
        {
            get
            {
                return _ORAID;
            }
            set
            {
                ReportPropertyChanging("ORAID");
                _ORAID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ORAID");
            }
        }
        private Nullable<global::System.Decimal> _ORAID;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String LASTNAME
        {
            get
            {
                return _LASTNAME;
            }
            set
            {
                ReportPropertyChanging("LASTNAME");
                _LASTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LASTNAME");
            }
        }
        private global::System.String _LASTNAME;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FIRSTNAME
        {
            get
            {
                return _FIRSTNAME;
            }
            set
            {
                ReportPropertyChanging("FIRSTNAME");
                _FIRSTNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FIRSTNAME");
            }
        }
        private global::System.String _FIRSTNAME;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String MIDDLENAME
        {
            get
            {
                return _MIDDLENAME;
            }
            set
            {
                ReportPropertyChanging("MIDDLENAME");
                _MIDDLENAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MIDDLENAME");
            }
        }
        private global::System.String _MIDDLENAME;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PERS_NUMBER
        {
            get
            {
                return _PERS_NUMBER;
            }
            set
            {
                ReportPropertyChanging("PERS_NUMBER");
                _PERS_NUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PERS_NUMBER");
            }
        }
        private global::System.String _PERS_NUMBER;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> PERS_DOCTYPE
        {
            get
            {
                return _PERS_DOCTYPE;
            }
            set
            {
                ReportPropertyChanging("PERS_DOCTYPE");
                _PERS_DOCTYPE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PERS_DOCTYPE");
            }
        }
        private Nullable<global::System.Decimal> _PERS_DOCTYPE;
        #endregion
        #region Primitive Properties

        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String PERS_DOCSERIES
        {
            get
            {
                return _PERS_DOCSERIES;
            }
            set
            {
                ReportPropertyChanging("PERS_DOCSERIES");
                _PERS_DOCSERIES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PERS_DOCSERIES");
            }
        }
        private global::System.String _PERS_DOCSERIES;

        #endregion

        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PERS_DOCNUMBER
        {
            get
            {
                return _PERS_DOCNUMBER;
            }
            set
            {
                ReportPropertyChanging("PERS_DOCNUMBER");
                _PERS_DOCNUMBER = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PERS_DOCNUMBER");
            }
        }
        private global::System.String _PERS_DOCNUMBER;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> PERS_DOCDATE
        {
            get
            {
                return _PERS_DOCDATE;
            }
            set
            {
                ReportPropertyChanging("PERS_DOCDATE");
                _PERS_DOCDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PERS_DOCDATE");
            }
        }
        private Nullable<global::System.DateTime> _PERS_DOCDATE;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PERS_DOCWHOGIVE
        {
            get
            {
                return _PERS_DOCWHOGIVE;
            }
            set
            {
                ReportPropertyChanging("PERS_DOCWHOGIVE");
                _PERS_DOCWHOGIVE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PERS_DOCWHOGIVE");
            }
        }
        private global::System.String _PERS_DOCWHOGIVE;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String JOBNAME
        {
            get
            {
                return _JOBNAME;
            }
            set
            {
                ReportPropertyChanging("JOBNAME");
                _JOBNAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("JOBNAME");
            }
        }
        private global::System.String _JOBNAME;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String PHONES
        {
            get
            {
                return _PHONES;
            }
            set
            {
                ReportPropertyChanging("PHONES");
                _PHONES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PHONES");
            }
        }
        private global::System.String _PHONES;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String EMAILS
        {
            get
            {
                return _EMAILS;
            }
            set
            {
                ReportPropertyChanging("EMAILS");
                _EMAILS = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("EMAILS");
            }
        }
        private global::System.String _EMAILS;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ISENABLE
        {
            get
            {
                return _ISENABLE;
            }
            set
            {
                ReportPropertyChanging("ISENABLE");
                _ISENABLE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ISENABLE");
            }
        }
        private Nullable<global::System.Decimal> _ISENABLE;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> BEGIN_BLOCKEDDATE
        {
            get
            {
                return _BEGIN_BLOCKEDDATE;
            }
            set
            {
                ReportPropertyChanging("BEGIN_BLOCKEDDATE");
                _BEGIN_BLOCKEDDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BEGIN_BLOCKEDDATE");
            }
        }
        private Nullable<global::System.DateTime> _BEGIN_BLOCKEDDATE;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> END_BLOCKEDDATE
        {
            get
            {
                return _END_BLOCKEDDATE;
            }
            set
            {
                ReportPropertyChanging("END_BLOCKEDDATE");
                _END_BLOCKEDDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("END_BLOCKEDDATE");
            }
        }
        private Nullable<global::System.DateTime> _END_BLOCKEDDATE;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DATE_REGISTRY
        {
            get
            {
                return _DATE_REGISTRY;
            }
            set
            {
                ReportPropertyChanging("DATE_REGISTRY");
                _DATE_REGISTRY = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DATE_REGISTRY");
            }
        }
        private Nullable<global::System.DateTime> _DATE_REGISTRY;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] SERTIFICATE
        {
            get
            {
                return StructuralObject.GetValidValue(_SERTIFICATE);
            }
            set
            {
                ReportPropertyChanging("SERTIFICATE");
                _SERTIFICATE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SERTIFICATE");
            }
        }
        private global::System.Byte[] _SERTIFICATE;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SERTIFICATE_NAME
        {
            get
            {
                return _SERTIFICATE_NAME;
            }
            set
            {
                ReportPropertyChanging("SERTIFICATE_NAME");
                _SERTIFICATE_NAME = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SERTIFICATE_NAME");
            }
        }
        private global::System.String _SERTIFICATE_NAME;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> SERTIFICATE_SIZE
        {
            get
            {
                return _SERTIFICATE_SIZE;
            }
            set
            {
                ReportPropertyChanging("SERTIFICATE_SIZE");
                _SERTIFICATE_SIZE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SERTIFICATE_SIZE");
            }
        }
        private Nullable<global::System.Decimal> _SERTIFICATE_SIZE;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> DEPARTMENT_ID
        {
            get
            {
                return _DEPARTMENT_ID;
            }
            set
            {
                ReportPropertyChanging("DEPARTMENT_ID");
                _DEPARTMENT_ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DEPARTMENT_ID");
            }
        }
        private Nullable<global::System.Decimal> _DEPARTMENT_ID;
        #endregion
        #region Primitive Properties
    
        ///<summary>
        /// No Metadata Documentation available.
        ///</summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> IS_DISMISSED
        {
            get
            {
                return _IS_DISMISSED;
            }
            set
            {
                ReportPropertyChanging("IS_DISMISSED");
                _IS_DISMISSED = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IS_DISMISSED");
            }
        }
        private Nullable<global::System.Int16> _IS_DISMISSED;
        #endregion
    
    }

    #endregion
    
}
