#!/usr/bin/env bash
# Installe et démarre les serveurs des tests (PostgreSQL, MariaDB, Firebird 3), puis crée
# leurs bases et l'utilisateur evsatec sur localhost. Peut être lancé plusieurs fois.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
manque=""
command -v pg_ctlcluster >/dev/null || manque="$manque postgresql"
command -v mysqld_safe >/dev/null || manque="$manque mariadb-server"
command -v fbguard >/dev/null || [ -x /usr/sbin/fbguard ] || manque="$manque firebird3.0-server"
if [ -n "$manque" ]; then
	apt-get update -q
	DEBIAN_FRONTEND=noninteractive apt-get install -y -q $manque
fi

# PostgreSQL : une base pour PostgreSQL, une autre pour la base DB2 de remplacement.
[ -d /etc/postgresql/15/main ] || pg_createcluster 15 main
# Après un arrêt brutal, postmaster.pid peut nommer un processus étranger : on s'en défait
# quand le serveur ne répond pas et qu'aucun processus postgres ne tourne.
if ! pg_isready -q; then
	pgrep -x postgres >/dev/null || rm -f /var/lib/postgresql/15/main/postmaster.pid
	pg_ctlcluster 15 main start
fi
psql_pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -qtA $*"; }
[ "$(psql_pg "-c \"select 1 from pg_roles where rolname='evsatec'\"")" = 1 ] ||
	psql_pg "-c \"create role evsatec login password 'evsatec'\""
for base in evsatec evsatec_db2; do
	[ "$(psql_pg "-c \"select 1 from pg_database where datname='$base'\"")" = 1 ] ||
		psql_pg "-c \"create database $base owner evsatec\""
done
PGPASSWORD=evsatec PGOPTIONS="-c client_min_messages=warning" psql -h localhost -U evsatec -d evsatec_db2 -v ON_ERROR_STOP=1 -q -f "$here/../stubs/IBM.Data.DB2/sysibm.sql"

# MariaDB
if ! mysqladmin ping >/dev/null 2>&1; then
	mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
	(mysqld_safe >/dev/null 2>&1 &)
	for _ in $(seq 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "create database if not exists evsatec;
	create user if not exists 'evsatec'@'localhost' identified by 'evsatec';
	create user if not exists 'evsatec'@'127.0.0.1' identified by 'evsatec';
	grant all on evsatec.* to 'evsatec'@'localhost';
	grant all on evsatec.* to 'evsatec'@'127.0.0.1';"

# Firebird 3
mkdir -p /var/run/firebird/3.0 && chown firebird:firebird /var/run/firebird/3.0
if ! pgrep -x fbguard >/dev/null; then
	su firebird -s /bin/sh -c "/usr/sbin/fbguard -daemon -forever"
	for _ in $(seq 60); do (echo >/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
fi
. /etc/firebird/3.0/SYSDBA.password
fdb=/var/lib/firebird/3.0/data/evsatec.fdb
if [ ! -f $fdb ]; then
	echo "create database 'localhost:$fdb' user 'SYSDBA' password '$ISC_PASSWORD';" | isql-fb -q
fi
printf "create or alter user EVSATEC password 'evsatec';\ngrant create table to user EVSATEC;\n" |
	isql-fb -q -user SYSDBA -password "$ISC_PASSWORD" localhost:$fdb
echo "serveurs prêts"
