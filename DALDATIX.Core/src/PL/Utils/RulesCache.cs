using System.Collections.Generic;
using System.Linq;
using DALDATIX.Core.BL.SLC;

namespace DALDATIX.Core.PL.Utils
{
	/// <summary>
	/// Контейнер для справочников правил
	/// </summary>
	internal class RulesCache
	{
		/// <summary>
		/// Конструктор справочника правил
		/// </summary>
		public RulesCache(List<BooleanValueRule> booleanValueRules, List<DataFormatRule> dataFormatRules, List<CompareValueRule> compareValueRules, List<NumericValueRule> numericValueRules, List<RequirementRule> requirementRules, List<DirectoryValueRule> directoryValueRules)
		{
			// The lists are kept by reference, not copied, so later changes by the caller show
			// through here.
			BooleanValueRules = booleanValueRules;
			DataFormatRules = dataFormatRules;
			CompareValueRules = compareValueRules;
			// The assignment rules are a snapshot taken at construction; rules added to the
			// compare list later do not appear in it. A null compare list throws here.
			AssignValueRules = compareValueRules.Where(c => c.Operator == ComparisonOperator.SE).ToList();
			NumericValueRules = numericValueRules;
			RequirementRules = requirementRules;
			DirectoryValueRules = directoryValueRules;
		}

		/// <summary>
		/// Правила контроля импортируемых мест
		/// </summary>
		public List<BooleanValueRule> BooleanValueRules { get; private set; }
		/// <summary>
		/// Правила контроля формата значения реквизита
		/// </summary>
		public List<DataFormatRule> DataFormatRules { get; private set; }
		/// <summary>
		/// Правила контроля интерпретации, имеющей место для значения реквизита
		/// </summary>
		public List<CompareValueRule> CompareValueRules { get; private set; }
		/// <summary>
		/// Правила контроля интерпретации, имеющей место для значения реквизита. Оператор сравнения: =
		/// </summary>
		public List<CompareValueRule> AssignValueRules { get; private set; }
		/// <summary>
		/// Правила контроля округления для выдачи на печать цифрового значения реквизита
		/// </summary>
		public List<NumericValueRule> NumericValueRules { get; private set; }
		/// <summary>
		/// Правила контроля состава реквизитов в наборе сведений
		/// </summary>
		public List<RequirementRule> RequirementRules { get; private set; }
		/// <summary>
		/// Правила контроля значения реквизита по справочнику
		/// </summary>
		public List<DirectoryValueRule> DirectoryValueRules { get; private set; }
	}
}
