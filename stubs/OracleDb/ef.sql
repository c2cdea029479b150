-- Stand-in for the Oracle tables behind the Entity Framework contexts of 009 (src/DAL/EF), 012 and 013 (src/DAL/EF):
-- one table per entity set's store table (the SSDL's Table, lower-cased), with every column the models map.
-- Loaded by start-db.sh after schema.sql and documents.sql; safe to run again. Tables those files make (the
-- message tables of documents.sql, schema.sql's users, roles, user_roles, errors, passport_velvazo, kato, analytics)
-- only get here the columns they lack.
-- Two EF stores are tables of schema.sql under another name, so both paths see the same rows:
--   ANALYTICCODES is the view analyticcodes over analytics (PKG_Main.GetAnalyticShortNames); a value's data code
--   is its own, else its directory's, else the analytic type's last four digits (the versions of one directory:
--   10100, 20100 -> data code 100);
--   FOUNDERS_VELVAZO is the view founders_velvazo over founders (PKG_FOUNDERS).

set client_min_messages = warning;

create table if not exists analytictypes ();
alter table analytictypes add column if not exists analytictype numeric;
alter table analytictypes add column if not exists name varchar(4000);
alter table analytictypes add column if not exists relationtype1 numeric;
alter table analytictypes add column if not exists name_kz varchar(4000);
alter table analytictypes add column if not exists datacode numeric;
alter table analytictypes add column if not exists childtype numeric;
alter table analytictypes add column if not exists shortname varchar(4000);
alter table analytictypes add column if not exists shortname_kz varchar(4000);
alter table analytictypes add column if not exists start_date timestamp(0);
alter table analytictypes add column if not exists is_local smallint;

create table if not exists analytictypes_datacodes ();
alter table analytictypes_datacodes add column if not exists datacode numeric;
alter table analytictypes_datacodes add column if not exists datadescr varchar(4000);

create table if not exists analytictypes_export ();
alter table analytictypes_export add column if not exists datacode numeric;
alter table analytictypes_export add column if not exists exportable_armsfm smallint;
alter table analytictypes_export add column if not exists exportable_websfm smallint;
alter table analytictypes_export add column if not exists exportable_bis smallint;

create table if not exists analytictypes_report_depend ();
alter table analytictypes_report_depend add column if not exists version varchar(4000);
alter table analytictypes_report_depend add column if not exists analytictype numeric;
alter table analytictypes_report_depend add column if not exists analyticcode numeric;
alter table analytictypes_report_depend add column if not exists reportcode numeric;
alter table analytictypes_report_depend add column if not exists reporttype numeric;

create table if not exists analytictypes_vers_depend ();
alter table analytictypes_vers_depend add column if not exists datacode numeric;
alter table analytictypes_vers_depend add column if not exists version numeric;
alter table analytictypes_vers_depend add column if not exists analytictype numeric;

create table if not exists document_field ();
alter table document_field add column if not exists id varchar(4000);
alter table document_field add column if not exists versioncode varchar(4000);
alter table document_field add column if not exists name varchar(4000);
alter table document_field add column if not exists name_kz varchar(4000);
alter table document_field add column if not exists default_value varchar(4000);
alter table document_field add column if not exists data_type varchar(4000);
alter table document_field add column if not exists datacode numeric;
alter table document_field add column if not exists context varchar(4000);
alter table document_field add column if not exists priority numeric;
alter table document_field add column if not exists xpath varchar(4000);
alter table document_field add column if not exists xuse_extracode smallint;
alter table document_field add column if not exists parent_id varchar(4000);
alter table document_field add column if not exists parent_versioncode varchar(4000);

create table if not exists exp_eias_operations_request ();
alter table exp_eias_operations_request add column if not exists request_id varchar(4000);
alter table exp_eias_operations_request add column if not exists date_exported timestamp(0);
alter table exp_eias_operations_request add column if not exists date_imported timestamp(0);
alter table exp_eias_operations_request add column if not exists sfm_maincode varchar(4000);
alter table exp_eias_operations_request add column if not exists velvazo_name varchar(4000);
alter table exp_eias_operations_request add column if not exists client_id varchar(4000);
alter table exp_eias_operations_request add column if not exists description varchar(4000);
alter table exp_eias_operations_request add column if not exists days_count numeric;
alter table exp_eias_operations_request add column if not exists user_name varchar(4000);
alter table exp_eias_operations_request add column if not exists exp_status numeric;
alter table exp_eias_operations_request add column if not exists exp_comments varchar(4000);
alter table exp_eias_operations_request add column if not exists client_firstname varchar(4000);
alter table exp_eias_operations_request add column if not exists client_lastname varchar(4000);
alter table exp_eias_operations_request add column if not exists client_middlename varchar(4000);

create table if not exists exp_fm2_log ();
alter table exp_fm2_log add column if not exists message_id numeric;
alter table exp_fm2_log add column if not exists date_created timestamp(0);
alter table exp_fm2_log add column if not exists date_reseived timestamp(0);
alter table exp_fm2_log add column if not exists date_exported timestamp(0);
alter table exp_fm2_log add column if not exists date_imported timestamp(0);
alter table exp_fm2_log add column if not exists imp_status smallint;
alter table exp_fm2_log add column if not exists imp_comments varchar(4000);

create table if not exists exp_fm2_responsible ();
alter table exp_fm2_responsible add column if not exists message_id numeric;
alter table exp_fm2_responsible add column if not exists lastname varchar(4000);
alter table exp_fm2_responsible add column if not exists firstname varchar(4000);
alter table exp_fm2_responsible add column if not exists middlename varchar(4000);
alter table exp_fm2_responsible add column if not exists position varchar(4000);
alter table exp_fm2_responsible add column if not exists phone varchar(4000);
alter table exp_fm2_responsible add column if not exists email varchar(4000);

create table if not exists exp_fm2_sfm ();
alter table exp_fm2_sfm add column if not exists message_id numeric;
alter table exp_fm2_sfm add column if not exists sfm_code numeric;
alter table exp_fm2_sfm add column if not exists sfm_opfcode numeric;
alter table exp_fm2_sfm add column if not exists sfm_name varchar(4000);
alter table exp_fm2_sfm add column if not exists sfm_shortname varchar(4000);
alter table exp_fm2_sfm add column if not exists sfm_taxcode varchar(4000);
alter table exp_fm2_sfm add column if not exists sfm_maincode varchar(4000);
alter table exp_fm2_sfm add column if not exists addr_area varchar(4000);
alter table exp_fm2_sfm add column if not exists addr_region varchar(4000);
alter table exp_fm2_sfm add column if not exists addr_city varchar(4000);
alter table exp_fm2_sfm add column if not exists addr_street varchar(4000);
alter table exp_fm2_sfm add column if not exists addr_house varchar(4000);
alter table exp_fm2_sfm add column if not exists addr_office varchar(4000);
alter table exp_fm2_sfm add column if not exists addr_postcode varchar(4000);
alter table exp_fm2_sfm add column if not exists doc_typecode numeric;
alter table exp_fm2_sfm add column if not exists doc_number varchar(4000);
alter table exp_fm2_sfm add column if not exists doc_series varchar(4000);
alter table exp_fm2_sfm add column if not exists doc_issuedby varchar(4000);
alter table exp_fm2_sfm add column if not exists doc_date timestamp(0);
alter table exp_fm2_sfm add column if not exists addr_area_code numeric;
alter table exp_fm2_sfm add column if not exists addr_region_code numeric;
alter table exp_fm2_sfm add column if not exists addr_city_code numeric;
alter table exp_fm2_sfm add column if not exists addr_street_code numeric;
alter table exp_fm2_sfm add column if not exists addr_house_code numeric;
alter table exp_fm2_sfm add column if not exists addr_office_code numeric;
alter table exp_fm2_sfm add column if not exists head_firstname varchar(4000);
alter table exp_fm2_sfm add column if not exists head_middlename varchar(4000);
alter table exp_fm2_sfm add column if not exists head_lastname varchar(4000);
alter table exp_fm2_sfm add column if not exists firstname varchar(4000);
alter table exp_fm2_sfm add column if not exists middlename varchar(4000);
alter table exp_fm2_sfm add column if not exists lastname varchar(4000);

create table if not exists exp_fm2_xml ();
alter table exp_fm2_xml add column if not exists message_id numeric;
alter table exp_fm2_xml add column if not exists message_xml bytea;
alter table exp_fm2_xml add column if not exists signature bytea;

create table if not exists exp_operations_response ();
alter table exp_operations_response add column if not exists request_id varchar(4000);
alter table exp_operations_response add column if not exists response_id numeric;
alter table exp_operations_response add column if not exists description varchar(4000);
alter table exp_operations_response add column if not exists date_created timestamp(0);
alter table exp_operations_response add column if not exists date_received timestamp(0);
alter table exp_operations_response add column if not exists date_exported timestamp(0);
alter table exp_operations_response add column if not exists date_imported timestamp(0);
alter table exp_operations_response add column if not exists imp_status numeric;
alter table exp_operations_response add column if not exists imp_comments varchar(4000);
alter table exp_operations_response add column if not exists message_xml bytea;
alter table exp_operations_response add column if not exists signature bytea;

create table if not exists exp_operations_response_data ();
alter table exp_operations_response_data add column if not exists id numeric;
alter table exp_operations_response_data add column if not exists response_id numeric;
alter table exp_operations_response_data add column if not exists mess_uuid varchar(4000);

create table if not exists fm1_rev_analytictypes ();
alter table fm1_rev_analytictypes add column if not exists fm1_revision_guid varchar(4000);
alter table fm1_rev_analytictypes add column if not exists analytictype numeric;

create table if not exists fm1_revision ();
alter table fm1_revision add column if not exists fm1_revision_guid varchar(4000);
alter table fm1_revision add column if not exists fm1_version numeric;
alter table fm1_revision add column if not exists start_date timestamp(0);
alter table fm1_revision add column if not exists end_date timestamp(0);
alter table fm1_revision add column if not exists fm1_revision_id numeric;

create table if not exists imp_accounts ();
alter table imp_accounts add column if not exists log_id numeric;
alter table imp_accounts add column if not exists memberid numeric;
alter table imp_accounts add column if not exists accountid numeric;
alter table imp_accounts add column if not exists accountnumber varchar(4000);
alter table imp_accounts add column if not exists bankname varchar(4000);
alter table imp_accounts add column if not exists bankcode varchar(4000);
alter table imp_accounts add column if not exists bankaddress varchar(4000);

create table if not exists imp_audit ();
alter table imp_audit add column if not exists logid numeric;
alter table imp_audit add column if not exists pimportstart timestamp(0);
alter table imp_audit add column if not exists pimportfinish timestamp(0);
alter table imp_audit add column if not exists isaccepted numeric;
alter table imp_audit add column if not exists errordescription varchar(4000);
alter table imp_audit add column if not exists messid numeric;
alter table imp_audit add column if not exists ploading_finish timestamp(0);
alter table imp_audit add column if not exists version numeric;

create table if not exists imp_fm2_log ();
alter table imp_fm2_log add column if not exists id numeric;
alter table imp_fm2_log add column if not exists fm2_id numeric;
alter table imp_fm2_log add column if not exists date_created timestamp(0);
alter table imp_fm2_log add column if not exists date_imported timestamp(0);
alter table imp_fm2_log add column if not exists date_processed timestamp(0);
alter table imp_fm2_log add column if not exists imp_status smallint;
alter table imp_fm2_log add column if not exists imp_comments varchar(4000);
alter table imp_fm2_log add column if not exists xml text;
alter table imp_fm2_log add column if not exists signature text;
alter table imp_fm2_log add column if not exists date_signed timestamp(0);
alter table imp_fm2_log add column if not exists transport_xml text;

create table if not exists imp_found ();
alter table imp_found add column if not exists log_id numeric;
alter table imp_found add column if not exists member_id numeric;
alter table imp_found add column if not exists founder_id numeric;
alter table imp_found add column if not exists founder_type numeric;
alter table imp_found add column if not exists founder_maincode varchar(4000);
alter table imp_found add column if not exists founder_reg_counrycode numeric;
alter table imp_found add column if not exists founder_reg_area varchar(4000);
alter table imp_found add column if not exists founder_reg_region varchar(4000);
alter table imp_found add column if not exists founder_reg_sity varchar(4000);
alter table imp_found add column if not exists founder_reg_street varchar(4000);
alter table imp_found add column if not exists founder_reg_house varchar(4000);
alter table imp_found add column if not exists founder_reg_office varchar(4000);
alter table imp_found add column if not exists founder_reg_postcode numeric;
alter table imp_found add column if not exists founder_seat_counrycode numeric;
alter table imp_found add column if not exists founder_seat_area varchar(4000);
alter table imp_found add column if not exists founder_seat_region varchar(4000);
alter table imp_found add column if not exists founder_seat_sity varchar(4000);
alter table imp_found add column if not exists founder_seat_street varchar(4000);
alter table imp_found add column if not exists founder_seat_house varchar(4000);
alter table imp_found add column if not exists founder_seat_office varchar(4000);
alter table imp_found add column if not exists founder_seat_postcode numeric;
alter table imp_found add column if not exists founder_ur_name varchar(4000);
alter table imp_found add column if not exists founder_ur_residence numeric;
alter table imp_found add column if not exists founder_ur_residence_c_code numeric;
alter table imp_found add column if not exists founder_ur_reg_whom varchar(4000);
alter table imp_found add column if not exists founder_ur_reg_number varchar(4000);
alter table imp_found add column if not exists founder_ur_reg_date timestamp(0);
alter table imp_found add column if not exists founder_ur_taxcode varchar(4000);
alter table imp_found add column if not exists founder_ac_secondname varchar(4000);
alter table imp_found add column if not exists founder_ac_firstname varchar(4000);
alter table imp_found add column if not exists founder_ac_middlename varchar(4000);
alter table imp_found add column if not exists founder_ac_birth_date timestamp(0);
alter table imp_found add column if not exists founder_ac_reg_number varchar(4000);
alter table imp_found add column if not exists founder_ac_reg_series varchar(4000);
alter table imp_found add column if not exists founder_ac_reg_whom varchar(4000);
alter table imp_found add column if not exists founder_ac_reg_date timestamp(0);
alter table imp_found add column if not exists founder_ur_opf_code numeric;

create table if not exists imp_members ();
alter table imp_members add column if not exists log_id numeric;
alter table imp_members add column if not exists member_id numeric;
alter table imp_members add column if not exists member_kind numeric;
alter table imp_members add column if not exists member_role numeric;
alter table imp_members add column if not exists member_residence numeric;
alter table imp_members add column if not exists member_residence_countrycode numeric;
alter table imp_members add column if not exists member_type numeric;
alter table imp_members add column if not exists member_foreign numeric;
alter table imp_members add column if not exists member_foreign_add varchar(4000);
alter table imp_members add column if not exists member_bank_code varchar(4000);
alter table imp_members add column if not exists member_bank_name varchar(4000);
alter table imp_members add column if not exists member_bank_account varchar(4000);
alter table imp_members add column if not exists member_bank_address varchar(4000);
alter table imp_members add column if not exists member_taxcode varchar(4000);
alter table imp_members add column if not exists member_okpo varchar(4000);
alter table imp_members add column if not exists member_oked varchar(4000);
alter table imp_members add column if not exists member_maincode varchar(4000);
alter table imp_members add column if not exists member_phone numeric;
alter table imp_members add column if not exists member_email varchar(4000);
alter table imp_members add column if not exists member_reg_counrycode numeric;
alter table imp_members add column if not exists member_reg_area varchar(4000);
alter table imp_members add column if not exists member_reg_region varchar(4000);
alter table imp_members add column if not exists member_reg_sity varchar(4000);
alter table imp_members add column if not exists member_reg_street varchar(4000);
alter table imp_members add column if not exists member_reg_house varchar(4000);
alter table imp_members add column if not exists member_reg_office varchar(4000);
alter table imp_members add column if not exists member_reg_postcode numeric;
alter table imp_members add column if not exists member_seat_counrycode numeric;
alter table imp_members add column if not exists member_seat_area varchar(4000);
alter table imp_members add column if not exists member_seat_region varchar(4000);
alter table imp_members add column if not exists member_seat_sity varchar(4000);
alter table imp_members add column if not exists member_seat_street varchar(4000);
alter table imp_members add column if not exists member_seat_house varchar(4000);
alter table imp_members add column if not exists member_seat_office varchar(4000);
alter table imp_members add column if not exists member_seat_postcode numeric;
alter table imp_members add column if not exists member_comments varchar(4000);
alter table imp_members add column if not exists member_ur_name varchar(4000);
alter table imp_members add column if not exists member_ur_fisthead_name varchar(4000);
alter table imp_members add column if not exists member_ac_secondname varchar(4000);
alter table imp_members add column if not exists member_ac_firstname varchar(4000);
alter table imp_members add column if not exists member_ac_middlename varchar(4000);
alter table imp_members add column if not exists member_ac_doc_typecode numeric;
alter table imp_members add column if not exists member_ac_doc_number varchar(4000);
alter table imp_members add column if not exists member_ac_doc_series varchar(4000);
alter table imp_members add column if not exists member_ac_doc_whom varchar(4000);
alter table imp_members add column if not exists member_ac_doc_date timestamp(0);
alter table imp_members add column if not exists member_ac_birth_date timestamp(0);
alter table imp_members add column if not exists member_ac_birth_place varchar(4000);
alter table imp_members add column if not exists member_ur_founders_count numeric;
alter table imp_members add column if not exists member_isclient numeric;
alter table imp_members add column if not exists member_isnotnamed numeric;
alter table imp_members add column if not exists member_membercode numeric;
alter table imp_members add column if not exists member_reg_area_code numeric;
alter table imp_members add column if not exists member_reg_region_code numeric;
alter table imp_members add column if not exists member_reg_sity_code numeric;
alter table imp_members add column if not exists member_reg_street_code numeric;
alter table imp_members add column if not exists member_reg_house_code numeric;
alter table imp_members add column if not exists member_reg_office_code numeric;
alter table imp_members add column if not exists member_seat_area_code numeric;
alter table imp_members add column if not exists member_seat_region_code numeric;
alter table imp_members add column if not exists member_seat_sity_code numeric;
alter table imp_members add column if not exists member_seat_street_code numeric;
alter table imp_members add column if not exists member_seat_house_code numeric;
alter table imp_members add column if not exists member_seat_office_code numeric;
alter table imp_members add column if not exists member_ur_opf_code numeric;
alter table imp_members add column if not exists member_ur_fisthead_secondname varchar(4000);
alter table imp_members add column if not exists member_ur_fisthead_firstname varchar(4000);
alter table imp_members add column if not exists member_ur_fisthead_middlename varchar(4000);
alter table imp_members add column if not exists money_trans_sys numeric;
alter table imp_members add column if not exists member_bank_city varchar(4000);
alter table imp_members add column if not exists member_bank_offshore_addr numeric;

create table if not exists imp_messinfo ();
alter table imp_messinfo add column if not exists log_id numeric;
alter table imp_messinfo add column if not exists mess_oper_status numeric;
alter table imp_messinfo add column if not exists mess_reason_code numeric;
alter table imp_messinfo add column if not exists mess_suspic_code numeric;
alter table imp_messinfo add column if not exists oper_number varchar(4000);
alter table imp_messinfo add column if not exists oper_idview numeric;
alter table imp_messinfo add column if not exists oper_idtype numeric;
alter table imp_messinfo add column if not exists oper_members_count numeric;
alter table imp_messinfo add column if not exists oper_currency_code numeric;
alter table imp_messinfo add column if not exists oper_currency_amount numeric;
alter table imp_messinfo add column if not exists oper_tenge_amount numeric;
alter table imp_messinfo add column if not exists oper_reason varchar(4000);
alter table imp_messinfo add column if not exists oper_doc_date timestamp(0);
alter table imp_messinfo add column if not exists oper_doc_number varchar(4000);
alter table imp_messinfo add column if not exists oper_susp_first numeric;
alter table imp_messinfo add column if not exists oper_susp_second numeric;
alter table imp_messinfo add column if not exists oper_susp_third numeric;
alter table imp_messinfo add column if not exists oper_difficulties varchar(4000);
alter table imp_messinfo add column if not exists oper_dopinfo varchar(4000);
alter table imp_messinfo add column if not exists oper_isnotidtyped numeric;
alter table imp_messinfo add column if not exists oper_trans_date timestamp(0);
alter table imp_messinfo add column if not exists oper_merch_types numeric;
alter table imp_messinfo add column if not exists oper_merch_reginfo varchar(4000);
alter table imp_messinfo add column if not exists oper_refers_count numeric;
alter table imp_messinfo add column if not exists mess_trans_date timestamp(0);

create table if not exists imp_refer ();
alter table imp_refer add column if not exists log_id numeric;
alter table imp_refer add column if not exists referid numeric;
alter table imp_refer add column if not exists refer_doc_num varchar(4000);
alter table imp_refer add column if not exists refer_doc_date timestamp(0);
alter table imp_refer add column if not exists refer_doc_oper varchar(4000);

alter table kato add column if not exists ab varchar(4000);
alter table kato add column if not exists cd varchar(4000);
alter table kato add column if not exists ef varchar(4000);
alter table kato add column if not exists hij varchar(4000);
alter table kato add column if not exists k varchar(4000);
alter table kato add column if not exists soato varchar(4000);
alter table kato add column if not exists tenumber numeric;

create table if not exists mess_box ();
alter table mess_box add column if not exists transp_log numeric;
alter table mess_box add column if not exists doc_name varchar(4000);
alter table mess_box add column if not exists doc_xml bytea;

create table if not exists mess_ofm ();
alter table mess_ofm add column if not exists mess_ofm_id numeric;
alter table mess_ofm add column if not exists mess_type numeric;
alter table mess_ofm add column if not exists mess_version varchar(4000);
alter table mess_ofm add column if not exists mess_docid varchar(4000);
alter table mess_ofm add column if not exists mess_parentid numeric;
alter table mess_ofm add column if not exists receive_date timestamp(0);
alter table mess_ofm add column if not exists send_date timestamp(0);
alter table mess_ofm add column if not exists sender varchar(4000);
alter table mess_ofm add column if not exists receiver varchar(4000);
alter table mess_ofm add column if not exists status numeric;
alter table mess_ofm add column if not exists stage numeric;
alter table mess_ofm add column if not exists ext_err_code numeric;
alter table mess_ofm add column if not exists int_err_code numeric;
alter table mess_ofm add column if not exists mess_form_guid varchar(4000);
alter table mess_ofm add column if not exists tr_type numeric;
alter table mess_ofm add column if not exists author_name varchar(4000);
alter table mess_ofm add column if not exists author_department varchar(4000);
alter table mess_ofm add column if not exists source_code numeric;

create table if not exists mess_ofm_announce_accounts ();
alter table mess_ofm_announce_accounts add column if not exists mess_ofm_id numeric;
alter table mess_ofm_announce_accounts add column if not exists memberid numeric;
alter table mess_ofm_announce_accounts add column if not exists accountnumber varchar(4000);
alter table mess_ofm_announce_accounts add column if not exists bankname varchar(4000);
alter table mess_ofm_announce_accounts add column if not exists bankcode varchar(4000);
alter table mess_ofm_announce_accounts add column if not exists bankaddress varchar(4000);
alter table mess_ofm_announce_accounts add column if not exists accountid numeric;

create table if not exists mess_ofm_announce_cont ();
alter table mess_ofm_announce_cont add column if not exists mess_ofm_id numeric;
alter table mess_ofm_announce_cont add column if not exists contact_secondname varchar(4000);
alter table mess_ofm_announce_cont add column if not exists contact_firstname varchar(4000);
alter table mess_ofm_announce_cont add column if not exists contact_middlename varchar(4000);
alter table mess_ofm_announce_cont add column if not exists contact_job varchar(4000);
alter table mess_ofm_announce_cont add column if not exists contact_phone varchar(4000);
alter table mess_ofm_announce_cont add column if not exists contact_email varchar(4000);

create table if not exists mess_ofm_announce_found ();
alter table mess_ofm_announce_found add column if not exists mess_ofm_id numeric;
alter table mess_ofm_announce_found add column if not exists member_id numeric;
alter table mess_ofm_announce_found add column if not exists founder_type numeric;
alter table mess_ofm_announce_found add column if not exists founder_reg_counrycode numeric;
alter table mess_ofm_announce_found add column if not exists founder_reg_area varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_reg_region varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_reg_sity varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_reg_street varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_reg_house varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_reg_office varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_reg_postcode numeric;
alter table mess_ofm_announce_found add column if not exists founder_seat_counrycode numeric;
alter table mess_ofm_announce_found add column if not exists founder_seat_area varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_seat_region varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_seat_sity varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_seat_street varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_seat_house varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_seat_office varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_seat_postcode numeric;
alter table mess_ofm_announce_found add column if not exists founder_ur_name varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ur_residence numeric;
alter table mess_ofm_announce_found add column if not exists founder_ur_residence_c_code numeric;
alter table mess_ofm_announce_found add column if not exists founder_ur_reg_whom varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ur_reg_number varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ur_reg_date timestamp(0);
alter table mess_ofm_announce_found add column if not exists founder_ac_secondname varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ac_firstname varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ac_middlename varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ac_birth_date timestamp(0);
alter table mess_ofm_announce_found add column if not exists founder_ac_reg_series varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ac_reg_whom varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ac_reg_date timestamp(0);
alter table mess_ofm_announce_found add column if not exists founder_id numeric;
alter table mess_ofm_announce_found add column if not exists founder_maincode varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ur_taxcode varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ac_reg_number varchar(4000);
alter table mess_ofm_announce_found add column if not exists founder_ur_opf_code numeric;

create table if not exists mess_ofm_announce_info ();
alter table mess_ofm_announce_info add column if not exists mess_ofm_id numeric;
alter table mess_ofm_announce_info add column if not exists mess_number numeric;
alter table mess_ofm_announce_info add column if not exists mess_date timestamp(0);
alter table mess_ofm_announce_info add column if not exists mess_type numeric;
alter table mess_ofm_announce_info add column if not exists mess_oper_status numeric;
alter table mess_ofm_announce_info add column if not exists mess_reason_code numeric;
alter table mess_ofm_announce_info add column if not exists mess_suspic_code numeric;
alter table mess_ofm_announce_info add column if not exists mess_trans_date timestamp(0);

create table if not exists mess_ofm_announce_memb ();
alter table mess_ofm_announce_memb add column if not exists mess_ofm_id numeric;
alter table mess_ofm_announce_memb add column if not exists member_id numeric;
alter table mess_ofm_announce_memb add column if not exists member_kind numeric;
alter table mess_ofm_announce_memb add column if not exists member_role numeric;
alter table mess_ofm_announce_memb add column if not exists member_residence numeric;
alter table mess_ofm_announce_memb add column if not exists member_residence_countrycode numeric;
alter table mess_ofm_announce_memb add column if not exists member_type numeric;
alter table mess_ofm_announce_memb add column if not exists member_foreign numeric;
alter table mess_ofm_announce_memb add column if not exists member_foreign_add varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_bank_code varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_bank_name varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_bank_account varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_bank_address varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_oked varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_phone varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_email varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_reg_counrycode numeric;
alter table mess_ofm_announce_memb add column if not exists member_reg_area varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_reg_region varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_reg_sity varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_reg_street varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_reg_house varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_reg_office varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_reg_postcode numeric;
alter table mess_ofm_announce_memb add column if not exists member_seat_counrycode numeric;
alter table mess_ofm_announce_memb add column if not exists member_seat_area varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_seat_region varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_seat_sity varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_seat_street varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_seat_house varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_seat_office varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_seat_postcode numeric;
alter table mess_ofm_announce_memb add column if not exists member_comments varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ur_name varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ur_fisthead_name varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ac_secondname varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ac_firstname varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ac_middlename varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ac_doc_typecode numeric;
alter table mess_ofm_announce_memb add column if not exists member_ac_doc_series varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ac_doc_whom varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ac_doc_date timestamp(0);
alter table mess_ofm_announce_memb add column if not exists member_ac_birth_date timestamp(0);
alter table mess_ofm_announce_memb add column if not exists member_ac_birth_place varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_taxcode varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_okpo varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_maincode varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ac_doc_number varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_isclient numeric;
alter table mess_ofm_announce_memb add column if not exists member_isnotnamed numeric;
alter table mess_ofm_announce_memb add column if not exists member_membercode numeric;
alter table mess_ofm_announce_memb add column if not exists member_reg_area_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_reg_region_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_reg_sity_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_reg_street_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_reg_house_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_reg_office_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_seat_area_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_seat_region_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_seat_sity_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_seat_street_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_seat_house_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_seat_office_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_ur_opf_code numeric;
alter table mess_ofm_announce_memb add column if not exists member_ur_fisthead_secondname varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ur_fisthead_firstname varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ur_fisthead_middlename varchar(4000);
alter table mess_ofm_announce_memb add column if not exists money_trans_sys numeric;
alter table mess_ofm_announce_memb add column if not exists member_bank_city varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ac_visa_number varchar(4000);
alter table mess_ofm_announce_memb add column if not exists member_ac_visa_date timestamp(0);
alter table mess_ofm_announce_memb add column if not exists member_bank_offshore_addr numeric;
alter table mess_ofm_announce_memb add column if not exists member_bank_is_offshore numeric;
alter table mess_ofm_announce_memb add column if not exists found_count_temp numeric;

create table if not exists mess_ofm_announce_oper ();
alter table mess_ofm_announce_oper add column if not exists mess_ofm_id numeric;
alter table mess_ofm_announce_oper add column if not exists oper_number varchar(4000);
alter table mess_ofm_announce_oper add column if not exists oper_idview numeric;
alter table mess_ofm_announce_oper add column if not exists oper_idtype numeric;
alter table mess_ofm_announce_oper add column if not exists oper_members_count numeric;
alter table mess_ofm_announce_oper add column if not exists oper_currency_code numeric;
alter table mess_ofm_announce_oper add column if not exists oper_currency_amount numeric;
alter table mess_ofm_announce_oper add column if not exists oper_tenge_amount numeric;
alter table mess_ofm_announce_oper add column if not exists oper_reason varchar(4000);
alter table mess_ofm_announce_oper add column if not exists oper_doc_date timestamp(0);
alter table mess_ofm_announce_oper add column if not exists oper_doc_number varchar(4000);
alter table mess_ofm_announce_oper add column if not exists oper_susp_first numeric;
alter table mess_ofm_announce_oper add column if not exists oper_susp_second numeric;
alter table mess_ofm_announce_oper add column if not exists oper_susp_third numeric;
alter table mess_ofm_announce_oper add column if not exists oper_difficulties varchar(4000);
alter table mess_ofm_announce_oper add column if not exists oper_dopinfo varchar(4000);
alter table mess_ofm_announce_oper add column if not exists oper_isnotidtyped numeric;
alter table mess_ofm_announce_oper add column if not exists oper_trans_date timestamp(0);
alter table mess_ofm_announce_oper add column if not exists oper_merch_types numeric;
alter table mess_ofm_announce_oper add column if not exists oper_merch_reginfo varchar(4000);
alter table mess_ofm_announce_oper add column if not exists oper_refers_count numeric;

create table if not exists mess_ofm_announce_subj ();
alter table mess_ofm_announce_subj add column if not exists mess_ofm_id numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_code numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_name varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_area varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_region varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_sity varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_street varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_house varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_office varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_postcode varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_taxcode varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_maincode varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_isac numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_doc_typecode numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_doc_number varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_doc_series varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_doc_whom varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_doc_date timestamp(0);
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_area_code numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_region_code numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_sity_code numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_street_code numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_house_code numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_seat_office_code numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_ur_opf_code numeric;
alter table mess_ofm_announce_subj add column if not exists velvazo_ac_firstname varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_ac_middlename varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_ac_secondname varchar(4000);
alter table mess_ofm_announce_subj add column if not exists velvazo_id numeric;

create table if not exists mess_ofm_attachments ();
alter table mess_ofm_attachments add column if not exists mess_ofm_id numeric;
alter table mess_ofm_attachments add column if not exists attach_number numeric;
alter table mess_ofm_attachments add column if not exists attach_name varchar(4000);
alter table mess_ofm_attachments add column if not exists attach_size numeric;
alter table mess_ofm_attachments add column if not exists attach_info bytea;

create table if not exists mess_ofm_dopinf ();
alter table mess_ofm_dopinf add column if not exists mess_ofm_id numeric;
alter table mess_ofm_dopinf add column if not exists description varchar(4000);
alter table mess_ofm_dopinf add column if not exists days_count numeric;

create table if not exists mess_ofm_dopinf_answ ();
alter table mess_ofm_dopinf_answ add column if not exists mess_ofm_id numeric;
alter table mess_ofm_dopinf_answ add column if not exists comments varchar(4000);
alter table mess_ofm_dopinf_answ add column if not exists attach_id numeric;
alter table mess_ofm_dopinf_answ add column if not exists attach_name varchar(4000);
alter table mess_ofm_dopinf_answ add column if not exists attach_length numeric;

create table if not exists mess_ofm_exec ();
alter table mess_ofm_exec add column if not exists mess_ofm_id numeric;
alter table mess_ofm_exec add column if not exists velvazo_code numeric;
alter table mess_ofm_exec add column if not exists oper_idtype numeric;
alter table mess_ofm_exec add column if not exists oper_idview numeric;
alter table mess_ofm_exec add column if not exists oper_number varchar(4000);
alter table mess_ofm_exec add column if not exists oper_currency_code numeric;
alter table mess_ofm_exec add column if not exists oper_currency_amount numeric;
alter table mess_ofm_exec add column if not exists oper_tenge_amount numeric;
alter table mess_ofm_exec add column if not exists oper_doc_name varchar(4000);
alter table mess_ofm_exec add column if not exists oper_doc_number varchar(4000);
alter table mess_ofm_exec add column if not exists update_version varchar(4000);
alter table mess_ofm_exec add column if not exists release_date timestamp(0);
alter table mess_ofm_exec add column if not exists mess_number numeric;
alter table mess_ofm_exec add column if not exists mess_doctype numeric;
alter table mess_ofm_exec add column if not exists mess_reason numeric;
alter table mess_ofm_exec add column if not exists velvazo_name varchar(4000);
alter table mess_ofm_exec add column if not exists statusname varchar(4000);
alter table mess_ofm_exec add column if not exists statusname_kz varchar(4000);
alter table mess_ofm_exec add column if not exists oper_status numeric;
alter table mess_ofm_exec add column if not exists mess_parent_type numeric;
alter table mess_ofm_exec add column if not exists oper_trans_date timestamp(0);
alter table mess_ofm_exec add column if not exists velvazo_name_from_parent varchar(4000);

create table if not exists mess_ofm_fm2 ();
alter table mess_ofm_fm2 add column if not exists mess_ofm_id numeric;
alter table mess_ofm_fm2 add column if not exists fm2_id numeric;
alter table mess_ofm_fm2 add column if not exists date_signed timestamp(0);

create table if not exists mess_ofm_fm2_responsible ();
alter table mess_ofm_fm2_responsible add column if not exists mess_ofm_id numeric;
alter table mess_ofm_fm2_responsible add column if not exists lastname varchar(4000);
alter table mess_ofm_fm2_responsible add column if not exists firstname varchar(4000);
alter table mess_ofm_fm2_responsible add column if not exists middlename varchar(4000);
alter table mess_ofm_fm2_responsible add column if not exists position varchar(4000);
alter table mess_ofm_fm2_responsible add column if not exists phone varchar(4000);
alter table mess_ofm_fm2_responsible add column if not exists email varchar(4000);

create table if not exists mess_ofm_fm2_sfm ();
alter table mess_ofm_fm2_sfm add column if not exists mess_ofm_id numeric;
alter table mess_ofm_fm2_sfm add column if not exists sfm_code numeric;
alter table mess_ofm_fm2_sfm add column if not exists sfm_code_at numeric;
alter table mess_ofm_fm2_sfm add column if not exists sfm_opfcode numeric;
alter table mess_ofm_fm2_sfm add column if not exists sfm_opfcode_at numeric;
alter table mess_ofm_fm2_sfm add column if not exists sfm_name varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists sfm_shortname varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists sfm_taxcode varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists sfm_maincode varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists addr_area varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists addr_region varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists addr_city varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists addr_street varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists addr_house varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists addr_office varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists addr_postcode varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists doc_typecode numeric;
alter table mess_ofm_fm2_sfm add column if not exists doc_typecode_at numeric;
alter table mess_ofm_fm2_sfm add column if not exists doc_number varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists doc_series varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists doc_issuedby varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists doc_date timestamp(0);
alter table mess_ofm_fm2_sfm add column if not exists addr_area_code numeric;
alter table mess_ofm_fm2_sfm add column if not exists addr_region_code numeric;
alter table mess_ofm_fm2_sfm add column if not exists addr_city_code numeric;
alter table mess_ofm_fm2_sfm add column if not exists addr_street_code numeric;
alter table mess_ofm_fm2_sfm add column if not exists addr_house_code numeric;
alter table mess_ofm_fm2_sfm add column if not exists addr_office_code numeric;
alter table mess_ofm_fm2_sfm add column if not exists head_firstname varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists head_middlename varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists head_lastname varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists firstname varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists middlename varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists lastname varchar(4000);
alter table mess_ofm_fm2_sfm add column if not exists addr_area_at numeric;
alter table mess_ofm_fm2_sfm add column if not exists addr_region_at numeric;
alter table mess_ofm_fm2_sfm add column if not exists addr_city_at numeric;

create table if not exists mess_ofm_refer ();
alter table mess_ofm_refer add column if not exists mess_ofm_id numeric;
alter table mess_ofm_refer add column if not exists referid numeric;
alter table mess_ofm_refer add column if not exists refer_doc_num varchar(4000);
alter table mess_ofm_refer add column if not exists refer_doc_date timestamp(0);
alter table mess_ofm_refer add column if not exists refer_doc_oper varchar(4000);

create table if not exists mess_ofm_registr_exec ();
alter table mess_ofm_registr_exec add column if not exists mess_ofm_id numeric;
alter table mess_ofm_registr_exec add column if not exists velvazo_code numeric;
alter table mess_ofm_registr_exec add column if not exists velvazo_opf_code numeric;
alter table mess_ofm_registr_exec add column if not exists sender varchar(4000);
alter table mess_ofm_registr_exec add column if not exists mess_doctype numeric;
alter table mess_ofm_registr_exec add column if not exists statusname varchar(4000);
alter table mess_ofm_registr_exec add column if not exists statusname_kz varchar(4000);
alter table mess_ofm_registr_exec add column if not exists maincode varchar(4000);
alter table mess_ofm_registr_exec add column if not exists taxcode varchar(4000);
alter table mess_ofm_registr_exec add column if not exists systemid numeric;
alter table mess_ofm_registr_exec add column if not exists velvazo_code_at numeric;
alter table mess_ofm_registr_exec add column if not exists velvazo_opf_code_at numeric;

create table if not exists mess_ofm_xml ();
alter table mess_ofm_xml add column if not exists mess_ofm_id numeric;
alter table mess_ofm_xml add column if not exists mess_xml text;
alter table mess_ofm_xml add column if not exists mess_sign text;
alter table mess_ofm_xml add column if not exists fullmess text;

create table if not exists mess_velvazo_announce_accounts ();
alter table mess_velvazo_announce_accounts add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_announce_accounts add column if not exists memberid numeric;
alter table mess_velvazo_announce_accounts add column if not exists accountnumber varchar(4000);
alter table mess_velvazo_announce_accounts add column if not exists bankname varchar(4000);
alter table mess_velvazo_announce_accounts add column if not exists bankcode varchar(4000);
alter table mess_velvazo_announce_accounts add column if not exists bankaddress varchar(4000);
alter table mess_velvazo_announce_accounts add column if not exists accountid numeric;

create table if not exists mess_velvazo_announce_cont ();
alter table mess_velvazo_announce_cont add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_announce_cont add column if not exists contact_secondname varchar(4000);
alter table mess_velvazo_announce_cont add column if not exists contact_firstname varchar(4000);
alter table mess_velvazo_announce_cont add column if not exists contact_middlename varchar(4000);
alter table mess_velvazo_announce_cont add column if not exists contact_job varchar(4000);
alter table mess_velvazo_announce_cont add column if not exists contact_phone varchar(4000);
alter table mess_velvazo_announce_cont add column if not exists contact_email varchar(4000);

create table if not exists mess_velvazo_announce_found ();
alter table mess_velvazo_announce_found add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_announce_found add column if not exists member_id numeric;
alter table mess_velvazo_announce_found add column if not exists founder_type numeric;
alter table mess_velvazo_announce_found add column if not exists founder_maincode varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_reg_counrycode numeric;
alter table mess_velvazo_announce_found add column if not exists founder_reg_area varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_reg_region varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_reg_sity varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_reg_street varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_reg_house varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_reg_office varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_reg_postcode numeric;
alter table mess_velvazo_announce_found add column if not exists founder_seat_counrycode numeric;
alter table mess_velvazo_announce_found add column if not exists founder_seat_area varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_seat_region varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_seat_sity varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_seat_street varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_seat_house varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_seat_office varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_seat_postcode numeric;
alter table mess_velvazo_announce_found add column if not exists founder_ur_name varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ur_residence numeric;
alter table mess_velvazo_announce_found add column if not exists founder_ur_residence_c_code numeric;
alter table mess_velvazo_announce_found add column if not exists founder_ur_reg_whom varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ur_reg_number varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ur_reg_date timestamp(0);
alter table mess_velvazo_announce_found add column if not exists founder_ur_taxcode varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ac_secondname varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ac_firstname varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ac_middlename varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ac_birth_date timestamp(0);
alter table mess_velvazo_announce_found add column if not exists founder_ac_reg_number varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ac_reg_series varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ac_reg_whom varchar(4000);
alter table mess_velvazo_announce_found add column if not exists founder_ac_reg_date timestamp(0);
alter table mess_velvazo_announce_found add column if not exists founder_id numeric;
alter table mess_velvazo_announce_found add column if not exists founder_ur_opf_code numeric;

create table if not exists mess_velvazo_announce_info ();
alter table mess_velvazo_announce_info add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_announce_info add column if not exists mess_number numeric;
alter table mess_velvazo_announce_info add column if not exists mess_date timestamp(0);
alter table mess_velvazo_announce_info add column if not exists mess_type numeric;
alter table mess_velvazo_announce_info add column if not exists mess_oper_status numeric;
alter table mess_velvazo_announce_info add column if not exists mess_reason_code numeric;
alter table mess_velvazo_announce_info add column if not exists mess_suspic_code numeric;
alter table mess_velvazo_announce_info add column if not exists mess_trans_date timestamp(0);

create table if not exists mess_velvazo_announce_memb ();
alter table mess_velvazo_announce_memb add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_announce_memb add column if not exists member_id numeric;
alter table mess_velvazo_announce_memb add column if not exists member_kind numeric;
alter table mess_velvazo_announce_memb add column if not exists member_role numeric;
alter table mess_velvazo_announce_memb add column if not exists member_residence numeric;
alter table mess_velvazo_announce_memb add column if not exists member_residence_countrycode numeric;
alter table mess_velvazo_announce_memb add column if not exists member_type numeric;
alter table mess_velvazo_announce_memb add column if not exists member_foreign numeric;
alter table mess_velvazo_announce_memb add column if not exists member_foreign_add varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_bank_code varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_bank_name varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_bank_account varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_bank_address varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_taxcode varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_okpo varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_oked varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_maincode varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_phone varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_email varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_reg_counrycode numeric;
alter table mess_velvazo_announce_memb add column if not exists member_reg_area varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_reg_region varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_reg_sity varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_reg_street varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_reg_house varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_reg_office varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_reg_postcode numeric;
alter table mess_velvazo_announce_memb add column if not exists member_seat_counrycode numeric;
alter table mess_velvazo_announce_memb add column if not exists member_seat_area varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_seat_region varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_seat_sity varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_seat_street varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_seat_house varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_seat_office varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_seat_postcode numeric;
alter table mess_velvazo_announce_memb add column if not exists member_comments varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ur_name varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ur_fisthead_name varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ac_secondname varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ac_firstname varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ac_middlename varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ac_doc_typecode numeric;
alter table mess_velvazo_announce_memb add column if not exists member_ac_doc_number varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ac_doc_series varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ac_doc_whom varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ac_doc_date timestamp(0);
alter table mess_velvazo_announce_memb add column if not exists member_ac_birth_date timestamp(0);
alter table mess_velvazo_announce_memb add column if not exists member_ac_birth_place varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_isclient numeric;
alter table mess_velvazo_announce_memb add column if not exists member_isnotnamed numeric;
alter table mess_velvazo_announce_memb add column if not exists member_membercode numeric;
alter table mess_velvazo_announce_memb add column if not exists member_reg_area_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_reg_region_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_reg_sity_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_reg_street_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_reg_house_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_reg_office_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_seat_area_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_seat_region_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_seat_sity_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_seat_street_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_seat_house_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_seat_office_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_ur_opf_code numeric;
alter table mess_velvazo_announce_memb add column if not exists member_ur_fisthead_secondname varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ur_fisthead_firstname varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_ur_fisthead_middlename varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists money_trans_sys numeric;
alter table mess_velvazo_announce_memb add column if not exists member_bank_city varchar(4000);
alter table mess_velvazo_announce_memb add column if not exists member_bank_offshore_addr numeric;
alter table mess_velvazo_announce_memb add column if not exists member_bank_is_offshore numeric;
alter table mess_velvazo_announce_memb add column if not exists found_count_temp numeric;

create table if not exists mess_velvazo_announce_oper ();
alter table mess_velvazo_announce_oper add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_number varchar(4000);
alter table mess_velvazo_announce_oper add column if not exists oper_idview numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_idtype numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_members_count numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_currency_code numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_currency_amount numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_tenge_amount numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_reason varchar(4000);
alter table mess_velvazo_announce_oper add column if not exists oper_doc_date timestamp(0);
alter table mess_velvazo_announce_oper add column if not exists oper_doc_number varchar(4000);
alter table mess_velvazo_announce_oper add column if not exists oper_susp_first numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_susp_second numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_susp_third numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_difficulties varchar(4000);
alter table mess_velvazo_announce_oper add column if not exists oper_dopinfo varchar(4000);
alter table mess_velvazo_announce_oper add column if not exists oper_isnotidtyped numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_trans_date timestamp(0);
alter table mess_velvazo_announce_oper add column if not exists oper_merch_types numeric;
alter table mess_velvazo_announce_oper add column if not exists oper_merch_reginfo varchar(4000);
alter table mess_velvazo_announce_oper add column if not exists oper_refers_count numeric;

create table if not exists mess_velvazo_announce_subj ();
alter table mess_velvazo_announce_subj add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_code numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_name varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_taxcode varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_maincode varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_area varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_region varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_sity varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_street varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_house varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_office varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_postcode varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_isac numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_doc_typecode numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_doc_number varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_doc_series varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_doc_whom varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_doc_date timestamp(0);
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_area_code numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_region_code numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_sity_code numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_street_code numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_house_code numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_seat_office_code numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_ur_opf_code numeric;
alter table mess_velvazo_announce_subj add column if not exists velvazo_ac_firstname varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_ac_middlename varchar(4000);
alter table mess_velvazo_announce_subj add column if not exists velvazo_ac_secondname varchar(4000);

create table if not exists mess_velvazo_dopinf ();
alter table mess_velvazo_dopinf add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_dopinf add column if not exists description varchar(4000);
alter table mess_velvazo_dopinf add column if not exists days_count numeric;

create table if not exists mess_velvazo_refer ();
alter table mess_velvazo_refer add column if not exists mess_velvazo_id numeric;
alter table mess_velvazo_refer add column if not exists referid numeric;
alter table mess_velvazo_refer add column if not exists refer_doc_num varchar(4000);
alter table mess_velvazo_refer add column if not exists refer_doc_date timestamp(0);
alter table mess_velvazo_refer add column if not exists refer_doc_oper varchar(4000);

create table if not exists messages_field_dic ();
alter table messages_field_dic add column if not exists mess_type numeric;
alter table messages_field_dic add column if not exists version_id numeric;
alter table messages_field_dic add column if not exists field_name varchar(4000);
alter table messages_field_dic add column if not exists field_description varchar(4000);
alter table messages_field_dic add column if not exists field_type varchar(4000);
alter table messages_field_dic add column if not exists field_len integer;
alter table messages_field_dic add column if not exists field_xpath varchar(4000);
alter table messages_field_dic add column if not exists field_id numeric;
alter table messages_field_dic add column if not exists field_name_kz varchar(4000);
alter table messages_field_dic add column if not exists field_num_in_form varchar(4000);
alter table messages_field_dic add column if not exists field_dic_num numeric;
alter table messages_field_dic add column if not exists field_dic_type numeric;
alter table messages_field_dic add column if not exists roottag varchar(4000);
alter table messages_field_dic add column if not exists checkedtag varchar(4000);

create table if not exists messages_templates ();
alter table messages_templates add column if not exists versioncode varchar(4000);
alter table messages_templates add column if not exists is_editable smallint;
alter table messages_templates add column if not exists creation_date timestamp(0);
alter table messages_templates add column if not exists template bytea;

alter table messages_versions add column if not exists xml_schema bytea;

create table if not exists operations_request ();
alter table operations_request add column if not exists mess_ofm_id numeric;
alter table operations_request add column if not exists sfm_maincode varchar(4000);
alter table operations_request add column if not exists velvazo_name varchar(4000);
alter table operations_request add column if not exists client_id varchar(4000);
alter table operations_request add column if not exists description varchar(4000);
alter table operations_request add column if not exists days_count numeric;
alter table operations_request add column if not exists comments varchar(4000);
alter table operations_request add column if not exists date_exported timestamp(0);
alter table operations_request add column if not exists client_firstname varchar(4000);
alter table operations_request add column if not exists client_lastname varchar(4000);
alter table operations_request add column if not exists client_middlename varchar(4000);

create table if not exists operations_response ();
alter table operations_response add column if not exists mess_ofm_id numeric;
alter table operations_response add column if not exists created_date timestamp(0);
alter table operations_response add column if not exists description varchar(4000);
alter table operations_response add column if not exists response_id numeric;
alter table operations_response add column if not exists sfm_maincode varchar(4000);

create table if not exists operations_response_data ();
alter table operations_response_data add column if not exists id numeric;
alter table operations_response_data add column if not exists response_id numeric;
alter table operations_response_data add column if not exists fm1_uuid varchar(4000);
alter table operations_response_data add column if not exists mess_ofm_id numeric;

create table if not exists slk_rule ();
alter table slk_rule add column if not exists id numeric;
alter table slk_rule add column if not exists document_field_id varchar(4000);
alter table slk_rule add column if not exists versioncode varchar(4000);
alter table slk_rule add column if not exists is_enabled smallint;
alter table slk_rule add column if not exists sync_with_arm_garrono smallint;
alter table slk_rule add column if not exists sync_with_web_sfm smallint;
alter table slk_rule add column if not exists sync_with_arm_sfm smallint;
alter table slk_rule add column if not exists description varchar(4000);

create table if not exists slk_rule_booleanvalue ();
alter table slk_rule_booleanvalue add column if not exists rule_id numeric;
alter table slk_rule_booleanvalue add column if not exists expression text;
alter table slk_rule_booleanvalue add column if not exists error_template varchar(4000);
alter table slk_rule_booleanvalue add column if not exists error_template_kz varchar(4000);

create table if not exists slk_rule_dataformat ();
alter table slk_rule_dataformat add column if not exists rule_id numeric;
alter table slk_rule_dataformat add column if not exists data_format varchar(4000);
alter table slk_rule_dataformat add column if not exists length numeric;
alter table slk_rule_dataformat add column if not exists length_operator varchar(4000);
alter table slk_rule_dataformat add column if not exists error_template varchar(4000);
alter table slk_rule_dataformat add column if not exists error_template_kz varchar(4000);
alter table slk_rule_dataformat add column if not exists length_error_template varchar(4000);
alter table slk_rule_dataformat add column if not exists length_error_template_kz varchar(4000);
alter table slk_rule_dataformat add column if not exists predicate text;

create table if not exists slk_rule_derivedvalue ();
alter table slk_rule_derivedvalue add column if not exists rule_id numeric;
alter table slk_rule_derivedvalue add column if not exists predicate text;
alter table slk_rule_derivedvalue add column if not exists error_template varchar(4000);
alter table slk_rule_derivedvalue add column if not exists error_template_kz varchar(4000);
alter table slk_rule_derivedvalue add column if not exists operator varchar(4000);
alter table slk_rule_derivedvalue add column if not exists sample_field_id varchar(4000);
alter table slk_rule_derivedvalue add column if not exists sample_versioncode varchar(4000);

create table if not exists slk_rule_directoryvalue ();
alter table slk_rule_directoryvalue add column if not exists rule_id numeric;
alter table slk_rule_directoryvalue add column if not exists error_template varchar(4000);
alter table slk_rule_directoryvalue add column if not exists error_template_kz varchar(4000);
alter table slk_rule_directoryvalue add column if not exists parent_field_id varchar(4000);
alter table slk_rule_directoryvalue add column if not exists parent_versioncode varchar(4000);
alter table slk_rule_directoryvalue add column if not exists child_error_template varchar(4000);
alter table slk_rule_directoryvalue add column if not exists child_error_template_kz varchar(4000);

create table if not exists slk_rule_numericvalue ();
alter table slk_rule_numericvalue add column if not exists rule_id numeric;
alter table slk_rule_numericvalue add column if not exists predicate text;
alter table slk_rule_numericvalue add column if not exists sample numeric;
alter table slk_rule_numericvalue add column if not exists operator varchar(4000);
alter table slk_rule_numericvalue add column if not exists error_template varchar(4000);
alter table slk_rule_numericvalue add column if not exists error_template_kz varchar(4000);

create table if not exists slk_rule_requirement ();
alter table slk_rule_requirement add column if not exists rule_id numeric;
alter table slk_rule_requirement add column if not exists makes_sense_predicate text;
alter table slk_rule_requirement add column if not exists is_required_predicate text;
alter table slk_rule_requirement add column if not exists error_template varchar(4000);
alter table slk_rule_requirement add column if not exists error_template_kz varchar(4000);
alter table slk_rule_requirement add column if not exists non_sense_error_template varchar(4000);
alter table slk_rule_requirement add column if not exists non_sense_error_template_kz varchar(4000);

create table if not exists transport_audit ();
alter table transport_audit add column if not exists transp_log numeric;
alter table transport_audit add column if not exists transp_type numeric;
alter table transport_audit add column if not exists date_incoming timestamp(0);
alter table transport_audit add column if not exists date_outcoming timestamp(0);
alter table transport_audit add column if not exists sender varchar(4000);
alter table transport_audit add column if not exists receiver varchar(4000);
alter table transport_audit add column if not exists doc_guid varchar(4000);
alter table transport_audit add column if not exists direction numeric;

create table if not exists velvazo ();
alter table velvazo add column if not exists cfmid numeric;
alter table velvazo add column if not exists cfmcode numeric;
alter table velvazo add column if not exists maincode bigint;
alter table velvazo add column if not exists taxcode bigint;
alter table velvazo add column if not exists okpo numeric;
alter table velvazo add column if not exists oked varchar(4000);
alter table velvazo add column if not exists fullname varchar(4000);
alter table velvazo add column if not exists shortname varchar(4000);
alter table velvazo add column if not exists registr_date timestamp(0);
alter table velvazo add column if not exists reggistr_number varchar(4000);
alter table velvazo add column if not exists registr_who varchar(4000);
alter table velvazo add column if not exists reg_kato varchar(4000);
alter table velvazo add column if not exists reg_street varchar(4000);
alter table velvazo add column if not exists reg_house varchar(4000);
alter table velvazo add column if not exists reg_office varchar(4000);
alter table velvazo add column if not exists reg_postindex varchar(4000);
alter table velvazo add column if not exists kfmstatus numeric;
alter table velvazo add column if not exists reg_area varchar(4000);
alter table velvazo add column if not exists reg_district varchar(4000);
alter table velvazo add column if not exists reg_city varchar(4000);
alter table velvazo add column if not exists bankcode varchar(4000);
alter table velvazo add column if not exists fasti_name varchar(4000);
alter table velvazo add column if not exists reg_area_code numeric;
alter table velvazo add column if not exists reg_district_code numeric;
alter table velvazo add column if not exists reg_city_code numeric;
alter table velvazo add column if not exists reg_street_code numeric;
alter table velvazo add column if not exists reg_house_code numeric;
alter table velvazo add column if not exists reg_office_code numeric;
alter table velvazo add column if not exists passport_status numeric;
alter table velvazo add column if not exists cfmtype numeric;
alter table velvazo add column if not exists orgcode numeric;
alter table velvazo add column if not exists secondname varchar(4000);
alter table velvazo add column if not exists firstname varchar(4000);
alter table velvazo add column if not exists middlename varchar(4000);
alter table velvazo add column if not exists ac_doc_typecode numeric;
alter table velvazo add column if not exists ac_doc_number varchar(4000);
alter table velvazo add column if not exists ac_doc_series varchar(4000);
alter table velvazo add column if not exists ac_doc_whom varchar(4000);
alter table velvazo add column if not exists ac_doc_date timestamp(0);
alter table velvazo add column if not exists mess_ofm_id numeric;
alter table velvazo add column if not exists isenable numeric;
alter table velvazo add column if not exists regdate timestamp(0);
alter table velvazo add column if not exists reason_block varchar(4000);
alter table velvazo add column if not exists sourcetypeid numeric;

-- The directory values that the EF models read from ANALYTICCODES (see the head of this file).
alter table analytics add column if not exists datacode numeric;
alter table analytics add column if not exists value_index numeric;
alter table analytics add column if not exists start_date timestamp(0);
alter table analytics add column if not exists copy_from_pis_page numeric;
alter table analytics add column if not exists extracode varchar(4000);
alter table analytics add column if not exists parentcode numeric;
alter table analytics add column if not exists name_kz varchar(4000);
alter table analytics add column if not exists shortname_kz varchar(4000);

create or replace view analyticcodes as
select a.analytictype::numeric as analytictype, a.analyticcode::numeric as analyticcode,
       coalesce(a.datacode, t.datacode, a.analytictype % 10000) as datacode, a.value_index, a.start_date,
       a.copy_from_pis_page, a.extracode, a.parentcode, coalesce(a.name, '')::varchar(4000) as name, a.name_kz,
       a.shortname::varchar(4000) as shortname, a.shortname_kz
  from analytics a
  left join analytictypes t on t.analytictype = a.analytictype;

-- The passport keeps the OKED value's name as the passport form saves it (PassportDataForm: Oked = the value's Name).
alter table passport_velvazo alter column oked type varchar(4000);

