#!/bin/sh
# Stands in for the old CRM's Access data file: makes a sample one, a SQLite file holding oldcrm.sql's tables and rows.
# Usage: stubs/odbc/make-sample.sh [file]    (default: oldcrm-sample.mdb in the current folder)
set -e
file="${1:-oldcrm-sample.mdb}"
rm -f "$file"
sqlite3 "$file" < "$(dirname "$0")/oldcrm.sql"
echo "$file"
