#!/bin/sh
# Loads the PELBEZA schema, procedures and seed rows into a PostgreSQL database.
# Usage: load.sh [database] [user] [host]   (password from PGPASSWORD; defaults pelbeza pelbeza 127.0.0.1)
# Safe to run again: tables are created if missing, functions replaced, seed rows kept.
set -e
DB=${1:-pelbeza}
USER_=${2:-pelbeza}
HOST=${3:-127.0.0.1}
export PGPASSWORD=${PGPASSWORD:-pelbeza}
export PGOPTIONS=--client-min-messages=warning
DIR=$(cd "$(dirname "$0")" && pwd)
for f in schema.sql procedures.sql seed.sql; do
	psql -q -v ON_ERROR_STOP=1 -h "$HOST" -U "$USER_" -d "$DB" -f "$DIR/$f" >/dev/null
done