create or replace view founders_velvazo as
select founder_id, founder_type, founder_orgcode, founder_ur_name, founder_ac_secondname, founder_ac_firstname,
       founder_ac_middlename, founder_residence_c_code, founder_status
  from founders;

-- Keys the database gives on insert (StoreGeneratedPattern="Identity" in the SSDL), where the table has no default yet.
create sequence if not exists mess_velvazo_seq;
create sequence if not exists mess_ofm_seq;
create sequence if not exists slk_rule_seq;
create sequence if not exists transport_audit_seq;
do $$
declare
    k record;
begin
    for k in select * from (values ('mess_velvazo', 'mess_velvazo_id', 'mess_velvazo_seq'),
                                   ('mess_ofm', 'mess_ofm_id', 'mess_ofm_seq'),
                                   ('slk_rule', 'id', 'slk_rule_seq'),
                                   ('transport_audit', 'transp_log', 'transport_audit_seq')) v(tab, col, seq)
    loop
        if exists (select 1 from information_schema.columns c
                    where c.table_schema = current_schema() and c.table_name = k.tab and c.column_name = k.col
                      and c.column_default is null and c.is_identity = 'NO') then
            execute format('alter table %I alter column %I set default nextval(%L)', k.tab, k.col, k.seq);
        end if;
    end loop;
