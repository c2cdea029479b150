-- Stand-in for the Oracle server's document packages (loaded by start-db.sh after schema.sql): the message tables, under
-- the names and columns of the EF entities that map the same data, and the functions of PKG_MESSAGES_VELVAZO,
-- PKG_Analytic.GetAnalyticCodesInfo, PKG_Audits.GetMessageAudit, PKG_Reports, PKG_MessVerifyProcs,
-- PKG_PASSPORT_VELVAZO.GetPassportXML_1 and PKG_Updates_VELVAZO that both programs call, written as schema.sql's are.
-- The message tables are created column by column ("if not exists"), so that the file of the EF tables may create the
-- same tables before or after this one. Safe to run again.
--
-- A document moves through stages (STAGE) and, within a stage, states (STATUS), as FM1Message.Statuses names them:
-- stage 1 creation and 20 the responsible person (the work stages: they have a rework state 10), 30 sending, 40 the
-- receipt, 50 received from outside; state 1 entry, 10 rework, 20 excluded or failed, 30 sent, 40 accepted, 50 rejected,
-- and 0 deleted. MESSAGES_LIST_DESCR names each (stage, state) of each message type; the document lists
-- (DocumentStatus) gather (state, stage, type) triples.

set client_min_messages = warning;

-- Adds a primary key on the columns unless the table has one already.
create or replace procedure pg_temp.primarykey(ptable regclass, pcolumns text) language plpgsql as $$
begin
    if not exists (select 1 from pg_constraint where conrelid = ptable and contype = 'p') then
        execute format('alter table %s add primary key (%s)', ptable, pcolumns);
    end if;
end $$;

create table if not exists mess_velvazo ();
alter table mess_velvazo add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo add column if not exists mess_type numeric;
alter table mess_velvazo add column if not exists mess_version text;
alter table mess_velvazo add column if not exists mess_docid text;
alter table mess_velvazo add column if not exists mess_parentid numeric;
alter table mess_velvazo add column if not exists receive_date timestamp(0);
alter table mess_velvazo add column if not exists send_date timestamp(0);
alter table mess_velvazo add column if not exists sender text;
alter table mess_velvazo add column if not exists receiver text;
alter table mess_velvazo add column if not exists status numeric;
alter table mess_velvazo add column if not exists stage numeric;
alter table mess_velvazo add column if not exists ext_err_code numeric;
alter table mess_velvazo add column if not exists int_err_code numeric;
alter table mess_velvazo add column if not exists mess_form_guid text;
call pg_temp.primarykey('mess_velvazo', 'mess_velvazo_id');
-- A new message's id comes from the sequence, whoever inserts it (the EF path leaves the key to the database).
create sequence if not exists mess_velvazo_seq;
alter table mess_velvazo alter column mess_velvazo_id set default nextval('mess_velvazo_seq');

create table if not exists mess_velvazo_xml ();
alter table mess_velvazo_xml add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_xml add column if not exists mess_xml text;
alter table mess_velvazo_xml add column if not exists mess_sign text;
call pg_temp.primarykey('mess_velvazo_xml', 'mess_velvazo_id');

create table if not exists mess_velvazo_exec ();
alter table mess_velvazo_exec add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_exec add column if not exists velvazo_code numeric;
alter table mess_velvazo_exec add column if not exists oper_idtype numeric;
alter table mess_velvazo_exec add column if not exists oper_idview numeric;
alter table mess_velvazo_exec add column if not exists oper_number text;
alter table mess_velvazo_exec add column if not exists oper_currency_code numeric;
alter table mess_velvazo_exec add column if not exists oper_currency_amount numeric;
alter table mess_velvazo_exec add column if not exists oper_tenge_amount numeric;
alter table mess_velvazo_exec add column if not exists oper_doc_name text;
alter table mess_velvazo_exec add column if not exists oper_doc_number text;
alter table mess_velvazo_exec add column if not exists update_version text;
alter table mess_velvazo_exec add column if not exists release_date timestamp(0);
alter table mess_velvazo_exec add column if not exists mess_number numeric;
alter table mess_velvazo_exec add column if not exists mess_doctype numeric;
alter table mess_velvazo_exec add column if not exists mess_reason numeric;
alter table mess_velvazo_exec add column if not exists statusname text;
alter table mess_velvazo_exec add column if not exists statusname_kz text;
alter table mess_velvazo_exec add column if not exists oper_status numeric;
alter table mess_velvazo_exec add column if not exists velvazo_name text;
call pg_temp.primarykey('mess_velvazo_exec', 'mess_velvazo_id');

create table if not exists messages_list_descr ();
alter table messages_list_descr add column if not exists tablename text;
alter table messages_list_descr add column if not exists stagesid numeric;
alter table messages_list_descr add column if not exists statusid numeric;
alter table messages_list_descr add column if not exists doctype numeric;
alter table messages_list_descr add column if not exists descr_rus text;
alter table messages_list_descr add column if not exists descr_en text;
alter table messages_list_descr add column if not exists descr_kaz text;
call pg_temp.primarykey('messages_list_descr', 'tablename, stagesid, statusid, doctype');

create table if not exists messages_types ();
alter table messages_types add column if not exists mess_type numeric;
alter table messages_types add column if not exists mess_name text;
alter table messages_types add column if not exists mess_description text;
alter table messages_types add column if not exists mess_name_kz text;
call pg_temp.primarykey('messages_types', 'mess_type');

create table if not exists messages_versions ();
alter table messages_versions add column if not exists mess_type numeric;
alter table messages_versions add column if not exists versioncode text;
alter table messages_versions add column if not exists begindate timestamp(0);
alter table messages_versions add column if not exists enddate timestamp(0);
alter table messages_versions add column if not exists versionid numeric;
alter table messages_versions add column if not exists messxmlschema text;
alter table messages_versions add column if not exists outerxml text;
alter table messages_versions add column if not exists shortname text;
alter table messages_versions add column if not exists state numeric;
call pg_temp.primarykey('messages_versions', 'versioncode');

create table if not exists mess_verify_setup ();
alter table mess_verify_setup add column if not exists messagetype numeric;
alter table mess_verify_setup add column if not exists messageversion text;
alter table mess_verify_setup add column if not exists verifyid numeric;
alter table mess_verify_setup add column if not exists verifytype numeric;
alter table mess_verify_setup add column if not exists verifystring text;
alter table mess_verify_setup add column if not exists verifydescription text;
alter table mess_verify_setup add column if not exists isenable numeric;
alter table mess_verify_setup add column if not exists condition_id numeric;
alter table mess_verify_setup add column if not exists condition_value text;
alter table mess_verify_setup add column if not exists messid numeric;
alter table mess_verify_setup add column if not exists paramid numeric;
alter table mess_verify_setup add column if not exists verifyxpathid numeric;
alter table mess_verify_setup add column if not exists verifyxpathtype numeric;
alter table mess_verify_setup add column if not exists valuestart text;
alter table mess_verify_setup add column if not exists valueend text;
alter table mess_verify_setup add column if not exists base_realisaton numeric;
call pg_temp.primarykey('mess_verify_setup', 'verifyid');

-- The document lists (DocumentStatus) and the roles that see each (a roles group: the OR of ModuleRole flags).
create table if not exists messages_lists (
    listnum integer primary key,
    listname varchar(200) not null,
    listname_kz varchar(200),
    rolesgroup integer not null
);

-- Which (state, stage, message type) a list holds (Get_FilterSettings).
create table if not exists messages_lists_settings (
    listnum integer not null references messages_lists,
    status integer not null,
    workstage integer not null,
    messtype integer not null,
    primary key (listnum, status, workstage, messtype)
);

-- What was done to each document, by whom, and the (stage, state) it was left in (PKG_Audits.GetMessageAudit).
create table if not exists mess_velvazo_audit (
    auditid bigint generated by default as identity primary key,
    mess_velvazo_id numeric not null,
    messtablename varchar(30) not null,
    username varchar(30) not null,
    changedate timestamp(0) not null default date_trunc('second', localtimestamp),
    userhost varchar(100),
    userip varchar(50),
    messtype numeric,
    stage numeric,
    status numeric
);

