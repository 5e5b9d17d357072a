#!/bin/bash
# Installs and starts PostgreSQL if needed, makes the vmgold role and database,
# and loads db/schema.sql and db/seed.sql again (so NAVs reach today). Run as root.
set -e

here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
db_dir="$here/../db"

if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
	echo "Installing PostgreSQL..."
	apt-get update -qq >/dev/null
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi

version="$(ls /usr/lib/postgresql | sort -V | tail -n 1)"
if [ ! -d "/etc/postgresql/$version/main" ]; then
	pg_createcluster "$version" main >/dev/null
fi
if ! pg_ctlcluster "$version" main status >/dev/null 2>&1; then
	pg_ctlcluster "$version" main start
fi

for i in $(seq 1 60); do
	if runuser -u postgres -- pg_isready -q -h 127.0.0.1 -p 5432; then
		break
	fi
	if [ "$i" = 60 ]; then
		echo "PostgreSQL did not start" >&2
		exit 1
	fi
	sleep 0.5
done

as_postgres() {
	(cd / && runuser -u postgres -- psql -X -q -v ON_ERROR_STOP=1 -tA "$@")
}
if [ "$(as_postgres -c "select 1 from pg_roles where rolname = 'vmgold'")" != "1" ]; then
	as_postgres -c "create role vmgold login password 'vmgold'"
fi
if [ "$(as_postgres -c "select 1 from pg_database where datname = 'vmgold'")" != "1" ]; then
	as_postgres -c "create database vmgold owner vmgold"
fi

PGPASSWORD=vmgold PGOPTIONS="-c client_min_messages=warning" \
	psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -p 5432 -U vmgold -d vmgold \
	-1 -f "$db_dir/schema.sql" -f "$db_dir/seed.sql"
echo "Database vmgold loaded on 127.0.0.1:5432 (PostgreSQL $version)."
