-- Procedures of the listasacuerdos database (ListasAcuerdosEntities' function imports), as
-- PostgreSQL functions: dbo."<name>"(<parameters>) RETURNS TABLE(<the result type's columns>).

-- The agreements of the lists of a sala (or all), between two dates, with any part of the actor, the
-- authority or the case number, and the sala.
CREATE FUNCTION dbo."sp_buscaLista"("Sala" integer, "FechaI" timestamp, "FechaF" timestamp, "Actor" text,
                                    "Autoridad" text, "Expediente" text)
RETURNS TABLE("idLista" integer, "Expediente" text, "Actor" text, "Autoridad" text, "Acuerdo" text,
              "FechaAcuerdo" timestamp, "FechaRegistro" timestamp, "Sala" integer, "Parte" integer, "Notificado" text,
              "Autorizado_Web" boolean, "Id" integer, "Nombre" text, "NombreMagistrado" text,
              "NombreSecretarioAcuerdos" text)
LANGUAGE sql STABLE AS $$
    SELECT l."idLista", l."Expediente", l."Actor", l."Autoridad", l."Acuerdo", l."FechaAcuerdo", l."FechaRegistro",
           l."Sala", l."Parte", l."Notificado", l."Autorizado_Web", s."Id", s."Nombre", s."NombreMagistrado",
           s."NombreSecretarioAcuerdos"
    FROM dbo."ListaAcuerdos" l
    JOIN dbo."Salas" s ON s."Id" = l."Sala"
    WHERE ($1 IS NULL OR l."Sala" = $1)
      AND ($2 IS NULL OR l."FechaAcuerdo"::date >= $2::date) AND ($3 IS NULL OR l."FechaAcuerdo"::date <= $3::date)
      AND (COALESCE($4, '') = '' OR l."Actor" ILIKE '%' || $4 || '%')
      AND (COALESCE($5, '') = '' OR l."Autoridad" ILIKE '%' || $5 || '%')
      AND (COALESCE($6, '') = '' OR l."Expediente" ILIKE '%' || $6 || '%')
    ORDER BY l."FechaAcuerdo", l."idLista";
$$;

-- The agreements of a sala's lists between two dates (the whole month, as Listas/BuscarListaSimple
-- asks), with the sala: the search above with no actor, authority or case number.
CREATE FUNCTION dbo."sp_buscaLista_Simple_mes"("idSala" integer, "FechaLista" timestamp, "FechaLista_F" timestamp)
RETURNS TABLE("idLista" integer, "Expediente" text, "Actor" text, "Autoridad" text, "Acuerdo" text,
              "FechaAcuerdo" timestamp, "FechaRegistro" timestamp, "Sala" integer, "Parte" integer, "Notificado" text,
              "Autorizado_Web" boolean, "Id" integer, "Nombre" text, "NombreMagistrado" text,
              "NombreSecretarioAcuerdos" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."sp_buscaLista"($1, $2, $3, NULL, NULL, NULL) WHERE $1 IS NOT NULL;
$$;