end $$;

-- The programs' users query these tables through EF directly (not through the packages' functions).
do $$
declare
    t record;
begin
    for t in select c.relname from pg_class c join pg_namespace n on n.oid = c.relnamespace
              where n.nspname = current_schema() and c.relkind in ('r', 'v')
                and c.relname in ('analyticcodes', 'analytictypes', 'analytictypes_datacodes', 'analytictypes_export',
                    'analytictypes_report_depend', 'analytictypes_vers_depend', 'document_field', 'errors',
                    'exp_eias_operations_request', 'exp_fm2_log', 'exp_fm2_responsible', 'exp_fm2_sfm', 'exp_fm2_xml',
                    'exp_operations_response', 'exp_operations_response_data', 'fm1_rev_analytictypes', 'fm1_revision',
                    'founders_velvazo', 'imp_accounts', 'imp_audit', 'imp_fm2_log', 'imp_found', 'imp_members',
                    'imp_messinfo', 'imp_refer', 'kato', 'mess_box', 'mess_ofm', 'mess_ofm_announce_accounts',
                    'mess_ofm_announce_cont', 'mess_ofm_announce_found', 'mess_ofm_announce_info',
                    'mess_ofm_announce_memb', 'mess_ofm_announce_oper', 'mess_ofm_announce_subj', 'mess_ofm_attachments',
                    'mess_ofm_dopinf', 'mess_ofm_dopinf_answ', 'mess_ofm_exec', 'mess_ofm_fm2',
                    'mess_ofm_fm2_responsible', 'mess_ofm_fm2_sfm', 'mess_ofm_refer', 'mess_ofm_registr_exec',
                    'mess_ofm_xml', 'mess_velvazo', 'mess_velvazo_announce_accounts', 'mess_velvazo_announce_cont',
                    'mess_velvazo_announce_found', 'mess_velvazo_announce_info', 'mess_velvazo_announce_memb',
                    'mess_velvazo_announce_oper', 'mess_velvazo_announce_subj', 'mess_velvazo_dopinf',
                    'mess_velvazo_exec', 'mess_velvazo_refer', 'mess_velvazo_xml', 'mess_verify_setup',
                    'messages_field_dic', 'messages_list_descr', 'messages_templates', 'messages_types',
                    'messages_versions', 'operations_request', 'operations_response', 'operations_response_data',
                    'passport_velvazo', 'roles', 'slk_rule', 'slk_rule_booleanvalue', 'slk_rule_dataformat',
                    'slk_rule_derivedvalue', 'slk_rule_directoryvalue', 'slk_rule_numericvalue', 'slk_rule_requirement',
                    'transport_audit', 'user_roles', 'users', 'velvazo')
    loop
        execute format('grant select, insert, update, delete on %I to public', t.relname);
    end loop;
