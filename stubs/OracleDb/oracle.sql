-- Stand-in for the Oracle server's built-ins that the code's SQL text names and PostgreSQL lacks: the table dual and
-- the functions nvl, decode (up to two search/result pairs and a default) and to_number(text). The syntax that
-- differs (sysdate, connect by, ...) is translated by the Oracle stand-in (stubs/Oracle.DataAccess/Client/OracleSql.cs).
-- Safe to run again.

create or replace view dual as select 'X'::varchar(1) as dummy;
grant select on dual to public;

create or replace function nvl(a anycompatible, b anycompatible) returns anycompatible
    language sql immutable as $$ select coalesce(a, b) $$;

-- decode(x, search, result [, search, result] [, default]): the first result whose search equals x (nulls match).
create or replace function decode(x anycompatible, s1 anycompatible, r1 anyelement) returns anyelement
    language sql immutable as $$ select case when x is not distinct from s1 then r1 end $$;
create or replace function decode(x anycompatible, s1 anycompatible, r1 anyelement, d anyelement) returns anyelement
    language sql immutable as $$ select case when x is not distinct from s1 then r1 else d end $$;
create or replace function decode(x anycompatible, s1 anycompatible, r1 anyelement, s2 anycompatible, r2 anyelement) returns anyelement
    language sql immutable as $$ select case when x is not distinct from s1 then r1 when x is not distinct from s2 then r2 end $$;
create or replace function decode(x anycompatible, s1 anycompatible, r1 anyelement, s2 anycompatible, r2 anyelement, d anyelement) returns anyelement
    language sql immutable as $$ select case when x is not distinct from s1 then r1 when x is not distinct from s2 then r2 else d end $$;

create or replace function to_number(s text) returns numeric
    language sql immutable as $$ select s::numeric $$;
