#!/usr/bin/env bash
# Starts the local PostgreSQL 15 cluster and (re)creates the database "sale": orafce, the Oracle
# compatibility script of the DbManager stand-in (stubs/compat.sql) and db/schema.sql.
# SALE_DB (an Npgsql connection string) must point at the same server; its default is
# Host=localhost;Database=sale;Username=postgres;Password=postgres.
set -euo pipefail
cd "$(dirname "$0")/.."
pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster 15 main status >/dev/null
su postgres -c "psql -q -c \"ALTER USER postgres PASSWORD 'postgres'\""
export PGPASSWORD=postgres PGOPTIONS="-c client_min_messages=warning"
psql -h localhost -U postgres -q -c 'DROP DATABASE IF EXISTS sale WITH (FORCE)' -c "CREATE DATABASE sale ENCODING 'UTF8' TEMPLATE template0"
psql -h localhost -U postgres -d sale -q -v ON_ERROR_STOP=1 -c 'CREATE EXTENSION IF NOT EXISTS orafce' -f stubs/compat.sql -f db/schema.sql
