-- Loaded after each database's seed: identity columns continue after the ids that the seed gave.
DO $$
DECLARE t record;
BEGIN
    FOR t IN SELECT c.table_name, c.column_name FROM information_schema.columns c
             WHERE c.table_schema = 'dbo' AND c.is_identity = 'YES' LOOP
        EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), COALESCE((SELECT max(%I) FROM dbo.%I), 0) + 1, false)',
                       'dbo."' || t.table_name || '"', t.column_name, t.column_name, t.table_name);
    END LOOP;
END $$;
