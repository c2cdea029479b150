/*
 * Routes reads, writes, default values, errors and required or visible flags for document fields
 * to properties of an edit view model, finding each field's entry in FieldItems by its ID. Each
 * entry pairs a property path, which may hold {0} and {1} index placeholders, with delegates that
 * do the actual reading and writing on the shared view model. Required and visible states go into
 * the two dictionaries handed to the constructor, and for indexed values only when the item
 * matches the current selection. GetFieldID turns a concrete property name back into a field ID.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.PL.Models;
using DALDATIX.Core.PL.Utils;
using DALDATIX.Core.PL.ViewModels.SLC;
#endregion

namespace DALDATIX.Core.PL.ViewModels
{
	#region class FM1FieldPropertyMap
	internal partial class FM1FieldPropertyMap
	{
		/// <summary>
		/// One mapping entry: the field's property path plus the delegates that read, default and
		/// write its values on the view model.
		/// </summary>
		public class Item
		{
			public string FieldID { get; set; }
			public string VMProperty { get; set; }
			public Func<DocumentField, FM1EditViewModel, List<DocumentFieldValue>> GetFieldValueByField;
			public Action<DocumentField, FM1EditViewModel> SetDefaultValueByField;
			public Action<ViewModelAdaptor.ViewModelValue, FM1EditViewModel, string> SetValueByField;
		}

		/// <summary>
		/// The view model and both dictionaries are kept and written to by later calls rather than
		/// copied.
		/// </summary>
		public FM1FieldPropertyMap(FM1EditViewModel viewModel, ObservableDictionary<string, Visibility> requiredValues, ObservableDictionary<string, Visibility> visibleValues)
		{
			this.viewModel = viewModel;
			this.requiredValues = requiredValues;
			this.visibleValues = visibleValues;
		}

		public List<DocumentFieldValue> GetFieldValue(DocumentField field)
		{
			// An unmapped field yields an empty list instead of throwing, unlike the setters
			// below.
			if(!FieldItems.ContainsKey(field.ID))
			{
				return new List<DocumentFieldValue>();
			}
			
			var result = (FieldItems[field.ID].GetFieldValueByField(field, viewModel));;
			return result;
		}

		/// <summary>
		/// Picks the value of field that belongs to the same list item as context, comparing the
		/// property paths split at '['.
		/// </summary>
		public DocumentFieldValue GetContextValue(ViewModelAdaptor.ViewModelValue context, DocumentField field)
		{
			if(!FieldItems.ContainsKey(context.Field.ID)) throw new ArgumentOutOfRangeException(context.Field.ID);
			if(!FieldItems.ContainsKey(field.ID)) throw new ArgumentOutOfRangeException(field.ID);
			// A negative FirstIndex means context is not inside a list, so the field's first value
			// is used, or a placeholder with a null value and index -1 if there is none.
			if(context.FirstIndex < 0)
			{
				return GetFieldValue(field).FirstOrDefault() ?? new ViewModelAdaptor.ViewModelValue(field, (string)null, -1);
			}

			var cp = FieldItems[context.Field.ID].VMProperty;
			var vp = FieldItems[field.ID].VMProperty;
			// Both fields map to the same path, so context already is the wanted value.
			if(cp == vp)
			{
				return context;
			}

			var cpp = cp.Split(new []{'['});
			var vpp = vp.Split(new[] { '[' });
			// Same root collection: match by FirstIndex, and also by SecondIndex when the text
			// between the first and second '[' agrees, meaning the same nested collection. A
			// negative context SecondIndex accepts any second index. Single throws unless exactly
			// one value matches, and First throws if none does.
			if(cpp[0] == vpp[0])
			{
				var values = GetFieldValue(field);
				if(cpp.Length > 1 && vpp.Length > 1 && cpp[1] == vpp[1])
				{
					return values.Single(v => context.FirstIndex == ((ViewModelAdaptor.ViewModelValue) v).FirstIndex &&
						(context.SecondIndex < 0 || context.SecondIndex == ((ViewModelAdaptor.ViewModelValue) v).SecondIndex)
					);
				}

				return values.First(v => context.FirstIndex == ((ViewModelAdaptor.ViewModelValue)v).FirstIndex);
			}

			// Unrelated collections fall back to the first value or the placeholder.
			return (GetFieldValue(field).FirstOrDefault() ?? new ViewModelAdaptor.ViewModelValue(field, (string)null, -1));
		}

		/// <summary>
		/// Indexed values belonging to a list item other than the current selection are ignored,
		/// and so are nested Founders or correspondent bank items other than the selected one; with
		/// nothing selected the flag is still written.
		/// </summary>
		public void SetRequired(ViewModelAdaptor.ViewModelValue fieldValue, bool value)
		{
			if(fieldValue.FirstIndex != -1)
			{
				var ppp = FieldItems[fieldValue.Field.ID].VMProperty.Split(new [] {'.'}, 2);
				switch(ppp[0].Split(new[] { '[' })[0])
				{
				case "FM1References":
					if(viewModel._SelectedFM1Reference != null && viewModel.FM1References[fieldValue.FirstIndex] != viewModel._SelectedFM1Reference)
					{
						return;
					}
					break;
				case "Participants":
					if(viewModel._SelectedParticipant != null && viewModel.Participants[fieldValue.FirstIndex] != viewModel._SelectedParticipant)
					{
						return;
					}
					if(fieldValue.SecondIndex != -1)
						switch (ppp[1].Split(new[] { '[' })[0])
						{
						case "Founders":
							if (viewModel.Participants[fieldValue.FirstIndex]._SelectedFounder != null
									&& viewModel.Participants[fieldValue.FirstIndex].Founders[fieldValue.SecondIndex] != viewModel.Participants[fieldValue.FirstIndex]._SelectedFounder)
							{
								return;
							}
							break;
						case "Bank.CorrespondentBanks":
							if (viewModel.Participants[fieldValue.FirstIndex]._SelectedCorrespondentBank != null
									&& viewModel.Participants[fieldValue.FirstIndex].Bank.CorrespondentBanks[fieldValue.SecondIndex] != viewModel.Participants[fieldValue.FirstIndex]._SelectedCorrespondentBank)
							{
								return;
							}
							break;
						}
					break;
				}
			}
			// Required shows as Visible, not required as Hidden, so the layout space is kept.
			requiredValues[fieldValue.Field.ID] = value ? Visibility.Visible : Visibility.Hidden;
		}

		/// <summary>
		/// Unlike SetRequired, an indexed value is skipped when nothing is selected in its list,
		/// not only when a different item is.
		/// </summary>
		public void SetHidden(ViewModelAdaptor.ViewModelValue fieldValue, bool value)
		{
			if(fieldValue.FirstIndex != -1)
			{
				var ppp = FieldItems[fieldValue.Field.ID].VMProperty.Split(new[] { '.' }, 2);
				switch(ppp[0].Split(new[] { '[' })[0])
				{
				case "FM1References":
					if(viewModel._SelectedFM1Reference == null || viewModel.FM1References[fieldValue.FirstIndex] != viewModel._SelectedFM1Reference)
					{
						return;
					}
					break;
				case "Participants":
					if(viewModel._SelectedParticipant == null || viewModel.Participants[fieldValue.FirstIndex] != viewModel._SelectedParticipant)
					{
						return;
					}
					// On unhiding, zero or unset participant codes and the offshore flag get their
					// model defaults; this runs before the nested-item check below.
					if(!value)
						switch (ppp[1])
						{
						case "CitizenCode":
							if (viewModel._SelectedParticipant.CitizenCode == 0) viewModel._SelectedParticipant.CitizenCode = FM1ParticipantModel.DefaultCitizenCode;
							break;
						case "Bank.BankCountryCode":
							if (viewModel._SelectedParticipant.Bank.BankCountryCode == 0) viewModel._SelectedParticipant.Bank.BankCountryCode = FM1BankModel.DefaultBankCountryCode;
							break;

						case "Bank.IsOffshore":
							if(!viewModel._SelectedParticipant.Bank.IsOffshore.HasValue) viewModel._SelectedParticipant.Bank.IsOffshore = FM1BankModel.DefaultIsOffshore;
							break;
						}
					if(fieldValue.SecondIndex != -1)
						switch(ppp[1].Split(new [] {'['})[0])
						{
						case "Founders":
							if(viewModel.Participants[fieldValue.FirstIndex]._SelectedFounder != null
								&& viewModel.Participants[fieldValue.FirstIndex].Founders[fieldValue.SecondIndex] != viewModel.Participants[fieldValue.FirstIndex]._SelectedFounder)
							{
								return;
							}
							break;
						case "Bank.CorrespondentBanks":
							if(viewModel.Participants[fieldValue.FirstIndex]._SelectedCorrespondentBank != null
								&& viewModel.Participants[fieldValue.FirstIndex].Bank.CorrespondentBanks[fieldValue.SecondIndex] != viewModel.Participants[fieldValue.FirstIndex]._SelectedCorrespondentBank)
							{
								return;
							}
							break;
						}
					break;
				}
			}
			// Hiding collapses both the field and its required marker; unhiding turns a collapsed
			// marker back to Hidden, so it stays invisible until SetRequired shows it.
			visibleValues[fieldValue.Field.ID] = value ? Visibility.Collapsed : Visibility.Visible;
			if(value)
			{
				requiredValues[fieldValue.Field.ID] = Visibility.Collapsed;
			}
			else if (requiredValues[fieldValue.Field.ID] == Visibility.Collapsed)
			{
				requiredValues[fieldValue.Field.ID] = Visibility.Hidden;
			}
		}

		public void SetValue(ViewModelAdaptor.ViewModelValue fieldValue, string value)
		{
			if(!FieldItems.ContainsKey(fieldValue.Field.ID)) throw new ArgumentOutOfRangeException(fieldValue.Field.ID);
			FieldItems[fieldValue.Field.ID].SetValueByField(fieldValue, viewModel, value);
		}

		public void SetDefaultValue(DocumentField field)
		{
			if(!FieldItems.ContainsKey(field.ID)) throw new ArgumentOutOfRangeException(field.ID);
			FieldItems[field.ID].SetDefaultValueByField(field, viewModel);
		}

		/// <summary>
		/// The path is formatted with both indices, so a path such as "Participants[{0}].Name" with
		/// FirstIndex 2 becomes the error key "Participants[2].Name".
		/// </summary>
		public void SetError(ViewModelAdaptor.ViewModelValue fieldValue, string error)
		{
			if(!FieldItems.ContainsKey(fieldValue.Field.ID)) throw new ArgumentOutOfRangeException(fieldValue.Field.ID);
			var property = FieldItems[fieldValue.Field.ID].VMProperty;
			property = String.Format(property, fieldValue.FirstIndex, fieldValue.SecondIndex);
			viewModel.Errors[property] = error;
		}

		/// <summary>
		/// Each match of propertyNumber becomes a placeholder numbered from {0}, with i restarting
		/// for each candidate, and the result must equal an entry's path exactly; null means no
		/// entry matched.
		/// </summary>
		public string GetFieldID(string propertyName)
		{
			var x = FieldToVMProperty.FirstOrDefault(t =>
			{
				var propertyName1 = propertyName;
				int i = 0;
				propertyName1 = propertyNumber.Replace(propertyName1, m => "{" + (i++) + "}");
				var b = t.VMProperty == propertyName1;
				return b;
			});
			if(x != null) return x.FieldID;
			return null;
		}
	}
	#endregion
}
