/*
 * Checks an XML document against a configured set of rules. LoadParam splits the supplied
 * parameter list by ExpressionType into absolute-path parameters and object-property parameters.
 * The overridden properties hand those subsets, the full list and a MethodInfo cache to the base
 * class. The private Validate* methods each take an XPathNavigator over the document and return
 * true when one business rule holds, reading fixed paths under /Root/MessageInformation,
 * /Root/PersonalData and /Root/Participants. All parameter lists and the cache are static, so
 * every instance shares whatever the last LoadParam call installed, and per-participant rules walk
 * Participant elements by 1-based position and stop at the first failure.
 */
using System;
using System.Collections.Generic;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.DataManager.Common.Types;
using System.Xml.XPath;
using System.Reflection;

namespace DALDATIX.SlcWorker.Validators
{
    /// <summary>
    /// Валидатор XML документов по настроенным правилам
    /// </summary>
    public class XmlValidator : DALDATIX.SlcWorker.Base.XmlValidatorBase
    {
        /// <summary>
        /// Returned by SupportedVersion; the value is fixed and shared by all instances.
        /// </summary>
        private static readonly Guid _supportedVersion = new Guid("e5505800-a19b-47ed-af5f-9a8baf169e52");

        /// <summary>
        /// MethodInfo cache keyed by string and exposed through CollectionMethods. Within this
        /// class it is only ever cleared, in LoadParam, when a different parameter list is
        /// installed, so entries never outlive the list they were built for.
        /// </summary>
        private static readonly Dictionary<string, MethodInfo> _collectionMethods = new Dictionary<string, MethodInfo>();

        /// <summary>
        /// Subsets of _params filtered by ExpressionType in LoadParam. They stay null until
        /// LoadParam runs or until the XpathParams and MethodParams getters create empty lists.
        /// </summary>
        private static List<IXmlValidatorParams> _xpathParams;
        private static List<IXmlValidatorParams> _methodParams;

        /// <summary>
        /// Поддерживаемая версия данного валидатора
        /// </summary>
        public override Guid SupportedVersion
        {
            get { return _supportedVersion; }
        }

        /// <summary>
        /// The last list passed to LoadParam, held by reference and not copied; it stays null until
        /// a non-null list is loaded.
        /// </summary>
        private static List<IXmlValidatorParams> _params;

        /// <summary>
        /// Skips all work when called again with the same list instance, compared by reference, so
        /// the subsets and the cache survive repeated loads of one list. A different instance with
        /// equal contents still triggers a full reload.
        /// </summary>
        public override void LoadParam(List<IXmlValidatorParams> param)
        {
            if (_params != param)
            { 
                _params = param;

                if (_params != null)
                {
                    // FindAll builds new lists, so items added to the caller's list later do not
                    // appear in these subsets. Parameters with any other ExpressionType land in
                    // neither subset.
                    _xpathParams = _params.FindAll(p => p.ExpressionType == (int)XmlValidatorParamExpressionTypeEnum.AbsolutePath);
                    _methodParams = _params.FindAll(p => p.ExpressionType == (int)XmlValidatorParamExpressionTypeEnum.ObjectProperty);
                }
                else
                {
                    // With a null list the existing subsets are emptied in place, or created empty
                    // if they never existed, so the getters never return entries from the previous
                    // list.
                    if (_xpathParams != null) { _xpathParams.Clear(); }
                    else { _xpathParams = new List<IXmlValidatorParams>(); }

                    if (_methodParams != null) { _methodParams.Clear(); }
                    else { _methodParams = new List<IXmlValidatorParams>(); }
                }

                // Clearing the shared cache stops method entries built for the previous parameter
                // list from being reused with the new one.
                if (CollectionMethods.Count > 0) { CollectionMethods.Clear(); }
            }
        }

        /// <summary>
        /// Returns the list exactly as loaded, including null before any non-null load.
        /// </summary>
        protected override List<IXmlValidatorParams> Params
        {
            get { return _params; }
        }

