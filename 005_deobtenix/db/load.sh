#!/bin/sh
# Loads the S.T.O.R.E. base schema into the PostgreSQL database "store" (role store/store) when its base tables are missing.
set -e
cd "$(dirname "$0")"
export PGPASSWORD=store
PSQL="psql -h 127.0.0.1 -U store -d store -v ON_ERROR_STOP=1 -q"
if [ -z "$($PSQL -tAc "SELECT to_regclass('sys_ids')")" ]; then
	$PSQL -1 -f schema.sql
	echo "store: base schema loaded"
fi
# SQL Anywhere compares text without case: every text column becomes CITEXT, also in a database loaded before
$PSQL -c "SET client_min_messages = warning" -c "CREATE EXTENSION IF NOT EXISTS citext" -c "DO \$\$ DECLARE c record; BEGIN
	FOR c IN SELECT table_name, column_name FROM information_schema.columns WHERE table_schema = 'public' AND data_type = 'character varying' LOOP
		EXECUTE format('ALTER TABLE %I ALTER COLUMN %I TYPE CITEXT', c.table_name, c.column_name);
	END LOOP; END \$\$"
