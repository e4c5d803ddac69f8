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
