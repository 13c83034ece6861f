-- Procedures of the criterios database (CriteriosEntities' function imports), as PostgreSQL
-- functions: dbo."<name>"(<parameters>) RETURNS TABLE(<the result type's columns>).

-- The active criteria with their proyectista and the proyectista's sala: those of one sala, one
-- criterion, or all of them.
CREATE FUNCTION dbo."sp_ListaCriterios"("idSala" integer, "idCriterio" integer)
RETURNS TABLE("id" integer, "Proyectista" text, "Rubro" text, "idUsuario" bigint, "Sala" text, "idSala" bigint,
              "Contenido" text)
LANGUAGE sql STABLE AS $$
    SELECT c."id", u."Nombre", c."Rubro", u."id", a."Nombre", a."id", c."Contenido"
    FROM dbo."Criterio" c
    JOIN dbo."Usuarios" u ON u."id" = c."idProyectista"
    JOIN dbo."Areas" a ON a."id" = u."idArea"
    WHERE c."Activo" AND ($1 IS NULL OR u."idArea" = $1) AND ($2 IS NULL OR c."id" = $2)
    ORDER BY c."id";
$$;

-- The active precedents of each kind of a criterion; those with a PDF come with its document.
CREATE FUNCTION dbo."sp_ObtenerPrecedente_Superior"("idCriterio" integer)
RETURNS TABLE("id" integer, "idCriterio" integer, "TOCA" text, "Activo" boolean, "idUsuarioAlta" integer,
              "FechaAlta" timestamp, "idUsuarioModif" integer, "FechaModif" timestamp, "idUsuarioElim" integer,
              "FechaElim" timestamp, "idDocumento" integer, "RutaRemota" text, "archivo" text)
LANGUAGE sql STABLE AS $$
    SELECT p."id", p."idCriterio", p."TOCA", p."Activo", p."idUsuarioAlta", p."FechaAlta", p."idUsuarioModif",
           p."FechaModif", p."idUsuarioElim", p."FechaElim", d."id", d."RutaRemota", NULL::text
    FROM dbo."Precedente_SalaSuperior" p
    JOIN dbo."DocumentosCriterios" d ON d."idNumExpediente" = p."id" AND d."idCriterio" = p."idCriterio" AND d."idTipoDoc" = 1
    WHERE p."idCriterio" = $1 AND p."Activo"
    ORDER BY p."id";
$$;

CREATE FUNCTION dbo."sp_ObtenerPrecedente_Primera"("idCriterio" integer)
RETURNS TABLE("id" integer, "idCriterio" integer, "NumExpediente" text, "Activo" boolean, "idUsuarioAlta" integer,
              "FechaAlta" timestamp, "idUsuarioModif" integer, "FechaModif" timestamp, "idUsuarioElim" integer,
              "FechaElim" timestamp, "idDocumento" integer, "RutaRemota" text, "archivo" text)
LANGUAGE sql STABLE AS $$
    SELECT p."id", p."idCriterio", p."NumExpediente", p."Activo", p."idUsuarioAlta", p."FechaAlta", p."idUsuarioModif",
           p."FechaModif", p."idUsuarioElim", p."FechaElim", d."id", d."RutaRemota", NULL::text
    FROM dbo."Precedente_PrimeraInstancia" p
    JOIN dbo."DocumentosCriterios" d ON d."idNumExpediente" = p."id" AND d."idCriterio" = p."idCriterio" AND d."idTipoDoc" = 3
    WHERE p."idCriterio" = $1 AND p."Activo"
    ORDER BY p."id";
$$;

CREATE FUNCTION dbo."sp_ObtenerPrecedente_Tesis"("idCriterio" integer)
RETURNS TABLE("id" integer, "idCriterio" integer, "Rubro" text, "Epoca" text, "Organo" text, "Registro" integer,
              "Enlace" text, "Activo" boolean, "idUsuarioAlta" integer, "FechaAlta" timestamp, "idUsuarioModif" integer,
              "FechaModif" timestamp, "idUsuarioElim" integer, "FechaElim" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT t."id", t."idCriterio", t."Rubro", t."Epoca", t."Organo", t."Registro", t."Enlace", t."Activo",
           t."idUsuarioAlta", t."FechaAlta", t."idUsuarioModif", t."FechaModif", t."idUsuarioElim", t."FechaElim"
    FROM dbo."TesisJurisprudencia" t
    WHERE t."idCriterio" = $1 AND t."Activo"
    ORDER BY t."id";
$$;

CREATE FUNCTION dbo."sp_ObtenerPrecedente_Otros"("idCriterio" integer)
RETURNS TABLE("id" integer, "idCriterio" integer, "OrganoJurisdiccional" text, "EnlaceElectronico" text,
              "Activo" boolean, "idUsuarioAlta" integer, "FechaAlta" timestamp, "idUsuarioModif" integer,
              "FechaModif" timestamp, "idUsuarioElim" integer, "FechaElim" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT o."id", o."idCriterio", o."OrganoJurisdiccional", o."EnlaceElectronico", o."Activo", o."idUsuarioAlta",
           o."FechaAlta", o."idUsuarioModif", o."FechaModif", o."idUsuarioElim", o."FechaElim"
    FROM dbo."Precedentes_Otros" o
    WHERE o."idCriterio" = $1 AND o."Activo"
    ORDER BY o."id";
$$;

-- The criteria that committee sessions took, with the session, the proyectista and the sala: of
-- one session and/or one sala, or all.
CREATE FUNCTION dbo."sp_ObterCriteriosAprobacion"("idSesion" integer, "idSala" integer)
RETURNS TABLE("id" integer, "idProyectista" integer, "Rubro" text, "Contenido" text, "Revisado" boolean,
              "Aprobado" boolean, "Activo" boolean, "idUsuarioAlta" integer, "FechaAlta" timestamp,
              "idUsuarioModif" integer, "FechaModif" timestamp, "idUsuarioElim" integer, "FechaElim" timestamp,
              "idSesion" integer, "Sesion" text, "Tiposesion" text, "FechaSesion" timestamp, "Revisada" boolean,
              "Proyectista" text, "idUsuario" bigint, "Sala" text, "idSala" bigint)
LANGUAGE sql STABLE AS $$
    SELECT c."id", c."idProyectista", c."Rubro", c."Contenido", c."Revisado", c."Aprobado", c."Activo",
           c."idUsuarioAlta", c."FechaAlta", c."idUsuarioModif", c."FechaModif", c."idUsuarioElim", c."FechaElim",
           s."id", s."Sesion", CASE s."TipoSesion" WHEN 1 THEN 'Ordinaria' WHEN 2 THEN 'Extraordinaria' END,
           s."FechaSesion", s."Revisada", u."Nombre", u."id", a."Nombre", a."id"
    FROM dbo."Sesiones_Criterios" sc
    JOIN dbo."Sesiones_Comite" s ON s."id" = sc."idSesion"
    JOIN dbo."Criterio" c ON c."id" = sc."idCriterio"
    JOIN dbo."Usuarios" u ON u."id" = c."idProyectista"
    JOIN dbo."Areas" a ON a."id" = u."idArea"
    WHERE c."Activo" AND ($1 IS NULL OR s."id" = $1) AND ($2 IS NULL OR u."idArea" = $2)
    ORDER BY s."id", c."id";
$$;
