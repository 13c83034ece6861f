-- Procedures of the sentencias database (SentenciasEntities' function imports), as PostgreSQL
-- functions: dbo."<name>"(<parameters>) RETURNS TABLE(<the result type's columns>).

-- One row per permission of the user's role (a user whose role has none still gets one row, with
-- permission 0); the password arrives already encrypted.
CREATE FUNCTION dbo."sp_Login_velvara"("Usuario" text, "Contrasena" text)
RETURNS TABLE("id" bigint, "Usuario" text, "Nombre_Usuario" text, "idArea" bigint, "idRol" bigint, "Rol" text,
              "idPermiso" bigint, "Permiso" text, "Nombre_Abreviado" text)
LANGUAGE sql STABLE AS $$
    SELECT u."id", u."Usuario", u."Nombre", u."idArea", u."idRol", r."Nombre",
           COALESCE(p."id", 0), p."Nombre", a."Nombre_Abreviado"
    FROM dbo."Usuarios" u
    LEFT JOIN dbo."Rol_seguridad" r ON r."id" = u."idRol"
    LEFT JOIN dbo."Areas" a ON a."id" = u."idArea"
    LEFT JOIN dbo."Rol_Permiso" rp ON rp."idRol" = u."idRol"
    LEFT JOIN dbo."Permisos" p ON p."id" = rp."idPermiso"
    WHERE u."Usuario" = $1 AND u."Contrasena" = $2 AND u."Activo"
    ORDER BY p."id";
$$;

CREATE FUNCTION dbo."csp_Obtener_Usuario"("id" bigint)
RETURNS TABLE("Nombre" text, "idRol" bigint)
LANGUAGE sql STABLE AS $$
    SELECT u."Nombre", u."idRol" FROM dbo."Usuarios" u WHERE u."id" = $1 AND u."Activo";
$$;

-- Intake of a new lawsuit (Oficialía/Index): the sections of its acuse and cover sheet, its
-- parties with their latest address, and the day's list of filings by sala.

-- An actor, third party or presunto responsable is shown by its company name or else its full name.
CREATE FUNCTION dbo."NombreParte"("RazonSocial" text, "Nombre" text, "ApellidoPaterno" text, "ApellidoMaterno" text)
RETURNS text LANGUAGE sql IMMUTABLE AS $$
    SELECT COALESCE(NULLIF(btrim($1), ''), NULLIF(concat_ws(' ', NULLIF(btrim($2), ''), NULLIF(btrim($3), ''), NULLIF(btrim($4), '')), ''));
$$;

CREATE FUNCTION dbo."csp_rpt_AcuseActores"("idNumExpediente" integer)
RETURNS TABLE("idExpediente" integer, "Actor" text, "TipoPersona" text)
LANGUAGE sql STABLE AS $$
    SELECT a."idExpediente", dbo."NombreParte"(a."RazonSocial", a."Nombre", a."ApellidoPaterno", a."ApellidoMaterno"), t."Descripcion"
    FROM dbo."Actor" a LEFT JOIN dbo."TipoPersona" t ON t."IdTipoPersona" = a."IdTipoPersona"
    WHERE a."idExpediente" = $1 AND a."Activo"
    ORDER BY a."Id";
$$;

CREATE FUNCTION dbo."csp_rpt_AcuseAutoridades"("idNumExpediente" integer)
RETURNS TABLE("idExpediente" integer, "Dependencia" text, "Autoridad" text)
LANGUAGE sql STABLE AS $$
    SELECT ea."idExpediente", d."Descripcion", au."Descripcion"
    FROM dbo."ExpedienteAutoridad" ea
    JOIN dbo."Autoridad" au ON au."Id" = ea."idAutoridad"
    LEFT JOIN dbo."Dependencia" d ON d."Id" = au."IdDependencia"
    WHERE ea."idExpediente" = $1 AND ea."Activo"
    ORDER BY ea."id";
$$;

CREATE FUNCTION dbo."csp_rpt_AcuseTerceros"("idNumExpediente" integer)
RETURNS TABLE("idExpediente" integer, "Tercero" text, "TipoPersona" text)
LANGUAGE sql STABLE AS $$
    SELECT tp."idExpediente", dbo."NombreParte"(tp."RazonSocial", tp."Nombre", tp."ApellidoPaterno", tp."ApellidoMaterno"), t."Descripcion"
    FROM dbo."TerceroPerjudicado" tp LEFT JOIN dbo."TipoPersona" t ON t."IdTipoPersona" = tp."IdTipoPersona"
    WHERE tp."idExpediente" = $1 AND tp."Activo"
    ORDER BY tp."id";
$$;

CREATE FUNCTION dbo."csp_rpt_AcuseAutoridadSustanciadora"("idNumExpediente" integer)
RETURNS TABLE("idExpediente" integer, "Nombre" text)
LANGUAGE sql STABLE AS $$
    SELECT s."idExpediente", s."Nombre" FROM dbo."AutoridadSustanciadora" s
    WHERE s."idExpediente" = $1 AND s."Activo" ORDER BY s."id";
$$;

CREATE FUNCTION dbo."csp_rpt_AcusePresuntoResponsable"("idNumExpediente" integer)
RETURNS TABLE("idExpediente" integer, "Nombre" text)
LANGUAGE sql STABLE AS $$
    SELECT p."idExpediente", p."Nombre" FROM dbo."PresuntoResponsable" p
    WHERE p."idExpediente" = $1 AND p."Activo" ORDER BY p."id";
$$;

-- The case's data; its concept is the stage of its first filing, its TOCA the latest of its
-- second instance, its magistrate the sala's active one.
CREATE FUNCTION dbo."csp_rpt_AcuseExpediente"("idNumExpediente" integer)
RETURNS TABLE("numExpediente" text, "FechaRadicacion" timestamp, "Consecutivo" integer, "Area" text, "magistrado" text,
              "ActoImpugnado" text, "concepto" text, "TipoDemanda" text, "Procedencia" text, "Materia" text,
              "observaciones" text, "Copias" integer, "DocumentosOriginal" integer, "TOCA" text)
LANGUAGE sql STABLE AS $$
    SELECT e."numExpediente", e."FechaRadicacion", e."Consecutivo", ar."Nombre",
           (SELECT m."Nombre" FROM dbo."Magistrados" m WHERE m."idArea" = e."idSala" AND m."Activo" ORDER BY m."id" LIMIT 1),
           ac."Descripcion",
           (SELECT ep."Descripcion" FROM dbo."Promociones" p JOIN dbo."EtapaProcesal" ep ON ep."id" = p."idEtapaProcesal"
            WHERE p."idNumExpediente" = e."id" ORDER BY p."id" LIMIT 1),
           td."descripcion", pr."Descripcion", ma."Descripcion", e."Observaciones", e."Copias", e."DocumentosOriginal",
           (SELECT s."TOCA" FROM dbo."Segunda_Instancia" s JOIN dbo."Primera_Instancia" pi ON pi."id" = s."idNumExpediente"
            WHERE pi."idExpediente" = e."id" ORDER BY s."id" DESC LIMIT 1)
    FROM dbo."Expediente" e
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN dbo."ActoImpugnado" ac ON ac."Id" = e."idActoImpugnado"
    LEFT JOIN dbo."Materia" ma ON ma."Id" = ac."IdMateria"
    LEFT JOIN dbo."TipoDemanda" td ON td."id" = e."idTipoDemanda"
    LEFT JOIN dbo."Procedencia" pr ON pr."Id" = e."idProcedencia"
    WHERE e."id" = $1;
$$;

-- The annexes of the case's filings, filtered by party and stage when given; "Consecutivo" is the
-- filing (Promociones.id), as every caller passes it. A filing with no annex still gives one row,
-- so that its acuse prints.
CREATE FUNCTION dbo."csp_rpt_AcuseAnexos_Etapa"("idNumExpediente" integer, "idParte" integer, "idEtapa" integer, "Consecutivo" integer)
RETURNS TABLE("numero" bigint, "TipoAnexo" text, "Fecha" timestamp, "idAnexo" integer, "Cantidad" integer, "Observaciones" text,
              "Etapa" text, "idEtapaP" integer, "Parte" text, "idParte" integer, "Consecutivo" integer, "Presento" text,
              "RutaRemota" text, "contador_acuerdos" integer, "contador_notificaciones" integer, "FechaAudiencia" timestamp,
              "FechaIngSentencia" timestamp, "Fecha_impugando" timestamp, "FechaRecepcion" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT row_number() OVER (ORDER BY p."id", a."id"), ta."Descripcion", a."FechaAlta", p."id", COALESCE(a."Cantidad", 0),
           a."Observaciones", ep."Descripcion", p."idEtapaProcesal", pa."Descripcion", p."idParte", COALESCE(a."Consecutivo", 0),
           p."PersonaEntrego", NULL::text,
           (SELECT count(*)::integer FROM dbo."Acuerdo" c WHERE c."idPromocion" = p."id"), NULL::integer,
           (SELECT max(au."FechaAudiencia") FROM dbo."Audiencia" au WHERE au."idAnexo" = p."id" AND au."Activo"), NULL::timestamp,
           (SELECT max(pi."Fecha_impugando") FROM dbo."Primera_Instancia" pi WHERE pi."idExpediente" = p."idNumExpediente"),
           p."FechaRecepcion"
    FROM dbo."Promociones" p
    LEFT JOIN dbo."Anexo" a ON a."idPromocion" = p."id" AND a."Activo"
    LEFT JOIN dbo."TipoAnexo" ta ON ta."Id" = a."idTipoAnexo"
    LEFT JOIN dbo."EtapaProcesal" ep ON ep."id" = p."idEtapaProcesal"
    LEFT JOIN dbo."Parte" pa ON pa."id" = p."idParte"
    WHERE p."idNumExpediente" = $1 AND p."Activo"
      AND ($2 IS NULL OR p."idParte" = $2) AND ($3 IS NULL OR p."idEtapaProcesal" = $3) AND ($4 IS NULL OR p."id" = $4)
    ORDER BY p."id", a."id";
$$;

-- The case's parties, each with the latest address and e-mail recorded for it.
CREATE FUNCTION dbo."csp_ActoresExpediente"("idNumExp" integer)
RETURNS TABLE("Id" integer, "idExpediente" integer, "Nombre" text, "ApellidoPaterno" text, "ApellidoMaterno" text,
              "RazonSocial" text, "IdTipoPersona" integer, "Domicilio" text, "Telefono" text, "Activo" boolean,
              "FechaAlta" timestamp, "FechaModificacion" timestamp, "FechaEliminacion" timestamp, "IdUsuarioAlta" integer,
              "IdUsuarioModificacion" integer, "IdUsuarioEliminacion" integer, "TipoP" text, "DomicilioActual" text,
              "CorreoActual" text, "SintesisActor" text)
LANGUAGE sql STABLE AS $$
    SELECT a."Id", a."idExpediente", a."Nombre", a."ApellidoPaterno", a."ApellidoMaterno", a."RazonSocial", a."IdTipoPersona",
           a."Domicilio", a."Telefono", a."Activo", a."FechaAlta", a."FechaModificacion", a."FechaEliminacion", a."IdUsuarioAlta",
           a."IdUsuarioModificacion", a."IdUsuarioEliminacion", t."Descripcion", d."Domicilio", d."CorreoE", NULL::text
    FROM dbo."Actor" a
    LEFT JOIN dbo."TipoPersona" t ON t."IdTipoPersona" = a."IdTipoPersona"
    LEFT JOIN LATERAL (SELECT x."Domicilio", x."CorreoE" FROM dbo."ActorDomicilio" x
                       WHERE x."idActor" = a."Id" AND x."Activo" ORDER BY x."id" DESC LIMIT 1) d ON true
    WHERE a."idExpediente" = $1 AND a."Activo"
    ORDER BY a."Id";
$$;

CREATE FUNCTION dbo."csp_AutoridadesExpediente"("idNumExpediente" integer)
RETURNS TABLE("idAutoridad" integer, "IdDependencia" integer, "Nombre" text, "Dependencia" text, "DomicilioActual" text,
              "CorreoActual" text, "SintesisAutoridad" text)
LANGUAGE sql STABLE AS $$
    SELECT au."Id", COALESCE(au."IdDependencia", 0), au."Descripcion", de."Descripcion", d."Domicilio", d."Correo", NULL::text
    FROM dbo."ExpedienteAutoridad" ea
    JOIN dbo."Autoridad" au ON au."Id" = ea."idAutoridad"
    LEFT JOIN dbo."Dependencia" de ON de."Id" = au."IdDependencia"
    LEFT JOIN LATERAL (SELECT x."Domicilio", x."Correo" FROM dbo."AutoridadDomicilio" x
                       WHERE x."idAutoridad" = au."Id" AND x."Activo" ORDER BY x."id" DESC LIMIT 1) d ON true
    WHERE ea."idExpediente" = $1 AND ea."Activo"
    ORDER BY ea."id";
$$;

CREATE FUNCTION dbo."csp_TercerosExpedientes"("idNumExp" integer)
RETURNS TABLE("id" integer, "idExpediente" integer, "Nombre" text, "ApellidoPaterno" text, "ApellidoMaterno" text,
              "RazonSocial" text, "IdTipoPersona" integer, "Domicilio" text, "Telefono" text, "Activo" boolean,
              "FechaAlta" timestamp, "FechaModificacion" timestamp, "FechaEliminacion" timestamp, "IdUsuarioAlta" integer,
              "IdUsuarioModificacion" integer, "IdUsuarioEliminacion" integer, "TipoP" text, "DomicilioActual" text,
              "CorreoActual" text, "SintesisTercero" text)
LANGUAGE sql STABLE AS $$
    SELECT tp."id", tp."idExpediente", tp."Nombre", tp."ApellidoPaterno", tp."ApellidoMaterno", tp."RazonSocial", tp."IdTipoPersona",
           tp."Domicilio", tp."Telefono", tp."Activo", tp."FechaAlta", tp."FechaModificacion", tp."FechaEliminacion", tp."IdUsuarioAlta",
           tp."IdUsuarioModificacion", tp."IdUsuarioEliminacion", t."Descripcion", d."Domicilio", d."CorreoE", NULL::text
    FROM dbo."TerceroPerjudicado" tp
    LEFT JOIN dbo."TipoPersona" t ON t."IdTipoPersona" = tp."IdTipoPersona"
    LEFT JOIN LATERAL (SELECT x."Domicilio", x."CorreoE" FROM dbo."TerceroDomicilio" x
                       WHERE x."idTercero" = tp."id" AND x."Activo" ORDER BY x."id" DESC LIMIT 1) d ON true
    WHERE tp."idExpediente" = $1 AND tp."Activo"
    ORDER BY tp."id";
$$;

-- The filings received on the day of "Fecha" (of every sala, or of "idArea"), one row per filing
-- with its case, parties and annex count; FechaSolicitud is the case's filing date.
CREATE FUNCTION dbo."csp_Lista_Expedienteversion2"("idArea" integer, "Fecha" timestamp)
RETURNS TABLE("id" integer, "numExpediente" text, "Consecutivo" integer, "sala" text, "idSala" bigint, "TipoDemanda" text,
              "mesa" text, "ActoImpugnado" text, "TotalAnexos" integer, "Actores" text, "Autoridades" text,
              "FechaRecepcion" timestamp, "EtapaProcesal" text, "FechaEnvioSala" timestamp, "FechaSolicitud" timestamp,
              "idEtapaProcesal" integer)
LANGUAGE sql STABLE AS $$
    SELECT e."id", e."numExpediente", e."Consecutivo", ar."Nombre", e."idSala", td."descripcion",
           (SELECT m."Prefijo" FROM dbo."Mesa" m WHERE m."idSala" = e."idSala" AND m."NumMesa" = e."idMesa" LIMIT 1),
           ac."Descripcion",
           (SELECT COALESCE(sum(a."Cantidad"), 0)::integer FROM dbo."Anexo" a WHERE a."idPromocion" = p."id" AND a."Activo"),
           (SELECT string_agg(dbo."NombreParte"(x."RazonSocial", x."Nombre", x."ApellidoPaterno", x."ApellidoMaterno"), ', ' ORDER BY x."Id")
            FROM dbo."Actor" x WHERE x."idExpediente" = e."id" AND x."Activo"),
           (SELECT string_agg(au."Descripcion", ', ' ORDER BY ea."id") FROM dbo."ExpedienteAutoridad" ea
            JOIN dbo."Autoridad" au ON au."Id" = ea."idAutoridad" WHERE ea."idExpediente" = e."id" AND ea."Activo"),
           p."FechaRecepcion", ep."Descripcion", p."FechaEnvioSala", e."FechaRadicacion", p."idEtapaProcesal"
    FROM dbo."Promociones" p
    JOIN dbo."Expediente" e ON e."id" = p."idNumExpediente"
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN dbo."TipoDemanda" td ON td."id" = e."idTipoDemanda"
    LEFT JOIN dbo."ActoImpugnado" ac ON ac."Id" = e."idActoImpugnado"
    LEFT JOIN dbo."EtapaProcesal" ep ON ep."id" = p."idEtapaProcesal"
    WHERE p."Activo" AND p."FechaRecepcion"::date = $2::date AND ($1 IS NULL OR e."idSala" = $1)
    ORDER BY e."idSala", p."id";
$$;

-- The sentencing desk (CedulaController): its lists, indicators and case lookups.
-- A first-instance record with its case. Secretario_Edo holds the proyectista's user id (as
-- Oficialía's ObtenerExpedienteProy compares it); the turned-over document is the one the desk
-- attached to the case's promotion of stage 7 and the sentence is the document of type 7.
CREATE VIEW dbo."vw_Escritorio_Primera" AS
SELECT pi."id", pi."idExpediente", e."numExpediente" AS "NumExpediente", pi."Actor", pi."Autoridad", pi."Acto_Impugnado",
       COALESCE(pi."idArea", e."idSala") AS "idSala", a."Nombre" AS "Area", pi."FechaTurno", pi."FechaTermino",
       pi."Sentido_Resolucion", pi."Puntos_Resolutivos", pi."Criterios_Utilizados", pi."Otros_Criterios", pi."Sintesis",
       pi."Fecha_Resolucion", pi."Magistrado", pi."Secretario_Edo", u."Nombre" AS "Proyectista", pi."multa",
       pi."Impugnado", pi."Fecha_impugando", pi."FechaRecepcionSalaS", pi."Usuario_Ins", pi."Usuario_Modif",
       pi."Fecha_Ins", pi."fecha_Modif",
       (SELECT d."RutaRemota" FROM dbo."DocumentosSent" d JOIN dbo."Promociones" p ON p."id" = d."idPromocion"
        WHERE p."idNumExpediente" = pi."idExpediente" AND p."idEtapaProcesal" = 7 AND d."idTipoDoc" <> 7
        ORDER BY d."id" DESC LIMIT 1) AS "Expediente",
       s."RutaRemota" AS "Sentencia_Primera", s."RutaRemotaPub" AS "Sentencia_Primera_Pub"
FROM dbo."Primera_Instancia" pi
JOIN dbo."Expediente" e ON e."id" = pi."idExpediente"
LEFT JOIN dbo."Areas" a ON a."id" = COALESCE(pi."idArea", e."idSala")
LEFT JOIN dbo."Usuarios" u ON u."id" = pi."Secretario_Edo"
LEFT JOIN LATERAL (SELECT d."RutaRemota", d."RutaRemotaPub" FROM dbo."DocumentosSent" d
                   JOIN dbo."Promociones" p ON p."id" = d."idPromocion"
                   WHERE p."idNumExpediente" = pi."idExpediente" AND d."idTipoDoc" = 7
                   ORDER BY d."id" DESC LIMIT 1) s ON true;

-- A second instance (recurso de revisión, Segunda_Instancia.idNumExpediente = the first-instance
-- id) with its TOCAs, its ponencia's area, its proyectista (a user id) and its sentence (type 22).
CREATE VIEW dbo."vw_Escritorio_Segunda" AS
SELECT s."id", v."NumExpediente",
       COALESCE(s."TOCA", (SELECT string_agg(t."TOCA", ', ' ORDER BY t."id") FROM dbo."TOCAS" t WHERE t."idSegunda" = s."id")) AS "TOCA",
       v."Actor", v."Acto_Impugnado", s."idAreaPonete" AS "id_Sala", a."Nombre" AS "Area", s."Fecha_Resolucion",
       s."idProyectistaPronente" AS "id_Proyectista", u."Nombre" AS "Proyectista",
       d."RutaRemota" AS "Segunda_Sentencia", d."RutaRemotaPub" AS "Segunda_Sentencia_Pub",
       s."idSentidoResolucion2" AS "id_Resolucion2", s."FechaTurno", s."FechaTermino",
       s."idSentidoResolucion2"::text AS "Sentido_Resolucion2", s."idNumExpediente"
FROM dbo."Segunda_Instancia" s
JOIN dbo."vw_Escritorio_Primera" v ON v."id" = s."idNumExpediente"
LEFT JOIN dbo."Areas" a ON a."id" = s."idAreaPonete"
LEFT JOIN dbo."Usuarios" u ON u."id" = s."idProyectistaPronente"
LEFT JOIN LATERAL (SELECT d."RutaRemota", d."RutaRemotaPub" FROM dbo."DocumentosSent" d
                   JOIN dbo."Promociones" p ON p."id" = d."idPromocion"
                   WHERE p."idNumExpediente" = v."idExpediente" AND d."idTipoDoc" = 22
                   ORDER BY d."id" DESC LIMIT 1) d ON true;

-- An amparo against a sentence (Recurso_Amparo.idNumExpediente = the first-instance id), with the
-- proyectista of its second instance and its sentence (type 23).
CREATE VIEW dbo."vw_Escritorio_Amparo" AS
SELECT r."id", r."idNumExpediente", v."NumExpediente", s."TOCA", r."Cuaderno_Amparo", v."Actor", v."Acto_Impugnado",
       v."idSala" AS "id_Sala", v."Area", s."id_Proyectista", s."Proyectista", r."Fecha_Notificacion", r."Fecha_Termino",
       r."Fecha_Sentencia", r."idOrgano",
       (SELECT d."RutaRemota" FROM dbo."DocumentosSent" d JOIN dbo."Promociones" p ON p."id" = d."idPromocion"
        WHERE p."idNumExpediente" = v."idExpediente" AND d."idTipoDoc" = 23 ORDER BY d."id" DESC LIMIT 1) AS "Sentencia_Amparo"
FROM dbo."Recurso_Amparo" r
JOIN dbo."vw_Escritorio_Primera" v ON v."id" = r."idNumExpediente"
LEFT JOIN LATERAL (SELECT * FROM dbo."vw_Escritorio_Segunda" x WHERE x."idNumExpediente" = r."idNumExpediente"
                   ORDER BY x."id" LIMIT 1) s ON true;

-- What each active proyectista (role 2) has: cases turned over, resolved, pending and challenged,
-- second instances and amparos.
CREATE VIEW dbo."vw_Escritorio_Indicador" AS
SELECT u."id", u."Nombre", u."idArea", p."Turnados", p."Resueltos", p."Turnados" - p."Resueltos" AS "Pendientes",
       p."Impugnados",
       (SELECT count(*) FROM dbo."Segunda_Instancia" s WHERE s."idProyectistaPronente" = u."id")::int AS "SegundaInstancia",
       (SELECT count(*) FROM dbo."vw_Escritorio_Amparo" r WHERE r."id_Proyectista" = u."id")::int AS "Amparos"
FROM dbo."Usuarios" u,
     LATERAL (SELECT count(*)::int AS "Turnados", count(pi."Fecha_Resolucion")::int AS "Resueltos",
                     count(*) FILTER (WHERE pi."Impugnado")::int AS "Impugnados"
              FROM dbo."Primera_Instancia" pi WHERE pi."Secretario_Edo" = u."id") p
WHERE u."idRol" = 2 AND u."Activo";

-- First instance: the proyectista's (all of them for NULL) and a sala's. Impugnado and Fecha_impugando can't be null in the result (SQL Server's
-- ISNULL(x, '') gave false and 1900-01-01).
CREATE FUNCTION dbo."csp_ListaPrimera_Ins_new"("idUsuario" bigint)
RETURNS TABLE("id" bigint, "NumExpediente" text, "Actor" text, "Autoridad" text, "Acto_Impugnado" text, "id_Sala" bigint,
              "Area" text, "Fecha_Resolucion" timestamp, "id_Proyectista" bigint, "Proyectista" text, "Expediente" text,
              "Sentencia_Primera" text, "Sentencia_Primera_Pub" text, "id_Resolucion" integer, "FechaTurno" timestamp,
              "FechaTermino" timestamp, "Sentido_Resolucion" text, "Impugnado" boolean, "Fecha_impugando" timestamp,
              "SentidoTOCA" text)
LANGUAGE sql STABLE AS $$
    SELECT v."id", v."NumExpediente", v."Actor", v."Autoridad", v."Acto_Impugnado", v."idSala", v."Area", v."Fecha_Resolucion",
           v."Secretario_Edo", v."Proyectista", v."Expediente", v."Sentencia_Primera", v."Sentencia_Primera_Pub",
           v."Sentido_Resolucion", v."FechaTurno", v."FechaTermino", v."Sentido_Resolucion"::text,
           COALESCE(v."Impugnado", false), COALESCE(v."Fecha_impugando", '1900-01-01'),
           (SELECT s."Sentido_Resolucion2" FROM dbo."vw_Escritorio_Segunda" s WHERE s."idNumExpediente" = v."id" LIMIT 1)
    FROM dbo."vw_Escritorio_Primera" v
    WHERE $1 IS NULL OR v."Secretario_Edo" = $1
    ORDER BY v."id" DESC;
$$;

CREATE FUNCTION dbo."csp_ListaPrimeraIns_area_new"("idArea" bigint)
RETURNS TABLE("id" bigint, "NumExpediente" text, "Actor" text, "Autoridad" text, "Acto_Impugnado" text, "id_Sala" bigint,
              "Area" text, "Fecha_Resolucion" timestamp, "id_Proyectista" bigint, "Proyectista" text, "Expediente" text,
              "Sentencia_Primera" text, "Sentencia_Primera_Pub" text, "id_Resolucion" integer, "FechaTurno" timestamp,
              "FechaTermino" timestamp, "Sentido_Resolucion" text, "Impugnado" boolean, "Fecha_impugando" timestamp,
              "SentidoTOCA" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaPrimera_Ins_new"(NULL) WHERE "id_Sala" = $1;
$$;

-- Second instance: the proyectista's (all of them for NULL), a ponencia's, all of them, the pending and the resolved ones.
CREATE FUNCTION dbo."csp_ListaSegunda_Ins_new"("idUsuario" bigint)
RETURNS TABLE("id" bigint, "NumExpediente" text, "TOCA" text, "Actor" text, "Acto_Impugnado" text, "id_Sala" bigint,
              "Area" text, "Fecha_Resolucion" timestamp, "id_Proyectista" bigint, "Proyectista" text,
              "Segunda_Sentencia" text, "Segunda_Sentencia_Pub" text, "id_Resolucion2" integer, "FechaTurno" timestamp,
              "FechaTermino" timestamp, "Sentido_Resolucion2" text)
LANGUAGE sql STABLE AS $$
    SELECT "id", "NumExpediente", "TOCA", "Actor", "Acto_Impugnado", "id_Sala", "Area", "Fecha_Resolucion", "id_Proyectista",
           "Proyectista", "Segunda_Sentencia", "Segunda_Sentencia_Pub", "id_Resolucion2", "FechaTurno", "FechaTermino",
           "Sentido_Resolucion2"
    FROM dbo."vw_Escritorio_Segunda"
    WHERE ($1 IS NULL OR "id_Proyectista" = $1) ORDER BY "id" DESC;
$$;

CREATE FUNCTION dbo."csp_ListaSegunda_Ins_area_new"("idArea" bigint)
RETURNS TABLE("id" bigint, "NumExpediente" text, "TOCA" text, "Actor" text, "Acto_Impugnado" text, "id_Sala" bigint,
              "Area" text, "Fecha_Resolucion" timestamp, "id_Proyectista" bigint, "Proyectista" text,
              "Segunda_Sentencia" text, "Segunda_Sentencia_Pub" text, "id_Resolucion2" integer, "FechaTurno" timestamp,
              "FechaTermino" timestamp, "Sentido_Resolucion2" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaSegunda_Ins_new"(NULL) WHERE "id_Sala" = $1;
$$;

CREATE FUNCTION dbo."csp_ListaSegundaIns_general"()
RETURNS TABLE("id" bigint, "NumExpediente" text, "TOCA" text, "Actor" text, "Acto_Impugnado" text, "id_Sala" bigint,
              "Area" text, "Fecha_Resolucion" timestamp, "id_Proyectista" bigint, "Proyectista" text,
              "Segunda_Sentencia" text, "Segunda_Sentencia_Pub" text, "id_Resolucion2" integer, "FechaTurno" timestamp,
              "FechaTermino" timestamp, "Sentido_Resolucion2" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaSegunda_Ins_new"(NULL);
$$;

CREATE FUNCTION dbo."csp_ListaSegundaIns_general_pendientes_new"()
RETURNS TABLE("id" bigint, "NumExpediente" text, "TOCA" text, "Actor" text, "Acto_Impugnado" text, "id_Sala" bigint,
              "Area" text, "Fecha_Resolucion" timestamp, "id_Proyectista" bigint, "Proyectista" text,
              "Segunda_Sentencia" text, "Segunda_Sentencia_Pub" text, "id_Resolucion2" integer, "FechaTurno" timestamp,
              "FechaTermino" timestamp, "Sentido_Resolucion2" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaSegunda_Ins_new"(NULL) WHERE "Fecha_Resolucion" IS NULL;
$$;

CREATE FUNCTION dbo."csp_ListaSegundaIns_general_cerrados_new"()
RETURNS TABLE("id" bigint, "NumExpediente" text, "TOCA" text, "Actor" text, "Acto_Impugnado" text, "id_Sala" bigint,
              "Area" text, "Fecha_Resolucion" timestamp, "id_Proyectista" bigint, "Proyectista" text,
              "Segunda_Sentencia" text, "Segunda_Sentencia_Pub" text, "id_Resolucion2" integer, "FechaTurno" timestamp,
              "FechaTermino" timestamp, "Sentido_Resolucion2" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaSegunda_Ins_new"(NULL) WHERE "Fecha_Resolucion" IS NOT NULL;
$$;

-- Amparos: the proyectista's (all of them for NULL), a sala's, the pending and the resolved ones.
CREATE FUNCTION dbo."csp_ListaAmparos_Ins_new"("idUsuario" bigint)
RETURNS TABLE("id" integer, "idNumExpediente" bigint, "NumExpediente" text, "TOCA" text, "Cuaderno_Amparo" text, "Actor" text,
              "Acto_Impugnado" text, "id_Sala" bigint, "Area" text, "id_Proyectista" bigint, "Proyectista" text,
              "Fecha_Notificacion" timestamp, "Fecha_Termino" timestamp, "Fecha_Sentencia" timestamp, "idOrgano" integer,
              "Sentencia_Amparo" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."vw_Escritorio_Amparo" WHERE ($1 IS NULL OR "id_Proyectista" = $1) ORDER BY "id" DESC;
$$;

CREATE FUNCTION dbo."csp_ListaAmparos_Ins_sala_new"("idArea" bigint)
RETURNS TABLE("id" integer, "idNumExpediente" bigint, "NumExpediente" text, "TOCA" text, "Cuaderno_Amparo" text, "Actor" text,
              "Acto_Impugnado" text, "id_Sala" bigint, "Area" text, "id_Proyectista" bigint, "Proyectista" text,
              "Fecha_Notificacion" timestamp, "Fecha_Termino" timestamp, "Fecha_Sentencia" timestamp, "idOrgano" integer,
              "Sentencia_Amparo" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaAmparos_Ins_new"(NULL) WHERE "id_Sala" = $1;
$$;

CREATE FUNCTION dbo."csp_ListaAmparos_general_pend_new"()
RETURNS TABLE("id" integer, "idNumExpediente" bigint, "NumExpediente" text, "TOCA" text, "Cuaderno_Amparo" text, "Actor" text,
              "Acto_Impugnado" text, "id_Sala" bigint, "Area" text, "id_Proyectista" bigint, "Proyectista" text,
              "Fecha_Notificacion" timestamp, "Fecha_Termino" timestamp, "Fecha_Sentencia" timestamp, "idOrgano" integer,
              "Sentencia_Amparo" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaAmparos_Ins_new"(NULL) WHERE "Fecha_Sentencia" IS NULL;
$$;

CREATE FUNCTION dbo."csp_ListaAmparos_general_res_new"()
RETURNS TABLE("id" integer, "idNumExpediente" bigint, "NumExpediente" text, "TOCA" text, "Cuaderno_Amparo" text, "Actor" text,
              "Acto_Impugnado" text, "id_Sala" bigint, "Area" text, "id_Proyectista" bigint, "Proyectista" text,
              "Fecha_Notificacion" timestamp, "Fecha_Termino" timestamp, "Fecha_Sentencia" timestamp, "idOrgano" integer,
              "Sentencia_Amparo" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaAmparos_Ins_new"(NULL) WHERE "Fecha_Sentencia" IS NOT NULL;
$$;

-- Indicators: per sala (general), per proyectista of a sala, and the proyectista's own.
CREATE FUNCTION dbo."csp_Indicadores_general"()
RETURNS TABLE("id" bigint, "Nombre" text, "Turnados" integer, "Resueltos" integer, "Pendientes" integer, "Impugnados" integer,
              "SegundaInstancia" integer, "Amparos" integer)
LANGUAGE sql STABLE AS $$
    SELECT a."id", a."Nombre", sum(i."Turnados")::int, sum(i."Resueltos")::int, sum(i."Pendientes")::int,
           sum(i."Impugnados")::int, sum(i."SegundaInstancia")::int, sum(i."Amparos")::int
    FROM dbo."vw_Escritorio_Indicador" i JOIN dbo."Areas" a ON a."id" = i."idArea"
    GROUP BY a."id", a."Nombre" ORDER BY a."id";
$$;

CREATE FUNCTION dbo."csp_Indicadores_proy_area"("idArea" integer)
RETURNS TABLE("id" bigint, "Nombre" text, "Turnados" integer, "Resueltos" integer, "Pendientes" integer, "Impugnados" integer,
              "SegundaInstancia" integer, "Amparos" integer)
LANGUAGE sql STABLE AS $$
    SELECT "id", "Nombre", "Turnados", "Resueltos", "Pendientes", "Impugnados", "SegundaInstancia", "Amparos"
    FROM dbo."vw_Escritorio_Indicador" WHERE "idArea" = $1 ORDER BY "Nombre";
$$;

CREATE FUNCTION dbo."csp_Indicadores_proy_am"("idUsuario" integer)
RETURNS TABLE("id" bigint, "Nombre" text, "Turnados" integer, "Resueltos" integer, "Pendientes" integer, "Impugnados" integer,
              "SegundaInstancia" integer, "Amparos" integer)
LANGUAGE sql STABLE AS $$
    SELECT "id", "Nombre", "Turnados", "Resueltos", "Pendientes", "Impugnados", "SegundaInstancia", "Amparos"
    FROM dbo."vw_Escritorio_Indicador" WHERE "id" = $1;
$$;

-- The TOCAs of a case (idExpediente = Expediente.id), with the party that filed each.
CREATE FUNCTION dbo."csp_Lista_TOCAS"("idExpediente" integer)
RETURNS TABLE("idExpediente" integer, "numExpediente" text, "idParte" integer, "Parte" text, "TOCA" text,
              "fechaTOCA" timestamp, "NombreParte" text)
LANGUAGE sql STABLE AS $$
    SELECT v."idExpediente", v."NumExpediente", t."idParte", pa."Descripcion", t."TOCA", t."FechaAlta",
           COALESCE(NULLIF(concat_ws(' ', ac."Nombre", ac."ApellidoPaterno", ac."ApellidoMaterno"), ''), au."Descripcion", pa."Descripcion")
    FROM dbo."TOCAS" t
    JOIN dbo."Segunda_Instancia" s ON s."id" = t."idSegunda"
    JOIN dbo."vw_Escritorio_Primera" v ON v."id" = s."idNumExpediente"
    LEFT JOIN dbo."Parte" pa ON pa."id" = t."idParte"
    LEFT JOIN dbo."Actor" ac ON ac."Id" = t."idActor"
    LEFT JOIN dbo."Autoridad" au ON au."Id" = t."idAutoridad"
    WHERE v."idExpediente" = $1 AND t."Activo"
    ORDER BY t."id";
$$;

-- Case lookups by number (a prefix of numExpediente), newest first; an idUsuario or idSala of 0
-- or NULL doesn't filter.
CREATE FUNCTION dbo."csp_Buscar_Expediente_proy_new"("cadena" text, "idUsuario" integer)
RETURNS TABLE("id" bigint, "idExpediente" integer, "NumExpediente" text, "Actor" text, "Autoridad" text, "Acto_Impugnado" text,
              "idArea" bigint, "FechaTurno" timestamp, "FechaTermino" timestamp, "Sentido_Resolucion" integer,
              "Puntos_Resolutivos" text, "Criterios_Utilizados" text, "Otros_Criterios" text, "Sintesis" text,
              "Fecha_Resolucion" timestamp, "Magistrado" bigint, "Secretario_Edo" bigint, "multa" numeric,
              "Usuario_Ins" bigint, "Usuario_Modif" bigint, "Fecha_Ins" timestamp, "fecha_Modif" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT "id", "idExpediente", "NumExpediente", "Actor", "Autoridad", "Acto_Impugnado", "idSala", "FechaTurno", "FechaTermino",
           "Sentido_Resolucion", "Puntos_Resolutivos", "Criterios_Utilizados", "Otros_Criterios", "Sintesis",
           "Fecha_Resolucion", "Magistrado", "Secretario_Edo", "multa", "Usuario_Ins", "Usuario_Modif", "Fecha_Ins", "fecha_Modif"
    FROM dbo."vw_Escritorio_Primera"
    WHERE "NumExpediente" ILIKE $1 || '%' AND (COALESCE($2, 0) = 0 OR "Secretario_Edo" = $2)
    ORDER BY "id" DESC;
$$;

CREATE FUNCTION dbo."csp_Buscar_Expediente_sala_new"("cadena" text, "idSala" integer)
RETURNS TABLE("id" bigint, "idExpediente" integer, "NumExpediente" text, "Actor" text, "Autoridad" text, "Acto_Impugnado" text,
              "idArea" bigint, "FechaTurno" timestamp, "FechaTermino" timestamp, "Sentido_Resolucion" integer,
              "Puntos_Resolutivos" text, "Criterios_Utilizados" text, "Otros_Criterios" text, "Sintesis" text,
              "Fecha_Resolucion" timestamp, "Magistrado" bigint, "Secretario_Edo" bigint, "multa" numeric,
              "Usuario_Ins" bigint, "Usuario_Modif" bigint, "Fecha_Ins" timestamp, "fecha_Modif" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_Buscar_Expediente_proy_new"($1, 0) WHERE COALESCE($2, 0) = 0 OR "idArea" = $2;
$$;

-- Second-instance lookups: every case (Magistrado can't be null in their results), the challenged
-- cases of a second-instance proyectista, and those with a second instance, for amparos.
CREATE FUNCTION dbo."csp_Buscar_Expediente_new"("cadena" text)
RETURNS TABLE("id" bigint, "idExpediente" integer, "Actor" text, "Autoridad" text, "Acto_Impugnado" text, "idSala" integer,
              "FechaTurno" timestamp, "FechaTermino" timestamp, "Sentido_Resolucion" integer, "Puntos_Resolutivos" text,
              "Criterios_Utilizados" text, "Otros_Criterios" text, "Sintesis" text, "Fecha_Resolucion" timestamp,
              "Magistrado" bigint, "Secretario_Edo" bigint, "Impugnado" boolean, "Fecha_impugando" timestamp,
              "FechaRecepcionSalaS" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT "id", "idExpediente", "Actor", "Autoridad", "Acto_Impugnado", "idSala", "FechaTurno", "FechaTermino",
           "Sentido_Resolucion", "Puntos_Resolutivos", "Criterios_Utilizados", "Otros_Criterios", "Sintesis",
           "Fecha_Resolucion", COALESCE("Magistrado", 0), "Secretario_Edo", "Impugnado", "Fecha_impugando", "FechaRecepcionSalaS"
    FROM dbo."vw_Escritorio_Primera" WHERE "NumExpediente" ILIKE $1 || '%' ORDER BY "id" DESC;
$$;

CREATE FUNCTION dbo."csp_Buscar_Expediente_Seg_proy_new"("cadena" text, "idUsuario" integer)
RETURNS TABLE("id" bigint, "idExpediente" integer, "Actor" text, "Autoridad" text, "Acto_Impugnado" text, "idSala" integer,
              "FechaTurno" timestamp, "FechaTermino" timestamp, "Sentido_Resolucion" integer, "Puntos_Resolutivos" text,
              "Criterios_Utilizados" text, "Otros_Criterios" text, "Sintesis" text, "Fecha_Resolucion" timestamp,
              "Magistrado" bigint, "Secretario_Edo" bigint, "Impugnado" boolean, "Fecha_impugando" timestamp,
              "FechaRecepcionSalaS" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT b.* FROM dbo."csp_Buscar_Expediente_new"($1) b
    WHERE EXISTS (SELECT 1 FROM dbo."Segunda_Instancia" s WHERE s."idNumExpediente" = b."id"
                  AND (COALESCE($2, 0) = 0 OR s."idProyectistaPronente" = $2));
$$;

CREATE FUNCTION dbo."csp_Buscar_Expediente_seg_recAmp_proy_new"("cadena" text, "idUsuario" integer)
RETURNS TABLE("id" bigint, "idExpediente" integer, "NumExpediente" text, "Actor" text, "Autoridad" text, "Acto_Impugnado" text,
              "idArea" integer, "FechaTurno" timestamp, "FechaTermino" timestamp, "Sentido_Resolucion" integer,
              "Puntos_Resolutivos" text, "Criterios_Utilizados" text, "Otros_Criterios" text, "Sintesis" text,
              "Fecha_Resolucion" timestamp, "Magistrado" bigint, "Secretario_Edo" bigint, "Impugnado" boolean,
              "Fecha_impugando" timestamp, "FechaRecepcionSalaS" timestamp, "multa" numeric)
LANGUAGE sql STABLE AS $$
    SELECT b."id", b."idExpediente", v."NumExpediente", b."Actor", b."Autoridad", b."Acto_Impugnado", b."idSala", b."FechaTurno",
           b."FechaTermino", b."Sentido_Resolucion", b."Puntos_Resolutivos", b."Criterios_Utilizados", b."Otros_Criterios",
           b."Sintesis", b."Fecha_Resolucion", b."Magistrado", b."Secretario_Edo", b."Impugnado", b."Fecha_impugando",
           b."FechaRecepcionSalaS", v."multa"
    FROM dbo."csp_Buscar_Expediente_Seg_proy_new"($1, $2) b JOIN dbo."vw_Escritorio_Primera" v ON v."id" = b."id";
$$;

CREATE FUNCTION dbo."csp_Buscar_Expediente_seg_recAmp_new"("cadena" text)
RETURNS TABLE("id" bigint, "idExpediente" integer, "Actor" text, "Autoridad" text, "Acto_Impugnado" text, "idArea" integer,
              "FechaTurno" timestamp, "FechaTermino" timestamp, "Sentido_Resolucion" integer, "Puntos_Resolutivos" text,
              "Criterios_Utilizados" text, "Otros_Criterios" text, "Sintesis" text, "Fecha_Resolucion" timestamp,
              "Secretario_Edo" bigint, "NumExpediente" text, "Impugnado" boolean, "Fecha_impugando" timestamp,
              "FechaRecepcionSalaS" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT "id", "idExpediente", "Actor", "Autoridad", "Acto_Impugnado", "idArea", "FechaTurno", "FechaTermino",
           "Sentido_Resolucion", "Puntos_Resolutivos", "Criterios_Utilizados", "Otros_Criterios", "Sintesis",
           "Fecha_Resolucion", "Secretario_Edo", "NumExpediente", "Impugnado", "Fecha_impugando", "FechaRecepcionSalaS"
    FROM dbo."csp_Buscar_Expediente_seg_recAmp_proy_new"($1, 0);
$$;

-- The documents of a case (idExpediente = Expediente.id), in the order they were added.
CREATE FUNCTION dbo."csp_ListaDocumentosExpediente"("idExpediente" integer)
RETURNS TABLE("idTipoDoc" integer, "idNumExpediente" integer, "RutaRemota" text, "FechaAregado" timestamp, "Descripcion" text)
LANGUAGE sql STABLE AS $$
    SELECT d."idTipoDoc", p."idNumExpediente", d."RutaRemota", d."FechaAregado", t."Descrpcion"
    FROM dbo."DocumentosSent" d
    JOIN dbo."Promociones" p ON p."id" = d."idPromocion"
    LEFT JOIN dbo."Tipo_Documento" t ON t."id" = d."idTipoDoc"
    WHERE p."idNumExpediente" = $1
    ORDER BY d."id";
$$;

-- Correspondence, exhortos, the day's list of the Sala Superior and the cases started, hearings
-- and agreements (Oficialía/Correspondencia, Exhorto, ListaExpediente(s), ConsultarExpediente).

-- The names of a case's active actors, and of its active authorities, joined by commas.
CREATE FUNCTION dbo."ActoresExpedienteTexto"("idExpediente" integer)
RETURNS text LANGUAGE sql STABLE AS $$
    SELECT string_agg(dbo."NombreParte"(x."RazonSocial", x."Nombre", x."ApellidoPaterno", x."ApellidoMaterno"), ', ' ORDER BY x."Id")
    FROM dbo."Actor" x WHERE x."idExpediente" = $1 AND x."Activo";
$$;

CREATE FUNCTION dbo."AutoridadesExpedienteTexto"("idExpediente" integer)
RETURNS text LANGUAGE sql STABLE AS $$
    SELECT string_agg(au."Descripcion", ', ' ORDER BY ea."id") FROM dbo."ExpedienteAutoridad" ea
    JOIN dbo."Autoridad" au ON au."Id" = ea."idAutoridad" WHERE ea."idExpediente" = $1 AND ea."Activo";
$$;

-- The acuse of a correspondence item: its date is the day it was registered; "Nombre" is the area
-- it is addressed to, "Descripcion" its type of document.
CREATE FUNCTION dbo."csp_rpt_AcuseCorrespondencia"("idCorrespondencia" integer)
RETURNS TABLE("id" integer, "fecha" timestamp, "remitente" text, "Nombre" text, "destinatario" text, "concepto" text,
              "Descripcion" text, "Observaciones" text, "NumOficio" text)
LANGUAGE sql STABLE AS $$
    SELECT c."id", c."FechaAlta", c."Remitente", a."Nombre", c."Destinatario", c."Concepto", t."Descripcion", c."Observaciones", c."NumOficio"
    FROM dbo."Correspondencia" c
    LEFT JOIN dbo."Areas" a ON a."id" = c."idArea"
    LEFT JOIN dbo."TipoDocumentoCorrespondencia" t ON t."id" = c."idTipoDocumento"
    WHERE c."id" = $1;
$$;

CREATE FUNCTION dbo."csp_rpt_AcuseExhorto"("idNumExhorto" integer)
RETURNS TABLE("idExhorto" integer, "Consecutivo" integer, "NoJuicio" text, "CopiasOriginal" integer, "LugarProcedencia" text,
              "Observaciones" text, "Fecha" timestamp, "Actor" text, "Procedencia" text, "dirigido" text)
LANGUAGE sql STABLE AS $$
    SELECT x."id", x."Consecutivo", x."NoJuicio", x."CopiasOriginal", x."LugarProcedencia", x."Observaciones", x."FechaAlta",
           x."Actor", p."Descripcion", x."Dirigido"
    FROM dbo."Exhorto" x LEFT JOIN dbo."ProcedenciaExhorto" p ON p."id" = x."idProcedencia"
    WHERE x."id" = $1;
$$;

CREATE FUNCTION dbo."csp_rpt_AcuseAnexos_Exhorto"("idNumExhrto" integer)
RETURNS TABLE("numero" bigint, "FechaAnexo" timestamp, "Cantidad" integer, "Copias" integer, "Observaciones" text, "Anexo" text)
LANGUAGE sql STABLE AS $$
    SELECT row_number() OVER (ORDER BY a."Consecutivo", a."id"), a."FechaAnexo", a."Cantidad", a."Copias", a."Observaciones", t."Descripcion"
    FROM dbo."AnexoExhorto" a LEFT JOIN dbo."TipoAnexo" t ON t."Id" = a."idTipoAnexo"
    WHERE a."idNumExhorto" = $1 AND a."Activo"
    ORDER BY a."Consecutivo", a."id";
$$;

-- The Sala Superior's filings received on the day of "Fecha": the day's list's recursos de revisión
-- (stage 12, as RecursoRevision reads it) of the cases of every sala, or of "idArea".
CREATE FUNCTION dbo."csp_Lista_ExpedienteSuperior"("idArea" integer, "Fecha" timestamp)
RETURNS TABLE("id" integer, "numExpediente" text, "Consecutivo" integer, "sala" text, "idSala" bigint, "idParte" integer,
              "idEtapaProcesal" integer, "TipoDemanda" text, "mesa" text, "ActoImpugnado" text, "PAcumulado" boolean,
              "TotalAnexos" integer, "Actores" text, "Autoridades" text, "FechaRecepcion" timestamp, "EtapaProcesal" text,
              "FechaEnvioSala" timestamp, "FechaSolicitud" timestamp, "Fecha_impugando" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT v."id", v."numExpediente", v."Consecutivo", v."sala", v."idSala",
           (SELECT p."idParte" FROM dbo."Promociones" p WHERE p."idNumExpediente" = v."id" AND p."Activo"
            AND p."idEtapaProcesal" = v."idEtapaProcesal" AND p."FechaRecepcion" = v."FechaRecepcion" ORDER BY p."id" LIMIT 1),
           v."idEtapaProcesal", v."TipoDemanda", v."mesa", v."ActoImpugnado", e."PAcumulado", v."TotalAnexos", v."Actores", v."Autoridades",
           v."FechaRecepcion", v."EtapaProcesal", v."FechaEnvioSala", v."FechaSolicitud",
           (SELECT max(pi."Fecha_impugando") FROM dbo."Primera_Instancia" pi WHERE pi."idExpediente" = v."id")
    FROM dbo."csp_Lista_Expedienteversion2"($1, $2) v
    JOIN dbo."Expediente" e ON e."id" = v."id"
    WHERE v."idEtapaProcesal" = 12
    ORDER BY v."idSala", v."FechaRecepcion";
$$;

-- The cases started (by their filing date) of every sala or of "idArea", the latest first.
CREATE FUNCTION dbo."csp_Lista_Expediente"("idArea" integer)
RETURNS TABLE("id" integer, "numExpediente" text, "Consecutivo" integer, "sala" text, "idSala" integer, "TipoDemanda" text,
              "mesa" text, "ActoImpugnado" text, "Actores" text, "Autoridades" text, "FechaRadicacion" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT e."id", e."numExpediente", e."Consecutivo", ar."Nombre", e."idSala", td."descripcion",
           (SELECT m."Prefijo" FROM dbo."Mesa" m WHERE m."idSala" = e."idSala" AND m."NumMesa" = e."idMesa" LIMIT 1),
           ac."Descripcion", dbo."ActoresExpedienteTexto"(e."id"), dbo."AutoridadesExpedienteTexto"(e."id"), e."FechaRadicacion"
    FROM dbo."Expediente" e
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN dbo."TipoDemanda" td ON td."id" = e."idTipoDemanda"
    LEFT JOIN dbo."ActoImpugnado" ac ON ac."Id" = e."idActoImpugnado"
    WHERE $1 IS NULL OR e."idSala" = $1
    ORDER BY e."FechaRadicacion" DESC, e."id" DESC;
$$;

-- The cases filed between "FechaI" and "FechaF", of every sala or of "idArea"; "TotalAnexos" and
-- "Demanda" are the annexes and the stage of the case's first filing.
CREATE FUNCTION dbo."csp_Lista_Expediente_Fecha"("FechaI" timestamp, "FechaF" timestamp, "idArea" integer)
RETURNS TABLE("id" integer, "numExpediente" text, "Consecutivo" integer, "sala" text, "TipoDemanda" text, "mesa" text,
              "Procedencia" text, "TotalAnexos" integer, "Actores" text, "Autoridades" text, "idTipoDemanda" integer,
              "FechaRadicacion" timestamp, "Demanda" text)
LANGUAGE sql STABLE AS $$
    SELECT e."id", e."numExpediente", e."Consecutivo", ar."Nombre", td."descripcion",
           (SELECT m."Prefijo" FROM dbo."Mesa" m WHERE m."idSala" = e."idSala" AND m."NumMesa" = e."idMesa" LIMIT 1),
           pr."Descripcion",
           (SELECT COALESCE(sum(a."Cantidad"), 0)::integer FROM dbo."Anexo" a WHERE a."idPromocion" = primera."id" AND a."Activo"),
           dbo."ActoresExpedienteTexto"(e."id"), dbo."AutoridadesExpedienteTexto"(e."id"), e."idTipoDemanda", e."FechaRadicacion",
           (SELECT ep."Descripcion" FROM dbo."EtapaProcesal" ep WHERE ep."id" = primera."idEtapaProcesal")
    FROM dbo."Expediente" e
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN dbo."TipoDemanda" td ON td."id" = e."idTipoDemanda"
    LEFT JOIN dbo."Procedencia" pr ON pr."Id" = e."idProcedencia"
    LEFT JOIN LATERAL (SELECT p."id", p."idEtapaProcesal" FROM dbo."Promociones" p
                       WHERE p."idNumExpediente" = e."id" ORDER BY p."id" LIMIT 1) primera ON true
    WHERE e."FechaRadicacion" BETWEEN $1 AND $2 AND ($3 IS NULL OR e."idSala" = $3)
    ORDER BY e."FechaRadicacion", e."id";
$$;

-- Every hearing set for a filing, the postponed ones (inactive) included, with who set it.
CREATE FUNCTION dbo."csp_Audiencias"("idAnexo" integer)
RETURNS TABLE("id" integer, "idAnexo" integer, "FechaAudiencia" timestamp, "Observaciones" text, "Activo" boolean,
              "FechaAlta" timestamp, "Usuario" text)
LANGUAGE sql STABLE AS $$
    SELECT a."id", a."idAnexo", a."FechaAudiencia", a."Observaciones", a."Activo", a."FechaAlta", u."Nombre"
    FROM dbo."Audiencia" a LEFT JOIN dbo."Usuarios" u ON u."id" = a."idUsuarioAgrego"
    WHERE a."idAnexo" = $1
    ORDER BY a."id";
$$;

-- The agreements of a filing with their latest document; the date of an agreement is the day it
-- was recorded.
CREATE FUNCTION dbo."csp_ListaAcuerdos"("idAnexo" integer)
RETURNS TABLE("id" integer, "idPromocion" integer, "FechaAcuerdo" timestamp, "NotifSalaS" boolean, "FechaEnvioActuario" timestamp,
              "RutaRemota" text)
LANGUAGE sql STABLE AS $$
    SELECT a."id", a."idPromocion", a."FechaAlta", a."NotifSalaS", a."FechaEnvioActuario",
           (SELECT d."RutaRemota" FROM dbo."DocumentoAcuerdo" d WHERE d."idAcuerdo" = a."id" AND d."Activo" ORDER BY d."id" DESC LIMIT 1)
    FROM dbo."Acuerdo" a
    WHERE a."idPromocion" = $1 AND a."Activo"
    ORDER BY a."id";
$$;

CREATE FUNCTION dbo."csp_AcuerdoCertificacion"("idAcuerdo" integer)
RETURNS TABLE("numExpediente" text, "Actores" text, "Autoridades" text, "FechaAcuerdo" timestamp, "Sala" text)
LANGUAGE sql STABLE AS $$
    SELECT e."numExpediente", dbo."ActoresExpedienteTexto"(e."id"), dbo."AutoridadesExpedienteTexto"(e."id"), a."FechaAlta", ar."Nombre"
    FROM dbo."Acuerdo" a
    JOIN dbo."Promociones" p ON p."id" = a."idPromocion"
    JOIN dbo."Expediente" e ON e."id" = p."idNumExpediente"
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    WHERE a."id" = $1;
$$;

-- The case-file work of the intake desk (PRA cases, back-capture, editing, promotions, lookup,
-- reassignment, accumulation): the case's data, its parties and annexes, its logs and its
-- reassignments.

-- The case with its sala and mesa, its parties, its latest state and location, and the TOCAs of
-- its second instance (Segunda_Instancia.idNumExpediente is the Primera_Instancia's id).
CREATE FUNCTION dbo."csp_InformacionExpediente"("idNumExpediente" integer)
RETURNS TABLE("id" integer, "numExpediente" text, "Consecutivo" integer, "FechaRadicacion" timestamp, "idSala" integer,
              "Sala" text, "idMesa" integer, "Mesa" text, "idTipoDemanda" integer, "TipoDemanda" text,
              "idActoImpugnado" integer, "ActoImpugnado" text, "Actores" text, "Autoridades" text,
              "EstadoProcesal" text, "Ubicacion" text, "idExpedientePrincipal" integer, "TOCA" text)
LANGUAGE sql STABLE AS $$
    SELECT e."id", e."numExpediente", e."Consecutivo", e."FechaRadicacion", e."idSala", ar."Nombre", e."idMesa",
           (SELECT m."Prefijo" FROM dbo."Mesa" m WHERE m."idSala" = e."idSala" AND m."NumMesa" = e."idMesa" LIMIT 1),
           e."idTipoDemanda", td."descripcion", e."idActoImpugnado", ac."Descripcion",
           (SELECT string_agg(dbo."NombreParte"(x."RazonSocial", x."Nombre", x."ApellidoPaterno", x."ApellidoMaterno"), ', ' ORDER BY x."Id")
            FROM dbo."Actor" x WHERE x."idExpediente" = e."id" AND x."Activo"),
           (SELECT string_agg(au."Descripcion", ', ' ORDER BY ea."id") FROM dbo."ExpedienteAutoridad" ea
            JOIN dbo."Autoridad" au ON au."Id" = ea."idAutoridad" WHERE ea."idExpediente" = e."id" AND ea."Activo"),
           (SELECT ep."Descripcion" FROM dbo."Bit_ExpedienteEdoProcesal" b JOIN dbo."EstadoProcesal" ep ON ep."id" = b."idEstadoProcesal"
            WHERE b."idExpediente" = e."id" AND b."Activo" ORDER BY b."id" DESC LIMIT 1),
           (SELECT u."Lugar" FROM dbo."ExpedienteUbicacion" eu JOIN dbo."Ubicacion" u ON u."id" = eu."idUbicacion"
            WHERE eu."idExpediente" = e."id" AND eu."Activo" ORDER BY eu."id" DESC LIMIT 1),
           e."idExpedientePrincipal",
           (SELECT string_agg(t."TOCA", ', ' ORDER BY t."id") FROM dbo."Primera_Instancia" pi
            JOIN dbo."Segunda_Instancia" s ON s."idNumExpediente" = pi."id"
            JOIN dbo."TOCAS" t ON t."idSegunda" = s."id" AND t."Activo"
            WHERE pi."idExpediente" = e."id")
    FROM dbo."Expediente" e
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN dbo."TipoDemanda" td ON td."id" = e."idTipoDemanda"
    LEFT JOIN dbo."ActoImpugnado" ac ON ac."Id" = e."idActoImpugnado"
    WHERE e."id" = $1;
$$;

-- The PRA case's presuntos responsables and autoridades substanciadoras, each with its latest address.
CREATE FUNCTION dbo."csp_PresuntosresposablesExpediente"("idNumExp" integer)
RETURNS TABLE("id" integer, "idExpediente" integer, "Nombre" text, "Activo" boolean, "FechaAlta" timestamp,
              "FechaModificacion" timestamp, "FechaEliminacion" timestamp, "IdUsuarioAlta" integer,
              "IdUsuarioModificacion" integer, "IdUsuarioEliminacion" integer, "DomicilioActual" text, "CorreoActual" text)
LANGUAGE sql STABLE AS $$
    SELECT p."id", p."idExpediente", p."Nombre", p."Activo", p."FechaAlta", p."FechaModificacion", p."FechaEliminacion",
           p."IdUsuarioAlta", p."IdUsuarioModificacion", p."IdUsuarioEliminacion", d."Domicilio", d."Correo"
    FROM dbo."PresuntoResponsable" p
    LEFT JOIN LATERAL (SELECT x."Domicilio", x."Correo" FROM dbo."PresuntoResponsableDomicilio" x
                       WHERE x."idPresuntoResponsable" = p."id" AND x."Activo" ORDER BY x."id" DESC LIMIT 1) d ON true
    WHERE p."idExpediente" = $1 AND p."Activo"
    ORDER BY p."id";
$$;

CREATE FUNCTION dbo."csp_AutoridadSubstanciadoraExpediente"("idNumExp" integer)
RETURNS TABLE("id" integer, "idExpediente" integer, "Nombre" text, "FechaAlta" timestamp, "IdUsuarioAlta" integer,
              "DomicilioActual" text, "CorreoActual" text)
LANGUAGE sql STABLE AS $$
    SELECT s."id", s."idExpediente", s."Nombre", s."FechaAlta", s."IdUsuarioAlta", d."Domicilio", d."Correo"
    FROM dbo."AutoridadSustanciadora" s
    LEFT JOIN LATERAL (SELECT x."Domicilio", x."Correo" FROM dbo."AutoridadSubstanciadoraDomicilio" x
                       WHERE x."idAutoridadSubstanciadora" = s."id" AND x."Activo" ORDER BY x."id" DESC LIMIT 1) d ON true
    WHERE s."idExpediente" = $1 AND s."Activo"
    ORDER BY s."id";
$$;

-- Every annex of the case's filings.
CREATE FUNCTION dbo."csp_AnexosExpedientes"("idNumexpediente" integer)
RETURNS TABLE("Id" integer, "Cantidad" integer, "TipoA" text, "Observaciones" text)
LANGUAGE sql STABLE AS $$
    SELECT a."id", a."Cantidad", ta."Descripcion", a."Observaciones"
    FROM dbo."Anexo" a
    JOIN dbo."Promociones" p ON p."id" = a."idPromocion"
    LEFT JOIN dbo."TipoAnexo" ta ON ta."Id" = a."idTipoAnexo"
    WHERE p."idNumExpediente" = $1 AND p."Activo" AND a."Activo"
    ORDER BY a."id";
$$;

-- The case's filings by stage with their annexes: the rows of the acuse's annex list.
CREATE FUNCTION dbo."csp_AnexosEtapa"("idNumExpediente" integer, "idParte" integer, "idEtapa" integer, "Consecutivo" integer)
RETURNS TABLE("idAnexo" integer, "Etapa" text, "idEtapaP" integer, "Parte" text, "idParte" integer, "Presento" text,
              "TipoAnexo" text, "Cantidad" integer, "Observaciones" text, "Fecha_impugando" timestamp, "FechaRecepcion" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT a."idAnexo", a."Etapa", a."idEtapaP", a."Parte", a."idParte", a."Presento", a."TipoAnexo", a."Cantidad",
           a."Observaciones", a."Fecha_impugando", a."FechaRecepcion"
    FROM dbo."csp_rpt_AcuseAnexos_Etapa"($1, $2, $3, $4) a;
$$;

-- The case's log of procedural states and of physical locations, oldest first.
CREATE FUNCTION dbo."csp_bit_Expediente"("idExpediente" integer)
RETURNS TABLE("id" integer, "idExpediente" integer, "numExpediente" text, "idEstadoProcesal" integer,
              "EstadoProcesal" text, "FechaAlta" timestamp, "Usuario" text)
LANGUAGE sql STABLE AS $$
    SELECT b."id", b."idExpediente", e."numExpediente", b."idEstadoProcesal", ep."Descripcion", b."FechaAlta", u."Nombre"
    FROM dbo."Bit_ExpedienteEdoProcesal" b
    JOIN dbo."Expediente" e ON e."id" = b."idExpediente"
    LEFT JOIN dbo."EstadoProcesal" ep ON ep."id" = b."idEstadoProcesal"
    LEFT JOIN dbo."Usuarios" u ON u."id" = b."IdUsuarioAlta"
    WHERE b."idExpediente" = $1 AND b."Activo"
    ORDER BY b."id";
$$;

CREATE FUNCTION dbo."csp_bit_ExpedienteUbicacion"("idExpediente" integer)
RETURNS TABLE("id" integer, "idExpediente" integer, "numExpediente" text, "idUbicacion" integer, "Ubicacion" text,
              "Descripcion" text, "FechaAlta" timestamp, "Usuario" text)
LANGUAGE sql STABLE AS $$
    SELECT eu."id", eu."idExpediente", e."numExpediente", eu."idUbicacion", ub."Lugar", ub."Descripcion", eu."FechaAlta", u."Nombre"
    FROM dbo."ExpedienteUbicacion" eu
    JOIN dbo."Expediente" e ON e."id" = eu."idExpediente"
    LEFT JOIN dbo."Ubicacion" ub ON ub."id" = eu."idUbicacion"
    LEFT JOIN dbo."Usuarios" u ON u."id" = eu."IdUsuarioAlta"
    WHERE eu."idExpediente" = $1 AND eu."Activo"
    ORDER BY eu."id";
$$;

-- The reassignments (of one case, or all), newest first. Reasignar keeps the original number and
-- mesa but not the original sala, which is the number's "<n>a" part.
CREATE FUNCTION dbo."csp_ListareasignacionExpediente"("idNumExpediente" integer)
RETURNS TABLE("id" integer, "NumExpedienteActual" text, "idSalaActual" bigint, "SalaActual" text, "idMesaActual" integer,
              "MesaActual" text, "NumExpedienteOriginal" text, "idSalaAnterior" bigint, "SalaAnterior" text,
              "idMesaAnterior" integer, "MesaAnterior" text, "idUsuario" bigint, "UsuarioReasigno" text, "Observaciones" text)
LANGUAGE sql STABLE AS $$
    SELECT r."id", e."numExpediente", e."idSala", sa."Nombre", e."idMesa",
           (SELECT m."Prefijo" FROM dbo."Mesa" m WHERE m."idSala" = e."idSala" AND m."NumMesa" = e."idMesa" LIMIT 1),
           r."NumExpedienteOriginal", COALESCE(o."idSala", 0), so."Nombre", r."idMesaOrigen",
           (SELECT m."Prefijo" FROM dbo."Mesa" m WHERE m."idSala" = o."idSala" AND m."NumMesa" = r."idMesaOrigen" LIMIT 1),
           r."idUsuarioAlta", u."Nombre", NULL::text
    FROM dbo."Reasignar" r
    JOIN dbo."Expediente" e ON e."id" = r."idExpediente"
    CROSS JOIN LATERAL (SELECT substring(r."NumExpedienteOriginal" FROM '/(\d+)a(?:-[^/]*)?$')::integer AS "idSala") o
    LEFT JOIN dbo."Areas" sa ON sa."id" = e."idSala"
    LEFT JOIN dbo."Areas" so ON so."id" = o."idSala"
    LEFT JOIN dbo."Usuarios" u ON u."id" = r."idUsuarioAlta"
    WHERE $1 IS NULL OR r."idExpediente" = $1
    ORDER BY r."id" DESC;
$$;

-- Validation of a signed document (FirmaE/ObtenerInformacion): the case, parties and sala of an
-- agreement, of a promotion (a row per annex) and of a notification. The date of an agreement is
-- the day it was recorded; its actuary is the one it was sent to, a notification's the one who
-- recorded it.
CREATE FUNCTION dbo."csp_ListaAcuerdo"("idAcuerdo" integer)
RETURNS TABLE("Num" bigint, "numExpediente" text, "Actores" text, "Autoridades" text, "FechaAcuerdo" timestamp, "Actuario" text,
              "FechaAlta" timestamp, "Sala" text, "idAcuerdo" integer)
LANGUAGE sql STABLE AS $$
    SELECT row_number() OVER (), e."numExpediente", dbo."ActoresExpedienteTexto"(e."id"), dbo."AutoridadesExpedienteTexto"(e."id"),
           a."FechaAlta", u."Nombre", a."FechaAlta", ar."Nombre", a."id"
    FROM dbo."Acuerdo" a
    JOIN dbo."Promociones" p ON p."id" = a."idPromocion"
    JOIN dbo."Expediente" e ON e."id" = p."idNumExpediente"
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN dbo."Usuarios" u ON u."id" = a."idUsuarioNotificacion"
    WHERE a."id" = $1 AND a."Activo";
$$;

CREATE FUNCTION dbo."csp_ObtenerPromocion"("idPromocion" integer)
RETURNS TABLE("numero" bigint, "TipoAnexo" text, "numExpediente" text, "Actor" text, "Autoridades" text, "Fecha" timestamp,
              "idAnexo" integer, "Cantidad" integer, "Observaciones" text, "Etapa" text, "idEtapaP" integer, "Parte" text,
              "idParte" integer, "Consecutivo" integer, "Presento" text, "FechaRecepcion" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT row_number() OVER (ORDER BY an."Consecutivo", an."id"), ta."Descripcion", e."numExpediente",
           dbo."ActoresExpedienteTexto"(e."id"), dbo."AutoridadesExpedienteTexto"(e."id"), an."FechaAlta", an."id", an."Cantidad",
           an."Observaciones", ep."Descripcion", p."idEtapaProcesal", pa."Descripcion", p."idParte", an."Consecutivo",
           p."PersonaEntrego", p."FechaRecepcion"
    FROM dbo."Promociones" p
    JOIN dbo."Expediente" e ON e."id" = p."idNumExpediente"
    JOIN dbo."Anexo" an ON an."idPromocion" = p."id" AND an."Activo"
    LEFT JOIN dbo."TipoAnexo" ta ON ta."Id" = an."idTipoAnexo"
    LEFT JOIN dbo."EtapaProcesal" ep ON ep."id" = p."idEtapaProcesal"
    LEFT JOIN dbo."Parte" pa ON pa."id" = p."idParte"
    WHERE p."id" = $1 AND p."Activo"
    ORDER BY an."Consecutivo", an."id";
$$;

CREATE FUNCTION dbo."csp_ListaNotificacion"("idNotificacion" integer)
RETURNS TABLE("Num" bigint, "numExpediente" text, "Actores" text, "Autoridades" text, "FechaAcuerdo" timestamp, "Actuario" text,
              "FechaAlta" timestamp, "Sala" text, "idAcuerdo" integer, "Parte" text, "NombreParte" text, "FechaNotificacion" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT row_number() OVER (), e."numExpediente", dbo."ActoresExpedienteTexto"(e."id"), dbo."AutoridadesExpedienteTexto"(e."id"),
           a."FechaAlta", u."Nombre", n."FechaAlta", ar."Nombre", a."id", pa."Descripcion",
           COALESCE(dbo."NombreParte"(ac."RazonSocial", ac."Nombre", ac."ApellidoPaterno", ac."ApellidoMaterno"), au."Descripcion",
                    dbo."NombreParte"(tp."RazonSocial", tp."Nombre", tp."ApellidoPaterno", tp."ApellidoMaterno")),
           n."FechaNotificacion"
    FROM dbo."Notificacion" n
    JOIN dbo."Acuerdo" a ON a."id" = n."idAcuerdo"
    JOIN dbo."Promociones" p ON p."id" = a."idPromocion"
    JOIN dbo."Expediente" e ON e."id" = p."idNumExpediente"
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN dbo."Usuarios" u ON u."id" = n."IdUsuarioAlta"
    LEFT JOIN dbo."Parte" pa ON pa."id" = n."idParte"
    LEFT JOIN dbo."Actor" ac ON ac."Id" = n."idActor"
    LEFT JOIN dbo."Autoridad" au ON au."Id" = n."idAutoridad"
    LEFT JOIN dbo."TerceroPerjudicado" tp ON tp."id" = n."idTercero"
    WHERE n."id" = $1 AND n."Activo";
$$;

-- Lawyers, government delegates and online plaintiffs (Abogados/*): their credentials (user name,
-- the password as stored, name), the lists and searches of each, and the case files they may see.
-- A text search matches any part of the names, the user name or the licence; Activo NULL = all.

CREATE FUNCTION dbo."csp_ListaBuscarAbogados"("Texto" text, "Activo" boolean)
RETURNS TABLE("id" integer, "idUsuario" integer, "Usuario" text, "numRegistro" text, "Nombre" text, "ApellidoPaterno" text,
              "ApellidoMaterno" text, "CedulaProfesional" text, "Domicilio" text, "Telefono" text, "Activo" boolean,
              "FechaAlta" timestamp, "FechaModificacion" timestamp, "FechaEliminacion" timestamp, "IdUsuarioAlta" integer,
              "IdUsuarioModificacion" integer, "IdUsuarioEliminacion" integer, "correoActual" text, "NombreCompleto" text)
LANGUAGE sql STABLE AS $$
    SELECT a."id", a."idUsuario", a."Usuario", a."numRegistro", a."Nombre", a."ApellidoPaterno", a."ApellidoMaterno",
           a."CedulaProfesional", a."Domicilio", a."Telefono", a."Activo", a."FechaAlta", a."FechaModificacion",
           a."FechaEliminacion", a."IdUsuarioAlta", a."IdUsuarioModificacion", a."IdUsuarioEliminacion",
           (SELECT c."CorreoElectronico" FROM dbo."AbogadoCorreo" c WHERE c."idAbogado" = a."id" AND c."Activo" ORDER BY c."id" DESC LIMIT 1),
           dbo."NombreParte"(NULL, a."Nombre", a."ApellidoPaterno", a."ApellidoMaterno")
    FROM dbo."Abogado" a
    WHERE ($2 IS NULL OR a."Activo" = $2)
      AND ($1 IS NULL OR concat_ws(' ', a."Nombre", a."ApellidoPaterno", a."ApellidoMaterno", a."Usuario", a."CedulaProfesional",
                                   a."numRegistro") ILIKE '%' || $1 || '%')
    ORDER BY a."id";
$$;

CREATE FUNCTION dbo."csp_ListaAbogados"("idAbogado" integer, "Activo" boolean)
RETURNS TABLE("Usuario" text, "Nombre" text, "ApellidoPaterno" text, "ApellidoMaterno" text, "CedulaProfesional" text,
              "Domicilio" text, "Telefono" text, "correoActual" text)
LANGUAGE sql STABLE AS $$
    SELECT b."Usuario", b."Nombre", b."ApellidoPaterno", b."ApellidoMaterno", b."CedulaProfesional", b."Domicilio", b."Telefono",
           b."correoActual"
    FROM dbo."csp_ListaBuscarAbogados"(NULL, $2) b WHERE $1 IS NULL OR b."id" = $1;
$$;

CREATE FUNCTION dbo."csp_Abogado_ObtenerPorID"("idAbogado" integer)
RETURNS TABLE("Usuario" text, "Contrasena" text, "NombreCompleto" text)
LANGUAGE sql STABLE AS $$
    SELECT u."Usuario", u."Contrasena", dbo."NombreParte"(NULL, a."Nombre", a."ApellidoPaterno", a."ApellidoMaterno")
    FROM dbo."Abogado" a JOIN dbo."Usuarios" u ON u."id" = a."idUsuario" WHERE a."id" = $1;
$$;

CREATE FUNCTION dbo."csp_ListaDelegados"("idDelegado" integer, "Activo" boolean)
RETURNS TABLE("id" integer, "idUsuario" integer, "Dependencia" text, "NoOficio" text, "FechaOficio" timestamp, "Correo" text,
              "Domicilio" text, "Telefono" text, "usuario" text, "Activo" boolean, "FechaAlta" timestamp, "FechaModif" timestamp,
              "FechaBaja" timestamp, "IdUsuarioAlta" integer, "idUsuarioModif" integer, "idUsuarioBaja" integer)
LANGUAGE sql STABLE AS $$
    SELECT d."id", d."idUsuario", d."Dependencia", d."NoOficio", d."FechaOficio", d."Correo", d."Domicilio", d."Telefono",
           d."usuario", d."Activo", d."FechaAlta", d."FechaModif", d."FechaBaja", d."IdUsuarioAlta", d."idUsuarioModif", d."idUsuarioBaja"
    FROM dbo."Delegado" d
    WHERE ($1 IS NULL OR d."id" = $1) AND ($2 IS NULL OR d."Activo" = $2)
    ORDER BY d."id";
$$;

CREATE FUNCTION dbo."csp_ListaBuscarDelegados"("Texto" text, "Activo" boolean)
RETURNS TABLE("id" integer, "idUsuario" integer, "Dependencia" text, "NoOficio" text, "FechaOficio" timestamp, "Correo" text,
              "Domicilio" text, "Telefono" text, "usuario" text, "Activo" boolean, "FechaAlta" timestamp, "FechaModif" timestamp,
              "FechaBaja" timestamp, "IdUsuarioAlta" integer, "idUsuarioModif" integer, "idUsuarioBaja" integer)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaDelegados"(NULL, $2) d
    WHERE $1 IS NULL OR concat_ws(' ', d."Dependencia", d."NoOficio", d."usuario", d."Correo") ILIKE '%' || $1 || '%';
$$;

CREATE FUNCTION dbo."csp_Delegado_ObtenerPorID"("idDelegado" integer)
RETURNS TABLE("Usuario" text, "Contrasena" text, "NombreCompleto" text)
LANGUAGE sql STABLE AS $$
    SELECT u."Usuario", u."Contrasena", d."Dependencia"
    FROM dbo."Delegado" d JOIN dbo."Usuarios" u ON u."id" = d."idUsuario" WHERE d."id" = $1;
$$;

-- A plaintiff who is a natural person (tipoPersona 1) is named with the surnames; a company by its name.
CREATE FUNCTION dbo."csp_ListaActorJL"("idActorJL" integer, "Activo" boolean)
RETURNS TABLE("id" integer, "idUsuario" integer, "nombre" text, "primerApellido" text, "segundoApellido" text, "RFC" text,
              "CURP" text, "tipoPersona" integer, "correo" text, "domicilio" text, "telefono" text, "usuario" text, "Activo" boolean,
              "FechaAlta" timestamp, "FechaModif" timestamp, "FechaBaja" timestamp, "IdUsuarioAlta" integer, "idUsuarioModif" integer,
              "idUsuarioBaja" integer, "NombreCompleto" text)
LANGUAGE sql STABLE AS $$
    SELECT x."id", x."idUsuario", x."nombre", x."primerApellido", x."segundoApellido", x."RFC", x."CURP", x."tipoPersona",
           x."correo", x."domicilio", x."telefono", x."usuario", x."Activo", x."FechaAlta", x."FechaModif", x."FechaBaja",
           x."IdUsuarioAlta", x."idUsuarioModif", x."idUsuarioBaja",
           CASE WHEN x."tipoPersona" = 1 THEN dbo."NombreParte"(NULL, x."nombre", x."primerApellido", x."segundoApellido") ELSE x."nombre" END
    FROM dbo."ActorJL" x
    WHERE ($1 IS NULL OR x."id" = $1) AND ($2 IS NULL OR x."Activo" = $2)
    ORDER BY x."id";
$$;

CREATE FUNCTION dbo."csp_ListaBuscarActorJL"("Texto" text, "Activo" boolean)
RETURNS TABLE("id" integer, "idUsuario" integer, "nombre" text, "primerApellido" text, "segundoApellido" text, "RFC" text,
              "CURP" text, "tipoPersona" integer, "correo" text, "domicilio" text, "telefono" text, "usuario" text, "Activo" boolean,
              "FechaAlta" timestamp, "FechaModif" timestamp, "FechaBaja" timestamp, "IdUsuarioAlta" integer, "idUsuarioModif" integer,
              "idUsuarioBaja" integer, "NombreCompleto" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_ListaActorJL"(NULL, $2) x
    WHERE $1 IS NULL OR concat_ws(' ', x."NombreCompleto", x."usuario", x."RFC", x."CURP") ILIKE '%' || $1 || '%';
$$;

CREATE FUNCTION dbo."csp_ActorJL_ObtenerPorID"("idAbogado" integer)
RETURNS TABLE("Usuario" text, "Contrasena" text, "NombreCompleto" text)
LANGUAGE sql STABLE AS $$
    SELECT u."Usuario", u."Contrasena", x."NombreCompleto"
    FROM dbo."csp_ListaActorJL"($1, NULL) x JOIN dbo."Usuarios" u ON u."id" = x."idUsuario";
$$;

-- The case files given to lawyers (either filter may be NULL), and the active ones of a lawyer
-- with their parties, act, and latest procedural state.
CREATE FUNCTION dbo."csp_ListaAbogadosExpedientes"("idAbogado" integer, "idExpediente" integer)
RETURNS TABLE("id" integer, "idAbogado" integer, "Abogado" text, "Usuario" text, "idExpediente" integer, "numExpediente" text,
              "Activo" boolean, "FechaAlta" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT ae."id", ae."idAbogado", dbo."NombreParte"(NULL, a."Nombre", a."ApellidoPaterno", a."ApellidoMaterno"), a."Usuario",
           ae."idExpediente", e."numExpediente", ae."Activo", ae."FechaAlta"
    FROM dbo."AbogadoExpediente" ae
    JOIN dbo."Abogado" a ON a."id" = ae."idAbogado"
    JOIN dbo."Expediente" e ON e."id" = ae."idExpediente"
    WHERE ($1 IS NULL OR ae."idAbogado" = $1) AND ($2 IS NULL OR ae."idExpediente" = $2)
    ORDER BY ae."id";
$$;

CREATE FUNCTION dbo."csp_ListaExpedientesAbogados"("idAbogado" integer)
RETURNS TABLE("id" integer, "numExpediente" text, "Actor" text, "Autoridad" text, "FechaRadicacion" timestamp,
              "idActoImpugnado" integer, "Acto" text, "EstadoProcesal" text, "ObservacionesSinLeer" integer,
              "idTipoDemanda" integer, "idAbogado" integer, "Abogado" text)
LANGUAGE sql STABLE AS $$
    SELECT e."id", e."numExpediente", dbo."ActoresExpedienteTexto"(e."id"), dbo."AutoridadesExpedienteTexto"(e."id"),
           e."FechaRadicacion", e."idActoImpugnado", ai."Descripcion",
           (SELECT ep."Descripcion" FROM dbo."Bit_ExpedienteEdoProcesal" b JOIN dbo."EstadoProcesal" ep ON ep."id" = b."idEstadoProcesal"
            WHERE b."idExpediente" = e."id" AND b."Activo" ORDER BY b."id" DESC LIMIT 1),
           NULL::integer, e."idTipoDemanda", ae."idAbogado", ae."Abogado"
    FROM dbo."csp_ListaAbogadosExpedientes"($1, NULL) ae
    JOIN dbo."Expediente" e ON e."id" = ae."idExpediente"
    LEFT JOIN dbo."ActoImpugnado" ai ON ai."Id" = e."idActoImpugnado"
    WHERE ae."Activo" AND $1 IS NOT NULL
    ORDER BY e."id";
$$;

-- Sub-files (cuadernos) of a case, interlocutory sentences and indirect amparos, the proyectista's
-- view of a case turned to him (Sentencias/AsignacionCuaderno, Lista_SentenciasInterlocutorias,
-- Lista_AmparoIndirecto, Oficialia/ConsultarExpediente).

-- The TOCAs of a case's second instances (Segunda_Instancia.idNumExpediente is the Primera_Instancia's id).
CREATE FUNCTION dbo."TocasExpedienteTexto"("idExpediente" integer)
RETURNS text LANGUAGE sql STABLE AS $$
    SELECT string_agg(t."TOCA", ', ' ORDER BY t."id") FROM dbo."Primera_Instancia" pi
    JOIN dbo."Segunda_Instancia" s ON s."idNumExpediente" = pi."id"
    JOIN dbo."TOCAS" t ON t."idSegunda" = s."id" AND t."Activo"
    WHERE pi."idExpediente" = $1;
$$;

-- The five sub-files opened on a promotion, each with its kind; the columns one kind lacks are null.
CREATE VIEW dbo."vw_CuadernoPromocion" AS
SELECT 'Inejecucion' AS "Tipo", c."id", c."idPromocion", c."NumCuaderno", c."NumOficio", NULL::text AS "NumOficioUni",
       NULL::text AS "Incidentista", c."FechaInicio", c."Descripcion", c."Activo" FROM dbo."CuadernoInejecucion" c
UNION ALL SELECT 'Ejecucion', c."id", c."idPromocion", c."NumCuaderno", c."NumOficio", c."NumOficioUni", NULL, c."FechaInicio",
       c."Descripcion", c."Activo" FROM dbo."CuadernoEjecucion" c
UNION ALL SELECT 'Acumulacion', c."id", c."idPromocion", c."NumCuaderno", NULL, NULL, c."Solicitante", c."FechaInicio",
       c."Descripcion", c."Activo" FROM dbo."CuadernoAcumulacion" c
UNION ALL SELECT 'IncidenteNotif', c."id", c."idPromocion", c."NumCuaderno", NULL, NULL, c."Incidentista", c."FechaInicio",
       c."Descripcion", c."Activo" FROM dbo."CuadernoIncidenteNotif" c
UNION ALL SELECT 'IncInterrup', c."id", c."idPromocion", c."NumCuaderno", NULL, NULL, NULL, c."FechaInicio",
       c."Descripcion", c."Activo" FROM dbo."CuadernoIncidenteInterrup" c;

-- The sub-files of one kind opened on a promotion (the procedures' "id"), newest first, with their case.
CREATE FUNCTION dbo."CuadernosPromocion"("Tipo" text, "idPromocion" integer)
RETURNS TABLE("NumCuaderno" text, "NumOficio" text, "NumOficioUni" text, "Incidentista" text, "numExpediente" text,
              "Actores" text, "Autoridades" text, "FechaInicio" timestamp, "Descripcion" text, "idCuaderno" integer,
              "Acto" text, "idSala" bigint, "Sala" text)
LANGUAGE sql STABLE AS $$
    SELECT c."NumCuaderno", c."NumOficio", c."NumOficioUni", c."Incidentista", e."numExpediente",
           dbo."ActoresExpedienteTexto"(e."id"), dbo."AutoridadesExpedienteTexto"(e."id"), c."FechaInicio", c."Descripcion",
           c."id", ac."Descripcion", e."idSala", ar."Nombre"
    FROM dbo."vw_CuadernoPromocion" c
    JOIN dbo."Promociones" p ON p."id" = c."idPromocion"
    JOIN dbo."Expediente" e ON e."id" = p."idNumExpediente"
    LEFT JOIN dbo."ActoImpugnado" ac ON ac."Id" = e."idActoImpugnado"
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    WHERE c."Tipo" = $1 AND c."Activo" AND c."idPromocion" = $2
    ORDER BY c."id" DESC;
$$;

CREATE FUNCTION dbo."csp_ListaCuadernoInejecucion"("id" integer)
RETURNS TABLE("NumCuaderno" text, "NumOficio" text, "numExpediente" text, "Actores" text, "Autoridades" text,
              "FechaInicio" timestamp, "Descripcion" text, "idCuaderno" integer, "Acto" text, "idSala" bigint, "Sala" text)
LANGUAGE sql STABLE AS $$
    SELECT "NumCuaderno", "NumOficio", "numExpediente", "Actores", "Autoridades", "FechaInicio", "Descripcion", "idCuaderno",
           "Acto", "idSala", "Sala" FROM dbo."CuadernosPromocion"('Inejecucion', $1);
$$;

CREATE FUNCTION dbo."csp_ListaCuadernoEjecucion"("id" integer)
RETURNS TABLE("NumCuaderno" text, "NumOficio" text, "numExpediente" text, "Actores" text, "Autoridades" text,
              "FechaInicio" timestamp, "Descripcion" text, "idCuaderno" integer, "Acto" text, "idSala" bigint, "Sala" text,
              "NumOficioUni" text)
LANGUAGE sql STABLE AS $$
    SELECT "NumCuaderno", "NumOficio", "numExpediente", "Actores", "Autoridades", "FechaInicio", "Descripcion", "idCuaderno",
           "Acto", "idSala", "Sala", "NumOficioUni" FROM dbo."CuadernosPromocion"('Ejecucion', $1);
$$;

-- The accumulation's applicant is shown where the notification incident shows its incidentista.
CREATE FUNCTION dbo."csp_ListaCuadernoAcumulacion"("id" integer)
RETURNS TABLE("NumCuaderno" text, "numExpediente" text, "Actores" text, "Autoridades" text, "Descripcion" text,
              "idCuaderno" integer, "Acto" text, "idSala" bigint, "Sala" text, "FechaInicio" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT "NumCuaderno", "numExpediente", "Actores", "Autoridades", "Descripcion", "idCuaderno", "Acto", "idSala", "Sala",
           "FechaInicio" FROM dbo."CuadernosPromocion"('Acumulacion', $1);
$$;

CREATE FUNCTION dbo."csp_ListaCuadernoIncidenteNotif"("id" integer)
RETURNS TABLE("NumCuaderno" text, "numExpediente" text, "Actores" text, "Autoridades" text, "Descripcion" text,
              "idCuaderno" integer, "Acto" text, "idSala" bigint, "Sala" text, "FechaInicio" timestamp, "Incidentista" text)
LANGUAGE sql STABLE AS $$
    SELECT "NumCuaderno", "numExpediente", "Actores", "Autoridades", "Descripcion", "idCuaderno", "Acto", "idSala", "Sala",
           "FechaInicio", "Incidentista" FROM dbo."CuadernosPromocion"('IncidenteNotif', $1);
$$;

CREATE FUNCTION dbo."csp_ListaCuadernoIncInterrup"("id" integer)
RETURNS TABLE("NumCuaderno" text, "numExpediente" text, "Actores" text, "Autoridades" text, "Descripcion" text,
              "idCuaderno" integer, "Acto" text, "idSala" bigint, "Sala" text, "FechaInicio" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT "NumCuaderno", "numExpediente", "Actores", "Autoridades", "Descripcion", "idCuaderno", "Acto", "idSala", "Sala",
           "FechaInicio" FROM dbo."CuadernosPromocion"('IncInterrup', $1);
$$;

-- A background sub-file is opened on the case with a filing of the sala (stage 31) written right
-- after it: its promotion is the first such filing of the case from its own registration on.
-- idPrimera and FechaSentencia are the case's first instance (0 and null when it has none).
CREATE FUNCTION dbo."csp_ListaCuadernoAntecedentes"("idPromocion" integer)
RETURNS TABLE("idExpediente" integer, "numExpediente" text, "TOCAS" text, "idPrimera" bigint, "FechaSentencia" timestamp,
              "idPromocion" integer, "idSala" bigint, "Sala" text, "Parte" text, "NumCuaderno" text, "idCuaderno" integer,
              "Observaciones" text, "FechaInicio" timestamp, "NumOficio" text)
LANGUAGE sql STABLE AS $$
    SELECT e."id", e."numExpediente", dbo."TocasExpedienteTexto"(e."id"), COALESCE(pi."id", 0), pi."Fecha_Resolucion",
           p."id", e."idSala", ar."Nombre", pa."Descripcion", c."NumCuaderno", c."id", c."Observaciones", c."FechaInicio",
           c."NumOficio"
    FROM dbo."CuadernoAntecedente" c
    JOIN dbo."Expediente" e ON e."id" = c."idExpediente"
    JOIN LATERAL (SELECT x.* FROM dbo."Promociones" x WHERE x."idNumExpediente" = c."idExpediente" AND x."idEtapaProcesal" = 31
                  AND x."FechaAlta" >= c."FechaAlta" ORDER BY x."id" LIMIT 1) p ON true
    LEFT JOIN dbo."Parte" pa ON pa."id" = p."idParte"
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN LATERAL (SELECT x.* FROM dbo."Primera_Instancia" x WHERE x."idExpediente" = e."id" ORDER BY x."id" LIMIT 1) pi ON true
    WHERE c."Activo" AND ($1 IS NULL OR p."id" = $1)
    ORDER BY c."id" DESC;
$$;

-- A direct amparo's sub-file hangs on the case: given a promotion (the amparo's filing), the
-- sub-files of its case, with that filing's party; the ponencia is the case's second instance's.
CREATE FUNCTION dbo."csp_ListaCuadernoAmparoDirecto"("idPromocion" integer, "idSala" integer)
RETURNS TABLE("idExpediente" integer, "numExpediente" text, "TOCAS" text, "idPrimera" bigint, "FechaSentencia" timestamp,
              "idPromocion" integer, "idSala" bigint, "Sala" text, "Parte" text, "NumJuicioAmparo" text, "idCuaderno" integer,
              "Observaciones" text, "FechaInicio" timestamp, "SalaPonente" text, "MagistradoPonente" text, "Asunto" text)
LANGUAGE sql STABLE AS $$
    SELECT e."id", e."numExpediente", dbo."TocasExpedienteTexto"(e."id"), COALESCE(pi."id", 0), pi."Fecha_Resolucion",
           COALESCE($1, (SELECT max(x."id") FROM dbo."Promociones" x WHERE x."idNumExpediente" = e."id"), 0), e."idSala",
           ar."Nombre", (SELECT pa."Descripcion" FROM dbo."Promociones" x JOIN dbo."Parte" pa ON pa."id" = x."idParte" WHERE x."id" = $1),
           c."NumJuicioAmparo", c."id", c."Observaciones", c."FechaInicio", po."Nombre",
           (SELECT m."Nombre" FROM dbo."Magistrados" m WHERE m."idArea" = s."idAreaPonete" AND m."Activo" ORDER BY m."id" LIMIT 1),
           ac."Descripcion"
    FROM dbo."CuadernoAmparoDirecto" c
    JOIN dbo."Expediente" e ON e."id" = c."idExpediente"
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN dbo."ActoImpugnado" ac ON ac."Id" = e."idActoImpugnado"
    LEFT JOIN LATERAL (SELECT x.* FROM dbo."Primera_Instancia" x WHERE x."idExpediente" = e."id" ORDER BY x."id" LIMIT 1) pi ON true
    LEFT JOIN LATERAL (SELECT x.* FROM dbo."Segunda_Instancia" x WHERE x."idNumExpediente" = pi."id" ORDER BY x."id" LIMIT 1) s ON true
    LEFT JOIN dbo."Areas" po ON po."id" = s."idAreaPonete"
    WHERE c."Activo" AND ($1 IS NULL OR e."id" = (SELECT x."idNumExpediente" FROM dbo."Promociones" x WHERE x."id" = $1))
          AND ($2 IS NULL OR e."idSala" = $2)
    ORDER BY c."id" DESC;
$$;

-- An indirect amparo's sub-file hangs on the promotion that brought it; its magistrate is the sala's.
CREATE FUNCTION dbo."csp_ListaCuadernoAmparoIndirecto"("idPromocion" integer, "idSala" integer)
RETURNS TABLE("idExpediente" integer, "numExpediente" text, "idPromocion" integer, "idSala" bigint, "Sala" text,
              "Magistrado" text, "Parte" text, "NumJuicioAmparo" text, "idCuaderno" integer, "Observaciones" text,
              "FechaInicio" timestamp, "Asunto" text)
LANGUAGE sql STABLE AS $$
    SELECT e."id", e."numExpediente", c."idPromocion", e."idSala", ar."Nombre",
           (SELECT m."Nombre" FROM dbo."Magistrados" m WHERE m."idArea" = e."idSala" AND m."Activo" ORDER BY m."id" LIMIT 1),
           pa."Descripcion", c."NumJuicioAmparo", c."id", c."Observaciones", c."FechaInicio", ac."Descripcion"
    FROM dbo."CuadernoAmparoIndirecto" c
    JOIN dbo."Promociones" p ON p."id" = c."idPromocion"
    JOIN dbo."Expediente" e ON e."id" = p."idNumExpediente"
    LEFT JOIN dbo."Parte" pa ON pa."id" = p."idParte"
    LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    LEFT JOIN dbo."ActoImpugnado" ac ON ac."Id" = e."idActoImpugnado"
    WHERE c."Activo" AND ($1 IS NULL OR c."idPromocion" = $1) AND ($2 IS NULL OR e."idSala" = $2)
    ORDER BY c."id" DESC;
$$;

-- Interlocutory sentences and indirect amparos turned to a proyectista. Each save of
-- GuardarInterlocutoria adds a row (a turn, or the resolution that the sala records on it), so a
-- promotion's sentence of one type is its latest row: pending while that row has no resolution
-- (its sense or date), resolved once it has. resueltas 0 gives the pending, 1 the resolved; idTipo 0
-- every type; the other filters apply when given.
CREATE VIEW dbo."vw_SentenciaTurnada" AS
SELECT 'Interlocutoria' AS "Tabla", s.* FROM dbo."SentenciaInterlocutoria" s
UNION ALL SELECT 'AmparoIndirecto', a.* FROM dbo."AmparoIndirecto" a;

CREATE FUNCTION dbo."SentenciasTurnadas"("Tabla" text, "resueltas" integer, "idTipo" integer, "id" integer,
                                          "idPromocion" integer, "idProyectista" integer, "idSala" integer)
RETURNS TABLE("id" integer, "idTipoSentencia" integer, "idPromocion" integer, "idProyectista" integer,
              "SentidoResolucion" integer, "FechaTurno" timestamp, "FechaTermino" timestamp, "FechaEnvioProy" timestamp,
              "FechaReciboProy" timestamp, "FechaResolucion" timestamp, "FechaEventoresolucion" timestamp,
              "idUsuarioSentencia" integer, "Activo" boolean, "FechaAlta" timestamp, "FechaModificacion" timestamp,
              "FechaEliminacion" timestamp, "IdUsuarioAlta" integer, "IdUsuarioModificacion" integer,
              "IdUsuarioEliminacion" integer, "idExpediente" integer, "numExpediente" text, "Quejoso" text,
              "Proyectista" text, "RutaRemota" text, "Sentido" text)
LANGUAGE sql STABLE AS $$
    SELECT s."id", s."idTipoSentencia", s."idPromocion", s."idProyectista", s."SentidoResolucion", s."FechaTurno",
           s."FechaTermino", s."FechaEnvioProy", s."FechaReciboProy", s."FechaResolucion", s."FechaEventoresolucion",
           s."idUsuarioSentencia", s."Activo", s."FechaAlta", s."FechaModificacion", s."FechaEliminacion", s."IdUsuarioAlta",
           s."IdUsuarioModificacion", s."IdUsuarioEliminacion", e."id", e."numExpediente", dbo."ActoresExpedienteTexto"(e."id"),
           u."Nombre",
           (SELECT d."RutaRemota" FROM dbo."Acuerdo" a JOIN dbo."DocumentoAcuerdo" d ON d."idAcuerdo" = a."id"
            WHERE a."idPromocion" = s."idPromocion" AND a."Activo" AND d."Activo" ORDER BY a."id" DESC, d."id" DESC LIMIT 1),
           s."SentidoResolucion"::text
    FROM (SELECT DISTINCT ON (x."idPromocion", x."idTipoSentencia") x.* FROM dbo."vw_SentenciaTurnada" x
          WHERE x."Tabla" = $1 AND x."Activo" ORDER BY x."idPromocion", x."idTipoSentencia", x."id" DESC) s
    JOIN dbo."Promociones" p ON p."id" = s."idPromocion"
    JOIN dbo."Expediente" e ON e."id" = p."idNumExpediente"
    LEFT JOIN dbo."Usuarios" u ON u."id" = s."idProyectista"
    WHERE ($2 IS NULL OR (s."SentidoResolucion" IS NOT NULL OR s."FechaResolucion" IS NOT NULL) = ($2 = 1))
          AND (COALESCE($3, 0) = 0 OR s."idTipoSentencia" = $3) AND ($4 IS NULL OR s."id" = $4)
          AND ($5 IS NULL OR s."idPromocion" = $5) AND ($6 IS NULL OR s."idProyectista" = $6) AND ($7 IS NULL OR e."idSala" = $7)
    ORDER BY s."FechaTermino", s."id";
$$;

CREATE FUNCTION dbo."csp_SentenciaInterlocutoria"("resueltas" integer, "idTipo" integer, "id" integer, "idPromocion" integer,
                                                   "idProyectista" integer, "idSala" integer)
RETURNS TABLE("id" integer, "idTipoSentencia" integer, "idPromocion" integer, "idProyectista" integer,
              "SentidoResolucion" integer, "FechaTurno" timestamp, "FechaTermino" timestamp, "FechaEnvioProy" timestamp,
              "FechaReciboProy" timestamp, "FechaResolucion" timestamp, "FechaEventoresolucion" timestamp,
              "idUsuarioSentencia" integer, "Activo" boolean, "FechaAlta" timestamp, "FechaModificacion" timestamp,
              "FechaEliminacion" timestamp, "IdUsuarioAlta" integer, "IdUsuarioModificacion" integer,
              "IdUsuarioEliminacion" integer, "idExpediente" integer, "numExpediente" text, "Quejoso" text,
              "Proyectista" text, "RutaRemota" text, "Sentido" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."SentenciasTurnadas"('Interlocutoria', $1, $2, $3, $4, $5, $6);
$$;

CREATE FUNCTION dbo."csp_ListaAmparosIndirectos"("resueltas" integer, "idTipo" integer, "id" integer, "idPromocion" integer,
                                                  "idProyectista" integer, "idSala" integer)
RETURNS TABLE("id" integer, "idTipoSentencia" integer, "idPromocion" integer, "idProyectista" integer,
              "SentidoResolucion" integer, "FechaTurno" timestamp, "FechaTermino" timestamp, "FechaEnvioProy" timestamp,
              "FechaReciboProy" timestamp, "FechaResolucion" timestamp, "FechaEventoresolucion" timestamp,
              "idUsuarioSentencia" integer, "Activo" boolean, "FechaAlta" timestamp, "FechaModificacion" timestamp,
              "FechaEliminacion" timestamp, "IdUsuarioAlta" integer, "IdUsuarioModificacion" integer,
              "IdUsuarioEliminacion" integer, "idExpediente" integer, "numExpediente" text, "Quejoso" text,
              "Proyectista" text, "RutaRemota" text, "Sentido" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."SentenciasTurnadas"('AmparoIndirecto', $1, $2, $3, $4, $5, $6);
$$;

-- The case turned to a proyectista, as his view shows it.
CREATE FUNCTION dbo."csp_InformacionExpedienteProy"("idNumExpediente" integer)
RETURNS TABLE("id" integer, "numExpediente" text, "idSala" integer, "Sala" text, "Actores" text, "Autoridades" text)
LANGUAGE sql STABLE AS $$
    SELECT e."id", e."numExpediente", e."idSala", ar."Nombre", dbo."ActoresExpedienteTexto"(e."id"),
           dbo."AutoridadesExpedienteTexto"(e."id")
    FROM dbo."Expediente" e LEFT JOIN dbo."Areas" ar ON ar."id" = e."idSala"
    WHERE e."id" = $1;
$$;
