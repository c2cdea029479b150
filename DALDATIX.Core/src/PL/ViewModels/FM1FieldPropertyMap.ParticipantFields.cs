/*
 * Builds per-field value extractors for participants: each method takes a document field and a
 * starting order number and returns a function that turns an FM1ParticipantModel into a
 * ViewModelValue for that field. The general-region extractors read data only when the
 * participant's TypeCode equals a fixed value (2 for Office and PostCode, 3 for the rest) and
 * otherwise emit null or zero, so one field set can be applied to any participant. Each returned
 * lambda captures its orderNumber and post-increments it on every call, so each function numbers
 * its own outputs in call order. The SectionA1 extractors read their values with no TypeCode
 * check.
 */
using System;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.PL.Models;
using static DALDATIX.Core.PL.ViewModels.SLC.ViewModelAdaptor;

namespace DALDATIX.Core.PL.ViewModels
{
    partial class FM1FieldPropertyMap 
    {
			#region SectionA
			#region FM1General
			/// <summary>
			/// orderNumber is a captured variable, so the counter lives as long as the returned
			/// function: created with 5, its first call tags 5 and its second 6. Separate calls to
			/// this method get separate counters. RealAddress is dereferenced only when TypeCode is
			/// 2; any other participant gets null.
			/// </summary>
			public Func<FM1ParticipantModel, ViewModelValue> Office(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 2 ? p.RealAddress.Office : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> PostCode(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 2 ? p.RealAddress.Postcode : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> OPFCode(DocumentField field, int orderNumber)
			{
				// The TypeCode check sits inside the long? constructor, so participants whose
				// TypeCode is not 3 get 0 rather than null. Company is read only for TypeCode 3.
				return p => new ViewModelValue(field, new long?(p.TypeCode == 3 ? p.Company.OrganizationOPFCode : 0L), orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> ChiefSurname(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.ChiefName.LastName : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> ChiefFirstName(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.ChiefName.FirstName : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> ChiefPatronymic(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.ChiefName.MiddleName : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocumentTypeCode(DocumentField field, int orderNumber)
			{
				// Same shape as OPFCode: a participant whose TypeCode is not 3 yields 0 instead of
				// null, and Document is not touched.
				return p => new ViewModelValue(field, new long?(p.TypeCode == 3 ? p.Document.DocumentNameID : 0L), orderNumber++);
			}
			
			public Func<FM1ParticipantModel, ViewModelValue> DocSeriesNumber(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.Document.Number : null, orderNumber++);
			}
			
			public Func<FM1ParticipantModel, ViewModelValue> DocSeriesName(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.Document.Series : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocIssuedBy(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.Document.IssuedBy : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocDate(DocumentField field, int orderNumber)
			{
				// default(DateTime?) gives both branches of the conditional the type DateTime?, so
				// a participant whose TypeCode is not 3 yields a null date.
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.Document.Date : default(DateTime?), orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocBirthday(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.Birthday : default(DateTime?), orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocBirthPlace(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.BirthPlace : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocCitizenshipCode(DocumentField field, int orderNumber)
			{
				// The two branches call different constructors: a long? wrapping the code, or null
				// cast to string to pick the string-typed overload. Both branches post-increment
				// orderNumber, so the counter advances whichever branch runs.
				return p => p.TypeCode == 3
					? new ViewModelValue(field, new long?(p.AddressCountryCode), orderNumber++)
					: new ViewModelValue(field, (string)null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocRegionCode(DocumentField field, int orderNumber)
			{
				// Address is dereferenced only when TypeCode is 3. Its AreaCode is wrapped in
				// long?, so a TypeCode 3 participant always yields a number and the others yield
				// null. DistrictCode and CityCode below follow the same pattern.
				return p => p.TypeCode == 3
					? new ViewModelValue(field, new long?(p.Address.AreaCode), orderNumber++)
					: new ViewModelValue(field, (string)null, orderNumber++);
			}
			
			public Func<FM1ParticipantModel, ViewModelValue> DocDistrictCode(DocumentField field, int orderNumber)
			{
				return p => p.TypeCode == 3
					? new ViewModelValue(field, new long?(p.Address.DistrictCode), orderNumber++)
					: new ViewModelValue(field, (string)null, orderNumber++);
			}
			
			public Func<FM1ParticipantModel, ViewModelValue> DocCityCode(DocumentField field, int orderNumber)
			{
				return p => p.TypeCode == 3
					? new ViewModelValue(field, new long?(p.Address.CityCode), orderNumber++)
					: new ViewModelValue(field, (string)null, orderNumber++);
			}

			/// <summary>
			/// The string parts of Address come straight from the model when TypeCode is 3, and are
			/// null otherwise. House, Office and PostCode below work the same way.
			/// </summary>
			public Func<FM1ParticipantModel, ViewModelValue> DocStreet(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.Address.Street : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocHouse(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.Address.House : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocOffice(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.Address.Office : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocPostCode(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.Address.Postcode : null, orderNumber++);
			}

			/// <summary>
			/// The Real* extractors read RealAddressCountryCode and RealAddress instead of
			/// AddressCountryCode and Address, with the same TypeCode 3 check and the same
			/// null-or-value outputs as their non-real counterparts.
			/// </summary>
			public Func<FM1ParticipantModel, ViewModelValue> DocRealCountryCode(DocumentField field, int orderNumber)
			{
				return p => p.TypeCode == 3
					? new ViewModelValue(field, new long?(p.RealAddressCountryCode), orderNumber++)
					: new ViewModelValue(field, (string)null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocRealRegionCode(DocumentField field, int orderNumber)
			{
				return p => p.TypeCode == 3
					? new ViewModelValue(field, new long?(p.RealAddress.AreaCode), orderNumber++)
					: new ViewModelValue(field, (string)null, orderNumber++);
			}
			
			public Func<FM1ParticipantModel, ViewModelValue> DocRealDistrictCode(DocumentField field, int orderNumber)
			{
				return p => p.TypeCode == 3
					? new ViewModelValue(field, new long?(p.RealAddress.DistrictCode), orderNumber++)
					: new ViewModelValue(field, (string)null, orderNumber++);
			}
			
			public Func<FM1ParticipantModel, ViewModelValue> DocRealCityCode(DocumentField field, int orderNumber)
			{
				return p => p.TypeCode == 3
					? new ViewModelValue(field, new long?(p.RealAddress.CityCode), orderNumber++)
					: new ViewModelValue(field, (string)null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocRealStreet(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.RealAddress.Street : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocRealHouse(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.RealAddress.House : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocRealOffice(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.RealAddress.Office : null, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> DocRealPostCode(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.TypeCode == 3 ? p.RealAddress.Postcode : null, orderNumber++);
			}
			#endregion
			#region SectionA1
			/// <summary>
			/// There is no TypeCode check here, so every participant's RNN is passed as stored,
			/// null included. IdentificationNumber, Phone and Email below behave the same way.
			/// </summary>
			public Func<FM1ParticipantModel, ViewModelValue> RNN(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.RNN, orderNumber++);
			}

			public Func<FM1ParticipantModel, ViewModelValue> OKEDCode(DocumentField field, int orderNumber)
			{
				// OKEDCode is always wrapped in long?, so this field never gets a null from this
				// extractor, unlike the TypeCode-checked codes above.
				return p => new ViewModelValue(field, new long?(p.OKEDCode), orderNumber++);
			}
		 
			public Func<FM1ParticipantModel, ViewModelValue> DocIndetificationNumber(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.IdentificationNumber, orderNumber++);
			}
		 
			public Func<FM1ParticipantModel, ViewModelValue> Phone(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.Phone, orderNumber++);
			}
		 
			public Func<FM1ParticipantModel, ViewModelValue> Email(DocumentField field, int orderNumber)
			{
				return p => new ViewModelValue(field, p.Email, orderNumber++);
			}
			#endregion
			#endregion
		}
}