end $$;
grant usage, select on sequence mess_velvazo_seq, mess_ofm_seq, slk_rule_seq, transport_audit_seq to public;

-- The directories the programs read through EF (DirectoryDataCode): analytic type = version * 10000 + data code.
insert into analytictypes (analytictype, datacode, name, shortname, name_kz, shortname_kz, is_local)
select v.* from (values
    (11021, 1021, 'Виды экономической деятельности (ОКЭД)', 'ОКЭД', 'Экономикалық қызмет түрлері (ЭҚЖЖ)', 'ЭҚЖЖ', 1),
    (11072, 1072, 'Состояние отчётов', 'Состояние отчётов', 'Есептердің жай-күйі', 'Есептердің жай-күйі', 1),
    (31005, 1005, 'Виды субъектов финансового мониторинга', 'Вид СФМ', 'Қаржы мониторингі субъектілерінің түрлері', 'ҚМС түрі', 1),
    (31003, 1003, 'Организационно-правовые формы', 'ОПФ', 'Ұйымдық-құқықтық нысандар', 'ҰҚН', 1),
    (21009, 1009, 'Виды документов', 'Вид документа', 'Құжат түрлері', 'Құжат түрі', 1),
    (13001, 3001, 'Области', 'Область', 'Облыстар', 'Облыс', 1),
    (13002, 3002, 'Районы', 'Район', 'Аудандар', 'Аудан', 1),
    (13003, 3003, 'Города', 'Город', 'Қалалар', 'Қала', 1),
    (13004, 3004, 'Сёла', 'Село', 'Ауылдар', 'Ауыл', 1),
    (10201, 201, 'Документы, удостоверяющие личность', 'Документ', 'Жеке басты куәландыратын құжаттар', 'Құжат', 0),
    (12100, 2100, 'Подразделения', 'Подразделение', 'Бөлімшелер', 'Бөлімше', 0),
    (10011, 11, 'Резидентство', 'Резидентство', 'Резиденттік', 'Резиденттік', 0),
    (10202, 202, 'Типы учредителей', 'Тип учредителя', 'Құрылтайшылардың түрлері', 'Құрылтайшы түрі', 0)
) v(analytictype, datacode, name, shortname, name_kz, shortname_kz, is_local)
where not exists (select 1 from analytictypes t where t.analytictype = v.analytictype);

