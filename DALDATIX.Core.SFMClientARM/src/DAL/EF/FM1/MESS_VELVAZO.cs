/*
 * Maps one message row to an Entity Framework entity object. Scalar properties hold the row's
 * columns, and navigation properties reach related rows through the relationship manager that the
 * base class supplies. Each scalar setter wraps its assignment between ReportPropertyChanging and
 * ReportPropertyChanged, so the context's change tracker sees the old value before the field is
 * replaced and marks the column modified afterwards. Related rows are not kept in fields: every
 * navigation getter asks the relationship manager by association and role name, so a related
 * object and its Reference wrapper read the same EntityReference. The static factory fills the key
 * and both required strings, and the other columns start as null.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1
{
	/// <summary>
	/// Entity Framework entity for a monitoring message, keyed by MESS_VELVAZO_ID alone. IsReference on
	/// the data contract keeps object identity during serialization, so the cycles formed by the
	/// navigation properties below are written once rather than followed forever.
	/// </summary>
	[Serializable]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="Model1", Name="MESS_VELVAZO")]
	public class MESS_VELVAZO : EntityObject
	{
		#region Конструктор
		/// <summary>
		/// Builds a detached entity with only the non-nullable columns set; it is not added to any
		/// context, so it must still be added before SaveChanges will insert it. Because the string
		/// setters pass false to SetValidValue, a null mESS_VERSION or mESS_DOCID throws
		/// ConstraintException here, not at save time.
		/// </summary>
		public static MESS_VELVAZO CreateMESS_VELVAZO(decimal mESS_VELVAZO_ID, string mESS_VERSION, string mESS_DOCID)
        {
		    MESS_VELVAZO mESS_VELVAZO = new MESS_VELVAZO();
		    // A new object starts with key 0, so Create(0, ...) hits the key setter's equality
		    // guard and raises no notifications, while Create(7, ...) changes 0 to 7 and reports
		    // the change.
		    mESS_VELVAZO.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
		    mESS_VELVAZO.MESS_VERSION = mESS_VERSION;
		    mESS_VELVAZO.MESS_DOCID = mESS_DOCID;
		    return mESS_VELVAZO;
		}
		#endregion
		#region Простые свойства
		/// <summary>
		/// Entity key column. EF rejects a reported change to a key property while the entity is
		/// attached, so this setter compares first: assigning the current key again does nothing
		/// instead of raising an error.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public decimal MESS_VELVAZO_ID
		{
			get
			{
				return _MESS_VELVAZO_ID;
			}
			set
			{
				if (_MESS_VELVAZO_ID != value)
				{
					ReportPropertyChanging("MESS_VELVAZO_ID");
					// For a non-nullable decimal, SetValidValue just passes the value through,
					// since there is no null to reject.
					_MESS_VELVAZO_ID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("MESS_VELVAZO_ID");
				}
			}
		}
		/// <summary>
		/// Only the property setter writes this field; writing it directly would bypass change
		/// tracking.
		/// </summary>
		private decimal _MESS_VELVAZO_ID;
		/// <summary>
		/// Nullable column. Unlike the key setter, this and the other non-key setters have no
		/// equality check, so assigning the current value still reports a change to the tracker.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> MESS_TYPE
		{
			get
			{
				return _MESS_TYPE;
			}
			set
			{
				ReportPropertyChanging("MESS_TYPE");
				_MESS_TYPE = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("MESS_TYPE");
			}
		}
		private Nullable<decimal> _MESS_TYPE;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public string MESS_VERSION
		{
			get
			{
				return _MESS_VERSION;
			}
			set
			{
				ReportPropertyChanging("MESS_VERSION");
				// Passing false makes SetValidValue throw ConstraintException on null, matching
				// IsNullable=false in the attribute; changing one without the other lets the
				// object and the model disagree.
				_MESS_VERSION = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("MESS_VERSION");
			}
		}
		private string _MESS_VERSION;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public string MESS_DOCID
		{
			get
			{
				return _MESS_DOCID;
			}
			set
			{
				ReportPropertyChanging("MESS_DOCID");
				_MESS_DOCID = StructuralObject.SetValidValue(value, false);
				ReportPropertyChanged("MESS_DOCID");
			}
		}
		private string _MESS_DOCID;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> MESS_PARENTID
		{
			get
			{
				return _MESS_PARENTID;
			}
			set
			{
				ReportPropertyChanging("MESS_PARENTID");
				_MESS_PARENTID = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("MESS_PARENTID");
			}
		}
		private Nullable<decimal> _MESS_PARENTID;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.DateTime> RECEIVE_DATE
		{
			get
			{
				return _RECEIVE_DATE;
			}
			set
			{
				ReportPropertyChanging("RECEIVE_DATE");
				_RECEIVE_DATE = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("RECEIVE_DATE");
			}
		}
		private Nullable<System.DateTime> _RECEIVE_DATE;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.DateTime> SEND_DATE
		{
			get
			{
				return _SEND_DATE;
			}
			set
			{
				ReportPropertyChanging("SEND_DATE");
				_SEND_DATE = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("SEND_DATE");
			}
		}
		private Nullable<System.DateTime> _SEND_DATE;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string SENDER
		{
			get
			{
				return _SENDER;
			}
			set
			{
				ReportPropertyChanging("SENDER");
				// Passing true lets null through, in line with IsNullable=true on the attribute.
				_SENDER = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("SENDER");
			}
		}
		private string _SENDER;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string RECEIVER
		{
			get
			{
				return _RECEIVER;
			}
			set
			{
				ReportPropertyChanging("RECEIVER");
				_RECEIVER = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("RECEIVER");
			}
		}
		private string _RECEIVER;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> STATUS
		{
			get
			{
				return _STATUS;
			}
			set
			{
				ReportPropertyChanging("STATUS");
				_STATUS = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("STATUS");
			}
		}
		private Nullable<decimal> _STATUS;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> STAGE
		{
			get
			{
				return _STAGE;
			}
			set
			{
				ReportPropertyChanging("STAGE");
				_STAGE = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("STAGE");
			}
		}
		private Nullable<decimal> _STAGE;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> EXT_ERR_CODE
		{
			get
			{
				return _EXT_ERR_CODE;
			}
			set
			{
				ReportPropertyChanging("EXT_ERR_CODE");
				_EXT_ERR_CODE = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("EXT_ERR_CODE");
			}
		}
		private Nullable<decimal> _EXT_ERR_CODE;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<decimal> INT_ERR_CODE
		{
			get
			{
				return _INT_ERR_CODE;
			}
			set
			{
				ReportPropertyChanging("INT_ERR_CODE");
				_INT_ERR_CODE = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("INT_ERR_CODE");
			}
		}
		private Nullable<decimal> _INT_ERR_CODE;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string MESS_FORM_GUID
		{
			get
			{
				return _MESS_FORM_GUID;
			}
			set
			{
				ReportPropertyChanging("MESS_FORM_GUID");
				_MESS_FORM_GUID = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("MESS_FORM_GUID");
			}
		}
		private string _MESS_FORM_GUID;
		#endregion
		#region Навигационные свойства
		/// <summary>
		/// XmlIgnore and SoapIgnore drop this property from XML and SOAP serialization, while
		/// DataMember keeps it in DataContract serialization. The getter returns the reference's
		/// Value, which stays null until the related row is loaded, through the Reference
		/// property's Load or lazy loading, or is attached in the same context.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO_ANNOUNCE_CONT")]
		public MESS_VELVAZO_ANNOUNCE_CONT MESS_VELVAZO_ANNOUNCE_CONT
		{
			get
			{
				// The association name carries the Model1 prefix and, together with the role name,
				// must match the EDM model exactly; a mismatch fails only when the property is
				// first used at runtime.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_CONT>("Model1.MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO_ANNOUNCE_CONT").Value;
			}
			// Assigning an object sets the relationship in the manager; assigning null removes it.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_CONT>("Model1.MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO_ANNOUNCE_CONT").Value = value;
			}
		}
		/// <summary>
		/// Exposes the EntityReference itself for Load, IsLoaded and EntityKey;
		/// BrowsableAttribute(false) hides it from property grids.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<MESS_VELVAZO_ANNOUNCE_CONT> MESS_VELVAZO_ANNOUNCE_CONTReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_CONT>("Model1.MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO_ANNOUNCE_CONT");
			}
			set
			{
				// A null value is ignored, so the current reference stays. A non-null one goes to
				// InitializeRelatedReference, which binds the given EntityReference to this
				// entity, as happens when a DataContract serializer restores this member.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_ANNOUNCE_CONT>("Model1.MESS_VELVAZO_ANNONCE_CFK", "MESS_VELVAZO_ANNOUNCE_CONT", value);
				}
			}
		}
		/// <summary>
		/// INFO, like CONT, OPER, SUBJ, EXEC, XML and DOPINF, is typed as a single entity, so each
		/// is an EntityReference end holding at most one row per message.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO_ANNOUNCE_INFO")]
		public MESS_VELVAZO_ANNOUNCE_INFO MESS_VELVAZO_ANNOUNCE_INFO
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_INFO>("Model1.MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO_ANNOUNCE_INFO").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_INFO>("Model1.MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO_ANNOUNCE_INFO").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<MESS_VELVAZO_ANNOUNCE_INFO> MESS_VELVAZO_ANNOUNCE_INFOReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_INFO>("Model1.MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO_ANNOUNCE_INFO");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_ANNOUNCE_INFO>("Model1.MESS_VELVAZO_ANNONCE_IFK1", "MESS_VELVAZO_ANNOUNCE_INFO", value);
				}
			}
		}
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO_ANNOUNCE_OPER")]
		public MESS_VELVAZO_ANNOUNCE_OPER MESS_VELVAZO_ANNOUNCE_OPER
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_OPER>("Model1.MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO_ANNOUNCE_OPER").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_OPER>("Model1.MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO_ANNOUNCE_OPER").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<MESS_VELVAZO_ANNOUNCE_OPER> MESS_VELVAZO_ANNOUNCE_OPERReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_OPER>("Model1.MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO_ANNOUNCE_OPER");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_ANNOUNCE_OPER>("Model1.MESS_VELVAZO_ANNONCE_OFK", "MESS_VELVAZO_ANNOUNCE_OPER", value);
				}
			}
		}
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO_ANNOUNCE_SUBJ")]
		public MESS_VELVAZO_ANNOUNCE_SUBJ MESS_VELVAZO_ANNOUNCE_SUBJ
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_SUBJ>("Model1.MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO_ANNOUNCE_SUBJ").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_SUBJ>("Model1.MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO_ANNOUNCE_SUBJ").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<MESS_VELVAZO_ANNOUNCE_SUBJ> MESS_VELVAZO_ANNOUNCE_SUBJReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_SUBJ>("Model1.MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO_ANNOUNCE_SUBJ");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_ANNOUNCE_SUBJ>("Model1.MESS_VELVAZO_ANNOUNCE_SFK", "MESS_VELVAZO_ANNOUNCE_SUBJ", value);
				}
			}
		}
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC")]
		public MESS_VELVAZO_EXEC MESS_VELVAZO_EXEC
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_EXEC>("Model1.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_EXEC>("Model1.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<MESS_VELVAZO_EXEC> MESS_VELVAZO_EXECReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_EXEC>("Model1.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_EXEC>("Model1.MESS_VELVAZO_EXEC_FK", "MESS_VELVAZO_EXEC", value);
				}
			}
		}
		/// <summary>
		/// One message may have many MESS_VELVAZO_REFER rows, so this end is an EntityCollection
		/// with no separate Reference property. It holds only rows already loaded or attached;
		/// calling Load on it fetches the rest.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_VELVAZO_REFER_OFK", "MESS_VELVAZO_REFER")]
		public EntityCollection<MESS_VELVAZO_REFER> MESS_VELVAZO_REFER
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MESS_VELVAZO_REFER>("Model1.MESS_VELVAZO_REFER_OFK", "MESS_VELVAZO_REFER");
			}
			set
			{
				// As with the reference setters, null is ignored and a non-null collection is
				// bound through InitializeRelatedCollection.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MESS_VELVAZO_REFER>("Model1.MESS_VELVAZO_REFER_OFK", "MESS_VELVAZO_REFER", value);
				}
			}
		}
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_VELVAZO_XML1", "MESS_VELVAZO_XML")]
		public MESS_VELVAZO_XML MESS_VELVAZO_XML
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_XML>("Model1.MESS_VELVAZO_XML1", "MESS_VELVAZO_XML").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_XML>("Model1.MESS_VELVAZO_XML1", "MESS_VELVAZO_XML").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<MESS_VELVAZO_XML> MESS_VELVAZO_XMLReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_XML>("Model1.MESS_VELVAZO_XML1", "MESS_VELVAZO_XML");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_XML>("Model1.MESS_VELVAZO_XML1", "MESS_VELVAZO_XML", value);
				}
			}
		}
		/// <summary>
		/// The association string here has a different prefix from the others and must stay as
		/// written to match the model's association name.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_SFM_ANNONCE_MFK", "MESS_VELVAZO_ANNOUNCE_MEMB")]
		public EntityCollection<MESS_VELVAZO_ANNOUNCE_MEMB> MESS_VELVAZO_ANNOUNCE_MEMB
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_SFM_ANNONCE_MFK", "MESS_VELVAZO_ANNOUNCE_MEMB");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_SFM_ANNONCE_MFK", "MESS_VELVAZO_ANNOUNCE_MEMB", value);
				}
			}
		}
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_VELVAZO_DOPINF1", "MESS_VELVAZO_DOPINF")]
		public MESS_VELVAZO_DOPINF MESS_VELVAZO_DOPINF
		{
			get
			{
				// Querying the message alone leaves this null; the DOPINF row has to be loaded or
				// included separately, like every other navigation here.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_DOPINF>("Model1.MESS_VELVAZO_DOPINF1", "MESS_VELVAZO_DOPINF").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_DOPINF>("Model1.MESS_VELVAZO_DOPINF1", "MESS_VELVAZO_DOPINF").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<MESS_VELVAZO_DOPINF> MESS_VELVAZO_DOPINFReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_DOPINF>("Model1.MESS_VELVAZO_DOPINF1", "MESS_VELVAZO_DOPINF");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_DOPINF>("Model1.MESS_VELVAZO_DOPINF1", "MESS_VELVAZO_DOPINF", value);
				}
			}
		}
		#endregion
	}
}
