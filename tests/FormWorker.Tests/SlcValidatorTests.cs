/*
 * Checks that ValidatorHelper picks its rule set by the document's Version and that XmlValidator
 * applies those rules, which are built as Moq objects. Helper wraps a mocked validate manager
 * whose GetParams answers with the three Rules for one version string. IsValidate runs every rule
 * and gathers the error texts into reason. A separate test loads one range rule straight into an
 * XmlValidator, and the last test checks that an unlisted version throws.
 */
using System.Collections.Generic;
using System.Xml;
using DALDATIX.DataManager.Common.Interfaces.Managers;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.SlcWorker;
using DALDATIX.SlcWorker.Exceptions;
using Moq;
using Xunit;

namespace FormWorker.Tests
{
    /// <summary>
    /// 028: document validation (ClientARM's SLK command) through ValidatorHelper and XmlValidator,
    /// with the rules as the validate manager hands them out.
    /// </summary>
    public class SlcValidatorTests
    {
        /// <summary>
        /// Two path rules and one named check. As the documents below show, the first fires when
        /// MessageNumber is missing, the second when ParticipantCount is longer than three
        /// characters, and the third, of expression type 2, when SuspicionsCriterians is empty.
        /// </summary>
        private static readonly List<IXmlValidatorParams> Rules = new List<IXmlValidatorParams>
        {
            Rule(1, "/Root/MessageInformation/MessageNumber/", 1, null, null, "Не указан номер сообщения"),
            Rule(1, "/Root/MessageInformation/ParticipantCount", 5, 4, "3", "Длина количества участников больше 3"),
            Rule(2, "ValidateReasonFilingId", null, null, null, "Не указан критерий подозрительности")
        };

        /// <summary>
        /// Mock.Of makes each listed property return the given value; EndValue and other unlisted
        /// properties keep Moq's defaults.
        /// </summary>
        private static IXmlValidatorParams Rule(int expressionType, string expression, int? description, int? type, string start, string error)
        {
            return Mock.Of<IXmlValidatorParams>(p => p.ExpressionType == expressionType && p.ExpressionValue == expression &&
                p.Description == description && p.Type == type && p.StartValue == start && p.ErrorDescription == error);
        }

        private static ValidatorHelper Helper()
        {
            // GetParams is set up only for this exact upper-case string, yet the documents carry
            // the version in lower case and the tests still expect these rules.
            return new ValidatorHelper(Mock.Of<IValidateManager>(m => m.GetParams("E5505800-A19B-47ED-AF5F-9A8BAF169E52") == Rules));
        }

        private static XmlDocument Doc(string version, string messageInformation)
        {
            var doc = new XmlDocument();
            doc.LoadXml("<Root><MessageInformation>" + messageInformation + "</MessageInformation><Version>" + version + "</Version></Root>");
            return doc;
        }

        [Fact]
        public void ValidDocumentPasses()
        {
            string reason;
            var doc = Doc("e5505800-a19b-47ed-af5f-9a8baf169e52",
                "<MessageNumber>17</MessageNumber><ParticipantCount>2</ParticipantCount><ReasonFilingId>2</ReasonFilingId><SuspicionsCriterians>5</SuspicionsCriterians>");

            // A MessageNumber, a one-character count and a non-empty SuspicionsCriterians satisfy
            // all three rules; reason is then empty, not null.
            Assert.True(Helper().IsValidate(doc, out reason));
            Assert.Equal(string.Empty, reason);
        }

        [Fact]
        public void InvalidDocumentGathersEveryBrokenRule()
        {
            string reason;
            var doc = Doc("e5505800-a19b-47ed-af5f-9a8baf169e52",
                "<ParticipantCount>1234</ParticipantCount><ReasonFilingId>2</ReasonFilingId><SuspicionsCriterians/>");

            Assert.False(Helper().IsValidate(doc, out reason));
            // Each broken rule adds its text followed by \n, in rule order: MessageNumber is
            // missing, 1234 is four characters, and SuspicionsCriterians is empty.
            Assert.Equal("Не указан номер сообщения\nДлина количества участников больше 3\nНе указан критерий подозрительности\n", reason);
        }

        // An integer rule of Type 6 takes a value between its bounds.
        [Fact]
        public void ValueBetweenTheBoundsOfATypeSixRulePasses()
        {
            var validator = new DALDATIX.SlcWorker.Validators.XmlValidator();
            // Description 2 with Type 6 and bounds StartValue 1 and EndValue 10, so the count 5
            // must be accepted.
            validator.LoadParam(new List<IXmlValidatorParams> { Mock.Of<IXmlValidatorParams>(p => p.ExpressionType == 1 &&
                p.ExpressionValue == "/Root/MessageInformation/ParticipantCount" && p.Description == 2 && p.Type == 6 &&
                p.StartValue == "1" && p.EndValue == "10" && p.ErrorDescription == "Количество участников не от 1 до 10") });
            string reason;
            // reason doubles as the assertion message, so a failure shows the validator's own
            // text.
            Assert.True(validator.IsValidate(Doc("e5505800-a19b-47ed-af5f-9a8baf169e52", "<ParticipantCount>5</ParticipantCount>"), out reason), reason);
        }

        [Fact]
        public void UnknownVersionIsNotSupported()
        {
            // Uses the overload without reason; a version with no rules throws instead of
            // returning false.
            Assert.Throws<NotSuppotedDocumentException>(() => Helper().IsValidate(Doc("52FF370C-8B35-42da-9B9A-B48F44F10C6F", "")));
        }
    }
}
