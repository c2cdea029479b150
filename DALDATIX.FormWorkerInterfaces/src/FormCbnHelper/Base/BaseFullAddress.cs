/*
 * Pair of addresses, registration (URAddress) and residence (ACAddress), inherited by the person
 * and entity records that need both; the constructor creates both instances up front.
 */
using System.Xml.Serialization;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper.Base
{
	public class BaseFullAddress
	{
		/// <summary>
		/// Сведения о регистрации
		/// </summary>
		[XmlElement("URAddress")]
		public BaseAddress URInfoAddress
		{
			get
			{
				return _URInfoAddress;
			}
			set
			{
				// Null assignments are ignored, so the address stays non-null and ClearProperty
				// can call into it.
				if (value != null && _URInfoAddress != value)
				{
					_URInfoAddress = value;
				}
			}
		}
		private BaseAddress _URInfoAddress;

		/// <summary>
		/// Сведения о месте проживания
		/// </summary>
		[XmlElement("ACAddress")]
		public BaseAddress ACInfoAddress
		{
			get
			{
				return _ACInfoAddress;
			}
			set
			{
				if (value != null && _ACInfoAddress != value)
				{
					_ACInfoAddress = value;
				}
			}
		}
		private BaseAddress _ACInfoAddress;

		public BaseFullAddress()
		{
			_URInfoAddress = new BaseAddress();
			_ACInfoAddress = new BaseAddress();
		}

		public virtual void ClearProperty()
		{
			URInfoAddress.ClearProperty();
			ACInfoAddress.ClearProperty();
		}
	}
}
