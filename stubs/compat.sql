-- Stand-in for the Oracle behaviour that the SQL in src/ relies on and orafce does not give.
-- Loaded right after CREATE EXTENSION orafce and before db/schema.sql; idempotent.
-- The queries run with search_path oracle, pg_catalog, public (see stubs/SaleCommon/DbManager.cs),
-- so the function below takes the place of orafce's oracle.to_date(text, text).

-- TO_DATE as Oracle reads it: separators in the format need not be in the string
-- ('20240105' with 'YYYY-MM-DD'), an empty string is NULL, and the result is an oracle.date
-- (timestamp(0)) from which "- 30" subtracts days and which compares with date columns.
CREATE OR REPLACE FUNCTION oracle.to_date(str text, fmt text) RETURNS oracle.date AS $$
    SELECT CASE
        WHEN btrim(str) = '' THEN NULL
        WHEN str ~ '^[0-9]+$' THEN pg_catalog.to_timestamp(str, regexp_replace(fmt, '[^A-Za-z0-9]', '', 'g'))::oracle.date
        ELSE pg_catalog.to_timestamp(str, fmt)::oracle.date
    END
$$ LANGUAGE sql STABLE STRICT;
