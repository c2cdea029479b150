-- Replacement database: the message version of the registration request (message type 11), the version that
-- 019's FormManagerConfig.xml opens in 024's registration form and that 009's registration request validator knows
-- (RegistrationRequestXmlStructureValidator). A registration request saved without a <Version> in its XML
-- (DocumentManager.SaveRegistration) takes it from here. Loaded after documents.sql, which creates the table; safe to
-- run again.

insert into messages_versions (versioncode, mess_type, versionid, begindate, shortname) values
    ('C5ACEF29-0D1D-4B2B-A11F-58BC2C45BD54', 11, 1, timestamp '2010-01-01', 'Заявка на регистрацию')
on conflict do nothing;
