/*
 * Tests the core library's validation rules, its predicate compiler, a form 1 field map and the
 * registration request message writer, all with in-memory data. KernelFixture builds the Ninject
 * kernel once for the test class and adds the environment and connection bindings; xUnit hands the
 * fixture to CoreTests through IClassFixture. Doc is an in-memory document whose fields each hold
 * one string value. It is both the adaptor the rules read from and the listener that collects
 * their error texts. Rule() switches a rule on for the field under test before each Verify call.
 */
using System.Collections.Generic;
using System.Linq;
using DALDATIX.Core;
using DALDATIX.Core.BL.Models;
using DALDATIX.Core.BL.SLC;
using DALDATIX.Core.Common.BL.Models;
using DALDATIX.Core.Common.DAL;
using DALDATIX.Core.DAL;
using DALDATIX.Core.DAL.SLC;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.Core.SFMAdminARM;
using DALDATIX.Core.SFMAdminARM.BL;
using Ninject;
using Xunit;
using Value = DALDATIX.Core.PL.ViewModels.SLC.ViewModelAdaptor.ViewModelValue;

namespace CoreLib.Tests
{
    /// <summary>
    /// The kernel as the programs build it, with the bindings their BaseLogic adds.
    /// </summary>
    public class KernelFixture
    {
        public readonly IKernel Kernel = new StandardKernel(new CoreServiceLocator(), new SFMAdminARMServiceLocator());

        public KernelFixture()
        {
            // A singleton with no user or settings, only the Russian language and the admin module
            // name, so every resolution gets the same environment.
            Kernel.Bind<EnvironmentService>().ToMethod(x => new EnvironmentService(null, default(ModuleRole), null, "Russian", "SFM.AdminARM", Module.SFM)).InSingletonScope();
            Kernel.Bind<DBConnectionContext>().ToMethod(x => new DBConnectionContext("Data Source=127.0.0.1", new object())).InSingletonScope();
        }
    }

    /// <summary>A document of single-valued fields, read by the rules through IDocumentSLCAdaptor.</summary>
    internal class Doc : IDocumentSLCAdaptor, ISLCErrorListener
    {
        public readonly Dictionary<string, DocumentField> Fields = new Dictionary<string, DocumentField>();
        public readonly Dictionary<string, string> Values = new Dictionary<string, string>();
        public readonly List<string> Errors = new List<string>();

        /// <summary>
        /// Each tuple becomes a field whose ID and Name are both the given id; a repeated id
        /// overwrites the earlier field and value.
        /// </summary>
        public Doc(params (string id, DataType type, string value)[] fields)
        {
            foreach (var f in fields)
            {
                Fields[f.id] = new DocumentField { ID = f.id, Name = f.id, DataType = f.type };
                Values[f.id] = f.value;
            }
        }

        public DocumentField GetField(string id) => Fields.TryGetValue(id, out var f) ? f : null;
        /// <summary>
        /// Returns exactly one value per field; a field that was not passed to the constructor
        /// throws KeyNotFoundException from the dictionary.
        /// </summary>
        public List<DocumentFieldValue> GetFieldValue(DocumentField field) => new List<DocumentFieldValue> { new Value(field, Values[field.ID]) };
        /// <summary>
        /// Only the value "1" counts as present in a directory, so the value 7 in the directory
        /// test fails.
        /// </summary>
        public bool CheckDirectoryValue(DocumentFieldValue value) => value.Value == "1";
        public bool CheckChildDirectoryValue(DocumentFieldValue value, DocumentField parentField) => true;
        /// <summary>
        /// The context is ignored: the field's own single value is returned.
        /// </summary>
        public DocumentFieldValue GetContextValue(DocumentFieldValue context, DocumentField field) => GetFieldValue(field)[0];
        /// <summary>
        /// Only the first-language text is stored; errorKz is dropped, so the Kz templates never
        /// reach Errors.
        /// </summary>
        public void SetError(DocumentFieldValue fieldValue, string error, string errorKz = null) => Errors.Add(error);
    }

    public class CoreTests : IClassFixture<KernelFixture>
    {
        private readonly KernelFixture _fixture;