-- The reports PKG_Reports makes (MakeReport builds each from the tables by its number).
create table if not exists reports (
    reportnumber bigint primary key,
    reportname varchar(200) not null
);

create sequence if not exists mess_number_seq;
create sequence if not exists send_mess_number_seq;

create schema if not exists pkg_messages_velvazo;
create schema if not exists pkg_analytic;
create schema if not exists pkg_reports;
create schema if not exists pkg_messverifyprocs;
grant usage on schema pkg_messages_velvazo, pkg_analytic, pkg_reports, pkg_messverifyprocs to public;
grant select on all tables in schema public to public;

-- The first text of the element named pname anywhere in the document (null when there is none).
create or replace function pkg_messages_velvazo.xmlvalue(pdoc xml, pname text) returns text
language sql immutable as $$
    select nullif(btrim((xpath('string((//*[local-name()=''' || pname || '''])[1])', pdoc))[1]::text), '')
$$;

create or replace function pkg_messages_velvazo.tonumber(pvalue text) returns numeric
language sql immutable as $$
    select case when pvalue ~ '^\s*-?[0-9]+([.,][0-9]+)?\s*$' then replace(btrim(pvalue), ',', '.')::numeric end
$$;

create or replace function pkg_messages_velvazo.todate(pvalue text) returns timestamp(0)
language sql immutable as $$
    select case when pvalue ~ '^\d{4}-\d{2}-\d{2}' then left(pvalue, 19)::timestamp(0) end
$$;

-- The name of a (stage, state) of a message type in the session's language.
create or replace function pkg_messages_velvazo.statusname(pmesstype numeric, pstage numeric, pstatus numeric) returns text
language sql stable security definer as $$
    select case left(coalesce(current_setting('pkg_main.lang', true), 'RU'), 2)
                when 'KZ' then coalesce(descr_kaz, descr_rus) when 'KK' then coalesce(descr_kaz, descr_rus)
                when 'EN' then coalesce(descr_en, descr_rus) else descr_rus end
      from messages_list_descr
     where tablename = 'MESS_VELVAZO' and doctype = pmesstype and stagesid = pstage and statusid = pstatus
$$;

-- A work stage of the message type: one that has a rework state.
create or replace function pkg_messages_velvazo.isworkstage(pmesstype numeric, pstage numeric) returns boolean
language sql stable security definer as $$
    select exists (select 1 from messages_list_descr
                    where tablename = 'MESS_VELVAZO' and doctype = pmesstype and stagesid = pstage and statusid = 10)
$$;

-- Whether the list holds a document in this state: 1 (Any) every document, 14 (AllNotDeleted) every one not deleted,
-- any other list the (state, stage, type) its settings name.
create or replace function pkg_messages_velvazo.inlist(plistid integer, pstatus numeric, pstage numeric, pmesstype numeric)
returns boolean
language sql stable security definer as $$
    select case plistid when 1 then true
                        when 14 then pstatus is distinct from 0
                        else exists (select 1 from messages_lists_settings s
                                      where s.listnum = plistid and s.status = pstatus and s.workstage = pstage
                                        and s.messtype = pmesstype) end
$$;

-- The columns the document lists read, one row per document.
create or replace view pkg_messages_velvazo.messages as
select m.mess_velvazo_id, m.receive_date, e.velvazo_code as cfmcode, e.oper_idtype as idtypeoperation,
       e.oper_idview as idviewoperation, e.oper_number as operationnumber, e.oper_currency_code as currencycode,
       (select c.shortname from analytics c where c.analytictype = 21018 and c.analyticcode = e.oper_currency_code) as currencyname,
       e.oper_currency_amount as amountcurrency, e.oper_tenge_amount as amountcurrencytenge,
       e.oper_doc_name as docoperationname, e.oper_doc_number as docoperationnumber, m.stage as workstage,
       m.mess_type as messtype, m.send_date as messdate, m.status, m.mess_version as version,
       m.mess_docid as documentuniqueidentifier, e.update_version as updateversion, e.release_date as daterelease,
       m.sender, m.receiver, e.mess_number as messnumber, e.mess_doctype as messdoctype, e.mess_reason as messreason,
       coalesce(pkg_messages_velvazo.statusname(m.mess_type, m.stage, m.status), e.statusname) as statusname,
       e.oper_status as operstatus,
       case when pkg_messages_velvazo.isworkstage(m.mess_type, m.stage) and m.status in (1, 10) then 1 else 0 end as iseditable,
       m.mess_parentid, m.ext_err_code
  from mess_velvazo m left join mess_velvazo_exec e on e.mess_velvazo_id = m.mess_velvazo_id;

-- Records a change of the document: in its own log (with the state it was left in) and in the user action log.
create or replace function pkg_messages_velvazo.logchange(pmessid numeric, plogid bigint, pprocname varchar)
returns void
language plpgsql security definer as $$
begin
    insert into mess_velvazo_audit (mess_velvazo_id, messtablename, username, userhost, userip, messtype, stage, status)
    select m.mess_velvazo_id, 'VELVAZO', upper(session_user), coalesce(host(inet_client_addr()), 'localhost'),
           host(inet_client_addr()), m.mess_type, m.stage, m.status
      from mess_velvazo m where m.mess_velvazo_id = pmessid;
    perform pkg_audits.addaudit(plogid, pprocname, 'pMessID=' || pmessid);
end $$;

-- Puts the document in the (stage, state) and keeps the state's names in MESS_VELVAZO_EXEC.
create or replace function pkg_messages_velvazo.setstate(pmessid numeric, pstage numeric, pstatus numeric)
returns void
language plpgsql security definer as $$
begin
    update mess_velvazo set stage = pstage, status = pstatus where mess_velvazo_id = pmessid;
    update mess_velvazo_exec e
       set statusname = d.descr_rus, statusname_kz = d.descr_kaz
      from mess_velvazo m left join messages_list_descr d
           on d.tablename = 'MESS_VELVAZO' and d.doctype = m.mess_type and d.stagesid = pstage and d.statusid = pstatus
     where m.mess_velvazo_id = pmessid and e.mess_velvazo_id = pmessid;
end $$;

-- Fills the document's MESS_VELVAZO_EXEC columns from its XML; the organisation's code and name come from the passport.
create or replace function pkg_messages_velvazo.setexec(pmessid numeric, pdoc xml)
returns void
language plpgsql security definer as $$
begin
    insert into mess_velvazo_exec (mess_velvazo_id) values (pmessid) on conflict do nothing;
    update mess_velvazo_exec
       set velvazo_code = (select cfmcode from passport_velvazo order by passportid limit 1),
           velvazo_name = (select coalesce(shortname, fullname) from passport_velvazo order by passportid limit 1),
           oper_number = pkg_messages_velvazo.xmlvalue(pdoc, 'OperationNumber'),
           oper_currency_code = pkg_messages_velvazo.tonumber(pkg_messages_velvazo.xmlvalue(pdoc, 'CurrencyCodeId')),
           oper_currency_amount = pkg_messages_velvazo.tonumber(pkg_messages_velvazo.xmlvalue(pdoc, 'AmountCurrency')),
           oper_tenge_amount = pkg_messages_velvazo.tonumber(pkg_messages_velvazo.xmlvalue(pdoc, 'AmountCurrencyTenge')),
           oper_status = pkg_messages_velvazo.tonumber(pkg_messages_velvazo.xmlvalue(pdoc, 'OperationStatusId')),
           mess_doctype = pkg_messages_velvazo.tonumber(pkg_messages_velvazo.xmlvalue(pdoc, 'DocumentType')),
           mess_reason = pkg_messages_velvazo.tonumber(pkg_messages_velvazo.xmlvalue(pdoc, 'ReasonFilingId')),
           mess_number = coalesce(pkg_messages_velvazo.tonumber(pkg_messages_velvazo.xmlvalue(pdoc, 'MessageNumber')), mess_number),
           update_version = pkg_messages_velvazo.xmlvalue(pdoc, 'UpdateVersion'),
           release_date = pkg_messages_velvazo.todate(pkg_messages_velvazo.xmlvalue(pdoc, 'ReleaseDate'))
     where mess_velvazo_id = pmessid;
end $$;

-- The document types the user's roles see: the lists whose roles group meets pRolesGroup.
create or replace function pkg_messages_velvazo.get_messagestypeslist(out result integer, prolesgroup integer, out prescursor refcursor)
language plpgsql security definer as $$
begin
    open prescursor for
        select case when left(coalesce(current_setting('pkg_main.lang', true), 'RU'), 2) in ('KZ', 'KK')
                    then coalesce(listname_kz, listname) else listname end as listname, listnum
          from messages_lists where rolesgroup & coalesce(prolesgroup, 0) <> 0
         order by listnum;
    result := 0;
end $$;

create or replace function pkg_messages_velvazo.get_filtersettings(out result integer, out prescursor refcursor)
language plpgsql security definer as $$
begin
    open prescursor for
        select listnum as documentstatus, status, workstage, messtype from messages_lists_settings
         order by listnum, messtype, workstage, status;
    result := 0;
end $$;

create or replace function pkg_messages_velvazo.get_messageslist(out result integer, out prescursor refcursor, plistid integer)
language plpgsql security definer as $$
begin
    open prescursor for
        select * from pkg_messages_velvazo.messages
         where pkg_messages_velvazo.inlist(plistid, status, workstage, messtype)
         order by receive_date desc, mess_velvazo_id desc;
    result := 0;
end $$;

-- The documents of the list received in the period (a null bound leaves that side open).
create or replace function pkg_messages_velvazo.get_messageslistforperiod(out result integer, plistid integer,
    preceivedatebegin timestamp, preceivedateend timestamp, out prescursor refcursor)
language plpgsql security definer as $$
begin
    open prescursor for
        select * from pkg_messages_velvazo.messages
         where pkg_messages_velvazo.inlist(plistid, status, workstage, messtype)
           and (preceivedatebegin is null or receive_date >= preceivedatebegin)
           and (preceivedateend is null or receive_date <= preceivedateend)
         order by receive_date desc, mess_velvazo_id desc;
    result := 0;
end $$;

-- Every filter left null does not restrict. The filter form's dates are days: an end date takes in its whole day.
create or replace function pkg_messages_velvazo.get_filteredmessageslist(out result integer, plistid integer,
    preceivedatebegin timestamp, preceivedateend timestamp, psenddatebegin timestamp, psenddateend timestamp,
    pmessnumberbegin numeric, pmessnumberend numeric, pmessreason integer, pmessoperationstatus integer,
    poperationnumber varchar, pidtypeoperation integer, pidviewoperation integer, pcurrencycode integer,
    pamountcurrencybegin numeric, pamountcurrencyend numeric, pamountcurrencytengebegin numeric,
    pamountcurrencytengeend numeric, out prescursor refcursor)
language plpgsql security definer as $$
begin
    open prescursor for
        select * from pkg_messages_velvazo.messages
         where pkg_messages_velvazo.inlist(plistid, status, workstage, messtype)
           and (preceivedatebegin is null or receive_date >= preceivedatebegin)
           and (preceivedateend is null or receive_date < date_trunc('day', preceivedateend) + interval '1 day')
           and (psenddatebegin is null or messdate >= psenddatebegin)
           and (psenddateend is null or messdate < date_trunc('day', psenddateend) + interval '1 day')
           and (pmessnumberbegin is null or messnumber >= pmessnumberbegin)
           and (pmessnumberend is null or messnumber <= pmessnumberend)
           and (nullif(pmessreason, 0) is null or messreason = pmessreason) -- 0: the blank first item of the filter form's list
           and (pmessoperationstatus is null or operstatus = pmessoperationstatus)
           and (poperationnumber is null or operationnumber = poperationnumber)
           and (pidtypeoperation is null or idtypeoperation = pidtypeoperation)
           and (pidviewoperation is null or idviewoperation = pidviewoperation)
           and (pcurrencycode is null or currencycode = pcurrencycode)
           and (pamountcurrencybegin is null or amountcurrency >= pamountcurrencybegin)
           and (pamountcurrencyend is null or amountcurrency <= pamountcurrencyend)
           and (pamountcurrencytengebegin is null or amountcurrencytenge >= pamountcurrencytengebegin)
           and (pamountcurrencytengeend is null or amountcurrencytenge <= pamountcurrencytengeend)
         order by receive_date desc, mess_velvazo_id desc;
    result := 0;
end $$;

create or replace function pkg_messages_velvazo.get_messageshortdata(out result integer, pmessid bigint, out prescursor refcursor)
language plpgsql security definer as $$
begin
    open prescursor for select * from pkg_messages_velvazo.messages where mess_velvazo_id = pmessid;
    result := 0;
end $$;

-- The documents that refer to this one (its receipts and answers) and the one it refers to, in the list; a receipt's
-- error is named as the receipt names it.
create or replace function pkg_messages_velvazo.get_relationmessageslist(out result integer, pmessid bigint,
    out prescursor refcursor, plistid integer)
language plpgsql security definer as $$
begin
    open prescursor for
        select r.cfmcode, r.messdate, r.ext_err_code as errorcode,
               coalesce(pkg_messages_velvazo.xmlvalue(xmlparse(document x.mess_xml), 'ErrorName'), er.errorname) as errorname,
               r.documentuniqueidentifier, r.mess_velvazo_id, r.messtype, r.receive_date, r.status, r.version, r.workstage,
               r.sender, r.receiver
          from pkg_messages_velvazo.messages r left join mess_velvazo_xml x on x.mess_velvazo_id = r.mess_velvazo_id
          left join errors er on er.errorcode = r.ext_err_code
         where (r.mess_parentid = pmessid
                or r.mess_velvazo_id = (select m.mess_parentid from mess_velvazo m where m.mess_velvazo_id = pmessid))
           and pkg_messages_velvazo.inlist(plistid, r.status, r.workstage, r.messtype)
         order by r.receive_date, r.mess_velvazo_id;
    result := 0;
end $$;

-- The tree of documents under this one, parents before their children: level 2 are its own children.
create or replace function pkg_messages_velvazo.get_relationmessagestree(out result integer, pmessid bigint,
    out prescursor refcursor, plistid integer)
language plpgsql security definer as $$
begin
    open prescursor for
        with recursive tree (mess_velvazo_id, parentmessid, messtype, receive_date, level, path, status, stage) as (
            select m.mess_velvazo_id, m.mess_parentid, m.mess_type, m.receive_date, 2, array[m.mess_velvazo_id], m.status, m.stage
              from mess_velvazo m where m.mess_parentid = pmessid
            union all
            select m.mess_velvazo_id, m.mess_parentid, m.mess_type, m.receive_date, t.level + 1, t.path || m.mess_velvazo_id,
                   m.status, m.stage
              from mess_velvazo m join tree t on m.mess_parentid = t.mess_velvazo_id
             where not m.mess_velvazo_id = any (t.path))
        select parentmessid, mess_velvazo_id, messtype, receive_date, level from tree
         where pkg_messages_velvazo.inlist(plistid, status, stage, messtype)
         order by path;
    result := 0;
end $$;

create or replace function pkg_messages_velvazo.get_messageslistbyparentid(out result integer, pparentid bigint,
    out pmessagescur refcursor, pmesstype integer)
language plpgsql security definer as $$
begin
    open pmessagescur for
        select * from pkg_messages_velvazo.messages
         where mess_parentid = pparentid and messtype = pmesstype and status is distinct from 0
         order by receive_date desc, mess_velvazo_id desc;
    result := 0;
end $$;

create or replace function pkg_messages_velvazo.get_message(out result integer, pmessid bigint, out pmessout text)
language plpgsql security definer as $$
begin
    select x.mess_xml into pmessout from mess_velvazo_xml x where x.mess_velvazo_id = pmessid;
    result := case when found then 0 else -2001 end;
end $$;

create or replace function pkg_messages_velvazo.get_parentmessageid(out result integer, pmessid bigint, out pparentid bigint)
language plpgsql security definer as $$
begin
    select m.mess_parentid into pparentid from mess_velvazo m where m.mess_velvazo_id = pmessid;
    result := case when found then 0 else -2001 end;
end $$;

-- The document as HTML: each element of the stored XML on its own row, indented by its depth, with its text.
create or replace function pkg_messages_velvazo.tohtml(pmessid numeric, pdoc xml) returns text
language plpgsql stable security definer as $$
declare
    title text;
    rows text;
begin
    select coalesce(t.mess_name, 'Документ') || ' № ' || m.mess_velvazo_id ||
           coalesce(' (' || pkg_messages_velvazo.statusname(m.mess_type, m.stage, m.status) || ')', '')
      into title
      from mess_velvazo m left join messages_types t on t.mess_type = m.mess_type
     where m.mess_velvazo_id = pmessid;
    select string_agg('<tr><td style="padding-left:' || (x.depth * 16) || 'px">' || x.name || '</td><td>' ||
                      coalesce(replace(replace(replace(x.val, '&', '&amp;'), '<', '&lt;'), '>', '&gt;'), '') || '</td></tr>',
                      '' order by x.n)
      into rows
      from xmltable('//*' passing pdoc
                    columns n for ordinality, name text path 'local-name()', depth integer path 'count(ancestor::*)',
                            val text path 'text()[normalize-space()][1]') x;
    return '<html><head><meta charset="utf-8"><title>' || title || '</title></head><body><h3>' || title ||
           '</h3><table border="1" cellspacing="0" cellpadding="3">' || coalesce(rows, '') || '</table></body></html>';
end $$;

-- pTransformType (DocumentTransformType): 0-2 and 7 (pre-send) the stored XML, 3, 8 and 9 the HTML made from it,
-- 4-6 the signed XML kept at sending.
create or replace function pkg_messages_velvazo.get_transformedmessage(out result integer, pmessid bigint,
    ptransformtype integer, out pmessout text)
language plpgsql security definer as $$
declare
    doc text;
    sign text;
begin
    select x.mess_xml, x.mess_sign into doc, sign from mess_velvazo_xml x where x.mess_velvazo_id = pmessid;
    if not found then
        result := -2001;
        return;
    end if;
    result := 0;
    case
        when ptransformtype in (0, 1, 2, 7) then pmessout := doc;
        when ptransformtype in (3, 8, 9) then pmessout := pkg_messages_velvazo.tohtml(pmessid, xmlparse(document doc));
        when ptransformtype in (4, 5, 6) then
            pmessout := sign;
            if sign is null then result := -2009; end if;
        else result := -2010;
    end case;
end $$;

-- A document may be sent from a work stage while it is in work (entry or rework state).
create or replace function pkg_messages_velvazo.get_sendpermission(out result integer, pmessid bigint)
language plpgsql security definer as $$
declare
    m mess_velvazo;
begin
    select * into m from mess_velvazo where mess_velvazo_id = pmessid;
    if not found then
        result := -2001;
    elsif pkg_messages_velvazo.isworkstage(m.mess_type, m.stage) and m.status in (1, 10) then
        result := 0;
    else
        result := -2006;
    end if;
end $$;

-- pMessID 0 (or null) saves a new document, whose type (when pMessType is not given), VERSION (the form-worker version)
-- and identifier come from its XML and MESSAGES_VERSIONS. A document made here (pSignStatus -1, NoValidate) starts at
-- creation; one received (ClientARM's receive passes pValidationStatus -1, AdminARM's the checked pSignStatus) as
-- received, its signature status in INT_ERR_CODE and the signed text it came with kept as its signed XML. A document
-- that names the one it answers (OriginalDocumentGuid) is its child; a received receipt (with an ErrorCode) accepts (0)
-- or rejects the sent document it answers. An existing id saves the new XML of a document in work, and the signature
-- status of a received one.
create or replace function pkg_messages_velvazo.save_message(out result integer, inout pmessid bigint, pmesstype integer,
    pmessin text, psignstatus integer, pvalidationstatus integer, pvalidationresult varchar)
language plpgsql security definer as $$
declare
    doc xml := xmlparse(document pmessin);
    vversion text := upper(pkg_messages_velvazo.xmlvalue(doc, 'Version'));
    vdocid text := upper(pkg_messages_velvazo.xmlvalue(doc, 'DocumentUniqueIdentifier'));
    verror numeric := pkg_messages_velvazo.tonumber(pkg_messages_velvazo.xmlvalue(doc, 'ErrorCode'));
    vtype numeric := pmesstype;
    vreceived boolean := coalesce(psignstatus, -1) <> -1 or pvalidationstatus = -1;
    parent mess_velvazo;
    m mess_velvazo;
begin
    if coalesce(pmessid, 0) <> 0 then
        select * into m from mess_velvazo where mess_velvazo_id = pmessid;
        if not found then
            result := -2001;
        elsif m.stage = 50 then
            update mess_velvazo set int_err_code = nullif(psignstatus, -1) where mess_velvazo_id = pmessid;
            perform pkg_messages_velvazo.logchange(pmessid, 102, 'PKG_MESSAGES_VELVAZO.Save_Message');
            result := 0;
        elsif not (pkg_messages_velvazo.isworkstage(m.mess_type, m.stage) and m.status in (1, 10)) then
            result := -2007;
        else
            update mess_velvazo_xml set mess_xml = pmessin where mess_velvazo_id = pmessid;
            perform pkg_messages_velvazo.setexec(pmessid, doc);
            perform pkg_messages_velvazo.logchange(pmessid, 102, 'PKG_MESSAGES_VELVAZO.Save_Message');
            result := 0;
        end if;
        return;
    end if;
    if coalesce(vtype, 0) = 0 then
        select v.mess_type into vtype from messages_versions v where upper(v.versioncode) = vversion;
    end if;
    if vversion is null then
        select upper(v.versioncode) into vversion from messages_versions v
         where v.mess_type = vtype and (v.begindate is null or v.begindate <= localtimestamp)
           and (v.enddate is null or v.enddate > localtimestamp)
         order by v.versionid desc limit 1;
    end if;
    select * into parent from mess_velvazo
     where mess_docid = upper(pkg_messages_velvazo.xmlvalue(doc, 'OriginalDocumentGuid'))
     order by mess_velvazo_id desc limit 1;
    insert into mess_velvazo (mess_type, mess_version, mess_docid, mess_parentid, receive_date, sender, receiver,
                              ext_err_code, int_err_code, mess_form_guid)
    values (vtype, coalesce(vversion, ''), coalesce(vdocid, upper(gen_random_uuid()::text)), parent.mess_velvazo_id,
            date_trunc('second', localtimestamp),
            coalesce(pkg_messages_velvazo.xmlvalue(doc, 'Sender'),
                     case when not vreceived then (select fullname from passport_velvazo order by passportid limit 1) end),
            pkg_messages_velvazo.xmlvalue(doc, 'Receiver'), verror, nullif(psignstatus, -1), vdocid)
    returning mess_velvazo_id into pmessid;
    insert into mess_velvazo_xml (mess_velvazo_id, mess_xml, mess_sign) values (pmessid, pmessin, case when vreceived then pmessin end);
    perform pkg_messages_velvazo.setexec(pmessid, doc);
    perform pkg_messages_velvazo.setstate(pmessid, case when vreceived then 50 else 1 end, 1);
    perform pkg_messages_velvazo.logchange(pmessid, 101, 'PKG_MESSAGES_VELVAZO.Save_Message');
    if vreceived and verror is not null and parent.stage = 30 then
        perform pkg_messages_velvazo.setstate(parent.mess_velvazo_id, 40, case when verror = 0 then 40 else 50 end);
        perform pkg_messages_velvazo.logchange(parent.mess_velvazo_id, 110, 'PKG_MESSAGES_VELVAZO.Save_Message');
    end if;
    result := 0;
end $$;

-- The XML of a document in work changes; any other is kept as it is.
create or replace function pkg_messages_velvazo.update_message(out result integer, pmessid bigint, pmessin text)
language plpgsql security definer as $$
declare
    m mess_velvazo;
begin
    select * into m from mess_velvazo where mess_velvazo_id = pmessid;
    if not found then
        result := -2001;
        return;
    end if;
    if not (pkg_messages_velvazo.isworkstage(m.mess_type, m.stage) and m.status in (1, 10)) then
        result := -2007;
        return;
    end if;
    update mess_velvazo_xml set mess_xml = pmessin where mess_velvazo_id = pmessid;
    perform pkg_messages_velvazo.setexec(pmessid, xmlparse(document pmessin));
    perform pkg_messages_velvazo.logchange(pmessid, 102, 'PKG_MESSAGES_VELVAZO.Update_Message');
    result := 0;
end $$;

-- Keeps the signed XML made at sending; after sending (6, PostSend) a document in work is sent. A received document
-- (whose ticket was sent) keeps its state and the signed text it came with.
create or replace function pkg_messages_velvazo.save_transformedmessage(out result integer, pmessid bigint,
    ptransformtype integer, pmessin text)
language plpgsql security definer as $$
declare
    m mess_velvazo;
begin
    select * into m from mess_velvazo where mess_velvazo_id = pmessid;
    if not found then
        result := -2001;
        return;
    end if;
    update mess_velvazo_xml set mess_sign = pmessin where mess_velvazo_id = pmessid and m.stage is distinct from 50;
    if ptransformtype = 6 and pkg_messages_velvazo.isworkstage(m.mess_type, m.stage) then
        update mess_velvazo set send_date = date_trunc('second', localtimestamp) where mess_velvazo_id = pmessid;
        perform pkg_messages_velvazo.setstate(pmessid, 30, 30);
        perform pkg_messages_velvazo.logchange(pmessid, 107, 'PKG_MESSAGES_VELVAZO.Save_TransformedMessage');
    end if;
    result := 0;
end $$;

-- From a work stage, in work, to the entry state of the type's next work stage.
create or replace function pkg_messages_velvazo.setnextstage(out result integer, pmessid bigint)
language plpgsql security definer as $$
declare
    m mess_velvazo;
    vnext numeric;
begin
    select * into m from mess_velvazo where mess_velvazo_id = pmessid;
    if not found then
        result := -2001;
        return;
    end if;
    select min(d.stagesid) into vnext from messages_list_descr d
     where d.tablename = 'MESS_VELVAZO' and d.doctype = m.mess_type and d.statusid = 10 and d.stagesid > m.stage;
    if vnext is null or m.status not in (1, 10) or not pkg_messages_velvazo.isworkstage(m.mess_type, m.stage) then
        result := -2002;
        return;
    end if;
    perform pkg_messages_velvazo.setstate(pmessid, vnext, 1);
    perform pkg_messages_velvazo.logchange(pmessid, 103, 'PKG_MESSAGES_VELVAZO.SetNextStage');
    result := 0;
end $$;

-- From a work stage, in work, back to rework at the type's previous work stage.
create or replace function pkg_messages_velvazo.setpreviousstage(out result integer, pmessid bigint)
language plpgsql security definer as $$
declare
    m mess_velvazo;
    vprevious numeric;
begin
    select * into m from mess_velvazo where mess_velvazo_id = pmessid;
    if not found then
        result := -2001;
        return;
    end if;
    select max(d.stagesid) into vprevious from messages_list_descr d
     where d.tablename = 'MESS_VELVAZO' and d.doctype = m.mess_type and d.statusid = 10 and d.stagesid < m.stage;
    if vprevious is null or m.status not in (1, 10) or not pkg_messages_velvazo.isworkstage(m.mess_type, m.stage) then
        result := -2003;
        return;
    end if;
    perform pkg_messages_velvazo.setstate(pmessid, vprevious, 10);
    perform pkg_messages_velvazo.logchange(pmessid, 104, 'PKG_MESSAGES_VELVAZO.SetPreviousStage');
    result := 0;
end $$;

-- A document in work at a work stage is excluded there.
create or replace function pkg_messages_velvazo.exclude(out result integer, pmessid bigint)
language plpgsql security definer as $$
declare
    m mess_velvazo;
begin
    select * into m from mess_velvazo where mess_velvazo_id = pmessid;
    if not found then
        result := -2001;
        return;
    end if;
    if not (pkg_messages_velvazo.isworkstage(m.mess_type, m.stage) and m.status in (1, 10)) then
        result := -2004;
        return;
    end if;
    perform pkg_messages_velvazo.setstate(pmessid, m.stage, 20);
    perform pkg_messages_velvazo.logchange(pmessid, 105, 'PKG_MESSAGES_VELVAZO.Exclude');
    result := 0;
end $$;

-- A document at a work stage (in work or excluded) is marked deleted; it stays for its log and relations.
create or replace function pkg_messages_velvazo.delete_message(out result integer, pmessid bigint)
language plpgsql security definer as $$
declare
    m mess_velvazo;
begin
    select * into m from mess_velvazo where mess_velvazo_id = pmessid;
    if not found then
        result := -2001;
        return;
    end if;
    if not (pkg_messages_velvazo.isworkstage(m.mess_type, m.stage) and m.status in (1, 10, 20)) then
        result := -2005;
        return;
    end if;
    perform pkg_messages_velvazo.setstate(pmessid, m.stage, 0);
    perform pkg_messages_velvazo.logchange(pmessid, 106, 'PKG_MESSAGES_VELVAZO.Delete_Message');
    result := 0;
end $$;

-- The result is the number.
create or replace function pkg_messages_velvazo.generatemessagenumber(out result integer)
language plpgsql security definer as $$
begin
    result := nextval('mess_number_seq');
end $$;

create or replace function pkg_messages_velvazo.generatesendmessagenumber(out result integer)
language plpgsql security definer as $$
begin
    result := nextval('send_mess_number_seq');
end $$;

-- The day the next counter report starts: the day after the last report's period, or with no report yet the day of the
-- first document (today when there is none).
create or replace function pkg_messages_velvazo.requestcounterlastdate(out result integer, out pdate timestamp)
language plpgsql security definer as $$
begin
    select pkg_messages_velvazo.todate(pkg_messages_velvazo.xmlvalue(xmlparse(document x.mess_xml), 'DateEnd')) + interval '1 day'
      into pdate
      from mess_velvazo m join mess_velvazo_xml x on x.mess_velvazo_id = m.mess_velvazo_id
     where m.mess_type = 36 and m.status is distinct from 0
     order by m.mess_velvazo_id desc limit 1;
    if pdate is null then
        select date_trunc('day', coalesce(min(receive_date), localtimestamp)) into pdate from mess_velvazo;
    end if;
    result := 0;
end $$;

-- Makes a counter report request (message type 36): the count of documents of each type and state received in the
-- period, both days included.
create or replace function pkg_messages_velvazo.requestcounterreport(out result integer, pdatebegin timestamp,
    pdateend timestamp, out pmessid bigint)
language plpgsql security definer as $$
declare
    vdoc text;
begin
    if pdatebegin is null or pdateend is null or date_trunc('day', pdatebegin) > date_trunc('day', pdateend) then
        result := -2012;
        return;
    end if;
    select '<Root><DocumentUniqueIdentifier>' || upper(gen_random_uuid()::text) || '</DocumentUniqueIdentifier>' ||
           '<DateBegin>' || to_char(pdatebegin, 'YYYY-MM-DD') || '</DateBegin><DateEnd>' || to_char(pdateend, 'YYYY-MM-DD') ||
           '</DateEnd><Counters>' ||
           coalesce(string_agg('<Counter MessType="' || c.mess_type || '" Stage="' || c.stage || '" Status="' || c.status ||
                               '" Count="' || c.n || '"/>', '' order by c.mess_type, c.stage, c.status), '') ||
           '</Counters></Root>'
      into vdoc
      from (select m.mess_type, m.stage, m.status, count(*) as n from mess_velvazo m
             where m.receive_date >= date_trunc('day', pdatebegin)
               and m.receive_date < date_trunc('day', pdateend) + interval '1 day'
               and m.mess_type is distinct from 36 and m.status is distinct from 0
             group by m.mess_type, m.stage, m.status) c;
    select s.result, s.pmessid into result, pmessid from pkg_messages_velvazo.save_message(0, 36, vdoc, -1, 0, null) s;
    if result = 0 then
        perform pkg_audits.addaudit(108, 'PKG_MESSAGES_VELVAZO.RequestCounterReport', 'pMessID=' || pmessid);
    end if;
end $$;

-- pCodesListType (StaticDirectoryStatus): 0 the blocked codes, 1 the active, 2 all. No code is blocked here: nothing in
-- this database blocks one.
create or replace function pkg_analytic.getanalyticcodesinfo(out result integer, panalytictype integer,
    pcodeslisttype integer, out prescursor refcursor)
language plpgsql security definer as $$
begin
    open prescursor for
        select analyticcode, name, shortname, 1 as isenabled from analytics
         where analytictype = panalytictype and pcodeslisttype in (1, 2)
         order by analyticcode;
    result := 0;
end $$;

-- The log of the document of MESS_<pMessTableName>: who changed it, when, from where, and the state it was left in.
create or replace function pkg_audits.getmessageaudit(out result integer, pmessid bigint, pmesstablename varchar,
    out pmessauditcur refcursor)
language plpgsql security definer as $$
begin
    open pmessauditcur for
        select a.username, pkg_messages_velvazo.statusname(a.messtype, a.stage, a.status) as statusname, a.changedate,
               u.lastname, u.firstname, u.jobname, u.phones, a.userhost, a.userip
          from mess_velvazo_audit a left join users u on u.loginname = a.username
         where a.mess_velvazo_id = pmessid and upper(a.messtablename) = upper(pmesstablename)
         order by a.changedate, a.auditid;
    result := 0;
end $$;

create or replace function pkg_reports.getreportnames(out result integer, out reportnamescur refcursor)
language plpgsql security definer as $$
begin
    open reportnamescur for select reportnumber, reportname from reports order by reportnumber;
    result := 0;
end $$;

-- The report as HTML: 1 the documents by type and state, 2 the users' changes of documents by user and state.
create or replace function pkg_reports.makereport(out result integer, preportnumber bigint, out preportbody text)
language plpgsql security definer as $$
declare
    vname text;
    vhead text;
    vrows text;
begin
    select reportname into vname from reports where reportnumber = preportnumber;
    if not found then
        result := -2008;
        return;
    end if;
    if preportnumber = 1 then
        vhead := '<tr><th>Вид документа</th><th>Состояние</th><th>Количество</th></tr>';
        select string_agg('<tr><td>' || r.typename || '</td><td>' || r.statusname || '</td><td>' || r.n || '</td></tr>', ''
                          order by r.typename, r.statusname)
          into vrows
          from (select coalesce(t.mess_name, m.messtype::text) as typename, coalesce(m.statusname, '') as statusname,
                       count(*) as n
                  from pkg_messages_velvazo.messages m left join messages_types t on t.mess_type = m.messtype
                 where m.status is distinct from 0
                 group by 1, 2) r;
    else
        vhead := '<tr><th>Пользователь</th><th>Состояние</th><th>Изменений</th><th>Последнее</th></tr>';
        select string_agg('<tr><td>' || r.username || '</td><td>' || r.statusname || '</td><td>' || r.n || '</td><td>' ||
                          to_char(r.lastdate, 'DD.MM.YYYY HH24:MI') || '</td></tr>', '' order by r.username, r.statusname)
          into vrows
          from (select a.username, coalesce(pkg_messages_velvazo.statusname(a.messtype, a.stage, a.status), '') as statusname,
                       count(*) as n, max(a.changedate) as lastdate
                  from mess_velvazo_audit a group by 1, 2) r;
    end if;
    preportbody := '<html><head><meta charset="utf-8"><title>' || vname || '</title></head><body><h3>' || vname ||
                   '</h3><p>' || to_char(localtimestamp, 'DD.MM.YYYY HH24:MI') ||
                   '</p><table border="1" cellspacing="0" cellpadding="3">' || vhead || coalesce(vrows, '') ||
                   '</table></body></html>';
    result := 0;
end $$;

-- The checks of the version's documents (XmlValidatorParams): ExpressionType the kind of expression (1 an XPath, 2 a
-- check method), Description the kind of check (1 required, 2 integer, 3 string, 4 date, 5 length), Type the comparison.
create or replace function pkg_messverifyprocs.getverifylist(out result integer, pmessageversion varchar, out prescursor refcursor)
language plpgsql security definer as $$
begin
    open prescursor for
        select verifyid::text as name, verifystring as expressionvalue, verifyxpathtype as expressiontype,
               verifytype as description, condition_id as type, verifydescription as errordescription,
               valuestart as startvalue, valueend as endvalue
          from mess_verify_setup
         where upper(messageversion) = upper(pmessageversion) and coalesce(isenable, 1) = 1
         order by verifyid;
    result := 0;
end $$;

-- The value passes the check (as XmlValidatorBase compares: by pType against the start value, 6 between both bounds).
create or replace function pkg_messverifyprocs.passes(pvalue text, pverifytype numeric, ptype numeric, pstart text, pend text)
returns boolean
language plpgsql immutable as $$
declare
    v numeric;
    s numeric;
    e numeric;
begin
    if coalesce(pvalue, '') = '' then
        return pverifytype <> 1;
    end if;
    case pverifytype
        when 1 then return true;
        when 2 then
            if pvalue !~ '^\s*-?[0-9]+\s*$' then return false; end if;
            v := pvalue::numeric;
            s := coalesce(pkg_messages_velvazo.tonumber(pstart), -9223372036854775808);
            e := coalesce(pkg_messages_velvazo.tonumber(pend), 9223372036854775807);
        when 3 then
            v := length(pvalue);
            s := length(coalesce(pstart, ''));
            e := length(coalesce(pend, ''));
            if ptype = 5 then return pvalue = pstart; end if;
            if ptype = 6 then return not (s > v and v < e); end if;
        when 4 then
            v := extract(epoch from pkg_messages_velvazo.todate(pvalue));
            if v is null then return false; end if;
            s := coalesce(extract(epoch from pkg_messages_velvazo.todate(pstart)), '-Infinity'::numeric);
            e := coalesce(extract(epoch from pkg_messages_velvazo.todate(pend)), 'Infinity'::numeric);
        when 5 then
            v := length(pvalue);
            s := coalesce(pkg_messages_velvazo.tonumber(pstart), -9223372036854775808);
            e := coalesce(pkg_messages_velvazo.tonumber(pend), 9223372036854775807);
        else return true;
    end case;
    return case ptype when 1 then v > s when 2 then v >= s when 3 then v < s when 4 then v <= s when 5 then v = s
                      when 6 then v >= s and v <= e else true end;
end $$;

-- Checks the document by the XPath checks of its version. result 0 when it passes; else -2011, with the failed checks'
-- descriptions in pVerifyResult and each failed check's path and value in pSLKExplanation.
create or replace function pkg_messverifyprocs.verifyxmlmessage(out result integer, pmessxml text, out pverifyresult varchar,
    out pslkexplanation text)
language plpgsql security definer as $$
declare
    doc xml;
    rule mess_verify_setup;
    vals text[];
    v text;
begin
    if pmessxml is null then
        result := -2011;
        pverifyresult := 'Документ пуст';
        return;
    end if;
    doc := xmlparse(document pmessxml);
    for rule in select * from mess_verify_setup
                 where upper(messageversion) = upper(pkg_messages_velvazo.xmlvalue(doc, 'Version'))
                   and coalesce(isenable, 1) = 1 and verifyxpathtype = 1
                 order by verifyid loop
        select array_agg(x.val) into vals
          from xmltable(rtrim(rule.verifystring, '/') passing doc columns val text path 'string(.)') x;
        if vals is null then
            vals := case when rule.verifytype = 1 then array[null::text] else array[]::text[] end;
        end if;
        foreach v in array vals loop
            if not pkg_messverifyprocs.passes(v, rule.verifytype, rule.condition_id, rule.valuestart, rule.valueend) then
                pverifyresult := concat_ws(E'\n', pverifyresult, rule.verifydescription);
                pslkexplanation := concat_ws(E'\n', pslkexplanation, rule.verifystring || ' = "' || coalesce(v, '') || '"');
            end if;
        end loop;
    end loop;
    result := case when pverifyresult is null then 0 else -2011 end;
    pverifyresult := coalesce(left(pverifyresult, 4000), '');
end $$;

-- The required fields of the version's documents. Every organisation and subsystem has the same checks here.
create or replace function pkg_messverifyprocs.getmandatorychecklist(out result integer, pmessageversion varchar,
    pvelvazocode numeric, psubsystem varchar, out prescursor refcursor)
language plpgsql security definer as $$
begin
    open prescursor for
        select verifyid, verifystring as control_path, condition_value from mess_verify_setup
         where upper(messageversion) = upper(pmessageversion) and coalesce(isenable, 1) = 1 and verifytype = 1
         order by verifyid;
    result := 0;
end $$;

-- The registration request's XML: the organisation's passport and founders. -900 with the reason as the text when the
-- passport is not filled in.
create or replace function pkg_passport_velvazo.getpassportxml_1(out result integer, out pdocument text)
language plpgsql security definer as $$
declare
    p passport_velvazo;
begin
    select * into p from passport_velvazo order by passportid limit 1;
    if not found then
        result := -900;
        pdocument := 'Паспорт организации не заполнен';
        return;
    end if;
    select xmlelement(name "Root",
               xmlelement(name "DocumentUniqueIdentifier", upper(gen_random_uuid()::text)),
               xmlelement(name "Passport",
                   xmlforest(p.cfmcode as "VelvazoCode", p.maincode as "MainCode", p.taxcode as "TaxCode", p.okpo as "Okpo",
                             p.oked as "Oked", p.oked_code as "OkedCode", p.fullname as "FullName", p.shortname as "ShortName",
                             p.cfmtype as "VelvazoType", p.orgcode as "OrgCode", to_char(p.registr_date, 'YYYY-MM-DD') as "RegistrationDate",
                             p.reggistr_number as "RegistrationNumber", p.registr_who as "RegistrationWho",
                             p.secondname as "SecondName", p.firstname as "FirstName", p.middlename as "MiddleName",
                             p.ac_doc_typecode as "DocumentType", p.ac_doc_series as "DocumentSeries",
                             p.ac_doc_number as "DocumentNumber", p.ac_doc_whom as "DocumentWhom",
                             to_char(p.ac_doc_date, 'YYYY-MM-DD') as "DocumentDate", p.bankcode as "BankCode",
                             p.fasti_name as "FastiName"),
                   xmlelement(name "Address",
                       xmlforest(p.reg_kato as "Kato", p.reg_area as "Area", p.reg_district as "District", p.reg_city as "City",
                                 p.reg_street as "Street", p.reg_house as "House", p.reg_office as "Office",
                                 p.reg_postindex as "PostIndex"))),
               xmlelement(name "Founders",
                   (select xmlagg(xmlelement(name "Founder",
                                      xmlforest(f.founder_type as "Type", f.founder_orgcode as "OrgCode",
                                                f.founder_ur_name as "Name", f.founder_ac_secondname as "SecondName",
                                                f.founder_ac_firstname as "FirstName", f.founder_ac_middlename as "MiddleName",
                                                f.founder_residence_c_code as "Residence")) order by f.founder_id)
                      from founders f)))::text
      into pdocument;
    result := 0;
end $$;

-- Marks the module's version ready (pStatus 1) or not (0) for the clients to update to; a version not known yet is added.
create or replace function pkg_updates_velvazo.setmodulereadyforupdate(out result integer, pversion varchar, pmodulename varchar,
    pstatus integer)
language plpgsql security definer as $$
begin
    if pversion is null or pmodulename is null then
        result := -2013;
        return;
    end if;
    insert into updates_velvazo (modulename, version, begindate, status, daterelease)
    values (pmodulename, pversion, date_trunc('second', localtimestamp), pstatus, date_trunc('second', localtimestamp))
    on conflict (modulename, version) do update
       set status = excluded.status,
           daterelease = case when excluded.status = 1 then excluded.daterelease else updates_velvazo.daterelease end;
    perform pkg_audits.addaudit(109, 'PKG_Updates_VELVAZO.SetModuleReadyForUpdate',
                                'pModuleName=' || pmodulename || ', pVersion=' || pversion || ', pStatus=' || pstatus);
    result := 0;
end $$;

-- -4 when the module has no such version; else 1 when it is ready and the client has not made it, 0 otherwise.
create or replace function pkg_updates_velvazo.ifversionupdaterelevant(out result integer, puserip varchar, puseraccount varchar,
    pmodulename varchar, pversion varchar)
language plpgsql security definer as $$
declare
    vstatus integer;
begin
    select status into vstatus from updates_velvazo where upper(modulename) = upper(pmodulename) and version = pversion;
    if not found then
        result := -4;
    elsif vstatus = 1 and not exists (
            select 1 from updates_velvazo_done d
             where upper(d.modulename) = upper(pmodulename) and d.version = pversion
               and d.userip is not distinct from puserip and d.useraccount is not distinct from puseraccount) then
        result := 1;
    else
        result := 0;
    end if;
end $$;

-- The last update of the module the client made: its date and version.
create or replace function pkg_updates_velvazo.getlastdoneupdate(out result integer, puserip varchar, puseraccount varchar,
    pmodulename varchar, out vdate timestamp, out vversion varchar)
language plpgsql security definer as $$
begin
    select d.dateinstall, d.version into vdate, vversion from updates_velvazo_done d
     where upper(d.modulename) = upper(pmodulename) and d.userip is not distinct from puserip
       and d.useraccount is not distinct from puseraccount
     order by d.dateinstall desc nulls last limit 1;
    result := case when found then 0 else -4 end;
end $$;

grant select on all tables in schema pkg_messages_velvazo to public;

-- Directory values the documents' forms ask for: the reasons of a message (10204 Messreason, 21011 SubmissionsBasisesV2),
-- the party types of an operation (21013) and the currencies (21018).
insert into analytics (analytictype, analyticcode, shortname, name, isdefault) values
    (10204, 1, 'Пороговая операция', 'Операция, подлежащая финансовому мониторингу по сумме', 1),
    (10204, 2, 'Подозрительная операция', 'Подозрительная операция', 0),
    (21011, 1, 'Пороговая операция', 'Операция, подлежащая финансовому мониторингу по сумме', 1),
    (21011, 2, 'Подозрительная операция', 'Подозрительная операция', 0),
    (21013, 1, 'Отправитель', 'Отправитель денег или имущества', 1),
    (21013, 2, 'Получатель', 'Получатель денег или имущества', 0),
    (21013, 3, 'Представитель', 'Представитель участника операции', 0),
    (21018, 398, 'KZT', 'Казахстанский тенге', 1),
    (21018, 643, 'RUB', 'Российский рубль', 0),
    (21018, 840, 'USD', 'Доллар США', 0),
    (21018, 978, 'EUR', 'Евро', 0)
on conflict do nothing;

insert into messages_types (mess_type, mess_name, mess_name_kz) values
    (1, 'Сообщение', 'Хабарлама'),
    (2, 'Квитанция о доставке', 'Жеткізу түбіртегі'),
    (3, 'Квитанция об отказе в регистрации', 'Тіркеуден бас тарту түбіртегі'),
    (4, 'Запрос дополнительной информации', 'Қосымша ақпарат сұрауы'),
    (5, 'Ответ на запрос дополнительной информации', 'Қосымша ақпарат сұрауына жауап'),
    (8, 'Информационное сообщение', 'Ақпараттық хабарлама'),
    (9, 'Запрос на обновление', 'Жаңарту сұрауы'),
    (10, 'Пакет обновления', 'Жаңарту пакеті'),
    (11, 'Заявка на регистрацию', 'Тіркеуге өтінім'),
    (13, 'Квитанция об отказе в регистрации', 'Тіркеуден бас тарту түбіртегі'),
    (14, 'Квитанция о регистрации', 'Тіркеу түбіртегі'),
    (31, 'Уведомление о новом обновлении', 'Жаңа жаңарту туралы хабарлама'),
    (32, 'Запрос на проверку обновления', 'Жаңартуды тексеру сұрауы'),
    (36, 'Отчёт-счётчик', 'Есептегіш есебі')
on conflict do nothing;

-- The form-worker versions of FormManagerConfig.xml (a document's VERSION chooses its form worker), the message
-- version 028's validator checks, and the message type of each.
insert into messages_versions (versioncode, mess_type, versionid, begindate, shortname) values
    ('87E8772E-1B34-4929-AAD1-398D349FD054', 9, 1, timestamp '2010-01-01', 'Запрос на обновление'),
    ('692604B7-874D-4E0B-9FDC-0F04BE08AF76', 8, 1, timestamp '2010-01-01', 'Сведения об обновлении'),
    ('DC2C8F81-F9B9-4B1A-B8F0-07572507B60E', 10, 1, timestamp '2010-01-01', 'Пакет обновления'),
    ('20150420-17D6-4A90-B26F-8C1889CC0606', 4, 1, timestamp '2015-04-20', 'Запрос дополнительной информации'),
    ('20150520-4D1A-4535-A1C1-7FF055506F4E', 5, 1, timestamp '2015-05-20', 'Ответ на запрос дополнительной информации'),
    ('E5505800-A19B-47ED-AF5F-9A8BAF169E52', 1, 1, timestamp '2010-01-01', 'Сообщение'),
    ('5A151B65-0842-4FAA-99BA-F51364F8DDA6', 2, 1, timestamp '2010-01-01', 'Квитанция о доставке'),
    ('F5982B4F-932C-44EA-BB61-78B0C3218DF3', 3, 1, timestamp '2010-01-01', 'Квитанция об отказе'),
    ('42C348B1-94D2-4FFD-81F0-CF2CE1AA049E', 14, 1, timestamp '2010-01-01', 'Квитанция о регистрации'),
    ('91826C2D-EC2B-469E-97E6-305E518CFCD8', 13, 1, timestamp '2010-01-01', 'Квитанция об отказе в регистрации')
on conflict do nothing;

-- The (stage, state) names of each message type.
insert into messages_list_descr (tablename, doctype, stagesid, statusid, descr_rus, descr_kaz, descr_en)
select 'MESS_VELVAZO', t.mess_type, s.stage, s.status, s.rus, s.kaz, s.en
  from messages_types t cross join (values
    (1, 1, 'Создание: редактирование', 'Құру: өңдеу', 'Creation: editing'),
    (1, 10, 'Создание: доработка', 'Құру: пысықтау', 'Creation: rework'),
    (1, 20, 'Создание: исключён', 'Құру: алынып тасталды', 'Creation: excluded'),
    (1, 0, 'Удалён', 'Жойылды', 'Deleted'),
    (20, 1, 'Передано отв. лицу', 'Жауапты тұлғаға берілді', 'Passed to the responsible person'),
    (20, 10, 'Ответственное лицо: доработка', 'Жауапты тұлға: пысықтау', 'Responsible person: rework'),
    (20, 20, 'Ответственное лицо: исключён', 'Жауапты тұлға: алынып тасталды', 'Responsible person: excluded'),
    (20, 0, 'Удалён', 'Жойылды', 'Deleted'),
    (30, 20, 'Ошибка отправки', 'Жіберу қатесі', 'Sending failed'),
    (30, 30, 'Отправлен', 'Жіберілді', 'Sent'),
    (40, 40, 'Принят', 'Қабылданды', 'Accepted'),
    (40, 50, 'Отклонён', 'Қабылданбады', 'Rejected'),
    (50, 1, 'Получен', 'Алынды', 'Received')) as s (stage, status, rus, kaz, en)
on conflict do nothing;

-- The document lists: those of the client workplace's users (operators, responsible persons, managers, creating and
-- sending users) and those of the administrators (2 Operator | 4 Responsible | 32 Manager | 2048 CanCreate |
-- 4096 CanSend = 6182; 64 ApplicationAdmin | 256 Administrator | 512 AdministratorWithoutUserPermission = 832).
insert into messages_lists (listnum, listname, listname_kz, rolesgroup) values
    (3, 'Отправленные', 'Жіберілгендер', 6182),
    (4, 'Принятые', 'Қабылданғандар', 6182),
    (5, 'Отклонённые', 'Қабылданбағандар', 6182),
    (6, 'Исключённые', 'Алынып тасталғандар', 6182),
    (17, 'Сведения об обновлениях', 'Жаңартулар туралы мәліметтер', 832),
    (19, 'Пакеты обновлений', 'Жаңарту пакеттері', 832),
    (20, 'Запросы на обновление', 'Жаңарту сұраулары', 6182 | 832),
    (21, 'В работе', 'Жұмыста', 6182),
    (22, 'Входящие', 'Кіріс', 6182 | 832)
on conflict do nothing;

insert into messages_lists_settings (listnum, status, workstage, messtype)
select l.listnum, d.statusid, d.stagesid, d.doctype
  from messages_list_descr d join (values
    (3, 30, 30, null), (4, 40, 40, null), (5, 40, 50, null), (5, 30, 20, null), (6, 1, 20, null), (6, 20, 20, null),
    (21, 1, 1, null), (21, 1, 10, null), (21, 20, 1, null), (21, 20, 10, null), (22, 50, 1, null),
    (20, null, null, 9), (19, null, null, 10), (17, null, null, 8)) as l (listnum, stage, status, messtype)
    on (l.stage is null or d.stagesid = l.stage) and (l.status is null or d.statusid = l.status)
   and (l.messtype is null or d.doctype = l.messtype)
 where d.tablename = 'MESS_VELVAZO' and d.statusid <> 0
on conflict do nothing;

insert into reports (reportnumber, reportname) values
    (1, 'Документы по видам и состояниям'),
    (2, 'Изменения документов по пользователям')
on conflict do nothing;

-- The checks of the update request (a requested version is required, of at most 30 characters).
insert into mess_verify_setup (verifyid, messagetype, messageversion, verifytype, verifystring, verifydescription, isenable,
                               condition_id, verifyxpathtype, valuestart)
values
    (1, 9, '87E8772E-1B34-4929-AAD1-398D349FD054', 1, '/Root/RequestedVersion', 'Не указана запрашиваемая версия', 1, null, 1, null),
    (2, 9, '87E8772E-1B34-4929-AAD1-398D349FD054', 5, '/Root/RequestedVersion', 'Запрашиваемая версия длиннее 30 символов', 1, 4, 1, '30')
on conflict do nothing;

insert into audit_descriptions (logid, logname) values
    (101, 'Сохранение документа'),
    (102, 'Изменение документа'),
    (103, 'Перевод документа на следующий этап'),
    (104, 'Возврат документа на предыдущий этап'),
    (105, 'Исключение документа'),
    (106, 'Удаление документа'),
    (107, 'Отправка документа'),
    (108, 'Запрос отчёта-счётчика'),
    (109, 'Подготовка модуля к обновлению'),
    (110, 'Получение квитанции на документ')
on conflict do nothing;

insert into errors (errorcode, errorname, errordescription) values
    (-2001, 'Документ не найден', 'Документа с таким номером нет в базе данных'),
    (-2002, 'Документ нельзя перевести на следующий этап', 'Документ не в работе или этап последний'),
    (-2003, 'Документ нельзя вернуть на предыдущий этап', 'Документ не в работе или этап первый'),
    (-2004, 'Документ нельзя исключить', 'Исключить можно только документ в работе'),
    (-2005, 'Документ нельзя удалить', 'Удалить можно только документ, который ещё не отправлен'),
    (-2006, 'Документ нельзя отправить', 'Отправить можно только документ в работе'),
    (-2007, 'Документ нельзя изменить', 'Изменить можно только документ в работе'),
    (-2008, 'Отчёт не найден', 'Отчёта с таким номером нет'),
    (-2009, 'Документ не подписан', 'Подписанного документа нет: документ ещё не отправлялся'),
    (-2010, 'Неизвестный вид преобразования документа', ''),
    (-2011, 'Документ не прошёл проверку', ''),
    (-2012, 'Неверный период отчёта', 'Начало периода позже его конца'),
    (-2013, 'Не указаны модуль или версия обновления', '')
on conflict do nothing;