insert into analytics (analytictype, analyticcode, shortname, name, isdefault, extracode, value_index)
select v.* from (values
    (11021, 1, '01.11', 'Выращивание зерновых и зернобобовых культур', 0, '01.11', 1),
    (11021, 2, '46.90', 'Неспециализированная оптовая торговля', 0, '46.90', 2),
    (11021, 3, '64.19', 'Прочее денежное посредничество', 1, '64.19', 3),
    (11021, 4, '66.12', 'Брокерская деятельность с ценными бумагами и товарами', 0, '66.12', 4),
    (11021, 5, '68.20', 'Сдача в аренду собственной недвижимости', 0, '68.20', 5),
    (11072, 1, 'Новый', 'Новый отчёт', 1, '1', 1),
    (11072, 2, 'Исправленный', 'Исправленный отчёт', 0, '2', 2),
    (11072, 3, 'Отменённый', 'Отменённый отчёт', 0, '3', 3),
    (31005, 1, 'Банк', 'Банк второго уровня', 1, '1', 1),
    (31005, 2, 'Страховая организация', 'Страховая организация', 0, '2', 2),
    (31005, 3, 'Нотариус', 'Нотариус', 0, '3', 3),
    (31003, 1, 'ТОО', 'Товарищество с ограниченной ответственностью', 1, '1', 1),
    (31003, 2, 'АО', 'Акционерное общество', 0, '2', 2),
    (31003, 3, 'ИП', 'Индивидуальный предприниматель', 0, '3', 3),
    (21009, 1, 'Платёжное поручение', 'Платёжное поручение', 1, '1', 1),
    (21009, 2, 'Договор', 'Договор', 0, '2', 2),
    -- The passport form's subject codes (StaticDirectoryType.TerritorialCodesTreeRegion), the kinds of 31005.
    (10206, 1, 'Банк', 'Банк второго уровня', 1, '1', 1),
    (10206, 2, 'Страховая организация', 'Страховая организация', 0, '2', 2),
    (10206, 3, 'Нотариус', 'Нотариус', 0, '3', 3)
) v(analytictype, analyticcode, shortname, name, isdefault, extracode, value_index)
where not exists (select 1 from analytics a where a.analytictype = v.analytictype and a.analyticcode = v.analyticcode);

