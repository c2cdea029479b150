/*
 * Maps one account row of an announced member to an Entity Framework entity, with three key
 * columns, four optional text columns and one navigation back to the member. Key setters compare
 * before reporting, so assigning a key its current value never reaches the change tracker, while
 * the text setters report every assignment. The navigation property and its Reference wrapper both
 * read the same entry from the relationship manager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace DALDATIX.Core.SFMClientARM.DAL.EF.FM1
{
	/// <summary>
	/// Bank account row for an announced member. Its composite key is MESS_VELVAZO_ID, MEMBERID and
	/// ACCOUNTID, so the same account id may appear under different messages or members, but not
	/// twice for the same pair.
	/// </summary>
	[Serializable]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="Model1", Name="MESS_VELVAZO_ANNOUNCE_ACCOUNTS")]
	public class MESS_VELVAZO_ANNOUNCE_ACCOUNTS : EntityObject
	{
		#region Конструктор
		/// <summary>
		/// Creates a detached row with all three key parts set and the text columns null; it still
		/// has to be added to a context. Example: Create(10, 3, 0) leaves ACCOUNTID at its default
		/// 0 without a notification, while the other two parts change from 0 and report.
		/// </summary>
		public static MESS_VELVAZO_ANNOUNCE_ACCOUNTS CreateMESS_VELVAZO_ANNOUNCE_ACCOUNTS(decimal mESS_VELVAZO_ID, decimal mEMBERID, decimal aCCOUNTID)
        {
		    MESS_VELVAZO_ANNOUNCE_ACCOUNTS mESS_VELVAZO_ANNOUNCE_ACCOUNTS = new MESS_VELVAZO_ANNOUNCE_ACCOUNTS();
		    mESS_VELVAZO_ANNOUNCE_ACCOUNTS.MESS_VELVAZO_ID = mESS_VELVAZO_ID;
		    mESS_VELVAZO_ANNOUNCE_ACCOUNTS.MEMBERID = mEMBERID;
		    mESS_VELVAZO_ANNOUNCE_ACCOUNTS.ACCOUNTID = aCCOUNTID;
		    return mESS_VELVAZO_ANNOUNCE_ACCOUNTS;
		}
		#endregion
		#region Простые свойства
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
					_MESS_VELVAZO_ID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("MESS_VELVAZO_ID");
				}
			}
		}
		private decimal _MESS_VELVAZO_ID;
		/// <summary>
		/// Second key part. EF rejects a reported change to any key part of an attached row, so
		/// assign a different value only before the row is attached.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public decimal MEMBERID
		{
			get
			{
				return _MEMBERID;
			}
			set
			{
				if (_MEMBERID != value)
				{
					ReportPropertyChanging("MEMBERID");
					_MEMBERID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("MEMBERID");
				}
			}
		}
		private decimal _MEMBERID;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string ACCOUNTNUMBER
		{
			get
			{
				return _ACCOUNTNUMBER;
			}
			set
			{
				ReportPropertyChanging("ACCOUNTNUMBER");
				// Passing true to SetValidValue lets null through, matching IsNullable=true; the
				// three bank columns below work the same way.
				_ACCOUNTNUMBER = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ACCOUNTNUMBER");
			}
		}
		private string _ACCOUNTNUMBER;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string BANKNAME
		{
			get
			{
				return _BANKNAME;
			}
			set
			{
				ReportPropertyChanging("BANKNAME");
				_BANKNAME = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("BANKNAME");
			}
		}
		private string _BANKNAME;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string BANKCODE
		{
			get
			{
				return _BANKCODE;
			}
			set
			{
				ReportPropertyChanging("BANKCODE");
				_BANKCODE = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("BANKCODE");
			}
		}
		private string _BANKCODE;
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string BANKADDRESS
		{
			get
			{
				return _BANKADDRESS;
			}
			set
			{
				ReportPropertyChanging("BANKADDRESS");
				_BANKADDRESS = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("BANKADDRESS");
			}
		}
		private string _BANKADDRESS;
		/// <summary>
		/// Third key part. It is declared after the non-key columns but is guarded the same way as
		/// the other two.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public decimal ACCOUNTID
		{
			get
			{
				return _ACCOUNTID;
			}
			set
			{
				if (_ACCOUNTID != value)
				{
					ReportPropertyChanging("ACCOUNTID");
					_ACCOUNTID = StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ACCOUNTID");
				}
			}
		}
		private decimal _ACCOUNTID;
		#endregion
		#region Навигационные свойства
		/// <summary>
		/// Links the account to its announced member through MESS_VELVAZO_ACCOUNT_FK.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("Model1", "MESS_VELVAZO_ACCOUNT_FK", "MESS_VELVAZO_ANNOUNCE_MEMB")]
		public MESS_VELVAZO_ANNOUNCE_MEMB MESS_VELVAZO_ANNOUNCE_MEMB
		{
			get
			{
				// Value is null until the member is loaded or attached in the same context;
				// assigning null through the setter removes the link.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_VELVAZO_ACCOUNT_FK", "MESS_VELVAZO_ANNOUNCE_MEMB").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_VELVAZO_ACCOUNT_FK", "MESS_VELVAZO_ANNOUNCE_MEMB").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMember()]
		public EntityReference<MESS_VELVAZO_ANNOUNCE_MEMB> MESS_VELVAZO_ANNOUNCE_MEMBReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_VELVAZO_ACCOUNT_FK", "MESS_VELVAZO_ANNOUNCE_MEMB");
			}
			set
			{
				// Null is ignored; a non-null EntityReference is bound through
				// InitializeRelatedReference, as happens when a serializer restores this
				// DataMember.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MESS_VELVAZO_ANNOUNCE_MEMB>("Model1.MESS_VELVAZO_ACCOUNT_FK", "MESS_VELVAZO_ANNOUNCE_MEMB", value);
				}
			}
		}
		#endregion
	}
}
