/*
 * Maps each form-1 field id to an Item that supplies its choice list, copies personal-record data
 * into the field and seeds the value of a new document. The static constructor builds the table
 * once for all instances and indexes it by FieldId. FillViewModel adds a field's choices and
 * applies visibility and required state from the dictionaries given to the constructor, while
 * CreateNewDocValue seeds new documents. The 151_302 to 151_307 setters go through SetListItems,
 * getListItem and getStateValue, which scan separator-delimited segments on the record. Some
 * setters pass state through view-model members such as Visibility114 and ExShortInfo129, so their
 * fill order matters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.PL.FormWorkerExtension.Utils;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels.SLC.ViewModelAdaptor;

namespace DALDATIX.Core.PL.ViewModels
{
	internal partial class FM1FieldPropertyMap
	{
		/// <summary>
		/// Per-field visibility keyed by field id, stored as the constructor received it. If it is
		/// null, FillViewModel applies neither dictionary.
		/// </summary>
		private readonly ObservableDictionary<string, Visibility> requiredValues;
		/// <summary>
		/// Per-field required state, keyed like visibleValues. A null here also makes FillViewModel
		/// skip both dictionaries.
		/// </summary>
		private readonly ObservableDictionary<string, Visibility> visibleValues;
		/// <summary>
		/// The edit view model passed to every GetValues call in FillViewModel. SetValue and
		/// CreateNewDocValue delegates receive their view model as a parameter instead.
		/// </summary>
		private readonly FM1EditViewModel viewModel;
		/// <summary>
		/// Holds every Item in declaration order. It is assigned once in the static constructor and
		/// shared by all instances.
		/// </summary>
		private static readonly List<Item> FieldToVMProperty;
		/// <summary>
		/// Index of FieldToVMProperty by FieldId, used by FillViewModel and CreateNewDocValue. It
		/// is built from the list, so both hold the same Item objects.
		/// </summary>
		private static readonly Dictionary<string, Item> FieldItems;
		/// <summary>
		/// Matches the first run of digits, with an optional leading minus sign, in a list value, used by getListItem.
		/// </summary>
		private static readonly Regex propertyNumber = new Regex(@"-?\d+", RegexOptions.Compiled);

		/// <summary>
		/// Runs once, before the type is first used. It only creates delegates: no GetValues,
		/// SetValue or CreateNewDocValue body runs here, so a missing personal record or container
		/// cannot fail this constructor.
		/// </summary>
		static FM1FieldPropertyMap()
		{
			// One entry per form field, looked up by FieldId through FieldItems. Entries may share
			// GetValues sources such as ContainerId1 or City.
			FieldToVMProperty = new List<Item>
				                    {
				                        new Item
				                            {
				                                // The first three items share one pattern. SetValue
				                                // stores refValue in an F1Value field and shows a
				                                // personal-record property as the caption.
				                                // CreateNewDocValue seeds a new document from the
				                                // patient's PID through CreateValueFromNrForNewDoc.
				                                FieldId = Mastercodes.iQRYF1_1,
				                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Field1 keeps the raw refValue while the caption
				                                        // shows the record's LastName, so the stored field
				                                        // and the visible caption can differ.
				                                        vm.F1Value.Field1 = refValue;
				                                        // _documentPersonal is read without a null check, so
				                                        // this setter throws NullReferenceException when no
				                                        // record is loaded. The Title/VALUE1 seeders used by
				                                        // later items test it first.
				                                        vmValue.Caption = vm._documentPersonal.LastName;
				                                    },
				                                CreateNewDocValue = (field, vm) => vm.CreateValueFromNrForNewDoc(vm._data.Patient.PID),
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_2,
				                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Field2 gets refValue. The choices come from the
				                                        // same ContainerId1 list as the first item.
				                                        vm.F1Value.Field2 = refValue;
				                                        // The caption shows the record's FirstName; Text is
				                                        // not touched.
				                                        vmValue.Caption = vm._documentPersonal.FirstName;
				                                    },
				                                CreateNewDocValue = (field, vm) => vm.CreateValueFromNrForNewDoc(vm._data.Patient.PID),
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_3,
				                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId2,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Unlike the first two items, this one takes its
				                                        // choices from ContainerId2.
				                                        vm.F1Value.Field3 = refValue;
				                                        // The caption shows the record's Birthday.
				                                        vmValue.Caption = vm._documentPersonal.Birthday;
				                                    },
				                                CreateNewDocValue = (field, vm) => vm.CreateValueFromNrForNewDoc(vm._data.Patient.PID),
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_4,
				                                GetValues = (field, vm) => vm._fieldValuesShort.Gender,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // A non-numeric refValue leaves SelectedValue
				                                        // untouched.
				                                        int intValue;
				                                        // int.TryParse accepts surrounding whitespace, so "
				                                        // 2 " still gives 2. Input such as "2_" or "" gives
				                                        // false and skips the assignment below.
				                                        bool result = int.TryParse(refValue, out intValue);

				                                        // The cast (SEX)intValue succeeds for any integer,
				                                        // so only the equality with Sex decides. For
				                                        // example, refValue "1" with Sex equal to (SEX)1
				                                        // selects "1_"; with Sex null or (SEX)2 the
				                                        // selection becomes empty.
				                                        if (result)
				                                        {
				                                            // The selection key is the number plus "_", for
				                                            // example 2 gives "2_". It is selected only when the
				                                            // record's Sex equals that value; otherwise it is
				                                            // cleared.
				                                            vmValue.Value.SelectedValue =
				                                                (vm._documentPersonal.Sex != null && vm._documentPersonal.Sex == (SEX)intValue)
				                                                    ? intValue + "_"
				                                                    : string.Empty;
				                                        }
				                                    },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_5,
				                                GetValues = (field, vm) => vm._fieldValuesShort.City,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Field5 receives refValue, but the caption is then
				                                        // replaced with BirthCity, so the caption never
				                                        // shows refValue.
				                                        vm.F1Value.Field5 = vmValue.Caption = refValue;
				                                        // The record is read without a null check here. This
				                                        // item's CreateNewDocValue does check it and falls
				                                        // back to "" when _documentPersonal is null.
				                                        vmValue.Caption = vm._documentPersonal.BirthCity;
				                                    },
				                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
				                                                                       {
				                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                           DocumentFieldId = field.Id,
				                                                                           DocumentFieldField = field,
				                                                                           DocumentId = vm._data.Id,
				                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                       },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_6,
				                                GetValues = (field, vm) =>
				                                    {
				                                        // The parsed code is turned back into text with
				                                        // ToString, so a LastNameBirthCode of " 07" reaches
				                                        // getContainerId as "7". The container id it returns
				                                        // goes through Convert.ToInt32 before
				                                        // LoadDocFieldContainer. The template id comes from
				                                        // vm._data.DocumentType for the lookup and from
				                                        // vm.DocumentType for the load.
				                                        int code;
				                                        // A LastNameBirthCode that is not an integer yields
				                                        // null, which FillViewModel turns into an empty
				                                        // choice list.
				                                        return int.TryParse(vm._documentPersonal.LastNameBirthCode, out code)
				                                                   ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
				                                                       Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId,
				                                                                                         code.ToString(), field)),
				                                                       vm.DocumentType.DocumentTemplateId)
				                                                   : null;
				                                    },
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The key is "<store value>_<birth code>", matching
				                                    // the "_"-joined keys used elsewhere.
				                                    if (vm._documentPersonal != null)
				                                        vmValue.Value.SelectedValue = string.Format("{0}_{1}",
				                                                                                    vm.getStoreValueForContainer(
				                                                                                        Mastercodes.
				                                                                                            iQRYF1_6,
				                                                                                        vm._documentPersonal.
				                                                                                            LastNameBirthCode),
				                                                                                    vm._documentPersonal.
				                                                                                        LastNameBirthCode);
				                                }
				                                           ,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_7,
				                                GetValues = (field, vm) => SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(7, 2),
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The resident flag picks the stored value for "1"
				                                    // or "0" and appends that same digit after "_".
				                                    if (vm._documentPersonal != null)
				                                        vmValue.Value.SelectedValue =
				                                            vm._documentPersonal.IsResident ?
				                                                vmValue.Value.SelectedValue = string.Format("{0}_{1}",
				                                                                                            vm.
				                                                                                                getStoreValueForContainer(
				                                                                                                    Mastercodes.
				                                                                                                        iQRYF1_7,
				                                                                                                    "1"), 1) :
				                                                                              string.Format("{0}_{1}",
				                                                                                            vm.
				                                                                                                getStoreValueForContainer(
				                                                                                                    Mastercodes.
				                                                                                                        iQRYF1_7,
				                                                                                                    "0"), 0);
				                                },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_8,
				                                GetValues = (field, vm) => SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(8, 2),
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // With no record the selection is left as it was.
				                                    // Otherwise IsHomeCareRequested picks the stored
				                                    // value for key "1" or "0" from the same container
				                                    // lookup as iQRYF1_7.
				                                    if (vm._documentPersonal != null)
				                                    {
				                                        // Unlike iQRYF1_7, the key here has no "_<digit>"
				                                        // suffix.
				                                        vmValue.Value.SelectedValue = vm._documentPersonal.IsHomeCareRequested
				                                                                          ? vm.getStoreValueForContainer(
				                                                                              Mastercodes.
				                                                                                  iQRYF1_8, "1")
				                                                                          : vm.
				                                                                                getStoreValueForContainer(
				                                                                                    Mastercodes.
				                                                                                        iQRYF1_8,
				                                                                                    "0");
				                                    }
				                                },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_9,
				                                GetValues = (field, vm) => vm._fieldValuesShort.Country,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Field9 gets refValue; the caption is then set to
				                                    // the record's Country.
				                                    vm.F1Value.Field9 = vmValue.Caption = refValue;
				                                    // The caption then shows the record's Country; a
				                                    // null record throws here even though
				                                    // CreateNewDocValue tolerates one.
				                                    vmValue.Caption = vm._documentPersonal.Country;
				                                },
				                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
				                                                                       {
				                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                           DocumentFieldId = field.Id,
				                                                                           DocumentFieldField = field,
				                                                                           DocumentId = vm._data.Id,
				                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                       },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_10,
				                                GetValues = (field, vm) => vm._fieldValuesShort.City,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Field10 stores refValue, as Field1 to Field9 do.
				                                    vm.F1Value.Field10 = refValue;
				                                    // Street goes to both Text and Caption in one
				                                    // chained assignment, so the editable text and the
				                                    // caption match. The Field11 and Field13 items set
				                                    // only the caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Street;
				                                },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_11,
				                                GetValues = (field, vm) => vm._fieldValuesShort.City,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Field11 stores refValue, and the choices are the
				                                    // shared City list.
				                                    vm.F1Value.Field11 = refValue;
				                                    // Only the caption gets HouseNr; Text keeps whatever
				                                    // it held.
				                                    vmValue.Caption = vm._documentPersonal.HouseNr;
				                                },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_12,
				                                GetValues = (field, vm) => vm._fieldValuesShort.City,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
												  // This item ignores refValue and writes no F1Value
												  // field. It only shows HouseNrAddition as the
												  // caption.
												  vmValue.Caption = vm._documentPersonal.HouseNrAddition;
				                                },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_13,
				                                GetValues = (field, vm) => vm._fieldValuesShort.City,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Field13 stores refValue.
				                                        vm.F1Value.Field13 = refValue;
				                                        // The caption shows Postcode; Text is not set.
				                                        vmValue.Caption = vm._documentPersonal.Postcode;
				                                    },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_14,
				                                GetValues = (field, vm) => vm.Field19,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Only the first separator-delimited part of
				                                    // refValue is tested, case-sensitively, against
				                                    // "True". That gives "Visible" or "Collapsed" as
				                                    // text.
				                                    vm.F1Value.Field14YesNo = (refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[0].Trim() == "True" ? Visibility.Visible : Visibility.Collapsed).ToString();
				                                    // Drops the first character of refValue; an empty
				                                    // refValue throws here.
				                                    vm.F1Value.Field14OrgaName = refValue.Substring(1);
				                                },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_15,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => 
															   vmValue.Value.SelectedValue = bool.Parse(refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[0]).ToString(),
				                            },
				                        new Item {
													 FieldId = Mastercodes.iQRYF1_16,
													 GetValues = (field, vm) => null,
													 SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Custodian,
				                        },
				                        new Item
				                            {
											FieldId = Mastercodes.iQRYF1_16_1,
											GetValues = (field, vm) => null,
											SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.CustodianEmail,
												},
				                        new Item
				                            {
											FieldId = Mastercodes.iQRYF1_16_2,
											GetValues = (field, vm) => null,
											SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.CustodianFax
				                            },
				                        new Item
				                            {
											FieldId = Mastercodes.iQRYF1_16_3,
											GetValues = (field, vm) => null,
											SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.CustodianTelephone,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_17,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PhoneMobile,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_18,
				                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PhoneEmail,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_19,
				                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PhoneFax,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_20,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PhoneCallerHome,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_21,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PhoneFix,
				                            },
				                        new Item
				                            {
													FieldId = Mastercodes.iQRYF1_22,
													GetValues = (field, vm) => null,
													SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.WorkTelephone,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_23,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PhoneWorkEmployee,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_24,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.MaritalStatusText,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_25,
				                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.BirthCity,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_26,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Country,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_27,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.SocialInsuranceNumber,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_28,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.NationalResidentialNumber,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_29,
				                                GetValues = (field, vm) => vm._fieldValuesShort.LanguageCodes,
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue =
				                                           vmValue.Caption = vm._documentPersonal.LanguageCode,
				                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
				                                                                       {
				                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                           DocumentFieldId = field.Id,
				                                                                           DocumentFieldField = field,
				                                                                           DocumentId = vm._data.Id,
				                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                       },
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_31_1,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_31_2,
				                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfResidence,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_31_3,
				                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService,
												SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty,
				                            },
											new Item
													{
														FieldId = Mastercodes.iQRYF1_32,
														GetValues = (field, vm) => new ObservableList<DocumentFieldValue>{new DocumentFieldValue{DocumentFieldId = Mastercodes.iQRYF1_32, UniqueName = vm._data.Patient.Organisation.UniqueName, DocumentFieldField = field}},
                                                        SetValue = (vmValue, vm, refValue) => {
                                                                // Field32 and the caption both receive refValue. The
                                                                // single choice built by GetValues carries only the
                                                                // organisation's UniqueName, and FillViewModel keys
                                                                // choices by ID and labels them by VALUE1, neither
                                                                // of which that lambda sets.
                                                                vm.F1Value.Field32 =vmValue.Caption = refValue;
                                                },
													},
											new Item
													{
														FieldId = Mastercodes.iQRYF1_31_4,
														GetValues = (field, vm) => null,
                                                        SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty,
													},
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_33,
				                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) =>
                                                    {
                                                        // Field33 stores refValue before the caption is
                                                        // looked up.
                                                        vm.F1Value.Field33 = refValue;
                                                        // The caption goes through vm._data.DocumentPersonal
                                                        // rather than _documentPersonal.
                                                        // IntermediaryForPerson must be non-null, or this
                                                        // setter throws NullReferenceException after Field33
                                                        // has already been written.
                                                        vmValue.Caption = vm._data.DocumentPersonal.IntermediaryForPerson.AllFullNames;
                                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_34,
				                                GetValues = (field, vm) => new ObservableList<DocumentFieldValue>(),
				                                SetValue = (vmValue, vm, refValue) => vm.F1Value.Field34 = refValue,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_35,
				                                GetValues = (field, vm) =>
                                                    vm._data.DocumentType.NextFlexFormMajorVersion == null ||
                                                        vm._data.DocumentType.NextFlexFormMajorVersion == -1
										  ? new ObservableList<DocumentFieldValue>()
                                                                : SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
                                                                  Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId),

				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                         (!vm._documentPersonal.IsUsingLiftingPotsAndPans ? "False" : "True") + Mastercodes.STORE_VALUE_SEPARATOR +
				                                                                         ((Int32)vm._documentPersonal.SocialCivility).ToString()
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_36,
				                                GetValues = (field, vm) =>vm._data.DocumentType.NextFlexFormMajorVersion == -1
					                                                          ? new ObservableList<DocumentFieldValue>()
					                                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
					                                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
								                                                             Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
					                                                                  : null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                         (vm._documentPersonal.IsEssentialNeedsMet ? "true" : "false") + Mastercodes.STORE_VALUE_SEPARATOR + vm._documentPersonal.SocialCivility
				                            },
				                        new Item {
				                                FieldId = Mastercodes.iQRYF1_37_1,
				                                GetValues = (field,vm) => null, 
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty,
				                        },
				                        new Item {
				                                FieldId = Mastercodes.iQRYF1_37_2,
				                                GetValues = (field,vm) => null, 
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty,
				                        },
				                        new Item {
				                                FieldId = Mastercodes.iQRYF1_37_3,
				                                GetValues = (field,vm) => null, 
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty,
				                        },
				                        new Item {
												FieldId = Mastercodes.iQRYF1_38,
												GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
                                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                         (vm._documentPersonal.IsEssentialNeedsMetFromDifferentIncome ? "true" : "false") + Mastercodes.STORE_VALUE_SEPARATOR + vm._documentPersonal.SocialCivility
				                        },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_40,
				                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
								                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                         (vm._documentPersonal.IsPartnerPaperAssessmentNecessary ? "true" : "false") + Mastercodes.STORE_VALUE_SEPARATOR + vm._documentPersonal.SocialCivility
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_43,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.FamilyPart,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_44,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.IncomeInformation,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_45_0,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ClientRequestTheologianIntermediaryId
				                        },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_45_1,
				                                GetValues = (field, vm) => vm._fieldValuesShort.ClientRequestTheologianPlace,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientRequestTheologianPlace
				                        },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_45_2,
				                                GetValues = (field, vm) => vm._fieldValuesShort.ClientRequestTheologianCurator,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientRequestTheologianCurator
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_45_3,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Custodian
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_45_4,
				                                GetValues = (field, vm) => vm._fieldValuesShort.ClientRequestTheologianLegalAct,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientRequestTheologianLegalAct
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_45_5,
				                                GetValues = (field, vm) => vm._fieldValuesShort.ClientRequestTheologianCriterion,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientRequestTheologianCriterion
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_46,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = (refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[0].Trim() == "True" ? Visibility.Visible : Visibility.Collapsed).ToString()
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_47,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = (refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[0].Trim() == "True" ? Visibility.Visible : Visibility.Collapsed).ToString()
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_49,
				                                CreateNewDocValue = (field, vm) =>
				                                    {
				                                        // Unlike the other seeders, this one builds the
				                                        // value step by step. It also writes to F1Value as a
				                                        // side effect.
				                                        var dfpCanvas = new DocumentFieldValue();
				                                        // Without a record, Title and VALUE1 keep the
				                                        // defaults of a new DocumentFieldValue instead of
				                                        // the "" used by the other seeders.
				                                        if (vm._documentPersonal != null)
				                                        {
				                                            // Title and VALUE1 both take the record's LastName.
				                                            dfpCanvas.Title = vm._documentPersonal.LastName;
				                                            dfpCanvas.VALUE1 = vm._documentPersonal.LastName;
				                                        }
				                                        // DocumentFieldId and DocumentFieldField come from
				                                        // the field passed in, whether or not a record
				                                        // exists.
				                                        dfpCanvas.DocumentFieldId = field.Id;
				                                        dfpCanvas.DocumentFieldField = field;
				                                        // DocumentId ties the value to the document being
				                                        // edited. Field49Value below needs a non-null
				                                        // SocialDemarcationValuesF3, since FirstOrDefault
				                                        // throws ArgumentNullException on null. A first
				                                        // entry of another type becomes null through the as
				                                        // cast, and ?. then leaves Field49Value null.
				                                        dfpCanvas.DocumentId = vm._data.Id;
				                                        // The first entry of SocialDemarcationValuesF3 gives
				                                        // the value; an empty list leaves it null.
				                                        vm.F1Value.Field49Value = (vm.SocialDemarcationValuesF3.FirstOrDefault() as SocialDemarcationValuesF3)?.LastName;
				                                        // The returned value does not depend on
				                                        // Field49Value; only the view model carries that
				                                        // result.
				                                        return dfpCanvas;
				                                    },
				                                GetValues = (field,vm) => vm.SocialDemarcationValuesF3,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedIndex = 0,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_49_1,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = (refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[0].Trim() == "True" ? Visibility.Visible : Visibility.Collapsed).ToString()
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_50,
				                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          :  SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId),
								                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                         (vm._documentPersonal.IsEssentialNeedsMetWithModules ? "true" : "false") + Mastercodes.STORE_VALUE_SEPARATOR + vm._documentPersonal.SocialCivility
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_51,
				                                GetValues = (field, vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
								                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty,
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_52,
				                                GetValues = (field, vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
								                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                         (vm._documentPersonal.IsIncreasedFamilyHelpNecessary ? "true" : "false") + Mastercodes.STORE_VALUE_SEPARATOR + vm._documentPersonal.SocialCivility
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_53,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.FamilyPart
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_54,
                                                GetValues = (field, vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty
				                            },
				                        new Item
				                            {
											FieldId = Mastercodes.iQRYF1_55,
											GetValues = (field, vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          :  SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId),
											SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = string.Empty
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_56,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.FamilyPart
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_57,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.FamilyPart
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_58,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.LivingSituationFamilyId
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_59,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.LivingSituationFamilyDescription
				                            },
				                        new Item
				                            {
												FieldId = Mastercodes.iQRYF1_60,
												GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.LivingSituationFamilyId_40
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_61,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.LivingSituationFamilyDescription_40
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_62,
				                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
				                                                                       {
				                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                           DocumentFieldId = field.Id,
				                                                                           DocumentFieldField = field,
				                                                                           DocumentId = vm._data.Id,
				                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                       },
				                                GetValues = (field,vm) => vm._fieldValuesShort.CareGiver,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.CareGiverRelativeName
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_63,
				                                GetValues = (field,vm) => vm._fieldValuesShort.Relationship,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.CareGiverRelation
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_64_2,
                                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientDescriptionInfo
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_64_3,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientDescriptionInfo
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_64_4,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientDescriptionInfo
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_64_5,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientDescriptionInfo
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_64_6,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientDescriptionInfo
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_64_7,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ClientDescriptionInfo
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_65,
                                                GetValues = (field, vm) => vm._fieldValuesShort.CareGiver2,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.CareGiverRelativeName
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_66,
				                                GetValues = (field,vm) => vm._fieldValuesShort.Relationship,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.CareGiverRelation
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_67,
                                                GetValues = (field, vm) => vm._fieldValuesShort.GOW_67,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ClientDescriptionGowId
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_67_1,
				                                GetValues = (field, vm) => vm._fieldValuesShort.GOW_67_1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ClientDescriptionGowWayOfCommunicationId
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_68,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm.Visibility49_1[0] ?? "False"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_69,
                                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm.Visibility49_1[1] ?? "False"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_69_1,
				                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm.Visibility49_1[2] ?? "False"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_12_2,
				                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm.Visibility49_1[3] ?? "False"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_70,
                                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm.Visibility49_1[4] ?? "False"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_71,
				                                GetValues = (field, vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.InsuranceTypeId_40.ToString(CultureInfo.InvariantCulture)
                                },
				                        new Item
				                            {
											
                                                FieldId = Mastercodes.iQRYF1_72,
                                                GetValues = (field, vm) => null,
			                                    SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = (refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[0].Trim() == "True" ? Visibility.Visible : Visibility.Collapsed).ToString()
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_73,
				                                GetValues = (field,vm) => null,
															SetValue = (vmValue, vm, refValue) =>
															{
																// Without a record the whole setter is skipped, so
																// SelectedValue, Caption and
																// CurrentSocialDemarcationF3 keep their previous
																// values.
																if (vm._documentPersonal != null)
																{
																	// IsSelfDetermination gives lowercase "true" or
																	// "false" to both SelectedValue and Caption. Only
																	// the caption is replaced further down, so
																	// SelectedValue keeps this text.
																	vmValue.Value.SelectedValue = vmValue.Caption = (vm._documentPersonal != null) && vm._documentPersonal.IsSelfDetermination ? "true" : "false";
                                                                    // A null list leaves CurrentSocialDemarcationF3
                                                                    // unchanged; the caption is still rebuilt below.
                                                                    if (vm.SocialDemarcationValuesF3 != null)
																	{
																		// When no entry's UID matches, FirstOrDefault
																		// returns the default, and IndexOf gives -1 unless
																		// the list holds that default itself. For example,
																		// UIDs [a, b] with record UID b give index 1, and
																		// CurrentSocialDemarcationF3 becomes that entry's ID
																		// through Convert.ToInt32.
																		int index = vm.SocialDemarcationValuesF3.IndexOf(vm.SocialDemarcationValuesF3.FirstOrDefault(x => x.UID == vm._documentPersonal.SocialDemarcationUid));
																		// -2 marks that no entry matches the record's
																		// SocialDemarcationUid.
																		vm.CurrentSocialDemarcationF3 = index >= 0 ? Convert.ToInt32(vm.SocialDemarcationValuesF3.ElementAt(index).ID): -2;
																	}
																	// The caption is overwritten with "uid | last |
																	// first" after the true/false value has been set.
																	vmValue.Caption = string.Format("{0} | {1} | {2}", vm._documentPersonal.SocialDemarcationUid, vm._documentPersonal.SocialDemarcationLastName, vm._documentPersonal.SocialDemarcationFirstName);
																}
				                            }
				                        },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_74,
				                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1 ||  
							                                              vm._data.DocumentType.NextFlexFormMajorVersion == null
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          :  SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId),
								                                SetValue = (vmValue, vm, refValue) =>
															{
																// IsAPSnoxydeRequired decides SelectedValue, which
																// keeps "true" or "false" while the caption is
																// replaced below. string.Format prints a null
																// argument as empty text, so a missing value leaves
																// two adjacent spaces in the caption.
																vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.IsAPSnoxydeRequired ? "true" : "false";
                                                                // Replaces the true/false caption with six
                                                                // space-separated accommodation values.
                                                                vmValue.Caption = string.Format(@"{0} {1} {2} {3} {4} {5}", vm._documentPersonal.AccommodationIsRequiredFromDate
																	, vm.CurrentAccommodationRequired
																	, vm._documentPersonal.AccommodationTypeFromDate
																	, vm._documentPersonal.AccommodationIsRequestedFromDate
																	, vm.CurrentAccommodationRequested
																	, vm.CurrentAccommodationSaplingTypeRequested);
				                            }
				                        },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_76,
				                                GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Sets the selection to "REQUIRED" before the text
				                                        // and caption are filled from the record.
				                                        vmValue.Value.SelectedValue = "REQUIRED";
				                                        // The selection keeps "REQUIRED" while Text and
				                                        // Caption take NamesForAPS. The choices come from
				                                        // ContainerId1, like the first item.
				                                        vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.NamesForAPS;
				                                    },
				                            },
				                        new Item
				                            {
											FieldId = Mastercodes.iQRYF1_77,
											GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm.F1Value.Field77Visibility = (refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[0].Trim() == "True" ? Visibility.Visible : Visibility.Collapsed).ToString()
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_78,
				                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
				                                                                       {
				                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                           DocumentFieldId = field.Id,
				                                                                           DocumentFieldField = field,
				                                                                           DocumentId = vm._data.Id,
				                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
				                                                                       },
				                                GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.Text = vmValue.Caption =
				                                                                vm.tmpValues[1] =
				                                                                vm._documentPersonal.DiagnosisOfProfessional
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_79,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
				                                GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.Text = vmValue.Caption =
				                                                                vm._documentPersonal.ProfessionalName
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_1,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_2,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_3,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_4,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_5,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_6,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_7,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_8,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_9,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_10,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_11,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_12,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_13,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_80_14,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.AnnotationAboutTheIndication
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_81,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.CurrentResidentialStatus
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_82,
                                                CreateNewDocValue = (field, vm) => null,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.EvaluationOfRecentResidence
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_83,
				                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          :  SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId),
								                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.InsuranceTypeId_40.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_84,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ResidentialStatusDesire
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_85,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.VolunteerTheAdmission
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_86,
                                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.IsRessourceIndicationNeeded ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_87,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.VolunteerTheAdmission
				                            },
				                        new Item
				                            {
											FieldId = Mastercodes.iQRYF1_88,
											GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
											SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.IsAwaitandNeedofCare ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_89,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.VolunteerTheAdmission
				                            },
				                        new Item
				                            {
							FieldId = Mastercodes.iQRYF1_90,
							GetValues = (field,vm) =>vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
							SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.NextOfKinIsAlreadyInHome ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_91,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.EvaluationOfDemand
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_92,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.SocialDemarcationUid
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_93,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.GetSocialDemarcationName()
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_94,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
				                                GetValues = (field, vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1 ||  
							                                              vm._data.DocumentType.NextFlexFormMajorVersion == null
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId),
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.InsuranceTypeId_40.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_95,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
				                                GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.InsuranceCompanyPatientName
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_96,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
				                                GetValues = (field,vm) => vm._fieldValuesShort.NumbersOfDocumentTypes,
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue = vmValue.Caption = vm.PIDSelectedCString
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_97_0,
                                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
                                                                              ? new ObservableList<DocumentFieldValue>()
                                                                              : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
                                                                                    ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
                                                                                                                 Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
                                                                                      : null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm.PayerSelectedCString
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_97_1,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
				                                GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PayerMailingAddressName
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_97_2,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PayerNumberPlusAdditive
				                            },
				                        new Item
				                            {
											FieldId = Mastercodes.iQRYF1_97_3,
											GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PayerCity
				                            },
				                        new Item
				                            {
											FieldId = Mastercodes.iQRYF1_97_4,
											GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.PayerPostcode
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_98,
                                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
                                                                              ? new ObservableList<DocumentFieldValue>()
                                                                              : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
                                                                                    ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
                                                                                                                 Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
                                                                                      : null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.IsTheClientDementia ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_99,
                                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
                                                                              ? new ObservableList<DocumentFieldValue>()
                                                                              : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
                                                                                    ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
                                                                                                                 Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
                                                                                      : null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.CareForDifficultToManageCustomers ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_100,
                                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
                                                                              ? new ObservableList<DocumentFieldValue>()
                                                                              : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
                                                                                    ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
                                                                                                                 Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
                                                                                      : null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.HasAreaOfTensionTowardsSocial ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_101,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.DescriptionOfPerceptualDisabilities
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_102,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
				                                GetValues = (field,vm) => vm._fieldValuesShort.EducationalGoals101,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.EducationalGoalAchievementId
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_103,
                                                GetValues = (field, vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
                                                                              ? new ObservableList<DocumentFieldValue>()
                                                                              : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
                                                                                    ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
                                                                                                                 Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId, vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
                                                                                      : null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ObligatedByRelatedProfessionalGroup ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_104,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ProfessionalAccountability
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_105,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = 
                                                                       vmValue.Caption = vm._documentPersonal.ProfessionalAccountabilityDescription
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_106,
                                                GetValues = (field,vm) => vm._fieldValuesShort.ExPflege2011_Pflegestufe,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ExPflege2011GradCode
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_107,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Each approval item also passes refValue to
				                                        // AddedInModelForApproved.
				                                        vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                      (vm._documentPersonal.ExPflege2011IsApprovedAt107) ? "true" : "false";
				                                        // refValue is handed to AddedInModelForApproved only
				                                        // after SelectedValue and Caption are set. Each item
				                                        // here that calls it, up to 120_14, uses this order;
				                                        // the 139_x items do the reverse.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_108,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // ExPflege2011AssignAtRequestCentre is shown as
				                                        // lowercase "true" or "false", the same text form as
				                                        // 107.
				                                        vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                      (vm._documentPersonal.ExPflege2011AssignAtRequestCentre)
				                                                                          ? "true"
				                                                                          : "false";
				                                        // As in 107, registration follows the value.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_108_1,
				                                GetValues = (field,vm) => vm._fieldValuesShort.AssessmentConditionsAt108_1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // The numeric id becomes text with the invariant
				                                        // culture, so 12 becomes "12" and a negative value
				                                        // uses "-" whatever the user's culture. The choices
				                                        // come from AssessmentConditionsAt108_1 in
				                                        // _fieldValuesShort.
				                                        vmValue.Value.SelectedValue =
				                                        vmValue.Caption = vm._documentPersonal.ExPflege2011AssessmentConditionsId_108_1.ToString(CultureInfo.InvariantCulture);
				                                        // refValue is passed to AddedInModelForApproved
				                                        // after the id is shown.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_108_2,
				                                GetValues = (field,vm) => vm._fieldValuesShort.AssessmentConditionsAt108_2,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Same pattern as 108_1, for
				                                        // ExPflege2011AssessmentConditionsId_108_2 with
				                                        // choices from AssessmentConditionsAt108_2.
				                                        vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                      vm._documentPersonal.ExPflege2011AssessmentConditionsId_108_2.ToString(
				                                                                          CultureInfo.InvariantCulture);
				                                        // Registration follows the value, as in 108_1.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_109,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // IsVerwirrungNwPDemenzDiagnose drives SelectedValue
				                                        // and Caption as lowercase text. No choice list is
				                                        // supplied.
				                                        vmValue.Value.SelectedValue =
				                                            vmValue.Caption = (vm._documentPersonal.IsVerwirrungNwPDemenzDiagnose) ? "true" : "false";
				                                        // refValue is registered after the flag is shown.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_110,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // IsFSeDiagnoseSchizophrenieSchizoaffektiv maps to
				                                        // "true" or "false" in both SelectedValue and
				                                        // Caption.
				                                        vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                      (vm._documentPersonal.IsFSeDiagnoseSchizophrenieSchizoaffektiv) ? "true" : "false";
				                                        // Registration again comes after the value.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_111,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Hint111 is copied as is, so any text, not only
				                                        // "true" or "false", can become the selection.
				                                        // Visibility.Visible.ToString() is "Visible", the
				                                        // same text the 114 and 115 items compare with.
				                                        vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Hint111;
				                                        // Visibility114 is set from Hint111 being exactly
				                                        // "true". The iQRYF1_114 and 115 items read it, so
				                                        // they see the value set by the latest 111 fill.
				                                        vm.Visibility114 = vm._documentPersonal.Hint111 == "true" ? "Visible" : "Collapsed";
				                                        // Registration comes after Visibility114 is updated,
				                                        // so both are in place when AddedInModelForApproved
				                                        // runs.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_111_1,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // ExPflege2011Was111_1IsChecked becomes lowercase
				                                    // "true" or "false".
				                                    vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                  (vm._documentPersonal.ExPflege2011Was111_1IsChecked) ? "true" : "false";
				                                    // refValue is registered after the check state is
				                                    // shown.
				                                    vm.AddedInModelForApproved(refValue);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_111_2,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // ExPflege2011Was111_2IsChecked follows the same
				                                        // mapping as 111_1.
				                                        vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                      (vm._documentPersonal.ExPflege2011Was111_2IsChecked) ? "true" : "false";
				                                        // Registration follows, as for 111_1.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_112,
                                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Hint112 is copied unchanged, like Hint111, but no
				                                    // visibility member depends on it.
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Hint112;
				                                    // refValue is registered after the hint is shown.
				                                    vm.AddedInModelForApproved(refValue);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_113,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // IsVerwirrungUndAuslaufsymptone maps to lowercase
				                                        // "true" or "false".
				                                        vmValue.Value.SelectedValue =
				                                            vmValue.Caption = (vm._documentPersonal.IsVerwirrungUndAuslaufsymptone) ? "true" : "false";
				                                        // Registration follows the value.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_114,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is114VonPatientUnerwuenscht && vm.Visibility114 == Visibility.Visible.ToString()) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_115,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is111_1 ||
				                                                                                           vm._documentPersonal.Is111_2 ||
                                                                                                           refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[1].Trim() == "False" ||
				                                                                                           vm.Visibility114 == Visibility.Visible.ToString()) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_116,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // IsWeitereIndikationGemaess115Angabe maps to "true"
				                                        // or "false". The 114 and 115 items between 113 and
				                                        // this one do not register refValue.
				                                        vmValue.Value.SelectedValue =
				                                            vmValue.Caption = (vm._documentPersonal.IsWeitereIndikationGemaess115Angabe) ? "true" : "false";
				                                        // refValue is registered after the value, as in the
				                                        // items from 107 on.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_117,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is116Empfehlung3) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_117_1,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.IsFrageAusfuehrung117A) ? "true" : "false"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_117_2,
													GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.IsFrageVerstaendnis117B) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_118,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[0] == "ordered") ? "true" : "false"
				                            },
				                        new Item
				                            {
												FieldId = Mastercodes.iQRYF1_119,
												GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (refValue.Split(Mastercodes.STORE_VALUE_SEPARATOR)[0] == "oriented") ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.IsNormalFrequencyTransport) ? "true" : "false"
				                            },
				                        new Item
				                            {
												FieldId = Mastercodes.iQRYF1_120_1,
												GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.IsFrequencyOfOtherWiseVehicle) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120_2,
                                                GetValues = (field, vm) => vm._fieldValuesShort.GOW120_2,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           vm._documentPersonal.AccompanyingPersonId120_2.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120_3,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.AssistivePersonal) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120_4,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is120Falls) ? "true" : "false"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_120_5,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
                                                                                           (vm._documentPersonal.Is120Helferstellung) ? "true" : "false"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_120_6,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is120HelferstellungSpecial
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_120_7,
                                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
                                                                                           (vm._documentPersonal.Is120WithMechanicalAids) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120_8,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is120OrientationOrCommunicationProblems) ? "true" : "false"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_120_9,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is120OrientationOrCommunicationProblemsSpecial
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120_10,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is120PatientGroupI) ? "true" : "false"
				                            },
				                        new Item
				                            {
												FieldId = Mastercodes.iQRYF1_120_11,
												GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is120PatientGroupII) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120_12,
                                                GetValues = (field, vm) => null,
                                                SetValue =
                                                    (vmValue, vm, refValue) =>
                                                    vmValue.Value.SelectedValue = vmValue.Caption = (vm._documentPersonal.Is120PatientGroupIII) ? "true" : "false"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_120_13,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Among the 120_x items, only 120_13 and 120_14 also
				                                        // pass refValue to AddedInModelForApproved.
				                                        vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                      (vm._documentPersonal.Is120PatientGroupIV) ? "true" : "false";
				                                        // Registration follows the Is120PatientGroupIV
				                                        // value.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_120_14,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Is120PatientGroup5pX maps to lowercase "true" or
				                                        // "false".
				                                        vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                      (vm._documentPersonal.Is120PatientGroup5pX) ? "true" : "false";
				                                        // Registration again follows the value; 120_15 after
				                                        // it does not register.
				                                        vm.AddedInModelForApproved(refValue);
				                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_120_15,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is120PatientGroup5pY) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120_16,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is120PatientGroup6) ? "true" : "false"
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120_17,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is120PatientIrregularTransport) ? "true" : "false"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_120_18,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption =
				                                                                                           vm._documentPersonal.Is120PatientIrregularTransportSpecial
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_120_19,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is120FrequentOrRecurringOutpatientRadiation) ? "true" : "false"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_120_20,
				                                GetValues = (field, vm) => vm._fieldValuesShort.GOW120_20,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           vm._documentPersonal.AccompanyingPersonId120_20.ToString(
				                                                                                               CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_122,
				                                GetValues = (field, vm) => vm._fieldValuesShort.GOW120_2,
												SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           vm._documentPersonal.VehicleIsBasedStationedThereAndRetrunId122.
				                                                                                               ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_123,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
                                                                                           vm._documentPersonal.VehicleIsBasedStationedThereAndRetrunUID123.ToString()
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_124,
				                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           vm._documentPersonal.VehilceIsAssignedToTheResponsibleToneId124.
				                                                                                               ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_125,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfResidence,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption =
				                                                                                           vm._documentPersonal.Is125CityOfIllnessStart
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_126,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfResidence,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption =
				                                                                                           vm._documentPersonal.Is126CityOfTreatment
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_127,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           (vm._documentPersonal.Is127) ? "true" : "false"
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_128,
				                                GetValues = (field, vm) => null,
												SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption =
				                                                                                           vmValue.Caption = vm._documentPersonal.Is128
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_129,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Is129 fills both Text and Caption.
				                                        vmValue.Value.Text = vmValue.Caption =
				                                                             vm._documentPersonal.Is129;
				                                        // ExShortInfo129 keeps this text for the 130 item,
				                                        // whose setter reads its Length. A null Is129
				                                        // therefore makes that later 130 call throw
				                                        // NullReferenceException.
				                                        vm.ExShortInfo129 = vm._documentPersonal.Is129;
				                                    }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_130,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // Reads ExShortInfo129 as written by the iQRYF1_129
				                                        // item. Any non-empty text hides field 131; empty
				                                        // text shows it.
				                                        vm.Visibility131 = vm.ExShortInfo129.Length > 0 ? Visibility.Collapsed.ToString() : Visibility.Visible.ToString();
				                                        // The same decision is kept as an enum in
				                                        // Visibility131Eng and as text in Visibility131. For
				                                        // example, ExShortInfo129 "x" gives Collapsed in
				                                        // both, and "" gives Visible.
				                                        vm.Visibility131Eng = vm.ExShortInfo129.Length > 0 ? Visibility.Collapsed : Visibility.Visible;
				                                        // The caption is set before the text here; the
				                                        // result is the same either way.
				                                        vmValue.Caption = vmValue.Value.Text = vm._documentPersonal.Is130;
				                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_131,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Caption = vmValue.Value.Text = vm._documentPersonal.Is131
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_132,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is132
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_133,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is133
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_1,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // SelectedValue receives Is134_1 and the chained
				                                        // assignment passes the same string to Caption, so
				                                        // both always match.
				                                        vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_1;
				                                        // Raises a change for SumOfSelfPayment so the total
				                                        // is recalculated after each 134 value.
				                                        vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                    }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_134_2,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_2 fills SelectedValue and Caption the same
				                                    // way.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_2;
				                                    // SumOfSelfPayment is raised after each of the
				                                    // eighteen 134 items, so the total is re-read
				                                    // whichever of them is filled last.
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_134_3,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_3 feeds the same pair of members.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_3;
				                                    // The current SumOfSelfPayment value is passed along
				                                    // with its name.
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_4,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_4 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_4;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_5,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_5 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_5;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_6,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_6 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_6;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_7,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_7 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_7;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_8,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_8 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_8;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_134_9,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_9 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_9;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_10,
                                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_10 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_10;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_134_11,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_11 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_11;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_12,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_12 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_12;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_13,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_13 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_13;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_14,
                                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) =>
                                                {
				                                    // Is134_14 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_14;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_15,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_15 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_15;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_16,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_16 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_16;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_17,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_17 becomes selection and caption.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_17;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_134_18,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Is134_18 is the last of the 134 values, and the
				                                    // total is raised once more after it.
				                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is134_18;
				                                    vm.UpdateProperty("SumOfSelfPayment", vm.SumOfSelfPayment);
				                                }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_135,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is135
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_136,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is136
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_137,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is137
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_138_1,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is138_1
				                            },
				                        new Item
				                            {
											FieldId = Mastercodes.iQRYF1_138_2,
											GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is138_2
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_1,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Records refValue in the approved list before the
				                                    // field takes the record's value.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    // Is139_1 is read only after AddOrChange has run, so
				                                    // the shown value reflects the record as it stands
				                                    // after that call.
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_1;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_2,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Each 139_x item first records refValue in
				                                    // AddedInModelForApprovedList, then reads its own
				                                    // Is139_n.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    // Is139_2 goes to both SelectedValue and Caption.
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_2;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_3,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_3: record refValue, then show
				                                    // Is139_3.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_3;
				                                }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_139_4,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_4.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_4;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_5,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_5.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_5;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_6,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_6.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_6;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_7,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_7.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_7;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_8,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_8.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_8;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_9,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_9.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_9;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_10,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_10.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_10;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_11,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_11.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_11;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_12,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_12.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_12;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_13,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_13.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_13;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_14,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_14.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_14;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_15,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_15.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_15;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_16,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_16.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_16;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_17,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_17.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_17;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_18,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_18.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_18;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_19,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_19.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_19;
				                                }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_139_20,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_20.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_20;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_21,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_21.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_21;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_22,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_22.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_22;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_23,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_23.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_23;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_24,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_24.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_24;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_25,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_25.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_25;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_26,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_26.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_26;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_27,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_27.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_27;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_28,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_28.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_28;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_29,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_29.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_29;
				                                }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_139_30,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_30.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_30;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_31,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Same order for 139_31.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_31;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_139_32,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // 139_32 is the last of the list items that record
				                                    // refValue before showing their value.
				                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
				                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is139_32;
				                                }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_140,
				                                GetValues = (field, vm) => null,
                                                SetValue = (vmValue, vm, refValue) =>
                                                {
                                                    // SelectedValue and Caption end up as Is140.
                                                    vmValue.Caption = vmValue.Value.SelectedValue = vm._documentPersonal.Is140;
                                                    // Between the two writes of Is140, refValue is
                                                    // recorded in AddedInModelForApprovedList.
                                                    vm.AddedInModelForApprovedList.AddOrChange(refValue);
                                                    // Is140 is read again after AddOrChange, so the
                                                    // final value is whatever the record holds at this
                                                    // point.
                                                    vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is140;
                                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_140_OTHER,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is140_OTHER
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_140_1,
                                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is140_1
                                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_140_2,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is140_2
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_141,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is141YesNo
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_141_1,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141FirstName
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_141_2,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141LastName
				                            },
				                        new Item
				                            {
												FieldId = Mastercodes.iQRYF1_141_3,
												GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141StreetNoBA
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_141_4,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141Postcode
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_141_5,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141Residence
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_142,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is142YesNo
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_142_1,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is142FirstName
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_142_2,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is142LastName
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_142_3,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141StreetNoBA
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_142_4,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141Postcode
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_142_5,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141Residence
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_143,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.Is143YesNo
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_143_1,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is143FirstName
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_143_2,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is143LastName
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_143_3,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141StreetNoBA
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_143_4,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141Postcode
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_143_5,
                                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.Is141Residence
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_1,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // The 151_x text fields are all marked "REQUIRED"
				                                        // before being filled.
				                                        vmValue.Value.SelectedValue = "REQUIRED";
				                                        // ZasZasBezeichnung fills Text and Caption while the
				                                        // selection stays "REQUIRED".
				                                        vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasZasBezeichnung;
				                                    }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_2,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // Like 151_1, the selection is marked before the
				                                    // text is filled.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientFirstname becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientFirstname;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_3,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The same marking precedes the last name.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientLastname becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientLastname;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_4,
                                                GetValues = (field, vm) =>
				                                           vm.SexListItems != null
						                                           ? vm.SexListItems.ToObservableList()
						                                           : SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(151, 22),
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue =
				                                           vm._documentPersonal.ZasPatientSexId > 0
							                           ? vm._documentPersonal.ZasPatientSexId + "_"
							                           : string.Empty
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_5,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                    {
				                                        // 151_5 returns to the REQUIRED pattern after the
				                                        // 151_4 sex selection, which instead sets "<id>_" or
				                                        // empty.
				                                        vmValue.Value.SelectedValue = "REQUIRED";
				                                        // ZasPatientBirthdate is shown as text.
				                                        vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientBirthdate;
				                                    }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_6,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The postcode item is marked REQUIRED first.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientPostcode becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientPostcode;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_7,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The city item is marked REQUIRED first.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientCity becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientCity;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_8,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The street item is marked REQUIRED first.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientStreet becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientStreet;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_9,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The house number item is marked REQUIRED first.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientHouseNr becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientHouseNr;
				                                }
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_151_10,
				                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The staircase item is marked REQUIRED first.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientStaircase becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientStaircase;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_11,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The storey item is marked REQUIRED first.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientStoreyNr becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientStoreyNr;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_12,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The door item is marked REQUIRED first.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientDoorNr becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientDoorNr;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_13,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) =>
				                                {
				                                    // The telephone item is the last one in this
				                                    // REQUIRED run; 151_14 after it uses a state
				                                    // selection instead.
				                                    vmValue.Value.SelectedValue = "REQUIRED";
				                                    // ZasPatientTelephoneNr becomes Text and Caption.
				                                    vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasPatientTelephoneNr;
				                                }
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_14,
                                                GetValues = (field, vm) =>
				                                           vm.StateListItems != null
						                                           ? vm.StateListItems.ToObservableList()
						                                           : SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(151, 23),
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue =
				                                           (vm._documentPersonal.ZasPatientStateId > 0
							                            ? vm._documentPersonal.ZasPatientStateId + "_"
							                            : string.Empty)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_16,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ZasBemerkungAllgemein
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_101,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151101.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_102,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151102.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_103,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151103.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_104,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151104.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_105,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151105.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_106,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151106.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_107,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151107.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_108,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151108.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_109,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151109.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_110,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151110.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_111,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151111.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_112,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151112.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_113,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151113.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_114,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151114.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_115,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151115.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_116,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151116.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_117,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151117.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_118,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151118.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_119,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151119.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_120,
                                                GetValues = (field, vm) => vm._fieldValuesShort.LocationOfService1011,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceOrderOfMaterialLocationId151120.ToString(
				                                            CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_201,
                                                GetValues = (field,vm) => vm._data.DocumentType.NextFlexFormMajorVersion == -1
							                                          ? new ObservableList<DocumentFieldValue>()
							                                          : vm._data.DocumentType.NextFlexFormMajorVersion.HasValue
							                                                ? SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(
											                                      Convert.ToInt32(vm.getContainerId(vm._data.DocumentType.DocumentTemplateId,vm._data.DocumentType.NextFlexFormMajorVersion.ToString(), field)), vm._data.DocumentType.DocumentTemplateId)
							                                                  : null,
								                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceProvisionCase151201Id.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_202,
                                                GetValues = (field, vm) => vm._fieldValuesShort.CareLevel151202,
				                                SetValue = (vmValue, vm, refValue) =>
				                                        vmValue.Value.SelectedValue = vmValue.Caption = vm._documentPersonal.ServiceProvisionCare151202Id.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_203,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ServiceInterval151203
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_204,
                                                GetValues = (field, vm) => vm._fieldValuesShort.ContainerId1,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = vm._documentPersonal.ServiceOrderedUntil151204
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_151_301,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) =>
				                                           vmValue.Value.SelectedValue = string.Empty
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_302,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => SetListItems(vmValue, vm, vmValue.DocField, refValue)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_303,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => SetListItems(vmValue, vm, vmValue.DocField, refValue)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_304,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => SetListItems(vmValue, vm, vmValue.DocField, refValue)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_305,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => SetListItems(vmValue, vm, vmValue.DocField, refValue)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_306,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => SetListItems(vmValue, vm, vmValue.DocField, refValue)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_151_307,
				                                GetValues = (field, vm) => null,
				                                SetValue = (vmValue, vm, refValue) => SetListItems(vmValue, vm, vmValue.DocField, refValue)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_2_1,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
												GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.Evaluation1572_1.ToString()
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_2_2,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
												GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.AwakeEmotional1042_40.ToString()
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_2_3,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
												GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.Evaluation1572_3_3.ToString()
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_2_4,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
												GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.Evaluation1572_4_4.ToString()
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQR_F1_157_4,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
				                                GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.PotentialContactPatientId.ToString()
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_4_1,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
												GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.PotentialPatientDescription
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_5,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
												GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.PotentialOrganisationOfAdmittedPatienId.ToString()
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_157_6,
				                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = 
															vm._documentPersonal.OmissionWarningOfPatientForNotContacted
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_7,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text = vmValue.Caption = 
															vm._documentPersonal.AsessmentOtherStatusDescription
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_03_1,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
												GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.AwakeEmotional157_3_1.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_03_2,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
												GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.AwakeEmotional157_3_2.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_04,
												GetValues = (field,vm) => vm._fieldValuesShort.Evaluation1572,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.Evaluation1572_1.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_4_6,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
												GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.ReferralReason157.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_157_06_2,
                                                CreateNewDocValue = (field, vm) => new DocumentFieldValue
                                                                                       {
                                                                                           Title = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                           DocumentFieldId = field.Id,
                                                                                           DocumentFieldField = field,
                                                                                           DocumentId = vm._data.Id,
                                                                                           VALUE1 = vm._documentPersonal == null ? "" : vm._documentPersonal.LastName,
                                                                                       },
				                                GetValues = (field,vm) => vm._fieldValuesShort.ContainerId1,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.KvCareDegree157.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
				                                FieldId = Mastercodes.iQRYF1_157_07,
				                                GetValues = (field,vm) => null,
                                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.AsessmentOtherStatusDescription
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_158_1,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.SelectedValue = vmValue.Caption = 
															vm._documentPersonal.ClarificationForAbortedCoordinationId.ToString(CultureInfo.InvariantCulture)
				                            },
				                        new Item
				                            {
                                                FieldId = Mastercodes.iQRYF1_158_2,
                                                GetValues = (field,vm) => null,
				                                SetValue = (vmValue, vm, refValue) => vmValue.Value.Text =vmValue.Caption = 
															vm._documentPersonal.OtherReasonForClarification
				                            },
				                    };

			// Every FieldId in the list must be unique. ToDictionary throws on a duplicate key,
			// and here that exception would fail the static constructor, leaving the whole type
			// unusable.
			FieldItems = FieldToVMProperty.ToDictionary(item => item.FieldId);
		}

		/// <summary>
		/// The two dictionaries may be null. FillViewModel then skips visibility and required
		/// handling.
		/// </summary>
		public FM1FieldPropertyMap(ObservableDictionary<string, Visibility> visibleValues,
		                           ObservableDictionary<string, Visibility> requiredValues, FM1EditViewModel viewModel)
		{
			// visibleValues may be null; it is stored as given.
			this.visibleValues = visibleValues;
			// requiredValues may be null as well; FillViewModel needs both to apply either.
			this.requiredValues = requiredValues;
			// This view model is the one later handed to every GetValues delegate.
			this.viewModel = viewModel;
		}

		/// <summary>
		/// Adds the choice list for one form field from its Item, then applies its visibility and
		/// required state. A field with no Item still gets visibility and required state.
		/// </summary>
		public void FillViewModel(ViewModelValue vmValue)
		{
			// item receives the table entry when the field id is known.
			Item item;
			// Field ids missing from the table add no choices but still go on to the visibility
			// and required step below.
			if (FieldItems.TryGetValue(vmValue.FieldId, out item))
			{
				// A missing GetValues delegate, or one returning null, is treated as an empty
				// list. So items declared with "=> null" add no choices and do not throw.
				IEnumerable<DocumentFieldValue> values =
					item.GetValues != null
						? item.GetValues(vmValue.DocField, this.viewModel) ?? new List<DocumentFieldValue>()
						: new List<DocumentFieldValue>();

				// Choices are appended to Values without clearing it first, so calling
				// FillViewModel twice on one vmValue lists each choice twice.
				foreach (DocumentFieldValue val in values)
				{
					// DocumentFieldField is set before GetKey/GetValue run, so every value is tied
					// to the field being filled. This assignment mutates shared values, such as
					// the cached _fieldValuesShort lists, and overwrites their field reference.
					val.DocumentFieldField = vmValue.DocField;
					// Each choice's key is its ID and its display text is VALUE1, taken from the
					// Item defaults.
					vmValue.Value.Values.Add(new KeyValuePair<string, string>(item.GetKey(val), item.GetValue(val)));
				}
			}

			// When either dictionary is missing, both visibility and required are left at their
			// current values.
			if (visibleValues == null || requiredValues == null)
				return;

			// The visibility lookup uses the same field id as the table lookup.
			Visibility visible;
			// Fields absent from the dictionaries keep whatever Visibility/Required they already
			// had.
			if (visibleValues.TryGetValue(vmValue.FieldId, out visible))
				vmValue.Visibility = visible;

			// Required state is applied independently of visibility: a field can be in one
			// dictionary and not the other.
			Visibility required;
			// Only a present key changes Required.
			if (requiredValues.TryGetValue(vmValue.FieldId, out required))
				vmValue.Required = required;
		}

		/// <summary>
		/// Builds the initial stored value for a field of a new document. Field ids with no Item
		/// get an empty DocumentFieldValue.
		/// </summary>
		public static DocumentFieldValue CreateNewDocValue(DocFieldLite docFieldLite, FM1EditViewModel editViewModel)
		{
			// item is set only when the field id is in the table.
			Item item;
			// result stays unassigned until the item's seeder has run.
			DocumentFieldValue result;
			// In FlexFormVersion 3, the two 151_101/151_102 fields get a fresh value with VALUE1
			// "0". This bypasses their Item, which has no CreateNewDocValue.
			if(editViewModel._data.FlexFormVersion == 3 && (docFieldLite.Id == Mastercodes.iQRYF1_151_101 || docFieldLite.Id == Mastercodes.iQRYF1_151_102))
			{
				// DocumentFieldField is built from GetDocumentFieldFieldS for this id, and Title
				// falls back to "" when there is no record.
				return new DocumentFieldValue
				{
					Title = (editViewModel._documentPersonal == null ? "" : editViewModel._documentPersonal.LastName),
					DocumentFieldId = docFieldLite.Id,
					DocumentFieldField = new DocFieldFromPLisql(editViewModel.GetDocumentFieldFieldS(docFieldLite.Id)),
					DocumentId = editViewModel._data.Id,
					VALUE1 = "0"
				};
			}
			// An unknown field id still yields an empty value rather than null, so callers never
			// need a null check.
			if (!FM1FieldPropertyMap.FieldItems.TryGetValue(docFieldLite.Id, out item))
			{
				// This value has no DocumentFieldId, DocumentId or Title set.
				return new DocumentFieldValue();
			}
			// A CreateNewDocValue that returns null, as the 80_x items do, is also replaced by an
			// empty value.
			result = (item.CreateNewDocValue != null)
				         ? (item.CreateNewDocValue(new DocFieldFromPLisql(editViewModel.GetDocumentFieldFieldS(docFieldLite.Id)), editViewModel) ?? new DocumentFieldValue())
				         : new DocumentFieldValue();
			// result is never null here, because of the ?? fallback above.
			return result;
		}

		/// <summary>
		/// Resolves the caption of a 151_30x list item and records the chosen value on the personal
		/// record. It returns the choice list, which SetValue callers discard.
		/// </summary>
		private static ObservableList<DocumentFieldValue> SetListItems(ViewModelValue vmValue, FM1EditViewModel vm,
		                                                               DocumentField field, string refValue)
		{
			// groupId holds the group read from the record for this list number, or -1 when none
			// applies.
			int groupId;
			// i first holds the list number; the else branch below reuses it as the loop counter.
			int i;
			// Holds the text of the record property whose segments are searched for this list
			// number.
			string vmValueValueValue;
			// -1 is kept when the caption is not "---", so the stored key then starts with "-1_".
			groupId = -1;
			// Everything from index 8 of the FieldId must parse as an integer, or int.Parse throws
			// FormatException. The iQRYF1_151_302 to _307 items call this, and that integer is
			// then treated as the list number, expected in the range 3 to 7.
			i = int.Parse((vmValue.FieldId).Substring(8));
			// The caption "---" is the marker that makes this method look up a stored group and
			// load the container list. Any other caption builds the list from getStateValue
			// instead.
			vmValue.Caption = getListItem(refValue);
			// getListItem turns a refValue whose first number is -1 into "---", and only then are
			// the record's segments searched.
			if (vmValue.Caption == "---")
			{
				// Defaults to the 151301 property; cases 3 to 7 switch to their own property.
				vmValueValueValue = vm._documentPersonal.AwakeEmotional151301.ToString();
				// The switch picks which record property holds this list's segments; numbers
				// outside 3 to 7 keep the 151301 value set above.
				switch (i)
				{
					case 3:
						// Only lists 3 to 7 have their own property; list 1 and list 2 use the
						// 151301 default.
						vmValueValueValue = vm._documentPersonal.AdministrationAtAPatient151303.ToString();
						break;
					// List 4 reads AdministrationAtAPatientMedicalProduct151304.
					case 4:
						vmValueValueValue = vm._documentPersonal.AdministrationAtAPatientMedicalProduct151304.ToString();
						break;
					// List 5 reads SelfDeterminedUseOrCompensation151305.
					case 5:
						vmValueValueValue = vm._documentPersonal.SelfDeterminedUseOrCompensation151305.ToString();
						break;
					// List 6 reads TreatmentCoordination151306.
					case 6:
						vmValueValueValue = vm._documentPersonal.TreatmentCoordination151306.ToString();
						break;
					// List 7 reads OrganizationPreparation151307.
					case 7:
						vmValueValueValue = vm._documentPersonal.OrganizationPreparation151307.ToString();
						break;
				}

				// Each stored segment is expected to be "<number><name separator><group>".
				// Segments without exactly two parts are skipped. The first segment whose number
				// equals this field's number decides groupId.
				foreach (var tmpValue in vmValueValueValue.Split(Mastercodes.STORE_VALUE_SEPARATOR))
				{
					// A segment splits into the number half and the group half. For list 3, a
					// segment holding 3 and 37 makes groupId 37.
					var secondArray = tmpValue.Split(Mastercodes.STORE_VALUE_NAME_SEPARATOR_CH);
					// A segment with one part, or with more than two, is ignored.
					if (secondArray.Length == 2)
					{
						// res receives the number half when it parses.
						int res;
						// int.TryParse lets "03" and "3" both match list 3, unlike getStateValue,
						// which compares the text with number.ToString().
						if (int.TryParse(secondArray[0], out res) && res == i)
						{
							// The parse test above only checks the number half. A non-numeric
							// group half makes int.Parse throw here.
							groupId = int.Parse(secondArray[1]);
							// Only the first matching segment counts; later segments for the same
							// number are not read.
							break;
						}
					}
				}

				/* Tmp values:
				 * 680 for  * Categorie 
				 * 206 urine catheter - hardware for use
				 * 12 -  electric nibbler
				 * 2401- self determined use
				 * die zustaendige Abstimmung..
				 * 601 - Treatment Coordination
				 * Vorbereitung Raumlichkeit
				 */

				groupId =
					(i == 3 && groupId == 680 || i == 4 && groupId == 206 || i == 5 && groupId == 12 || i == 5 &&
					 groupId == 2401 || i == 6 && groupId == 601 || i == 7 && groupId == 720)
						? -1
						: groupId;
			}

			// The stored value is keyed as "<groupId>_<FieldId>". When no group is found, or the
			// found group is one of the excluded ones, groupId stays -1, so the key starts with
			// "-1_".
			var val = vm.CreateValueFromNr(field, groupId + "_" + vmValue.FieldId, vmValue.FieldId);
			// The chosen value and the caption are recorded on the record in both branches, before
			// the choice list is built.
			vm._documentPersonal.AddOrChangeSelectedDocForm61(vm.F151FieldValue, val, vmValue.Caption);

			// This empty list is where the non-"---" branch starts; the "---" branch replaces it
			// with the repository result.
			var list = new ObservableList<DocumentFieldValue>();

			// The data for the "---" case comes from container group 19, using the field's numeric
			// suffix as the container number.
			if (vmValue.Caption == "---")
				list = SharedViewModel.StaticViewDataRepository.LoadDocFieldContainer(int.Parse(vmValue.FieldId.Substring(8)), 19);
			else
			{
				// The list has one entry per number from the field's own number up to and
				// including 7. A field numbered 3 gets five entries (3, 4, 5, 6, 7); a number
				// above 7 gives an empty list.
				for (i = int.Parse(vmValue.FieldId.Substring(8)); i <= 7; i++)
					list.Add(vm.CreateValueFromNr(field, getStateValue(i, groupId, vm) + int.Parse(vmValue.FieldId.Substring(8)), vmValue.FieldId));        
			}
			// The SetValue lambdas of the 151_30x items discard this list.
			return list;
		}

		/// <summary>
		/// Returns "&lt;group&gt;_" only if a qualifying segment for this list number exists in the
		/// matching stored property, and "-2_" otherwise.
		/// </summary>
		private static string getStateValue(int number, int groupValue, FM1EditViewModel viewModel)
		{
			// Numbers outside 3 to 7 fall back to the 151301 property.
			string value = viewModel._documentPersonal.AwakeEmotional151301.ToString();
			// The switch matches the one in SetListItems, so both read the same property for a
			// given number.
			switch (number)
			{
				// List 3 reads AdministrationAtAPatient151303.
				case 3: value = viewModel._documentPersonal.AdministrationAtAPatient151303.ToString(); break;
				case 4: value = viewModel._documentPersonal.AdministrationAtAPatientMedicalProduct151304.ToString(); break;
				case 5: value = viewModel._documentPersonal.SelfDeterminedUseOrCompensation151305.ToString(); break;
				case 6: value = viewModel._documentPersonal.TreatmentCoordination151306.ToString(); break;
				case 7: value = viewModel._documentPersonal.OrganizationPreparation151307.ToString(); break;
			}

			// vorhanden becomes true once any qualifying segment is found, and nothing resets it.
			bool vorhanden = false;
			// The loop does not stop at the first match; later segments can only set the flag
			// again.
			foreach (string tmpValue in value.Split(Mastercodes.STORE_VALUE_SEPARATOR))
			{
				// Segments with one part, or more than two, are skipped, as in SetListItems.
				if (tmpValue.Split(Mastercodes.STORE_VALUE_NAME_SEPARATOR_CH).Length == 2)
				{
					// Matching is by text: a segment numbered "03" does not match number 3, while
					// SetListItems' int.TryParse accepts it.
					if (tmpValue.Split(Mastercodes.STORE_VALUE_NAME_SEPARATOR_CH)[0] == number.ToString())
					{
						// A segment counts only if its group is not one of the excluded pairs
						// (3/680, 4/206, 5/12, 5/2401, 6/601, 7/720). These are the same pairs
						// that SetListItems maps back to -1.
						if (
							!(number == 3 && tmpValue.Split(Mastercodes.STORE_VALUE_NAME_SEPARATOR_CH)[1] == 680.ToString() ||
							  (number == 4 && tmpValue.Split(Mastercodes.STORE_VALUE_NAME_SEPARATOR_CH)[1] == 206.ToString()) ||
							  (number == 5 && tmpValue.Split(Mastercodes.STORE_VALUE_NAME_SEPARATOR_CH)[1] == 12.ToString()) ||
							  (number == 5 && tmpValue.Split(Mastercodes.STORE_VALUE_NAME_SEPARATOR_CH)[1] == 2401.ToString()) ||
							  (number == 6 && tmpValue.Split(Mastercodes.STORE_VALUE_NAME_SEPARATOR_CH)[1] == 601.ToString()) ||
							  (number == 7 && tmpValue.Split(Mastercodes.STORE_VALUE_NAME_SEPARATOR_CH)[1] == 720.ToString())

							)
						)
							vorhanden = true;
					}
				}
			}
			// The result is a prefix that the caller joins to a list number. For example,
			// groupValue 37 and field 3 give "37_" + 3 = "37_3". When no qualifying segment is
			// found, the prefix is "-2_".
			return (vorhanden) ? groupValue + "_" : "-2_";
		}

		/// <summary>
		/// Gets the caption of a ListItem by Regex value
		/// </summary>
		private static string getListItem(string value)
		{
			// ret stays equal to value when there is no match or the number is not in the switch.
			// A null value makes Regex.Match throw ArgumentNullException.
			string ret = value;
			// Only the first run of digits, with any leading minus sign, is matched. The switch then compares that
			// text with the listed literals; any other text leaves the value unchanged as the
			// caption.
			Match m = propertyNumber.Match(value);
			// m.Value is "" when value has no digits, and that matches no case. For example,
			// "-2_4" matches "-2", while "12" matches "12" and returns the input unchanged.
			switch (m.Value)
			{
				// A first number of -2 yields this fixed caption.
				case "-2":
					ret = "keine Hilfsmittelempfehlung";
					break;
				// -1 yields the "---" marker that SetListItems tests for.
				case "-1":
					ret = "---";
					break;
				// 0 yields this caption. "-0" also matches the pattern but is not a listed case,
				// so it returns the input unchanged.
				case "0":
					ret = "Sonstiges";
					break;
			}
			// The caption is either one of the three fixed texts or the input itself.
			return ret;
		}

		#region Nested type: Item

		/// <summary>
		/// One field's mapping. GetValues supplies the choices, SetValue copies record data into
		/// the view model, and CreateNewDocValue seeds a new document. Any of these may be null.
		/// </summary>
		private class Item
		{
			/// <summary>
			/// Key of FieldItems. It must be unique and non-null, since ToDictionary in the static
			/// constructor rejects both.
			/// </summary>
			public string FieldId { get; set; }
			/// <summary>
			/// Receives the field being filled and the instance's view model. A null return, or no
			/// delegate at all, means no choices in FillViewModel.
			/// </summary>
			public Func<DocumentField, FM1EditViewModel, List<DocumentFieldValue>> GetValues { get; set; }
			/// <summary>
			/// Takes the ViewModelValue to fill, the edit view model and the raw stored refValue.
			/// Some setters ignore refValue; others parse it or split it on the store separator.
			/// </summary>
			public Action<ViewModelValue, FM1EditViewModel, string> SetValue { get; set; }
			/// <summary>
			/// Default key and display text, used for every item because no entry overrides them.
			/// </summary>
			public Func<DocumentFieldValue, string> GetKey = dv => dv.ID.ToString();
			/// <summary>
			/// Display text of a choice: VALUE1 as is, null included.
			/// </summary>
			public Func<DocumentFieldValue, string> GetValue = dv => dv.VALUE1;
			/// <summary>
			/// Called by CreateNewDocValue with the field wrapped in DocFieldFromPLisql. A null
			/// delegate or a null result yields an empty DocumentFieldValue.
			/// </summary>
			public Func<DocFieldFromPLisql, FM1EditViewModel, DocumentFieldValue> CreateNewDocValue { get; set; }
		}

		#endregion
	}
}
