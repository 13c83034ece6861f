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
