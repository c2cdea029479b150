/*
 * Checks two parts of the FM-1 form code against hand-written XML. The theory loads a body holding
 * a profile element, message information with an attribute, one participant and two identifiers.
 * CbnHelper.ModifyUserData then rewrites it through a mocked IDocument, and the test reads each
 * part back by XPath. The other test feeds one participant fragment to two classes, one read by
 * XmlSerializer and one by its own ReadXml, and expects the same person type from both.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper;
using DALDATIX.FormWorkerInterfaces.FormCbnHelper.ParticipantInfo.AdditionalInfo;
using DALDATIX.FormWorkerInterfaces.FormFmHelper.ParticipantInfo.AdditionalInfo;
using Moq;
using Xunit;

namespace FormWorker.Tests
{
    /// <summary>
    /// 020: the signed-in user's data is written into an FM-1 document; the body goes through the
    /// form classes (XMLWorker read and write) and everything else in it is kept.
    /// </summary>
    public class CbnHelperTests
    {
        /// <summary>
        /// Both version identifiers go through the same body, so the Version element is expected to
        /// come back unchanged whichever one it carries.
        /// </summary>
        [Theory]
        [InlineData("E5505800-A19B-47ed-AF5F-9A8BAF169E52")]
        [InlineData("C6EC3F8D-2BE1-46A9-841B-5CF1130F0A12")]
        public void ModifyUserDataReplacesProfileAndKeepsTheRest(string version)
        {
            var body = new XmlDocument();
            body.LoadXml("<Root><PersonalData><FirstName>Старый</FirstName></PersonalData>" +
                "<MessageInformation><MessageNumber>17</MessageNumber><ReasonFilingId>2</ReasonFilingId>" +
                "<EknpId IsEknpNotSetup=\"false\">119</EknpId></MessageInformation>" +
                "<Participants><Participant><MemberId>1</MemberId><AdditionalPersonInfo><PersonType>1</PersonType>" +
                "<AdditionalInformationUr><FullName IsFullNameSetup=\"false\">ТОО Альфа</FullName></AdditionalInformationUr>" +
                "</AdditionalPersonInfo></Participant></Participants>" +
                "<Version>" + version + "</Version>" +
                "<DocumentUniqueIdentifier>0f8fad5b-d9cb-469f-a165-70867728950e</DocumentUniqueIdentifier></Root>");
            var document = new Mock<IDocument>();
            // SetupProperty makes Body a stored property, so if ModifyUserData assigns a new body,
            // that body is what the asserts below read.
            document.SetupProperty(d => d.Body, body);

            // The mocked user sets only LastName and VELVAZOType; every other IUser member returns
            // its default value.
            new CbnHelper().ModifyUserData(document.Object, Mock.Of<IUser>(u => u.LastName == "Иванов" && u.VELVAZOType == 1));

            var root = document.Object.Body.DocumentElement;
            // The user's LastName is expected in PersonalData/FirstName, replacing the old value.
            Assert.Equal("Иванов", root.SelectSingleNode("PersonalData/FirstName").InnerText);
            Assert.Equal("2", root.SelectSingleNode("MessageInformation/ReasonFilingId").InnerText);
            // The attribute is checked as well as the text, because attributes on kept elements
            // must also survive the rewrite.
            Assert.Equal("false", root.SelectSingleNode("MessageInformation/EknpId/@IsEknpNotSetup").Value);
            Assert.Equal("ТОО Альфа", root.SelectSingleNode("Participants/Participant/AdditionalPersonInfo/AdditionalInformationUr/FullName").InnerText);
            Assert.Equal(version, root.SelectSingleNode("Version").InnerText);
            Assert.Equal("0f8fad5b-d9cb-469f-a165-70867728950e", root.SelectSingleNode("DocumentUniqueIdentifier").InnerText);
        }

        [Fact]
        public void BothFormsReadPersonTypeOneAsALegalEntity()
        {
            const string xml = "<AdditionalPersonInfo><PersonType>1</PersonType></AdditionalPersonInfo>";
            // Here PersonType 1 is read by XmlSerializer alone, with no custom reading code in the
            // test.
            var cbn = (AdditionalPersonInfo)new XmlSerializer(typeof(AdditionalPersonInfo)).Deserialize(new StringReader(xml));
            var fm = new AdditionalParticipantInfo();
            var node = new XmlDocument();
            node.LoadXml(xml);
            // ReadXml is given the root element, not the whole document.
            fm.ReadXml(node.DocumentElement);

            Assert.Equal("Ur", cbn.Type.ToString());
            Assert.Equal("Ur", fm.Type.ToString());
        }
    }
}