-- Areas, districts, cities and villages as directory values: the KATO units of each level, under their KATO code.
insert into analytics (analytictype, analyticcode, shortname, name, isdefault, extracode, parentcode, value_index)
select 13000 + k.atetype, k.te, k.rus_name, k.rus_name, 0, k.te::varchar, k.teparent, k.te
  from kato k
 where k.atetype between 1 and 4
   and not exists (select 1 from analytics a where a.analytictype = 13000 + k.atetype and a.analyticcode = k.te);

-- Message types and the versions the checks before sending accept (SLCContext: MESSAGES_TYPES, MESSAGES_VERSIONS,
-- FM1_REVISION). Each version's schema takes any document under Root; the checks of its fields are the SLK rules.
insert into messages_types (mess_type, mess_name, mess_name_kz)
select v.* from (values
    (1, 'Сообщение о финансовой операции', 'Қаржылық операция туралы хабар'),
    (3, 'Квитанция о непринятии сообщения', 'Хабарды қабылдамау туралы түбіртек'),
    (4, 'Запрос дополнительной информации', 'Қосымша ақпарат сұрау'),
    (5, 'Ответ на запрос дополнительной информации', 'Қосымша ақпарат сұрауына жауап'),
    (11, 'Заявка на регистрацию', 'Тіркеуге өтінім')
) v(mess_type, mess_name, mess_name_kz)
where not exists (select 1 from messages_types t where t.mess_type = v.mess_type);

