/*
 * Replaces the profile section of a form document with data taken from the current user.
 * ModifyUserData reads the root element's Version text, picks one of three form models by it, and
 * hands off to a matching private method that deserializes document.Body with an XMLWorker, swaps
 * in a freshly built profile and serializes the model back into document.Body. Each worker is
 * created the first time its version is seen and kept in a field for later calls on the same
 * instance. Errors from reading or writing XML surface as CbnHelperModifyUserDataException
 * carrying only the original message.
 */
using System;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.Exceptions;
using DALDATIX.FormWorkerInterfaces.Helper.XmlHelper;
using DALDATIX.ResourceHandler;
using DALDATIX.FormWorkerInterfaces.FormFmHelper;

namespace DALDATIX.FormWorkerInterfaces.FormCbnHelper
{
	public class CbnHelper
	{
		/// <summary>
		/// Lazily created in ModifyUserData; the Modify methods use these fields without a null
		/// check, so they must be reached through that switch.
		/// </summary>
		private XMLWorker<General> _cbnXmlWorker;

		private XMLWorker<GeneralFm> _fmXmlWorker;

		private XMLWorker<GeneralFmV3> _fmV3XmlWorker;

		#region [Public methods]

		public void ModifyUserData(IDocument document, IUser user)
		{
			// A null document, body or user is ignored without error, as is a body with no root
			// element.
			if ((document == null) || (document.Body == null) || user == null)
				return;
			var rootElement = document.Body.DocumentElement;
			if (rootElement != null)
			{
				// Only a direct child of the root named Version counts; its absence throws, and an
				// identifier outside the three cases throws as well.
				var versionElement = rootElement["Version"];
				if (versionElement != null)
				{
					switch (versionElement.InnerText)
					{
						case "52FF370C-8B35-42da-9B9A-B48F44F10C6F":
							{
								if (_cbnXmlWorker == null)
									_cbnXmlWorker = new XMLWorker<General>();
								ModifyCbn1UserData(document, user);
								break;
							}

						case "E5505800-A19B-47ed-AF5F-9A8BAF169E52":
							{
								if (_fmXmlWorker == null)
									_fmXmlWorker = new XMLWorker<GeneralFm>();
								ModifyFm1UserData(document, user);
								break;
							}

						case "C6EC3F8D-2BE1-46A9-841B-5CF1130F0A12":
							{
								if (_fmV3XmlWorker == null)
									_fmV3XmlWorker = new XMLWorker<GeneralFmV3>();
								ModifyFm1V3UserData(document, user);
								break;
							}

						default:
							throw new CbnHelperModifyUserDataException(
								string.Format(SimpleResourceManager.Current.GetString("VersionNotSupported"), versionElement));
					}
				}
				else
				{
					throw new CbnHelperModifyUserDataException(SimpleResourceManager.Current.GetString("DocumentVersionNotFound"));
				}
			}
		}

		private void ModifyFm1V3UserData(IDocument document, IUser user)
		{
			GeneralFmV3 rGeneral;
			// If deserialization fails the document is left unchanged; only GetXmlException is
			// translated, other exceptions pass through as they are.
			try
			{
				rGeneral = (GeneralFmV3)_fmV3XmlWorker.FillClass(document.Body);
			}
			catch (GetXmlException e)
			{
				throw new CbnHelperModifyUserDataException(e.Message);
			}
			rGeneral.Profile = GetUserProfileFmV3(user);

			try
			{
				// Body is assigned only after serialization succeeds, so a failure here also
				// leaves the original XML in place.
				document.Body = _fmV3XmlWorker.GetXML(rGeneral);
			}
			catch (GetXmlException e)
			{
				throw new CbnHelperModifyUserDataException(e.Message);
			}
		}

		private void ModifyFm1UserData(IDocument document, IUser user)
		{
			GeneralFm rGeneral;
			try
			{
				rGeneral = (GeneralFm)_fmXmlWorker.FillClass(document.Body);
			}
			catch (GetXmlException e)
			{
				throw new CbnHelperModifyUserDataException(e.Message);
			}
			rGeneral.Profile = GetUserProfileFm(user);

			try
			{
				document.Body = _fmXmlWorker.GetXML(rGeneral);
			}
			catch (GetXmlException e)
			{
				throw new CbnHelperModifyUserDataException(e.Message);
			}

		}

		private void ModifyCbn1UserData(IDocument document, IUser user)
		{
			General rGeneral;
			try
			{
				rGeneral = _cbnXmlWorker.FillClass(document.Body);
			}
			catch (GetXmlException e)
			{
				throw new CbnHelperModifyUserDataException(e.Message);
			}

			rGeneral.Profile = GetUserProfile(user);

			try
			{
				document.Body = _cbnXmlWorker.GetXML(rGeneral);
			}
			catch (GetXmlException e)
			{
				throw new CbnHelperModifyUserDataException(e.Message);
			}
		}

