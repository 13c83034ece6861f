-- Procedures of the listasacuerdos database (ListasAcuerdosEntities' function imports), as
-- PostgreSQL functions: dbo."<name>"(<parameters>) RETURNS TABLE(<the result type's columns>).

-- The published agreements of a case (a prefix of its number), in a sala (0 or NULL: every sala),
-- newest first.
CREATE FUNCTION dbo."csp_Buscar_Lista_sala"("Cadena" text, "idSala" integer)
RETURNS TABLE("idLista" integer, "Expediente" text, "Actor" text, "Autoridad" text, "Acuerdo" text, "FechaAcuerdo" timestamp,
              "FechaRegistro" timestamp, "Sala" integer, "Parte" integer, "Notificado" text, "Autorizado_Web" boolean)
LANGUAGE sql STABLE AS $$
    SELECT l."idLista", l."Expediente", l."Actor", l."Autoridad", l."Acuerdo", l."FechaAcuerdo", l."FechaRegistro", l."Sala",
           l."Parte", l."Notificado", l."Autorizado_Web"
    FROM dbo."ListaAcuerdo2014" l
    WHERE l."Expediente" ILIKE $1 || '%' AND (COALESCE($2, 0) = 0 OR l."Sala" = $2)
    ORDER BY l."FechaAcuerdo" DESC, l."idLista" DESC;
$$;
