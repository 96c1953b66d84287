-- Stand-in for the DB2 server's catalog: schema SYSIBM with the views SYSTABLES and SYSCOLUMNS
-- that DBManager reads, computed from this PostgreSQL database's own catalog for its user tables,
-- names in upper case as DB2 keeps them. Applied by tests/servers.sh; it can run again.
create schema if not exists sysibm;

create or replace view sysibm.systables as
select upper(t.table_name)::varchar(128) as name, upper(t.table_schema)::varchar(128) as creator,
	'T'::char(1) as type,
	(select count(*) from information_schema.columns c
		where c.table_schema = t.table_schema and c.table_name = t.table_name)::smallint as colcount
from information_schema.tables t
where t.table_type = 'BASE TABLE' and t.table_schema not in ('pg_catalog', 'information_schema', 'sysibm');

create or replace view sysibm.syscolumns as
select upper(c.column_name)::varchar(128) as name, upper(c.table_name)::varchar(128) as tbname,
	upper(c.table_schema)::varchar(128) as tbcreator, (c.ordinal_position - 1)::smallint as colno,
	(case c.udt_name when 'int2' then 'SMALLINT' when 'int4' then 'INTEGER' when 'int8' then 'BIGINT'
		when 'float8' then 'DOUBLE' when 'numeric' then 'DECIMAL' when 'float4' then 'REAL'
		when 'varchar' then 'VARCHAR' when 'bpchar' then 'CHARACTER' when 'timestamp' then 'TIMESTAMP'
		when 'date' then 'DATE' when 'time' then 'TIME' else upper(c.udt_name) end)::varchar(128) as typename,
	coalesce(c.character_maximum_length, c.numeric_precision, 0)::integer as length,
	coalesce(c.numeric_scale, 0)::smallint as scale,
	(case c.is_nullable when 'YES' then 'Y' else 'N' end)::char(1) as nulls,
	coalesce(k.ordinal_position, 0)::smallint as keyseq,
	(case when c.is_identity = 'YES' or c.column_default like 'nextval(%' then 'Y' else 'N' end)::char(1) as identity
from information_schema.columns c
join information_schema.tables t on t.table_schema = c.table_schema and t.table_name = c.table_name
	and t.table_type = 'BASE TABLE'
left join information_schema.table_constraints p on p.table_schema = c.table_schema
	and p.table_name = c.table_name and p.constraint_type = 'PRIMARY KEY'
left join information_schema.key_column_usage k on k.constraint_schema = p.constraint_schema
	and k.constraint_name = p.constraint_name and k.column_name = c.column_name
where c.table_schema not in ('pg_catalog', 'information_schema', 'sysibm');