		#endregion

		#region [Private methods]

		/// <summary>
		/// The profile's FirstName takes user.LastName and SecondName takes user.FirstName; the
		/// three profile builders share this mapping, so a change to one field must be made in
		/// each.
		/// </summary>
		private static PersonProfile GetUserProfile(IUser user)
		{
			return new PersonProfile()
			{
				Email = user.Email,
				JobName = user.JobName,
				FirstName = user.LastName,
				MiddleName = user.MiddleName,
				Phone = user.Phone,
				SecondName = user.FirstName,

				Organisation = user.FullName,
				OrganisationCode = user.VelvazoCode,
				OrganisationOPF = user.OrganisationFormType,
				OrganisationArea = user.Area,
				OrganisationSity = user.City,
				OrganisationDistrict = user.District,
				OrganisationStreet = user.Street,
				OrganisationHouse = user.House,
				OrganisationOffice = user.Office,
				OrganisationPostalIndex = user.PostIndex,
				RNN = user.TaxCode,
				IINBIN = user.MainCode
			};
		}

		/// <summary>
		/// Same field mapping as GetUserProfile, producing the type the GeneralFm model's Profile
		/// takes.
		/// </summary>
		private static FmPersonProfile GetUserProfileFm(IUser user)
		{
			return new FmPersonProfile()
			{
				Email = user.Email,
				JobName = user.JobName,
				FirstName = user.LastName,
				MiddleName = user.MiddleName,
				Phone = user.Phone,
				SecondName = user.FirstName,

				Organisation = user.FullName,
				OrganisationCode = user.VelvazoCode,
				OrganisationOPF = user.OrganisationFormType,
				OrganisationArea = user.Area,
				OrganisationSity = user.City,
				OrganisationDistrict = user.District,
				OrganisationStreet = user.Street,
				OrganisationHouse = user.House,
				OrganisationOffice = user.Office,
				OrganisationPostalIndex = user.PostIndex,
				RNN = user.TaxCode,
				IINBIN = user.MainCode
			};
		}

		/// <summary>
		/// Unlike the older profiles, this one also carries address identifiers and, for users who
		/// are not VELVAZOType 1, identity document data.
		/// </summary>
		private static FmV3PersonProfile GetUserProfileFmV3(IUser user)
		{
			// Beyond the shared fields, each address part is also copied with its identifier, e.g.
			// user.AreaId alongside user.Area.
			var userData = new FmV3PersonProfile
				{
					Email = user.Email,
					JobName = user.JobName,
					FirstName = user.LastName,
					MiddleName = user.MiddleName,
					Phone = user.Phone,
					SecondName = user.FirstName,

					Organisation = user.FullName,
					OrganisationCode = user.VelvazoCode,
					OrganisationOPF = user.OrganisationFormType,
					OrganisationArea = user.Area,
					OrganisationSity = user.City,
					OrganisationDistrict = user.District,
					OrganisationStreet = user.Street,
					OrganisationHouse = user.House,
					OrganisationOffice = user.Office,

					OrganisationAreaId = user.AreaId,
					OrganisationSityId = user.CityId,
					OrganisationDistrictId = user.DistrictId,
					OrganisationStreetId = user.StreetId,
					OrganisationHouseId = user.HouseId,
					OrganisationOfficeId = user.OfficeId,

					OrganisationPostalIndex = user.PostIndex,
					RNN = user.TaxCode,
					IINBIN = user.MainCode
				};

			// A null VELVAZOType also takes this branch, since null != 1 is already true; only VELVAZOType
			// exactly 1 sets IsAc to false.
			if (user.VELVAZOType != 1 || user.VELVAZOType == null)
			{
				// AdditionalAcData is used without being created here, so the profile must already
				// hold an instance. For VELVAZOType 2, IsAc becomes true and the identity-document
				// fields are copied from the user.
				userData.AdditionalAcData.IsAc = true;
				userData.AdditionalAcData.DocumentIdentity = user.DocType;
				userData.AdditionalAcData.SeriesDocIdentity = user.DocSeries;
				userData.AdditionalAcData.NumberDocIdentity = user.DocNumber;
				userData.AdditionalAcData.DocumentIssued = user.DocIssued;
				userData.AdditionalAcData.DateIssuance = user.DocDate;
			}
			else
			{
				// For VELVAZOType 1 the identity-document fields are left untouched.
				userData.AdditionalAcData.IsAc = false;
			}

			return userData;
		}

		#endregion
	}
}