        public CoreTests(KernelFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Enables the rule, marks it applicable to ARM SFM and ties it to the named field, then
        /// returns the same instance so it can wrap an object initializer; an unknown field name
        /// throws from the dictionary.
        /// </summary>
        private static T Rule<T>(T rule, Doc doc, string field) where T : Rule
        {
            rule.IsEnabled = true;
            rule.IsApplicableForARMSFM = true;
            rule.DocumentField = doc.Fields[field];
            return rule;
        }

        [Theory]
        [InlineData("5", "", true)]
        [InlineData("6", "", false)]
        [InlineData("6", "x", true)]
        public void PredicateAndBindsTighterThanOr(string a, string b, bool expected)
        {
            var doc = new Doc(("A", DataType.NUMBER, a), ("B", DataType.TEXT, b));

            // Read as (A = 5 AND B = EMPTY) OR !(B = EMPTY): A=5 with B empty gives true, A=6 with
            // B empty gives false, and B="x" gives true from the right side alone. Under the other
            // grouping, A = 5 AND (...), the third row would be false.
            var predicate = RuleService.CompilePredicateExpression("A = 5 AND B = EMPTY OR !(B = EMPTY)", doc);

            // The compiled predicate takes the document and a context value; A's value serves as
            // the context.
            Assert.Equal(expected, predicate(doc, new Value(doc.Fields["A"], a)));
        }

        [Fact]
        public void PredicateWithUnknownFieldDoesNotCompile()
        {
            var doc = new Doc(("A", DataType.NUMBER, "1"));

            // C is not one of the Doc's fields, so compiling must throw rather than yield a
            // predicate.
            Assert.Throws<PredicateExpressionCompileException>(() => RuleService.CompilePredicateExpression("C > 1", doc));
        }

        [Fact]
        public void RequirementRuleReportsEmptyRequiredField()
        {
            var doc = new Doc(("A", DataType.TEXT, ""), ("B", DataType.NUMBER, "2"));
            // B is 2, so B >= 2 makes A required; A is empty, and {DocumentField.Name} in the
            // template renders as A.
            var rule = Rule(new RequirementRule { MakesSensePredicate = "true", IsRequiredPredicate = "B >= 2", ErrorTemplate = "{DocumentField.Name} пусто", ErrorTemplateKz = "-" }, doc, "A");

            rule.Verify(doc, doc);

            Assert.Equal(new[] { "A пусто" }, doc.Errors);
        }

        [Fact]
        public void NumericValueRuleReportsValueAboveSample()
        {
            // The value uses a comma as its decimal separator and must still parse; being above 10
            // it fails LE, and {Sample} renders as 10.
            var doc = new Doc(("A", DataType.NUMBER, "12,5"));
            var rule = Rule(new NumericValueRule { Predicate = "true", Operator = ComparisonOperator.LE, Sample = 10, ErrorTemplate = "больше {Sample}", ErrorTemplateKz = "-" }, doc, "A");

            rule.Verify(doc, doc);

            Assert.Equal(new[] { "больше 10" }, doc.Errors);
        }

        [Fact]
        public void DataFormatRuleTakesKazakhPersonName()
        {
            // Ә is a Kazakh letter outside the Russian alphabet; PERSON_NAME must accept it, so no
            // error is expected.
            var doc = new Doc(("A", DataType.TEXT, "Әлібек"));
            var rule = Rule(new DataFormatRule { Predicate = "true", DataFormat = DataFormat.PERSON_NAME, ErrorTemplate = "неверное имя", ErrorTemplateKz = "-" }, doc, "A");

            rule.Verify(doc, doc);

            Assert.Empty(doc.Errors);
        }

        [Fact]
        public void CompareValueRuleComparesWithSampleField()
        {
            var doc = new Doc(("A", DataType.NUMBER, "3"), ("B", DataType.NUMBER, "2"));
            // Sample is another field here, not a number: 3 < 2 is false, so the rule reports, and
            // {Sample} renders as B's value 2.
            var rule = Rule(new CompareValueRule { Predicate = "true", Operator = ComparisonOperator.LT, Sample = doc.Fields["B"], ErrorTemplate = "не меньше {Sample}", ErrorTemplateKz = "-" }, doc, "A");

            rule.Verify(doc, doc);

            Assert.Equal(new[] { "не меньше 2" }, doc.Errors);
        }

        [Fact]
        public void DirectoryValueRuleReportsValueMissingFromDirectory()
        {
            var doc = new Doc(("A", DataType.DIRECTORY, "7"));
            // 7 is not "1", so Doc's CheckDirectoryValue reports it missing.
            var rule = Rule(new DirectoryValueRule { DirectoryValueErrorTemplate = "нет в справочнике", DirectoryValueErrorTemplateKz = "-" }, doc, "A");

            rule.Verify(doc, doc);

            Assert.Equal(new[] { "нет в справочнике" }, doc.Errors);
        }

        // Form 1's fixed fields are looked up by their codes; a participant's address starts at field 13, before district 14.
        [Fact]
        public void StaticFieldsOfForm1AreFoundByTheirCodes()
        {
            // Thirty-two codes, 13 through 44, each become a field with only its ID set.
            var fields = ("13_KIND_FM 14_KOD_CH 15_KOD_NP 16_PI_STR 17_PI_HSE 18_PI_OFF 19_PI_INDEX 20_PI_LASTNAME 21_PI_NAME 22_PI_SNAME "
                + "23_PI_HZTYPE 24_PI_HZSER 25_PI_HZSERIAL 26_PI_HZVYDAN 27_PI_DATEVAL 28_PI_DATEBIRTH 29_PI_BIRTHPLACE 30_PI_KIND_FL "
                + "31_PI_KODCHIEFV 32_PI_KODNP 33_PI_ST 34_PI_HSE 35_PI_OFF 36_PI_INDEX 37_PI_RE_KIND_FL 38_PI_RE_KIND_FL 39_PI_RE_KODCH "
                + "40_PI_RE_KODNP 41_PI_RE_ST 42_PI_RE_HSE 43_PI_RE_OFF 44_PI_RE_INDEX").Split(' ').Select(id => new DocumentField { ID = id }).ToList();
            // The map type is found by name in DocumentField's assembly and created by reflection
            // with three null constructor arguments.
            var type = typeof(DocumentField).Assembly.GetType("DALDATIX.Core.PL.ViewModels.FM1FieldPropertyMap");
            // The map's fields hold WPF types, whose stand-ins the Oracle client hands to Mono.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Oracle.DataAccess.Client.OracleConnection).TypeHandle);
            var map = System.Activator.CreateInstance(type, new object[] { null, null, null });

            // GetStaticFieldsValues is a non-public instance method; it is called with the fields
            // and an empty participant list.
            var values = type.GetMethod("GetStaticFieldsValues", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(map, new object[] { fields, new List<DALDATIX.Core.PL.Models.FM1ParticipantModel>() });

            Assert.Empty((System.Collections.IList)values);
        }

        [Fact]
        public void RegistrationRequestMessageCreatorWritesNaturalPersonRequest()
        {
            // Only the name, address and identifier are filled; the identity document is default,
            // and the responsible and founder lists are empty.
            var request = new RegistrationRequest
            {
                SfmType = 3, SfmName = "ИП Иванов", FullName = new FIO("Иван", "Иванов"), Document = new IdentityDocument(),
                Address = new Address("Область", "Район", "Город", "Улица", "1", "2", "010000"),
                Responsibles = new List<Responsible>(), Founders = new List<Founder>(), DocumentIdentifier = "D1"
            };

            // Create returns an XML document whose Root the asserts read; the constructor's second
            // argument is null.
            var root = new RegistrationRequestMessageCreator(request, null).Create().Root;

            // No system ID was set, so SystemId is written as an empty element rather than left
            // out.
            Assert.Equal("", root.Element("OrganisationData").Element("SystemId").Value);
            Assert.Equal("true", root.Descendants("AdditionalAcData").Single().Attribute("IsAc").Value);
            Assert.Equal("Иванов", root.Descendants("SecondName").Single().Value);
            Assert.Equal("D1", root.Element("DocumentUniqueIdentifier").Value);
        }
    }
}
