namespace DALDATIX.Core.BL.UpdateGeneration
{
    using Common.BL.Models;
    using DAL.SLC;
    using DAL.EF.Directory;
    using DALDATIX.Core.DAL.EF.SLC;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "11.0.0.0")]
    public class DBUpdatesForSFMTemplate : DBUpdatesForSFMTemplateBase
    {
        private readonly IEnumerable<FM1Revision> fm1Revision;

        private readonly IEnumerable<ANALYTICCODES> analyticcodes;

        private readonly IEnumerable<ANALYTICTYPES> analytictypes;

        private readonly IEnumerable<System.Tuple<System.Guid, long>> fm1RevAnalytictypes;

        private readonly IEnumerable<DOCUMENT_FIELD> documentFields;

        private readonly IEnumerable<SLK_RULE> slkRules;

        private readonly IEnumerable<SLK_RULE_BOOLEANVALUE> slkRuleBooleanvalues;

        private readonly IEnumerable<SLK_RULE_DATAFORMAT> slkRuleDataformats;

        private readonly IEnumerable<SLK_RULE_DERIVEDVALUE> slkRuleDerivedvalues;

        private readonly IEnumerable<SLK_RULE_DIRECTORYVALUE> slkRuleDirectoryvalues;

        private readonly IEnumerable<SLK_RULE_NUMERICVALUE> slkRuleNumericvalues;

        private readonly IEnumerable<SLK_RULE_REQUIREMENT> slkRuleRequirements;

        private readonly List<SchemaItem> schemaItems;

        private readonly List<TemplateItem> templateItems;

        public virtual string TransformText()
        {
            Write("-- Скрипт обновления для АРМ СФМ\r\n-- При запуске не из скрипта необходимо установить директорию с файлами обновления:\r\n--\tCREATE OR REPLACE DIRECTORY UPDATES_DIRECTORY as '/var/tmp/updates'\r\n\r\nSET linesize 15000 DEFINE OFF VERIFY OFF;\r\n\r\nDELETE FROM EIAS_EXP_ANALYTICCODES;\r\nDELETE FROM EIAS_EXP_FM1_REV_ANALYTICTYPES;\r\nDELETE FROM EIAS_EXP_ANALYTICTYPES;\r\nDELETE FROM EIAS_EXP_FM1_REVISION;\r\n\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(fm1Revision, iter =>
            {
                Write("\r\nINSERT INTO EIAS_EXP_FM1_REVISION (FM1_REVISION_GUID, FM1_VERSION, START_DATE, END_DATE)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT '");
                    Write(ToStringHelper.ToStringWithCulture(i.ID.ToString("N").ToUpper()));
                    Write("' FM1_REVISION_GUID,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.FM1Version));
                    Write(" FM1_VERSION,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(string.Format("TO_DATE('{0:dd.MM.yyyy}', 'DD.MM.YYYY')", i.StartDate)));
                    Write(" START_DATE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf<System.DateTime>(i.EndDate, "TO_DATE('{0:dd.MM.yyyy}', 'DD.MM.YYYY')")));
                    Write(" END_DATE\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.SplitRowsCount = 100000;
            ScriptTemplateUtils.ForInsert(analytictypes, iter =>
            {
                Write("\r\nINSERT INTO EIAS_EXP_ANALYTICTYPES (ANALYTICTYPE, DATACODE, CHILDTYPE, NAME, NAME_KZ, SHORTNAME, SHORTNAME_KZ, START_DATE)\r\nWITH v AS (\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT ");
                    Write(ToStringHelper.ToStringWithCulture(i.ANALYTICTYPE));
                    Write(" ANALYTICTYPE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.DATACODE));
                    Write(" DATACODE, ");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf<decimal>(i.CHILDTYPE, null)));
                    Write(" CHILDTYPE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.NAME), "'{0}'")));
                    Write(" NAME,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.NAME_KZ), "'{0}'")));
                    Write(" NAME_KZ,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.SHORTNAME), "'{0}'")));
                    Write(" SHORTNAME,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.SHORTNAME_KZ), "'{0}'")));
                    Write(" SHORTNAME_KZ,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf<System.DateTime>(i.START_DATE, "TO_DATE('{0:dd.MM.yyyy}', 'DD.MM.YYYY')")));
                    Write(" START_DATE\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? "" : "UNION"));
                    Write("\r\n   ");
                });
                Write(")\r\nSELECT *\r\nFROM v\r\n-- Связали иерархию, иначе вставка не пройдет\r\nSTART WITH CHILDTYPE IS NULL\r\nCONNECT BY PRIOR ANALYTICTYPE = CHILDTYPE;\r\n");
            });
            ScriptTemplateUtils.SplitRowsCountToDefault();
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(fm1RevAnalytictypes, iter =>
            {
                Write("\r\nINSERT INTO EIAS_EXP_FM1_REV_ANALYTICTYPES (FM1_REVISION_GUID, ANALYTICTYPE)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT '");
                    Write(ToStringHelper.ToStringWithCulture(i.Item1.ToString("N").ToUpper()));
                    Write("' FM1_REVISION_GUID, ");
                    Write(ToStringHelper.ToStringWithCulture(i.Item2));
                    Write(" ANALYTICTYPE\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(analyticcodes, iter =>
            {
                Write("\r\nINSERT INTO EIAS_EXP_ANALYTICCODES (ANALYTICTYPE, ANALYTICCODE, EXTRACODE, PARENTCODE, NAME, NAME_KZ, SHORTNAME, SHORTNAME_KZ)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT ");
                    Write(ToStringHelper.ToStringWithCulture(i.ANALYTICTYPE));
                    Write(" ANALYTICTYPE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.ANALYTICCODE));
                    Write(" ANALYTICCODE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.EXTRACODE), "'{0}'")));
                    Write(" EXTRACODE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf<decimal>(i.PARENTCODE, null)));
                    Write(" PARENTCODE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.NAME), "'{0}'")));
                    Write(" NAME,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.NAME_KZ), "'{0}'")));
                    Write(" NAME_KZ,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.SHORTNAME), "'{0}'")));
                    Write(" SHORTNAME,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.SHORTNAME_KZ), "'{0}'")));
                    Write(" SHORTNAME_KZ\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
                Write("COMMIT;\r\n/\r\n");
            });

            Write("\r\nDECLARE\r\n   FM1INSERTROWCOUNT   NUMBER;\r\n   FM1UPDATEROWCOUNT   NUMBER;\r\n   ATINSERTROWCOUNT    NUMBER;\r\n   ATUPDATEROWCOUNT    NUMBER;\r\n   ACINSERTROWCOUNT    NUMBER;\r\n   ACUPDATEROWCOUNT    NUMBER;\r\nBEGIN\r\n   FM1INSERTROWCOUNT := NULL;\r\n   FM1UPDATEROWCOUNT := NULL;\r\n   ATINSERTROWCOUNT := NULL;\r\n   ATUPDATEROWCOUNT := NULL;\r\n   ACINSERTROWCOUNT := NULL;\r\n   ACUPDATEROWCOUNT := NULL;\r\n\r\n   GARRONO.PKG_NSI_SYNC.EIAS_2_GARRONO (FM1INSERTROWCOUNT,\r\n                                FM1UPDATEROWCOUNT,\r\n                                ATINSERTROWCOUNT,\r\n                                ATUPDATEROWCOUNT,\r\n                                ACINSERTROWCOUNT,\r\n                                ACUPDATEROWCOUNT);\r\n   DBMS_OUTPUT.put_line ('FM1 INSERT ROW COUNT = ' || FM1INSERTROWCOUNT);\r\n   DBMS_OUTPUT.put_line ('FM1 UPDATE ROW COUNT = ' || FM1UPDATEROWCOUNT);\r\n   DBMS_OUTPUT.put_line ('AT INSERT ROW COUNT = ' || ATINSERTROWCOUNT);\r\n   DBMS_OUTPUT.put_line ('AT UPDATE ROW COUNT = ' || ATUPDATEROWCOUNT);\r\n   DBMS_OUTPUT.put_line ('AC INSERT ROW COUNT = ' || ACINSERTROWCOUNT);\r\n   DBMS_OUTPUT.put_line ('AC UPDATE ROW COUNT = ' || ACUPDATEROWCOUNT);\r\n   COMMIT;\r\nEND;\r\n/\r\n\r\nDELETE FROM SLK_RULE_REQUIREMENT;\r\nDELETE FROM SLK_RULE_NUMERICVALUE;\r\nDELETE FROM SLK_RULE_DIRECTORYVALUE;\r\nDELETE FROM SLK_RULE_DERIVEDVALUE;\r\nDELETE FROM SLK_RULE_DATAFORMAT;\r\nDELETE FROM SLK_RULE_BOOLEANVALUE;\r\nDELETE FROM SLK_RULE;\r\nDELETE FROM DOCUMENT_FIELD;\r\n\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(documentFields, iter =>
            {
                Write("\r\nINSERT INTO DOCUMENT_FIELD (ID, VERSIONCODE, NAME, NAME_KZ, DEFAULT_VALUE, DATA_TYPE, DATACODE, CONTEXT, PRIORITY, XPATH, XUSE_EXTRACODE)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT '");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ID)));
                    Write("' ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.VERSIONCODE)));
                    Write("' VERSIONCODE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.NAME), "'{0}'")));
                    Write(" NAME,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.NAME_KZ), "'{0}'")));
                    Write(" NAME_KZ,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.DEFAULT_VALUE), "'{0}'")));
                    Write(" DEFAULT_VALUE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.DATA_TYPE), "'{0}'")));
                    Write(" DATA_TYPE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf<decimal>(i.DATACODE, null)));
                    Write(" DATACODE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.CONTEXT), "'{0}'")));
                    Write(" CONTEXT,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.PRIORITY));
                    Write(" PRIORITY,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.XPATH), "'{0}'")));
                    Write(" XPATH,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.XUSE_EXTRACODE));
                    Write(" XUSE_EXTRACODE\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(slkRules, iter =>
            {
                Write("\r\nINSERT INTO SLK_RULE (ID, DOCUMENT_FIELD_ID, VERSIONCODE, IS_ENABLED, SYNC_WITH_ARM_GARRONO, SYNC_WITH_WEB_SFM, SYNC_WITH_ARM_SFM, DESCRIPTION)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT ");
                    Write(ToStringHelper.ToStringWithCulture(i.ID));
                    Write(" ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.DOCUMENT_FIELD_ID)));
                    Write("' DOCUMENT_FIELD_ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.VERSIONCODE)));
                    Write("' VERSIONCODE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.IS_ENABLED));
                    Write(" IS_ENABLED,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.SYNC_WITH_ARM_GARRONO));
                    Write(" SYNC_WITH_ARM_GARRONO,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.SYNC_WITH_WEB_SFM));
                    Write(" SYNC_WITH_WEB_SFM,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.SYNC_WITH_ARM_SFM));
                    Write(" SYNC_WITH_ARM_SFM,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.DESCRIPTION), "'{0}'")));
                    Write(" DESCRIPTION\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(slkRuleBooleanvalues, iter =>
            {
                Write("\r\nINSERT INTO SLK_RULE_BOOLEANVALUE (RULE_ID, EXPRESSION, ERROR_TEMPLATE, ERROR_TEMPLATE_KZ)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT ");
                    Write(ToStringHelper.ToStringWithCulture(i.RULE_ID));
                    Write(" RULE_ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.EXPRESSION)));
                    Write("' EXPRESSION,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE)));
                    Write("' ERROR_TEMPLATE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE_KZ)));
                    Write("' ERROR_TEMPLATE_KZ\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(slkRuleDataformats, iter =>
            {
                Write("\r\nINSERT INTO SLK_RULE_DATAFORMAT (RULE_ID, PREDICATE, DATA_FORMAT, LENGTH, LENGTH_OPERATOR, ERROR_TEMPLATE, ERROR_TEMPLATE_KZ, LENGTH_ERROR_TEMPLATE, LENGTH_ERROR_TEMPLATE_KZ)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT ");
                    Write(ToStringHelper.ToStringWithCulture(i.RULE_ID));
                    Write(" RULE_ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.PREDICATE)));
                    Write("' PREDICATE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.DATA_FORMAT), "'{0}'")));
                    Write(" DATA_FORMAT,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf<decimal>(i.LENGTH, null)));
                    Write(" LENGTH,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.LENGTH_OPERATOR), "'{0}'")));
                    Write(" LENGTH_OPERATOR,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE), "'{0}'")));
                    Write(" ERROR_TEMPLATE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE_KZ), "'{0}'")));
                    Write(" ERROR_TEMPLATE_KZ,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.LENGTH_ERROR_TEMPLATE), "'{0}'")));
                    Write(" LENGTH_ERROR_TEMPLATE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.LENGTH_ERROR_TEMPLATE_KZ), "'{0}'")));
                    Write(" LENGTH_ERROR_TEMPLATE_KZ\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(slkRuleDerivedvalues, iter =>
            {
                Write("\r\nINSERT INTO SLK_RULE_DERIVEDVALUE (RULE_ID, PREDICATE, ERROR_TEMPLATE, ERROR_TEMPLATE_KZ, OPERATOR, SAMPLE_FIELD_ID, SAMPLE_VERSIONCODE)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT ");
                    Write(ToStringHelper.ToStringWithCulture(i.RULE_ID));
                    Write(" RULE_ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.PREDICATE)));
                    Write("' PREDICATE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE)));
                    Write("' ERROR_TEMPLATE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE_KZ)));
                    Write("' ERROR_TEMPLATE_KZ,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.OPERATOR)));
                    Write("' OPERATOR,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.SAMPLE_FIELD_ID)));
                    Write("' SAMPLE_FIELD_ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.SAMPLE_VERSIONCODE)));
                    Write("' SAMPLE_VERSIONCODE\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(slkRuleDirectoryvalues, iter =>
            {
                Write("\r\nINSERT INTO SLK_RULE_DIRECTORYVALUE (RULE_ID, ERROR_TEMPLATE, ERROR_TEMPLATE_KZ, PARENT_FIELD_ID, PARENT_VERSIONCODE, CHILD_ERROR_TEMPLATE, CHILD_ERROR_TEMPLATE_KZ)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT ");
                    Write(ToStringHelper.ToStringWithCulture(i.RULE_ID));
                    Write(" RULE_ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE)));
                    Write("' ERROR_TEMPLATE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE_KZ)));
                    Write("' ERROR_TEMPLATE_KZ,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.PARENT_FIELD_ID), "'{0}'")));
                    Write(" PARENT_FIELD_ID,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.PARENT_VERSIONCODE), "'{0}'")));
                    Write(" PARENT_VERSIONCODE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.CHILD_ERROR_TEMPLATE), "'{0}'")));
                    Write(" CHILD_ERROR_TEMPLATE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.NullIf(ScriptTemplateUtils.Escape(i.CHILD_ERROR_TEMPLATE_KZ), "'{0}'")));
                    Write(" CHILD_ERROR_TEMPLATE_KZ\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(slkRuleNumericvalues, iter =>
            {
                Write("\r\nINSERT INTO SLK_RULE_NUMERICVALUE (RULE_ID, PREDICATE, SAMPLE, OPERATOR, ERROR_TEMPLATE, ERROR_TEMPLATE_KZ)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT ");
                    Write(ToStringHelper.ToStringWithCulture(i.RULE_ID));
                    Write(" RULE_ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.PREDICATE)));
                    Write("' PREDICATE,\r\n\t");
                    Write(ToStringHelper.ToStringWithCulture(i.SAMPLE));
                    Write(" SAMPLE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.OPERATOR)));
                    Write("' OPERATOR,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE)));
                    Write("' ERROR_TEMPLATE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE_KZ)));
                    Write("' ERROR_TEMPLATE_KZ\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n");

            ScriptTemplateUtils.ForInsert(slkRuleRequirements, iter =>
            {
                Write("\r\nINSERT INTO SLK_RULE_REQUIREMENT (RULE_ID, MAKES_SENSE_PREDICATE, IS_REQUIRED_PREDICATE, ERROR_TEMPLATE, ERROR_TEMPLATE_KZ, NON_SENSE_ERROR_TEMPLATE, NON_SENSE_ERROR_TEMPLATE_KZ)\r\n   ");
                ScriptTemplateUtils.ForInsertElement(iter, (i, isLast) =>
                {
                    Write("\tSELECT ");
                    Write(ToStringHelper.ToStringWithCulture(i.RULE_ID));
                    Write(" RULE_ID,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.MAKES_SENSE_PREDICATE)));
                    Write("' MAKES_SENSE_PREDICATE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.IS_REQUIRED_PREDICATE)));
                    Write("' IS_REQUIRED_PREDICATE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE)));
                    Write("' ERROR_TEMPLATE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.ERROR_TEMPLATE_KZ)));
                    Write("' ERROR_TEMPLATE_KZ,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.NON_SENSE_ERROR_TEMPLATE)));
                    Write("' NON_SENSE_ERROR_TEMPLATE,\r\n\t'");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(i.NON_SENSE_ERROR_TEMPLATE_KZ)));
                    Write("' NON_SENSE_ERROR_TEMPLATE_KZ\r\n\tFROM DUAL ");
                    Write(ToStringHelper.ToStringWithCulture(isLast ? ";" : "UNION"));
                    Write("\r\n   ");
                });
            });
            Write("\r\nCOMMIT;\r\n/\r\n\r\n");

            foreach (SchemaItem schemaItem in schemaItems)
            {
                if (schemaItem.FileName == null)
                {
                    Write("UPDATE MESSAGES_VERSIONS SET XML_SCHEMA = EMPTY_BLOB() WHERE VERSIONCODE = '");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(schemaItem.VersionCode)));
                    Write("';\r\nCOMMIT;\r\n");
                }
                else
                {
                    Write("EXEC GARRONO.LoadMessageSchemaFromFile ('UPDATES_DIRECTORY', '");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(schemaItem.FileName)));
                    Write("', '");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(schemaItem.VersionCode)));
                    Write("');\r\nCOMMIT;\r\n");
                }
            }
            Write("/\r\n\r\n");

            foreach (TemplateItem templateItem in templateItems)
            {
                if (templateItem.FileName == null)
                {
                    Write("UPDATE MESSAGES_TEMPLATES SET TEMPLATE = EMPTY_BLOB () WHERE VERSIONCODE = '");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(templateItem.VersionCode)));
                    Write("' AND IS_EDITABLE = ");
                    Write(ToStringHelper.ToStringWithCulture(templateItem.IsEditable ? 1 : 0));
                    Write(";\r\nCOMMIT;\r\n");
                }
                else
                {
                    Write("EXEC GARRONO.LoadMessageXamlFromFile ('UPDATES_DIRECTORY', '");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(templateItem.FileName)));
                    Write("', ");
                    Write(ToStringHelper.ToStringWithCulture(templateItem.IsEditable ? 1 : 0));
                    Write(", '");
                    Write(ToStringHelper.ToStringWithCulture(ScriptTemplateUtils.Escape(templateItem.VersionCode)));
                    Write("');\r\nCOMMIT;\r\n");
                }
            }
            Write("/\r\n\r\nquit;\r\n");
            return GenerationEnvironment.ToString();
        }

        public DBUpdatesForSFMTemplate(IEnumerable<FM1Revision> fm1Revision, IEnumerable<System.Tuple<System.Guid, long>> fm1RevAnalytictypes, IEnumerable<ANALYTICTYPES> analytictypes, IEnumerable<ANALYTICCODES> analyticcodes, RuleService.ExporteableData slk, List<SchemaItem> schemaItems, List<TemplateItem> templateItems)
        {
            this.fm1Revision = fm1Revision;
            this.fm1RevAnalytictypes = fm1RevAnalytictypes;
            this.analytictypes = analytictypes;
            this.analyticcodes = analyticcodes;
            this.documentFields = slk.DocumentFields;
            this.slkRules = slk.SLKRules;
            this.slkRuleBooleanvalues = slk.SLKRuleBooleanValues;
            this.slkRuleDataformats = slk.SLKRuleDataFormats;
            this.slkRuleDerivedvalues = slk.SLKRuleDerivedValues;
            this.slkRuleDirectoryvalues = slk.SLKRuleDirectoryValues;
            this.slkRuleNumericvalues = slk.SLKRuleNumericValues;
            this.slkRuleRequirements = slk.SLKRuleRequirements;
            this.schemaItems = schemaItems;
            this.templateItems = templateItems;
        }

        public class SchemaItem
        {
            public string VersionCode { get; set; }
            public string FileName { get; set; }
        }

        public class TemplateItem
        {
            public string VersionCode { get; set; }
            public string FileName { get; set; }
            public bool IsEditable { get; set; }
        }
    }
}
