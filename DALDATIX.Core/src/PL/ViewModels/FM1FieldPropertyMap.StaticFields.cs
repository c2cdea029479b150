/*
 * Builds the per-participant values for the fixed fields 13 to 44 of form 1 in one method,
 * GetStaticFieldsValues. For each field ID it finds the DocumentField with First, which throws
 * InvalidOperationException if the list lacks that ID. It then projects every participant to one
 * ViewModelValue and appends the batch, so the result is grouped by field in ID order and, within
 * a field, by participant order. That makes 32 blocks: 3 participants give 96 values. TypeCode
 * decides what is read: 1 reads RealAddress, 2 reads ChiefName, Document, Address and RealAddress,
 * and every other type gets blank values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.PL.Models;
using DALDATIX.Core.PL.ViewModels.SLC;
using DALDATIX.Core.BL;


namespace DALDATIX.Core.PL.ViewModels {
    /// <summary>
    /// Turns a list of participants into per-participant values for the fixed fields of form 1.
    /// Each field code gets exactly one value per participant, indexed by that participant's
    /// position in the list.
    /// </summary>
    internal partial class FM1FieldPropertyMap {
        /// <summary>
        /// Вычисляет значения полей формы автовыделения 1 ('статичные поля')
        /// </summary>
        internal List<ViewModelAdaptor.ViewModelValue> GetStaticFieldsValues(List<DocumentField> fields, List<FM1ParticipantModel> datasource) {

            // Values are appended field by field, so participant k of the n-th block sits at n ×
            // participant count + k. With 4 participants, field 13 fills positions 0 to 3 and
            // field 14 starts at position 4.
            List<ViewModelAdaptor.ViewModelValue> result = new List<ViewModelAdaptor.ViewModelValue>();
            // The lambdas below capture this shared counter and the variable field, not copies of
            // them. This works only because AddRange enumerates each Select right away, before
            // field is reassigned and i is reset. If enumeration were deferred, every value would
            // get the last field and indexes that continue from the earlier blocks.
            int i = 0;
           
            // TypeCode 1 participants get their RealAddress in fields 13 to 19. Every other type
            // gets null there. For TypeCode 1, RealAddress must be non-null, or these lambdas
            // throw NullReferenceException.
            DocumentField field = fields.First(f => f.ID == "13_KIND_FM");
            // TypeCode 1 takes the region code from RealAddress. The blank branch passes null cast
            // to string, so the call binds to the string-taking ViewModelValue constructor. Both
            // branches post-increment i, so each participant uses exactly one index.
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 1 ? new ViewModelAdaptor.ViewModelValue(field, p.RealAddress.AreaCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));

            // The variable field is reassigned before i is reset. Both happen before AddRange
            // enumerates the next Select, so its lambdas read the new field and start counting
            // from zero.
            field = fields.First(f => f.ID == "14_KOD_CH");
            // Every block must reset the counter to 0, so the index again equals the participant's
            // position. Without the reset, indexes would run on from the previous field.
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 1 ? new ViewModelAdaptor.ViewModelValue(field, p.RealAddress.DistrictCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));

            // Field 15 holds the city code for TypeCode 1. As in fields 13 and 14, the code value
            // and the null blank are built by separate constructor calls.
            field = fields.First(f => f.ID == "15_KOD_NP");
            // With 2 participants the reset makes field 15 use indexes 0 and 1 again, instead of
            // continuing at 2 and 3 after field 14.
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 1 ? new ViewModelAdaptor.ViewModelValue(field, p.RealAddress.CityCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));

            // From field 16 on, the text parts use a single constructor call with the ternary
            // inside the argument, because Street and null share one type. A participant of
            // another type gets a null value, not an empty string.
            field = fields.First(f => f.ID == "16_PI_STR");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode==1?p.RealAddress.Street:null, i++)
            )));

            // Field 17 is the house part of RealAddress, read only for TypeCode 1.
            field = fields.First(f => f.ID == "17_PI_HSE");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 1 ? p.RealAddress.House : null, i++)
            )));

            // Field 18, the office part, follows the same rule: RealAddress is dereferenced only
            // after the TypeCode 1 test passes.
            field = fields.First(f => f.ID == "18_PI_OFF");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 1 ? p.RealAddress.Office : null, i++)
            )));

            // Field 19 closes the TypeCode 1 group with the postcode. After this block every
            // participant has exactly seven values, one for each of fields 13 to 19.
            field = fields.First(f => f.ID == "19_PI_INDEX");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 1 ? p.RealAddress.Postcode : null, i++)
            )));

            // Fields 20 to 44 are filled only for TypeCode 2. For those participants, ChiefName,
            // Document, Address and RealAddress must all be non-null.
            field = fields.First(f => f.ID == "20_PI_LASTNAME");
            // Each name field reads ChiefName only for TypeCode 2. TypeCode 1 participants, who
            // filled fields 13 to 19, get null here, so no participant holds data in both groups.
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.ChiefName.LastName : null, i++)
            )));

            // The first name comes from the same ChiefName object as the last name, so a TypeCode
            // 2 participant with a null ChiefName throws in the first of these three blocks.
            field = fields.First(f => f.ID == "21_PI_NAME");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.ChiefName.FirstName : null, i++)
            )));

            // The middle name closes the three ChiefName fields.
            field = fields.First(f => f.ID == "22_PI_SNAME");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.ChiefName.MiddleName : null, i++)
            )));

            field = fields.First(f => f.ID == "23_PI_HZTYPE");
            i = 0;
            // The document type uses 0 rather than null for participants that are not TypeCode 2.
            // This value takes a non-nullable overload, so non-persons get 0 in this field instead
            // of an empty one.
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Document.DocumentNameID : 0, i++)
            )));

            // Field 24 takes Document.Number and field 25 takes Document.Series, in that order.
            field = fields.First(f => f.ID == "24_PI_HZSER");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Document.Number : null, i++)
            )));

            field = fields.First(f => f.ID == "25_PI_HZSERIAL");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Document.Series : null, i++)
            )));

            // Field 26 is the issuing authority of the same Document.
            field = fields.First(f => f.ID == "26_PI_HZVYDAN");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Document.IssuedBy : null, i++)
            )));

            // Other types get null here rather than a date.
            field = fields.First(f => f.ID == "27_PI_DATEVAL");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Document.Date : null, i++)
            )));

            // Birthday is read from the participant itself, not from Document, so only TypeCode
            // matters for this field.
            field = fields.First(f => f.ID == "28_PI_DATEBIRTH");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Birthday : null, i++)
            )));


            // BirthPlace is also a property of the participant itself.
            field = fields.First(f => f.ID == "29_PI_BIRTHPLACE");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.BirthPlace: null, i++)
            )));

            // TypeCode 2 participants take fields 30 to 36 from Address. Fields 38 to 44 repeat
            // the same parts taken from RealAddress.
            field = fields.First(f => f.ID == "30_PI_KIND_FL");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 2 ? new ViewModelAdaptor.ViewModelValue(field, p.Address.AreaCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));

            // Field 31 takes the district code from Address, built the same two-call way as field
            // 30.
            field = fields.First(f => f.ID == "31_PI_KODCHIEFV");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 2 ? new ViewModelAdaptor.ViewModelValue(field, p.Address.DistrictCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));

            // Field 32 takes the city code from Address.
            field = fields.First(f => f.ID == "32_PI_KODNP");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 2 ? new ViewModelAdaptor.ViewModelValue(field, p.Address.CityCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));

            // Fields 33 to 36 are the text parts of Address: street, house, office and postcode.
            field = fields.First(f => f.ID == "33_PI_ST");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Address.Street : null, i++)
            )));

            field = fields.First(f => f.ID == "34_PI_HSE");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Address.House : null, i++)
            )));

            field = fields.First(f => f.ID == "35_PI_OFF");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Address.Office : null, i++)
            )));

            field = fields.First(f => f.ID == "36_PI_INDEX");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.Address.Postcode : null, i++)
            )));

            // RealAddressCountryCode belongs to the participant itself, not to RealAddress. This
            // field can therefore be filled even when RealAddress is null, unlike fields 38 to 44.
            field = fields.First(f => f.ID == "37_PI_RE_KIND_FL");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 2 ? new ViewModelAdaptor.ViewModelValue(field, p.RealAddressCountryCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));


            // Fields 38 to 44 read RealAddress, so a TypeCode 2 participant needs a non-null
            // RealAddress here even though field 37 does not.
            field = fields.First(f => f.ID == "38_PI_RE_KIND_FL");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 2 ? new ViewModelAdaptor.ViewModelValue(field, p.RealAddress.AreaCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));

            field = fields.First(f => f.ID == "39_PI_RE_KODCH");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 2 ? new ViewModelAdaptor.ViewModelValue(field, p.RealAddress.DistrictCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));

            field = fields.First(f => f.ID == "40_PI_RE_KODNP");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => p.TypeCode == 2 ? new ViewModelAdaptor.ViewModelValue(field, p.RealAddress.CityCode, i++) : new ViewModelAdaptor.ViewModelValue(field, (string)null, i++)
            )));

            field = fields.First(f => f.ID == "41_PI_RE_ST");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.RealAddress.Street : null, i++)
            )));

            field = fields.First(f => f.ID == "42_PI_RE_HSE");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.RealAddress.House : null, i++)
            )));

            field = fields.First(f => f.ID == "43_PI_RE_OFF");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.RealAddress.Office : null, i++)
            )));

            field = fields.First(f => f.ID == "44_PI_RE_INDEX");
            i = 0;
            result.AddRange(datasource.Select(new Func<FM1ParticipantModel, ViewModelAdaptor.ViewModelValue>(
                (p) => new ViewModelAdaptor.ViewModelValue(field, p.TypeCode == 2 ? p.RealAddress.Postcode : null, i++)
            )));
         
            // With no participants every block adds nothing and the list is empty. Every field ID
            // must still be present in fields, since First runs before each Select.
            return result;
        }

    }
}
