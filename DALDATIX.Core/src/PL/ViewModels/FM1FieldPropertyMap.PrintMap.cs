/*
 * Builds the print map for the FM1 form: a list of slots, each pairing a field key with a closure
 * that reads one value from a participant, reference or identity-document record and wraps it with
 * the column's field in a ViewModelValue. The closures do nothing here; they run later, when a
 * caller invokes GetValue with a record and a CSQLExportColumn. Some of them also advance that
 * column's shared position counter, so how often and in what order a caller invokes them decides
 * the positions that get recorded. Once every slot is registered, one pass assigns each slot's
 * CustomName from the optional print options and name callback, and numbers unnamed slots by their
 * index. A new list is built on every call and returned as an array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.PL.Models;
using DALDATIX.Core.PL.ViewModels.SLC.ViewModelAdaptor;

namespace DALDATIX.Core.PL.ViewModels
{
    partial class FM1FieldPropertyMap
    {
        /// <summary>
        /// Both parameters are optional. With po null, every slot is eligible for a custom name.
        /// With getCustomName null, every slot's CustomName ends up null. Slots are returned in
        /// registration order, and that order also fixes the numeric placeholders assigned in the
        /// final loop, so inserting a slot shifts the placeholder of every slot after it.
        /// </summary>
        public static Item[] GetMap(FormPrintOptions po = null, Func<FM1Item, string> getCustomName = null)
        {
            // The index of a slot in this list becomes its index in the returned array and its
            // placeholder number.
            List<Item> result = new List<Item>();
 
            // n is read only when each SlotItem is constructed, and none of the lambdas capture
            // it, so reassigning it for the next slot leaves the keys of earlier slots unchanged.
            var n = "AdditionalInfo";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p,col) =>
                {
                    // The column's field is passed through unchanged in every slot; only the value
                    // and the position differ between slots.
                    var field = col.field;
                    var value = p.AdditionalInfo;
                    // Post-increment: the value is stored at the column's current position and the
                    // column keeps the next one. For example, with col.position at 3 the value
                    // lands at 3 and the column moves to 4, so the next advancing read on the same
                    // column object lands at 4.
                    return new ViewModelValue(field, value, col.position++);
                }));

            n = "PostMedAddress";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PostMedAddress;
                    // Reads the position without advancing it, so repeated calls with the same
                    // column object report the same position.
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "IsEqualLivingAddresses";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.IsEqualLivingAddresses;
                    return new ViewModelValue(field, value, col.position);
                }));

            #region PublicAuthorityAddress
            // All eleven PublicAuthorityAddress slots dereference the address object without a
            // null check, so the participant must carry a non-null PublicAuthorityAddress before
            // any of them runs. None of them move the column position.
            n = "PublicAuthorityAddress.Country";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.Country;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "PublicAuthorityAddress.Region";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.Region;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "PublicAuthorityAddress.Area";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.Area;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "PublicAuthorityAddress.City";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.City;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "PublicAuthorityAddress.District";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.District;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "PublicAuthorityAddress.Street";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                    {
                        var field = col.field;
                        var value = p.PublicAuthorityAddress.Street;
                        return new ViewModelValue(field, value, col.position);
                    }));
            n = "PublicAuthorityAddress.House";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.House;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "PublicAuthorityAddress.Split";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.Split;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "PublicAuthorityAddress.Flat";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.Flat;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "PublicAuthorityAddress.ZipCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.ZipCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "PublicAuthorityAddress.FiasCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.PublicAuthorityAddress.FiasCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            #endregion

            #region Address
            // The Address slots follow the same pattern, with one difference: Area, City and
            // District are filled only for TypeCode 3, and they advance the position.
            n = "Address.Country";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Address.Country;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "Address.Region";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Address.Region;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "Address.Area";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    // The position advances even when the value is null. For a TypeCode 1
                    // participant with col.position at 5, this slot yields a null value at 5 and
                    // leaves the column at 6.
                    var value = p.TypeCode == 3 ? p.Address.Area : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "Address.City";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 3 ? p.Address.City : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "Address.District";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 3 ? p.Address.District : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "Address.Street";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    // From Street onward the Address slots are again unconditional and do not
                    // advance the position. They need a non-null Address.
                    var value = p.Address.Street;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "Address.House";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Address.House;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "Address.Split";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Address.Split;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "Address.Flat";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Address.Flat;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "Address.ZipCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Address.ZipCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "Address.FiasCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Address.FiasCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            #endregion

            #region RealAddress
            // RealAddress repeats the Address layout: Area, City and District are gated on
            // TypeCode 3 and advance the position, and the rest read unconditionally.
            n = "RealAddress.Country";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RealAddress.Country;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "RealAddress.Region";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RealAddress.Region;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "RealAddress.Area";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    // As with Address.Area, a participant of any other TypeCode still consumes one
                    // position here, with a null value.
                    var value = p.TypeCode == 3 ? p.RealAddress.Area : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "RealAddress.City";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 3 ? p.RealAddress.City : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "RealAddress.District";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 3 ? p.RealAddress.District : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "RealAddress.Street";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RealAddress.Street;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "RealAddress.House";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RealAddress.House;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "RealAddress.Split";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RealAddress.Split;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "RealAddress.Flat";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RealAddress.Flat;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "RealAddress.ZipCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RealAddress.ZipCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "RealAddress.FiasCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RealAddress.FiasCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            #endregion

            #region ResidentAddress
            // All eleven ResidentAddress slots read unconditionally, need a non-null
            // ResidentAddress and leave the position unchanged.
            n = "ResidentAddress.Country";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.Country;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.Region";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.Region;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.Area";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.Area;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.City";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.City;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.District";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.District;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.Street";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.Street;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.House";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.House;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.Split";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.Split;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.Flat";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.Flat;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.ZipCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.ZipCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ResidentAddress.FiasCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ResidentAddress.FiasCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            #endregion

            #region TemporaryResidentAddress
            // The TemporaryResidentAddress slots have the same shape as ResidentAddress. The
            // object must be non-null whenever any of these slots is evaluated.
            n = "TemporaryResidentAddress.Country";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.Country;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.Region";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.Region;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.Area";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.Area;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.City";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.City;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.District";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.District;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.Street";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.Street;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.House";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.House;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.Split";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.Split;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.Flat";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.Flat;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.ZipCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.ZipCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "TemporaryResidentAddress.FiasCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TemporaryResidentAddress.FiasCode;
                    return new ViewModelValue(field, value, col.position);
                }));
            #endregion

            // Uses the two-argument ViewModelValue constructor, so no position from the column is
            // passed.
            n = "ChiefPositionAppointDocName";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ChiefPositionAppointDocName;
                    // The position is not passed, so this slot neither reports nor advances
                    // col.position.
                    return new ViewModelValue(field, value);
                }));

            // The five ChiefPositionAppointDoc slots dereference the document without a null
            // check. This differs from the ChiefIdentityDoc slots below, which tolerate a missing
            // document.
            n = "ChiefPositionAppointDoc.Date";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ChiefPositionAppointDoc.Date;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ChiefPositionAppointDoc.IssuedBy";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ChiefPositionAppointDoc.IssuedBy;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ChiefPositionAppointDoc.DocumentNameID";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ChiefPositionAppointDoc.DocumentNameID;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ChiefPositionAppointDoc.Number";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ChiefPositionAppointDoc.Number;
                    return new ViewModelValue(field, value, col.position);
                }));
            n = "ChiefPositionAppointDoc.Series";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ChiefPositionAppointDoc.Series;
                    return new ViewModelValue(field, value, col.position);
                }));

            // Like ChiefPositionAppointDocName, this slot is built without a position argument.
            n = "ChiefPositionDescrInfo";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.ChiefPositionDescrInfo;
                    return new ViewModelValue(field, value);
                }));

            #region TypeCode == 3
            // This key is registered twice, once here for TypeCode 3 and once in the TypeCode 2
            // block. Each copy returns null unless the participant's TypeCode matches, so for a
            // participant of type 2 or 3 exactly one copy carries a value. Because VMProperty is
            // not unique, a print-option entry with this key makes both copies eligible for a
            // custom name.
            n = "ChiefNameIsNotDetermined";
            result.Add(new SlotItem<FM1ParticipantModel>(n, 
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    if (p.TypeCode == 3)
                    {
                        // The flag is emitted as the lowercase string "true" or "false", not as a
                        // bool, so it shares the string-valued ViewModelValue path.
                        value = p.ChiefNameIsNotDetermined ? "true" : "false";
                    }
                    return new ViewModelValue(field, value);
                }));

            n = "ChiefFIO";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    // Both conditions must hold. A TypeCode 3 participant whose
                    // ChiefNameIsNotDetermined is true yields null here, as does any participant
                    // of another type.
                    if (!p.ChiefNameIsNotDetermined && p.TypeCode == 3)
                    {
                        value = p.ChiefFIO;
                    }
                    return new ViewModelValue(field, value);
                }));

            // The five ChiefIdentityDoc slots check only that the document is present and ignore
            // TypeCode, so their copies in the TypeCode 2 block return the same data. A missing
            // document yields a null value at the current position rather than an exception.
            n = "ChiefIdentityDoc.Date";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    // The value starts as a typed null, so the null and present cases share the
                    // DateTime? type passed to ViewModelValue.
                    var value = null as DateTime?;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.Date; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefIdentityDoc.IssuedBy";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.IssuedBy; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefIdentityDoc.DocumentNameID";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    // DocumentNameID is carried as long?, so a missing document gives null rather
                    // than 0.
                    var value = null as long?;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.DocumentNameID; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefIdentityDoc.Number";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.Number; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefIdentityDoc.Series";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.Series; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefContractName";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    // The contract name is emitted only for TypeCode 3. Its TypeCode 2 twin below
                    // covers type 2, and for other types both yield null.
                    if (p.TypeCode == 3) { value = p.ChiefContractName; }
                    return new ViewModelValue(field, value);
                }));
            #endregion

            #region TypeCode == 2
            // This is the TypeCode 2 copy of the chief block. It repeats the keys above with the
            // type check changed to 2, so the pair splits one key between the two participant
            // types.
            n = "ChiefNameIsNotDetermined";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    if (p.TypeCode == 2)
                    {
                        value = p.ChiefNameIsNotDetermined ? "true" : "false";
                    }
                    return new ViewModelValue(field, value);
                }));

            n = "ChiefFIO";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    // This mirrors the type 3 rule: the name appears only when it is determined
                    // and the participant is of type 2.
                    if (!p.ChiefNameIsNotDetermined && p.TypeCode == 2)
                    {
                        value = p.ChiefFIO;
                    }
                    return new ViewModelValue(field, value);
                }));

            n = "ChiefIdentityDoc.Date";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as DateTime?;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.Date; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefIdentityDoc.IssuedBy";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.IssuedBy; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefIdentityDoc.DocumentNameID";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as long?;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.DocumentNameID; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefIdentityDoc.Number";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.Number; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefIdentityDoc.Series";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    if (p.ChiefIdentityDoc != null) { value = p.ChiefIdentityDoc.Series; }
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "ChiefContractName";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as string;
                    if (p.TypeCode == 2) { value = p.ChiefContractName; }
                    return new ViewModelValue(field, value);
                }));

            // Gated only on ChiefNameIsNotDetermined, with no TypeCode check. This is the reverse
            // of ChiefFIO: the start date appears exactly when the chief's name is not determined,
            // for a participant of any type.
            n = "ChiefStartWorkDate";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = null as DateTime?;
                    if (p.ChiefNameIsNotDetermined) { value = p.ChiefStartWorkDate; }
                    return new ViewModelValue(field, value);
                }));
            #endregion

            #region TypeCode == 1
            // The Phone slots read p.Phone only for TypeCode 1, so other participant types may
            // have a null Phone without failing here. Neither slot advances the position.
            n = "Phone.Phones.Code";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                    {
                        var field = col.field;
                        var value = null as long?;
                        if (p.TypeCode == 1) { value = p.Phone.Code; }
                        return new ViewModelValue(field, value, col.position);
                    }));

            n = "Phone.Phones.Number";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                    {
                        var field = col.field;
                        var value = null as string;
                        if (p.TypeCode == 1) { value = p.Phone.Number; }
                        return new ViewModelValue(field, value, col.position);
                    }));
            n = "BuildingAddress.Country";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                    {
                        var field = col.field;
                        var value = p.TypeCode == 1 ? p.Address.Area : null;
                        return new ViewModelValue(field, value, col.position++);
                    }));
            n = "BuildingAddress.Region";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                    {
                        var field = col.field;
                        var value = p.TypeCode == 1 ? p.Address.City : null;
                        return new ViewModelValue(field, value, col.position++);
                    }));
            n = "BuildingAddress.Area";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                    {
                        var field = col.field;
                        var value = p.TypeCode == 1 ? p.Address.District : null;
                        return new ViewModelValue(field, value, col.position++);
                    }));
            n = "BuildingAddress.City";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                    {
                        var field = col.field;
                        var value = p.TypeCode == 1 ? p.RealAddress.Area : null;
                        return new ViewModelValue(field, value, col.position++);
                    }));
            n = "BuildingAddress.District";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                    {
                        var field = col.field;
                        var value = p.TypeCode == 1 ? p.RealAddress.City : null;
                        return new ViewModelValue(field, value, col.position++);
                    }));
            n = "BuildingAddress.Street";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 1 ? p.RealAddress.District : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            #endregion

            #region TypeCode == 2
            n = "Account.BankRegion";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 2 ? p.Address.Area : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "BankRegion";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 2 ? p.Address.City : null;
                    return new ViewModelValue(field, value, col.position++);
                }));

            n = "Account.BankArea";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 2 ? p.Address.District : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "BankArea";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 2 ? p.RealAddress.Area : null;
                    return new ViewModelValue(field, value, col.position++);
                }));

            n = "Account.BankCity";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 2 ? p.RealAddress.City : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "BankCity";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 2 ? p.RealAddress.District : null;
                    return new ViewModelValue(field, value, col.position++);
                }));

            n = "Account.BankDistrict";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 3 ? p.ChiefNameIsNotDetermined ? "true" : "false" : null;
                    return new ViewModelValue(field, value, col.position++);
                }));
            n = "BankDistrict";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode == 2 ? p.ChiefNameIsNotDetermined ? "true" : "false" : null;
                    return new ViewModelValue(field, value, col.position++);
                }));

            n = "Account.BankStreet";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Bank.BankCity;
                    return new ViewModelValue(field, value, col.position++);
                }));

            n = "Account.BankHouse";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Bank.BankName;
                    return new ViewModelValue(field, value, col.position++);
                }));

            // This slot has no TypeCode check. It reads Bank for every participant, so Bank must
            // be non-null, and it advances the position.
            n = "Account.MoneyTransferServiceCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Bank.MoneyTransferServiceCode as long?;
                    return new ViewModelValue(field, value, col.position++);
                }));
            #endregion

            // TypeCode is emitted as long? and advances the position, like the gated address parts
            // above.
            n = "TypeCode";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.TypeCode as long?;
                    return new ViewModelValue(field, value, col.position++);
                }));

            #region references
            n = "References"; //заголовок для таблицы ссылок
            // This slot's record type is FM1ReferenceModel rather than the participant model, so a
            // caller must pass reference records to it.
            result.Add(new SlotItem<DALDATIX.Core.BL.Models.FM1ReferenceModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    // Pre-increment: with position 0 the column becomes 1, the printed ordinal is
                    // 1 and the value is stored at 0 (number-1). Ordinals therefore count from 1
                    // while stored positions count from 0, and each call leaves the column one
                    // ahead.
                    int number = ++col.position; //порядковые номра ссылок
                    var value = (long?)number;
                    return new ViewModelValue(field, value, number-1);
                }));
            #endregion
            // The same ordinal scheme as References, applied to participant records: each call
            // prints the next 1-based number at the previous 0-based position.
            n = "Participants.ParticipantPosition";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    int number = ++col.position; //порядковые номра ссылок
                    var value = (long?)number;

                    return new ViewModelValue(field, value, number - 1);
                }));

            // The five IdentityDoc slots take an IdentityDocumentModel directly rather than a
            // participant, read its members unconditionally and do not advance the position.
            n = "IdentityDoc.DocumentNameID";
            result.Add(new SlotItem<IdentityDocumentModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.DocumentNameID;
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "IdentityDoc.Date";
            result.Add(new SlotItem<IdentityDocumentModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Date;
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "IdentityDoc.Series";
            result.Add(new SlotItem<IdentityDocumentModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Series;
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "IdentityDoc.Number";
            result.Add(new SlotItem<IdentityDocumentModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.Number;
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "IdentityDoc.IssuedBy";
            result.Add(new SlotItem<IdentityDocumentModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.IssuedBy;
                    return new ViewModelValue(field, value, col.position);
                }));

            // The RegistrationAgency slots dereference the agency object without a null check, so
            // the participant must carry one. None of them move the position.
            n = "RegistrationAgency.Name";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RegistrationAgency.Name;
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "RegistrationAgency.INN";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RegistrationAgency.INN;
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "RegistrationAgency.RegistrationDate";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RegistrationAgency.RegistrationDate;
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "RegistrationAgency.OGRNDate";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RegistrationAgency.OGRNDate;
                    return new ViewModelValue(field, value, col.position);
                }));

            n = "RegistrationAgency.OGRN";
            result.Add(new SlotItem<FM1ParticipantModel>(n,
                (p, col) =>
                {
                    var field = col.field;
                    var value = p.RegistrationAgency.OGRN;
                    return new ViewModelValue(field, value, col.position);
                }));


            // i advances for every slot, whether or not it gets a name, so the placeholder always
            // equals the slot's index in the returned array.
            int i = 0; //счетчик
            // For each slot: it is eligible when po is null or po.CustomName has an entry with the
            // same VMProperty. An eligible slot with no callback gets null. With a callback, the
            // slot gets the callback's answer, or the placeholder if that answer is null, empty or
            // whitespace. An ineligible slot gets null. The doubled braces in the format string
            // are literal, so index 7 produces "[{7}]".
            foreach(var f in result)
            {
                // The callback receives a fresh FM1Item carrying this key and the slot's current
                // CustomName. The SlotItem constructor never sets CustomName, so the callback sees
                // null there on a newly built map.
                var propertyName = f.VMProperty;
                //если список опций не задан или опция для данного поля формы
                if ((po == null)||(po.CustomName.Any(x => x.VMProperty == propertyName)))
                {
                    //если функция получения кастоного типа не задана
                    if (getCustomName == null) f.CustomName = null;
                    else
                    {
                        //получаем пользовательское имя
                        f.CustomName = getCustomName(new FM1Item
                        {
                            VMProperty = f.VMProperty,
                            CustomName = f.CustomName
                        });
                        //если пусто, то ставим номер
                        if (string.IsNullOrWhiteSpace(f.CustomName)) f.CustomName = String.Format("[{{{0}}}]", i); ;
                    }
                }
                else f.CustomName = null;

                ++i;
            }

            // The array shares the SlotItem instances from the list, and their CustomName values
            // are already resolved.
            return result.ToArray();
        }

        /// <summary>
        /// Base type of every slot. VMProperty is the key matched against the print options, and
        /// CustomName is filled in by GetMap's final loop. Keys are not unique within a map, as the
        /// paired chief slots show.
        /// </summary>
        public class Item
        {
            public string VMProperty { get; set; }
            public string CustomName { get; set; }
        }

        /// <summary>
        /// A slot bound to one record type. TRecord must be a reference type, and the caller has to
        /// pass records of that type: participants, references or identity documents.
        /// </summary>
        public class SlotItem<TRecord> : Item where TRecord : class
        {
            /// <summary>
            /// Receives a record and the export column. It may change the column's position as a
            /// side effect, so reusing one column object across slots carries the counter forward.
            /// </summary>
            public Func<TRecord, CSQLExportColumn, ViewModelValue> GetValue { get; set; }

            /// <summary>
            /// Sets only the key and the reader. CustomName stays null until GetMap assigns it.
            /// </summary>
            public SlotItem(string fieldName, Func<TRecord, CSQLExportColumn, ViewModelValue> getValue)
            {
                this.VMProperty = fieldName;
                this.GetValue = getValue;
            }
        }
    }
}
