-- Procedures of the citasenlinea database (CitasEnLineaEntities' function imports), as PostgreSQL
-- functions: dbo."<name>"(<parameters>) RETURNS TABLE(<the result type's columns>).

-- The requests for an appointment to consult a case file, oldest first, with the slot's hour and
-- the file's location. idTipo: 1 = the requests not yet given a date, 2 = those given one, any
-- other value (0 is the screen's default) = all.
CREATE FUNCTION dbo."csp_listaCitasExpedientes"("idTipo" integer)
RETURNS TABLE("id" integer, "Nombre" text, "Correo" text, "NumExpediente" text, "Aceptado" boolean,
              "Fecha" timestamp, "idHorario" integer, "idUbicacion" integer, "Observaciones" text,
              "FechaAlta" timestamp, "FechaAceptado" timestamp, "Hora" text, "Ubicacion" text,
              "UbicacionActivo" boolean)
LANGUAGE sql STABLE AS $$
    SELECT c."id", c."Nombre", c."Correo", c."NumExpediente", c."Aceptado", c."Fecha", c."idHorario",
           c."idUbicacion", c."Observaciones", c."FechaAlta", c."FechaAceptado", h."Hora", u."Lugar", u."Activo"
    FROM dbo."CitasExpediente" c
    LEFT JOIN dbo."HorarioExpediente" h ON h."id" = c."idHorario"
    LEFT JOIN dbo."Ubicacion" u ON u."id" = c."idUbicacion"
    WHERE ($1 = 1 AND c."Aceptado" IS NOT TRUE) OR ($1 = 2 AND c."Aceptado")
       OR COALESCE($1, 0) NOT IN (1, 2)
    ORDER BY c."FechaAlta", c."id";
$$;

-- The same list, for the case files of one chamber (area).
CREATE FUNCTION dbo."csp_ListaExpedientePorSala"("idSala" integer, "idTipo" integer)
RETURNS TABLE("id" integer, "Nombre" text, "Correo" text, "NumExpediente" text, "idSala" integer,
              "Aceptado" boolean, "Fecha" timestamp, "idHorario" integer, "idUbicacion" integer,
              "Observaciones" text, "FechaAlta" timestamp, "FechaAceptado" timestamp, "Hora" text,
              "Ubicacion" text, "UbicacionActivo" boolean)
LANGUAGE sql STABLE AS $$
    SELECT l."id", l."Nombre", l."Correo", l."NumExpediente", c."idSala", l."Aceptado", l."Fecha",
           l."idHorario", l."idUbicacion", l."Observaciones", l."FechaAlta", l."FechaAceptado", l."Hora",
           l."Ubicacion", l."UbicacionActivo"
    FROM dbo."csp_listaCitasExpedientes"($2) l
    JOIN dbo."CitasExpediente" c ON c."id" = l."id"
    WHERE c."idSala" = $1
    ORDER BY l."FechaAlta", l."id";
$$;

-- The appointments given for a day (every day that has one when Fecha is NULL), by hour.
CREATE FUNCTION dbo."csp_BuscarCitasExpedienteFecha"("Fecha" timestamp)
RETURNS TABLE("id" integer, "Nombre" text, "Correo" text, "NumExpediente" text, "Fecha" timestamp,
              "Hora" text, "Ubicacion" text)
LANGUAGE sql STABLE AS $$
    SELECT c."id", c."Nombre", c."Correo", c."NumExpediente", c."Fecha", h."Hora", u."Lugar"
    FROM dbo."CitasExpediente" c
    LEFT JOIN dbo."HorarioExpediente" h ON h."id" = c."idHorario"
    LEFT JOIN dbo."Ubicacion" u ON u."id" = c."idUbicacion"
    WHERE c."Fecha" IS NOT NULL AND ($1 IS NULL OR c."Fecha"::date = $1::date)
    ORDER BY c."Fecha", c."idHorario", c."id";
$$;

-- The same, for the case files of one chamber (area).
CREATE FUNCTION dbo."csp_BuscarCitasExpedienteFechaSala"("idSala" integer, "Fecha" timestamp)
RETURNS TABLE("id" integer, "Nombre" text, "Correo" text, "NumExpediente" text, "Fecha" timestamp,
              "Hora" text, "Ubicacion" text)
LANGUAGE sql STABLE AS $$
    SELECT f."id", f."Nombre", f."Correo", f."NumExpediente", f."Fecha", f."Hora", f."Ubicacion"
    FROM dbo."csp_BuscarCitasExpedienteFecha"($2) f
    JOIN dbo."CitasExpediente" c ON c."id" = f."id"
    WHERE c."idSala" = $1
    ORDER BY f."Fecha", c."idHorario", f."id";
$$;

-- What the appointment's receipt prints: who comes, the case file, the day and the hour.
CREATE FUNCTION dbo."csp_InfoCitaExpediente"("id" integer)
RETURNS TABLE("Nombre" text, "NumExpediente" text, "Fecha" timestamp, "Hora" text)
LANGUAGE sql STABLE AS $$
    SELECT c."Nombre", c."NumExpediente", c."Fecha", h."Hora"
    FROM dbo."CitasExpediente" c
    LEFT JOIN dbo."HorarioExpediente" h ON h."id" = c."idHorario"
    WHERE c."id" = $1;
$$;
