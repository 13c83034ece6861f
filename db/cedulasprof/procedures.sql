-- Procedures of the cedulasprof database (CedulasProfEntities' function imports), as PostgreSQL
-- functions: dbo."<name>"(<parameters>) RETURNS TABLE(<the result type's columns>).

-- The registered licences, newest first; Cadena (empty or NULL = all) is looked for in the licence
-- number, the holder's full name and the CURP, ignoring case as SQL Server does. The validation
-- date comes under both names that the result type maps.
CREATE FUNCTION dbo."csp_Buscar_Cedula_lista"("Cadena" text)
RETURNS TABLE("id" integer, "Nombre" text, "ApPaterno" text, "ApMaterno" text, "Direccion" text,
              "Telefono" text, "CorreoE" text, "CorreoE_Alt" text, "CedulaProfesional" text,
              "Ruta_Ine_F" text, "Ruta_Ine_T" text, "CURP" text, "Cedula_F" text, "Cedulo_T" text,
              "Fecha_Registro" timestamp, "Fecha_Validación" timestamp, "Estatus" integer,
              "Fecha_Validacion" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT c."id", c."Nombre", c."ApPaterno", c."ApMaterno", c."Direccion", c."Telefono", c."CorreoE",
           c."CorreoE_Alt", c."CedulaProfesional", c."Ruta_Ine_F", c."Ruta_Ine_T", c."CURP", c."Cedula_F",
           c."Cedulo_T", c."Fecha_Registro", c."Fecha_Validación", c."Estatus", c."Fecha_Validación"
    FROM dbo."tb_Cedula_Profesional" c
    WHERE COALESCE($1, '') = ''
       OR c."CedulaProfesional" ILIKE '%' || $1 || '%'
       OR concat_ws(' ', c."Nombre", c."ApPaterno", c."ApMaterno") ILIKE '%' || $1 || '%'
       OR c."CURP" ILIKE '%' || $1 || '%'
    ORDER BY c."id" DESC;
$$;

-- The verification letter's data for one licence number.
CREATE FUNCTION dbo."csp_rpt_CedulaProf"("CedProf" text)
RETURNS TABLE("Nombre" text, "ApPaterno" text, "ApMaterno" text, "CedulaProfesional" text,
              "CorreoE" text, "CorreoE_Alt" text, "Estatus" integer)
LANGUAGE sql STABLE AS $$
    SELECT c."Nombre", c."ApPaterno", c."ApMaterno", c."CedulaProfesional", c."CorreoE", c."CorreoE_Alt", c."Estatus"
    FROM dbo."tb_Cedula_Profesional" c
    WHERE c."CedulaProfesional" = $1;
$$;
