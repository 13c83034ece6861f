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