insert into fm1_revision (fm1_revision_guid, fm1_version, start_date, end_date, fm1_revision_id)
select '6DD397BC-7F53-4D58-B841-B28A8DC08412', 1, timestamp '2010-01-01', null, 1
 where not exists (select 1 from fm1_revision where fm1_revision_guid = '6DD397BC-7F53-4D58-B841-B28A8DC08412');

-- The directories of that FM1 revision (FM1_REV_ANALYTICTYPES): those of the EF directories above that the FM1 report uses.
insert into fm1_rev_analytictypes (fm1_revision_guid, analytictype)
select '6DD397BC-7F53-4D58-B841-B28A8DC08412', t.analytictype
  from analytictypes t
 where t.analytictype in (11021, 31005, 31003, 21009, 13001, 13002, 13003, 13004)
   and not exists (select 1 from fm1_rev_analytictypes r
                    where r.fm1_revision_guid = '6DD397BC-7F53-4D58-B841-B28A8DC08412' and r.analytictype = t.analytictype);

insert into messages_versions (mess_type, versioncode, begindate, enddate, versionid, shortname, state, xml_schema)
select v.mess_type, v.versioncode, timestamp '2010-01-01', null, v.versionid, v.shortname, 1, convert_to(
'<?xml version="1.0" encoding="utf-8"?>
<xs:schema xmlns:xs="http://www.w3.org/2001/XMLSchema" elementFormDefault="qualified">
  <xs:element name="Root">
    <xs:complexType>
      <xs:sequence>
        <xs:any minOccurs="0" maxOccurs="unbounded" processContents="skip" />
      </xs:sequence>
      <xs:anyAttribute processContents="skip" />
    </xs:complexType>
  </xs:element>
</xs:schema>', 'UTF8')
  from (values
    (1, '6DD397BC-7F53-4D58-B841-B28A8DC08412', 1, 'ФО'),
    (4, 'EB5913D5-1A9C-4572-B075-0D3DB74D7FB8', 2, 'Запрос'),
    (5, 'DC782CFD-A9C0-4BCA-98F9-96702270A90A', 2, 'Ответ'),
    (11, 'C5ACEF29-0D1D-4B2B-A11F-58BC2C45BD54', 1, 'Заявка')
  ) v(mess_type, versioncode, versionid, shortname)
 where not exists (select 1 from messages_versions m where m.versioncode = v.versioncode);

-- The receipts on reports (ReceiptType FM1Delivery, FM1Reject), version 1, where no version 1 of theirs is there.
insert into messages_versions (mess_type, versioncode, begindate, versionid, shortname, state)
select v.* from (values
    (2, '5A151B65-0842-4FAA-99BA-F51364F8DDA6', timestamp '2010-01-01', 1, 'Квитанция о принятии', 1),
    (3, 'F5982B4F-932C-44EA-BB61-78B0C3218DF3', timestamp '2010-01-01', 1, 'Квитанция о непринятии', 1)
) v(mess_type, versioncode, begindate, versionid, shortname, state)
where not exists (select 1 from messages_versions m where m.mess_type = v.mess_type and m.versionid = v.versionid);

-- The fields of the additional-information request and response by which their checks find a document's version and
-- identifier (FM1AdditionalInfoRequestValidator, FM1AdditionalInfoResponseValidator), where the other documents keep them.
insert into document_field (id, versioncode, name, name_kz, data_type, xpath, priority, xuse_extracode)
select v.id, n.versioncode, v.name, v.name_kz, 'TEXT', v.xpath, v.priority, 0
  from (values ('EB5913D5-1A9C-4572-B075-0D3DB74D7FB8'), ('DC782CFD-A9C0-4BCA-98F9-96702270A90A')) n(versioncode)
 cross join (values
    ('Version', 'Версия документа', 'Құжат нұсқасы', '/Root/Version', 1),
    ('ID', 'Уникальный идентификатор документа', 'Құжаттың бірегей сәйкестендіргіші', '/Root/DocumentUniqueIdentifier', 2)
 ) v(id, name, name_kz, xpath, priority)
 where not exists (select 1 from document_field f where f.id = v.id and f.versioncode = n.versioncode);

-- Names of the stages and statuses of reports (doctype 1, FM1Model.MessageStatus) and receipts (ReceiptType,
-- ReceiptStatus) kept in MESS_VELVAZO.
insert into messages_list_descr (tablename, doctype, stagesid, statusid, descr_rus, descr_kaz)
select 'MESSAGES_VELVAZO', v.* from (values
    (1, 1, 1, 'Редактируется', 'Өңделуде'),
    (1, 1, 10, 'На доработке', 'Пысықтауда'),
    (1, 1, 20, 'Исключено', 'Алынып тасталды'),
    (1, 20, 1, 'На проверке', 'Тексеруде'),
    (1, 20, 10, 'Возвращено на доработку', 'Пысықтауға қайтарылды'),
    (1, 20, 20, 'Исключено при проверке', 'Тексеру кезінде алынып тасталды'),
    (1, 30, 20, 'Ошибка отправки', 'Жіберу қатесі'),
    (1, 30, 30, 'Отправлено', 'Жіберілді'),
    (1, 40, 40, 'Получена квитанция', 'Түбіртек алынды'),
    (1, 40, 50, 'Получена квитанция об ошибке', 'Қате туралы түбіртек алынды'),
    (1, 50, 1, 'Принято', 'Қабылданды'),
    (1, 50, 20, 'Не принято', 'Қабылданбады'),
    (1, 80, 10, 'Готовится к выгрузке', 'Түсіруге дайындалуда'),
    (1, 80, 40, 'Выгружено', 'Түсірілді'),
    (1, 80, 50, 'Ошибка выгрузки', 'Түсіру қатесі'),
    (2, 1, 1, 'Сохранена', 'Сақталды'), (2, 30, 1, 'Отправлена', 'Жіберілді'), (2, 30, 20, 'Ошибка отправки', 'Жіберу қатесі'),
    (3, 1, 1, 'Сохранена', 'Сақталды'), (3, 30, 1, 'Отправлена', 'Жіберілді'), (3, 30, 20, 'Ошибка отправки', 'Жіберу қатесі'),
    (6, 1, 1, 'Сохранена', 'Сақталды'), (6, 30, 1, 'Отправлена', 'Жіберілді'), (6, 30, 20, 'Ошибка отправки', 'Жіберу қатесі'),
    (7, 1, 1, 'Сохранена', 'Сақталды'), (7, 30, 1, 'Отправлена', 'Жіберілді'), (7, 30, 20, 'Ошибка отправки', 'Жіберу қатесі'),
    (12, 1, 1, 'Сохранена', 'Сақталды'), (12, 30, 1, 'Отправлена', 'Жіберілді'), (12, 30, 20, 'Ошибка отправки', 'Жіберу қатесі'),
    (13, 1, 1, 'Сохранена', 'Сақталды'), (13, 30, 1, 'Отправлена', 'Жіберілді'), (13, 30, 20, 'Ошибка отправки', 'Жіберу қатесі'),
    (14, 1, 1, 'Сохранена', 'Сақталды'), (14, 30, 1, 'Отправлена', 'Жіберілді'), (14, 30, 20, 'Ошибка отправки', 'Жіберу қатесі')
) v(doctype, stagesid, statusid, descr_rus, descr_kaz)
where not exists (select 1 from messages_list_descr d where d.tablename = 'MESSAGES_VELVAZO' and d.doctype = v.doctype
                     and d.stagesid = v.stagesid and d.statusid = v.statusid);

-- Texts of the errors the checks report (ErrorCode), read through HandbooksContext.ERRORS.
insert into errors (errorcode, errorname, errorname_kz)
select v.* from (values
    (-1, 'Произошла ошибка при обработке сообщения в системе', 'Жүйеде хабарды өңдеу кезінде қате болды'),
    (-2, 'Документ не соответствует схеме XSD', 'Құжат XSD схемасына сәйкес емес'),
    (-109, 'Нарушена форма XML-документа', 'XML-құжаттың нысаны бұзылған'),
    (-900, 'Ошибка проверки документа', 'Құжатты тексеру қатесі'),
    (-349, 'Версия документа устарела', 'Құжат нұсқасы ескірген'),
    (-3100, 'Версия документа не поддерживается', 'Құжат нұсқасына қолдау көрсетілмейді'),
    (-3101, 'Отсутствует идентификатор документа', 'Құжаттың сәйкестендіргіші жоқ'),
    (-3103, 'Не найдена версия документа', 'Құжат нұсқасы табылмады'),
    (-1003, 'Такой документ уже есть', 'Мұндай құжат бар'),
    (-409, 'Не найдены справочники, нужные для обработки', 'Өңдеуге қажетті анықтамалықтар табылмады'),
    (-410, 'Не найдены значения в справочниках', 'Анықтамалықтарда мәндер табылмады'),
    (-350, 'Срок действия сертификата истёк', 'Сертификаттың мерзімі өтті'),
    (-351, 'Сертификат в списке отозванных', 'Сертификат кері қайтарылғандар тізімінде'),
    (-352, 'Сертификат отозван (OCSP)', 'Сертификат кері қайтарылды (OCSP)'),
    (-353, 'Не удалось узнать состояние сертификата (OCSP)', 'Сертификаттың жай-күйін анықтау мүмкін болмады (OCSP)'),
    (-354, 'Сертификат отсутствует или недействителен', 'Сертификат жоқ немесе жарамсыз'),
    (-355, 'Неверная электронная цифровая подпись', 'Электрондық цифрлық қолтаңба дұрыс емес')
) v(errorcode, errorname, errorname_kz)
where not exists (select 1 from errors e where e.errorcode = v.errorcode);