        protected override IEnumerable<IXmlValidatorParams> XpathParams
        {
            // Lazily creates an empty list when LoadParam has not yet run, so callers can
            // enumerate without a null check.
            get { return _xpathParams ?? (_xpathParams = new List<IXmlValidatorParams>()); }
        }

        protected override IEnumerable<IXmlValidatorParams> MethodParams
        {
            get { return _methodParams ?? (_methodParams = new List<IXmlValidatorParams>()); }
        }

        /// <summary>
        /// Returns the shared static dictionary, so anything added through this property is visible
        /// to every instance until the next reload clears it.
        /// </summary>
        protected override Dictionary<string, MethodInfo> CollectionMethods
        {
            get { return _collectionMethods; }
        }

        /// <summary>
        /// Passes when ReasonFilingId parses as 1, or as 2 and SuspicionsCriterians has non-empty
        /// text. A missing node, non-integer text or any other number fails. Example:
        /// ReasonFilingId 2 with an empty SuspicionsCriterians element returns false.
        /// </summary>
        private bool ValidateReasonFilingId(XPathNavigator navigator)
        {
            var node = navigator.SelectSingleNode("/Root/MessageInformation/ReasonFilingId");
            if (node != null)
            {
                var reasonFilingIdStr = node.Value;
                int reasonFilingId;
                if (int.TryParse(reasonFilingIdStr, out reasonFilingId))
                {
                    switch (reasonFilingId)
                    {
                        case 1:
                            return true;
                        case 2:
                            var node1 = navigator.SelectSingleNode("/Root/MessageInformation/SuspicionsCriterians");
                            return node1 != null && !string.IsNullOrEmpty(node1.Value);
                        default:
                            return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Passes when EknpId exists and either its IsEknpNotSetup attribute parses as true or the
        /// element has text. The attribute must satisfy bool.TryParse, so a missing attribute, for
        /// which GetAttribute gives an empty string, or a value such as 1 fails even when EknpId
        /// has text.
        /// </summary>
        private bool ValidateEknpId(XPathNavigator navigator)
        {
            var node = navigator.SelectSingleNode("/Root/MessageInformation/EknpId");
            if (node != null)
            {
                var isEknpNotSetupAttribute = node.GetAttribute("IsEknpNotSetup", "");

                bool isEknpNotSetup;
                if (!bool.TryParse(isEknpNotSetupAttribute, out isEknpNotSetup))
                {
                    return false;
                }

                return isEknpNotSetup || !string.IsNullOrEmpty(node.Value);
            }

            return false;
        }

        /// <summary>
        /// Requires CurrencyCodeId to parse as an integer, then ties AmountCurrencyTenge to it.
        /// With code 398 the amount must be absent or empty; with any other code it must be present
        /// with text. Example: code 840 with no AmountCurrencyTenge returns false, and code 398
        /// with an amount of 100 also returns false.
        /// </summary>
        private bool ValidateAmountCurrencyTenge(XPathNavigator navigator)
        {
            var node = navigator.SelectSingleNode("/Root/MessageInformation/CurrencyCodeId");
            if (node != null)
            {
                int currencyCodeId;
                if (!int.TryParse(node.Value, out currencyCodeId))
                {
                    return false;
                }

                // node is reused for the amount element because the currency value is already held
                // in currencyCodeId.
                node = navigator.SelectSingleNode("/Root/MessageInformation/AmountCurrencyTenge");

                return currencyCodeId == 398 ?
                    node == null || string.IsNullOrEmpty(node.Value) :
                    node != null && !string.IsNullOrEmpty(node.Value);
            }

            return false;
        }

        /// <summary>
        /// Fails only when DocumentType is missing, or when its text is exactly 3 and
        /// MoreInformation is missing or empty. Any other DocumentType value passes without looking
        /// at MoreInformation.
        /// </summary>
        private bool ValidateMoreInformation(XPathNavigator navigator)
        {
            var documentTypeNode = navigator.SelectSingleNode("/Root/MessageInformation/DocumentType");
            if (documentTypeNode != null)
            {
                if (documentTypeNode.Value.Equals("3"))
                {
                    var node = navigator.SelectSingleNode("/Root/MessageInformation/MoreInformation");

                    return node != null && !string.IsNullOrEmpty(node.Value);
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Every Participant must have a non-empty MemberCommunityCityCode. With no participants
        /// the loop does not run and the check passes.
        /// </summary>
        private bool ValidateIsMemberCommunity(XPathNavigator navigator)
        {
            // count() yields a double that is converted here. XPath positions start at 1, hence
            // the loop from 1 up to and including the count.
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            for (var index = 1; index <= participantsCount; index++)
            {
                var node = navigator.SelectSingleNode(
                    "/Root/Participants/Participant[" + index + "]/MemberCommunityCityCode"
                    );
                if (node == null || string.IsNullOrEmpty(node.Value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Every participant must carry a non-empty PersonType. Those with PersonType 1 also need
        /// an AdditionalInformationUr/FullName element whose IsFullNameSetup attribute parses as a
        /// boolean.
        /// </summary>
        private bool ValidateFullNameUr(XPathNavigator navigator)
        {
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            for (var index = 1; index <= participantsCount; index++)
            {
                var typeNode = navigator.SelectSingleNode(
                    "/Root/Participants/Participant[" + index + "]/AdditionalPersonInfo/PersonType"
                    );
                // Checked before the type match, so a participant of any type without PersonType
                // fails this rule.
                if (typeNode == null)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(typeNode.Value))
                {
                    return false;
                }

                if (typeNode.Value == "1")
                {
                    var node = navigator.SelectSingleNode(
                        "/Root/Participants/Participant[" + index + "]" +
                        "/AdditionalPersonInfo/AdditionalInformationUr/FullName"
                        );
                    if (node == null)
                    {
                        return false;
                    }

                    var isFullNameSetupAttribute = node.GetAttribute("IsFullNameSetup", "");

                    // This flag holds IsFullNameSetup; true lets an empty FullName pass, while
                    // false demands text.
                    bool isMemberCommunity;
                    if (!bool.TryParse(isFullNameSetupAttribute, out isMemberCommunity)) 
                    {
                        return false;
                    }

                    if (!isMemberCommunity && string.IsNullOrEmpty(node.Value))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same shape as ValidateFullNameUr, applied to PersonType 2 with
        /// AdditionalInformationAc/FIO and its IsFioNotSetup attribute. A missing or empty
        /// PersonType on any participant still fails the whole document.
        /// </summary>
        private bool ValidateFullNameAc(XPathNavigator navigator)
        {
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            for (var index = 1; index <= participantsCount; index++)
            {
                var typeNode = navigator.SelectSingleNode(
                    "/Root/Participants/Participant[" + index + "]/AdditionalPersonInfo/PersonType"
                    );
                if (typeNode == null)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(typeNode.Value))
                {
                    return false;
                }

                if (typeNode.Value == "2")
                {
                    var node = navigator.SelectSingleNode(
                        "/Root/Participants/Participant[" + index + "]" +
                        "/AdditionalPersonInfo/AdditionalInformationAc/FIO"
                        );
                    if (node == null)
                    {
                        return false;
                    }

                    var isFioNotSetupAttribute = node.GetAttribute("IsFioNotSetup", "");

                    bool isFioNotSetup;
                    if (!bool.TryParse(isFioNotSetupAttribute, out isFioNotSetup))
                    {
                        return false;
                    }

                    if (!isFioNotSetup && string.IsNullOrEmpty(node.Value))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Same check for PersonType 3 against AdditionalInformationIp/FIO. Example: participant 1
        /// of type 1 is skipped, while participant 2 of type 3 with IsFioNotSetup="false" and an
        /// empty FIO returns false.
        /// </summary>
        private bool ValidateFullNameIp(XPathNavigator navigator)
        {
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            for (var index = 1; index <= participantsCount; index++)
            {
                var typeNode = navigator.SelectSingleNode(
                    "/Root/Participants/Participant[" + index + "]/AdditionalPersonInfo/PersonType"
                    );
                if (typeNode == null)
                {
                    return false;
                }

                if (string.IsNullOrEmpty(typeNode.Value))
                {
                    return false;
                }

                if (typeNode.Value == "3")
                {
                    var node = navigator.SelectSingleNode(
                        "/Root/Participants/Participant[" + index + "]" +
                        "/AdditionalPersonInfo/AdditionalInformationIp/FIO"
                        );
                    if (node == null)
                    {
                        return false;
                    }

                    var isFioNotSetupAttribute = node.GetAttribute("IsFioNotSetup", "");

                    bool isFioNotSetup;
                    if (!bool.TryParse(isFioNotSetupAttribute, out isFioNotSetup))
                    {
                        return false;
                    }

                    if (!isFioNotSetup && string.IsNullOrEmpty(node.Value))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The five UserProfile wrappers differ only in the child path they pass to
        /// ValidateUserProfileAdditionalAcData.
        /// </summary>
        private bool ValidateUserProfileDocumentIdentity(XPathNavigator navigator)
        {
            return ValidateUserProfileAdditionalAcData(
                navigator, "/Root/PersonalData/AdditionalAcData/DocumentIdentity"
                );
        }

        private bool ValidateUserProfileSeriesDocIdentity(XPathNavigator navigator)
        {
            return ValidateUserProfileAdditionalAcData(
                navigator, "/Root/PersonalData/AdditionalAcData/SeriesDocIdentity"
                );
        }

        private bool ValidateUserProfileNumberDocIdentity(XPathNavigator navigator)
        {
            return ValidateUserProfileAdditionalAcData(
                navigator, "/Root/PersonalData/AdditionalAcData/NumberDocIdentity"
                );
        }

        private bool ValidateUserProfileDateIssuance(XPathNavigator navigator)
        {
            return ValidateUserProfileAdditionalAcData(
                navigator, "/Root/PersonalData/AdditionalAcData/DateIssuance"
                );
        }

        private bool ValidateUserProfileDocumentIssued(XPathNavigator navigator)
        {
            return ValidateUserProfileAdditionalAcData(
                navigator, "/Root/PersonalData/AdditionalAcData/DocumentIssued"
                );
        }

        /// <summary>
        /// Passes when the IsAc attribute of AdditionalAcData parses as false, or parses as true
        /// and the element at xpath has text. A missing AdditionalAcData element or an unparsable
        /// IsAc fails whatever xpath names.
        /// </summary>
        private static bool ValidateUserProfileAdditionalAcData(XPathNavigator navigator, string xpath)
        {
            var additionalAcDataNode = navigator.SelectSingleNode("/Root/PersonalData/AdditionalAcData");
            if (additionalAcDataNode != null)
            {
                var isAcAttribute = additionalAcDataNode.GetAttribute("IsAc", "");

                bool isAc;
                if (!bool.TryParse(isAcAttribute, out isAc))
                {
                    return false;
                }

                if (isAc)
                {
                    var node = navigator.SelectSingleNode(xpath);

                    return node != null && !string.IsNullOrEmpty(node.Value);
                }
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// TransactionDate is required with text only for the Executed, Failure and Suspended
        /// statuses, and other integers pass. A non-integer OperationStatusId fails, but unlike
        /// most rules here a missing OperationStatusId passes.
        /// </summary>
        private bool ValidateTransactionDate(XPathNavigator navigator)
        {
            var node = navigator.SelectSingleNode("/Root/MessageInformation/OperationStatusId");
            if (node != null)
            {
                int operationStatusId;
                if (!int.TryParse(node.Value, out operationStatusId))
                {
                    return false;
                }

                switch(operationStatusId)
                {
                    case (int)OperationStatusTypeEnum.Executed:
                    case (int)OperationStatusTypeEnum.Failure:
                    case (int)OperationStatusTypeEnum.Suspended:
                        // node is reused for TransactionDate because the status has already been
                        // parsed.
                        node = navigator.SelectSingleNode("/Root/MessageInformation/TransactionDate");
                        return node != null && !string.IsNullOrEmpty(node.Value);
                    default:
                        return true;
                }
            }

            return true;
        }


        /// <summary>
        /// ParticipantCount must be a non-empty integer equal to the number of Participant
        /// elements. Example: ParticipantCount 2 with three Participant elements returns false, and
        /// a missing or non-numeric ParticipantCount also returns false.
        /// </summary>
        private bool ValidateParticipantCount(XPathNavigator navigator)
        {
            var node = navigator.SelectSingleNode("/Root/MessageInformation/ParticipantCount");
            if (node != null)
            {
                if (!string.IsNullOrEmpty(node.Value))
                {
                    int participantNum;
                    if (int.TryParse(node.Value, out participantNum))
                    {
                        var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));

                        return participantNum == participantsCount;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Same decision as ValidateReasonFilingId, except that reason 2 requires SuspicionFirst
        /// instead of SuspicionsCriterians.
        /// </summary>
        private bool ValidateSuspicionFirst(XPathNavigator navigator)
        {
            var node = navigator.SelectSingleNode("/Root/MessageInformation/ReasonFilingId");
            if (node != null)
            {
                var reasonFilingIdStr = node.Value;
                int reasonFilingId;
                if (int.TryParse(reasonFilingIdStr, out reasonFilingId))
                {
                    switch (reasonFilingId)
                    {
                        case 1:
                            return true;
                        case 2:
                            var node1 = navigator.SelectSingleNode("/Root/MessageInformation/SuspicionFirst");
                            return node1 != null && !string.IsNullOrEmpty(node1.Value);
                        default:
                            return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Applies only when ReasonFilingId exists, and passes otherwise. Each participant then
        /// needs a PersonType element. A participant with PersonType 1 and IsClientSubject 2, when
        /// ReasonFilingId text is 2, must list at least one Founders/Founder.
        /// </summary>
        private bool ValidateFounders(XPathNavigator navigator)
        {
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            var reasonFilingIdNode = navigator.SelectSingleNode("/Root/MessageInformation/ReasonFilingId");

            if (reasonFilingIdNode != null) { 
                for (var index = 1; index <= participantsCount; index++)
                {
                    var personTypeNode = navigator.SelectSingleNode(
                       "/Root/Participants/Participant[" + index + "]/AdditionalPersonInfo/PersonType"
                    );

                    if (personTypeNode == null) 
                    {
                        return false;
                    }

                    if (personTypeNode.Value == "1") { 
                        var isClientSubjectNode = navigator.SelectSingleNode(
                            "/Root/Participants/Participant[" + index + "]/IsClientSubject"
                         );
                        if (isClientSubjectNode != null && isClientSubjectNode.Value == "2" && reasonFilingIdNode.Value == "2") {
                            // The positional predicate limits the count to Founder elements of
                            // this participant only.
                            var foundersCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant[" + index + "]/Founders/Founder)"));

                            if (foundersCount == 0) {
                                return false;
                            }
                        }
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Each participant whose IsClientSubject is 2 must have an RNN element with text.
        /// Participants with no IsClientSubject or another value are skipped.
        /// </summary>
        private bool ValidateRnn(XPathNavigator navigator)
        {
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            for (var index = 1; index <= participantsCount; index++)
            {

                var isClientSubjectNode = navigator.SelectSingleNode(
                    "/Root/Participants/Participant[" + index + "]/IsClientSubject"
                );
                if (isClientSubjectNode != null)
                {
                    if (isClientSubjectNode.Value == "2")
                    {
                        var rnnNode = navigator.SelectSingleNode(
                           "/Root/Participants/Participant[" + index + "]/RNN"
                        );
                        if (rnnNode != null)
                        {
                            if (string.IsNullOrEmpty(rnnNode.Value))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// OKED is required with text only for participants with IsClientSubject 2 and PersonType
        /// 1. A missing IsClientSubject or PersonType skips the participant rather than failing it.
        /// </summary>
        private bool ValidateOked(XPathNavigator navigator)
        {
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            for (var index = 1; index <= participantsCount; index++)
            {
                var isClientSubjectNode = navigator.SelectSingleNode(
                    "/Root/Participants/Participant[" + index + "]/IsClientSubject"
                );
                if (isClientSubjectNode != null)
                {
                    if (isClientSubjectNode.Value == "2")
                    {
                        var personTypeNode = navigator.SelectSingleNode(
                          "/Root/Participants/Participant[" + index + "]/AdditionalPersonInfo/PersonType"
                        );
                        if (personTypeNode != null)
                        {
                            if (personTypeNode.Value == "1")
                            {
                                var okedNode = navigator.SelectSingleNode(
                                  "/Root/Participants/Participant[" + index + "]/OKED"
                                );
                                if (okedNode != null)
                                {
                                    if (string.IsNullOrEmpty(okedNode.Value))
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Requires AdditionalInformationUr/FirstHead text for participants with PersonType 1 and
        /// IsClientSubject 2. It tests the two conditions in the reverse order of ValidateOked with
        /// the same outcome.
        /// </summary>
        private bool ValidateFirstHeadUr(XPathNavigator navigator)
        {
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            for (var index = 1; index <= participantsCount; index++)
            {
                var personTypeNode = navigator.SelectSingleNode(
                  "/Root/Participants/Participant[" + index + "]/AdditionalPersonInfo/PersonType"
                );
                if (personTypeNode != null)
                {
                    if (personTypeNode.Value == "1")
                    {
                        var isClientSubjectNode = navigator.SelectSingleNode(
                            "/Root/Participants/Participant[" + index + "]/IsClientSubject"
                        );
                        if (isClientSubjectNode != null)
                        {
                            if (isClientSubjectNode.Value == "2")
                            {
                                var firstHeadNode = navigator.SelectSingleNode(
                                    "/Root/Participants/Participant[" + index + "]" +
                                    "/AdditionalPersonInfo/AdditionalInformationUr/FirstHead"
                                );
                                if (firstHeadNode == null || string.IsNullOrEmpty(firstHeadNode.Value))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The ten Partipiants* wrappers pass either an AdditionalInformationAc path with
        /// PersonType 2 or an AdditionalInformationIp path with PersonType 3 to
        /// ValidatePartipiantsDocument.
        /// </summary>
        private bool ValidatePartipiantsDocumentIdentityAc(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationAc/DocumentIdentity", "2");
        }

        private bool ValidatePartipiantsSeriesDocIdentityAc(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationAc/SeriesDocIdentity", "2");
        }

        private bool ValidatePartipiantsNumberDocIdentityAc(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationAc/NumberDocIdentity", "2");
        }

        private bool ValidatePartipiantsDocumentIssuedAc(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationAc/DocumentIssued", "2");
        }

        private bool ValidatePartipiantsDateIssuanceAc(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationAc/DateIssuance", "2");
        }

        private bool ValidatePartipiantsDocumentIdentityIp(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationIp/DocumentIdentity", "3");
        }

        private bool ValidatePartipiantsSeriesDocIdentityIp(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationIp/SeriesDocIdentity", "3");
        }

        private bool ValidatePartipiantsNumberDocIdentityIp(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationIp/NumberDocIdentity", "3");
        }

        private bool ValidatePartipiantsDocumentIssuedIp(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationIp/DocumentIssued", "3");
        }

        private bool ValidatePartipiantsDateIssuanceIp(XPathNavigator navigator)
        {
            return ValidatePartipiantsDocument(navigator, 
                "AdditionalPersonInfo/AdditionalInformationIp/DateIssuance", "3");
        }

        /// <summary>
        /// For each participant whose PersonType equals pType and whose IsClientSubject is 2, the
        /// node at endpath, resolved relative to that Participant, must exist with text. endpath is
        /// appended after a slash, so it must not start with one. A missing PersonType or
        /// IsClientSubject skips the participant.
        /// </summary>
        private static bool ValidatePartipiantsDocument(XPathNavigator navigator, string endpath, string pType)
        {
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            for (var index = 1; index <= participantsCount; index++)
            {
                var personTypeNode = navigator.SelectSingleNode(
                  "/Root/Participants/Participant[" + index + "]/AdditionalPersonInfo/PersonType"
                );
                if (personTypeNode != null)
                {
                    if (personTypeNode.Value == pType)
                    {
                        var isClientSubjectNode = navigator.SelectSingleNode(
                            "/Root/Participants/Participant[" + index + "]/IsClientSubject"
                        );
                        if (isClientSubjectNode != null)
                        {
                            if (isClientSubjectNode.Value == "2")
                            {
                                var identNode = navigator.SelectSingleNode(
                                    "/Root/Participants/Participant[" + index + "]/" + endpath
                                );
                                if (identNode == null || string.IsNullOrEmpty(identNode.Value))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// The four birth wrappers pair PersonType 2 with AdditionalInformationAc and PersonType 3
        /// with AdditionalInformationIp.
        /// </summary>
        private bool ValidateAcPlaceBirdth(XPathNavigator navigator) 
        {
            return ValidateAdditionalData(navigator, "2", "AdditionalInformationAc/PlaceBirdth");
        }

        private bool ValidateAcDateBirdth(XPathNavigator navigator)
        {
            return ValidateAdditionalData(navigator, "2", "AdditionalInformationAc/DateBirdth");
        }

        private bool ValidateIpPlaceBirdth(XPathNavigator navigator)
        {
            return ValidateAdditionalData(navigator, "3", "AdditionalInformationIp/PlaceBirdth");
        }

        private bool ValidateIpDateBirdth(XPathNavigator navigator)
        {
            return ValidateAdditionalData(navigator, "3", "AdditionalInformationIp/DateBirdth");
        }

        /// <summary>
        /// Same filter as ValidatePartipiantsDocument, but endpath is resolved under the
        /// participant's AdditionalPersonInfo element, so callers omit that prefix. Example: person
        /// 3 with AdditionalInformationIp/DateBirdth tests
        /// Participant[i]/AdditionalPersonInfo/AdditionalInformationIp/DateBirdth.
        /// </summary>
        private static bool ValidateAdditionalData(XPathNavigator navigator, string person, string endpath)
        {
            var participantsCount = Convert.ToInt32(navigator.Evaluate("count(/Root/Participants/Participant)"));
            for (var index = 1; index <= participantsCount; index++)
            {
                var personTypeNode = navigator.SelectSingleNode(
                   "/Root/Participants/Participant[" + index + "]/AdditionalPersonInfo/PersonType"
                );
                if (personTypeNode != null)
                {
                    if (personTypeNode.Value == person)
                    {
                        var isClientSubjectNode = navigator.SelectSingleNode(
                             "/Root/Participants/Participant[" + index + "]/IsClientSubject"
                        );
                        if (isClientSubjectNode != null)
                        {
                            if (isClientSubjectNode.Value == "2")
                            {
                                var identNode = navigator.SelectSingleNode(
                                  "/Root/Participants/Participant[" + index + "]/AdditionalPersonInfo/"
                                  + endpath
                                );
                                if (identNode == null || string.IsNullOrEmpty(identNode.Value))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }
    }
}
