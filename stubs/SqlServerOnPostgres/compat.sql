-- Part of the SQL Server stand-in (see ConfiguracionPostgres.cs): what PostgreSQL lacks and the
-- T-SQL that Entity Framework writes for SQL Server still uses. Loaded into every database first.
CREATE SCHEMA IF NOT EXISTS dbo;

-- EF tests a bool as 1 = "Activo", "Activo" = 1 or "Activo" <> 1 (SQL Server's bit is a number).
CREATE OR REPLACE FUNCTION public.entero_igual_logico(integer, boolean) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) = $2';
CREATE OR REPLACE FUNCTION public.logico_igual_entero(boolean, integer) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT $1 = ($2 <> 0)';
CREATE OR REPLACE FUNCTION public.entero_distinto_logico(integer, boolean) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT ($1 <> 0) <> $2';
CREATE OR REPLACE FUNCTION public.logico_distinto_entero(boolean, integer) RETURNS boolean
    LANGUAGE sql IMMUTABLE AS 'SELECT $1 <> ($2 <> 0)';
DO $$ BEGIN
    CREATE OPERATOR public.= (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = public.entero_igual_logico, COMMUTATOR = =, NEGATOR = <>);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN
    CREATE OPERATOR public.= (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.logico_igual_entero, COMMUTATOR = =, NEGATOR = <>);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN
    CREATE OPERATOR public.<> (LEFTARG = integer, RIGHTARG = boolean, FUNCTION = public.entero_distinto_logico, COMMUTATOR = <>, NEGATOR = =);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN
    CREATE OPERATOR public.<> (LEFTARG = boolean, RIGHTARG = integer, FUNCTION = public.logico_distinto_entero, COMMUTATOR = <>, NEGATOR = =);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;

-- SQL Server joins text with +.
DO $$ BEGIN
    CREATE OPERATOR public.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = pg_catalog.textcat);
EXCEPTION WHEN duplicate_function THEN NULL; END $$;
