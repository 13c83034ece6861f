-- Procedures of the listasacuerdos database (ListasAcuerdosEntities' function imports), as PostgreSQL
-- functions: dbo."<name>"(<parameters>) RETURNS TABLE(<the result type's columns>).

-- Suppliers whose RFC or company name holds the text (every supplier when it is NULL), with this
-- year's renewal and its validation.
CREATE FUNCTION dbo."csp_Proveedores_Buscar"("cadena" text)
RETURNS TABLE("Id" integer, "RFC" text, "Razon_Social" text, "Giro_Comercial" text, "Fecha_Solicitud" timestamp,
              "Fecha_Aceptacion" timestamp, "Fecha_Renovacion" timestamp, "Fecha_Validacion" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT p."Id", p."RFC", p."Razon_Social", p."Giro_Comercial", p."Fecha_Solicitud", p."Fecha_Aceptacion",
           v."fecha_renovacion", v."fecha_validacion"
    FROM dbo."Proveedores" p
    LEFT JOIN dbo."Proveedores_Validacion" v
           ON v."idProveedor" = p."Id" AND v."anio" = extract(year FROM now())::integer
    WHERE $1 IS NULL OR p."RFC" ILIKE '%' || $1 || '%' OR p."Razon_Social" ILIKE '%' || $1 || '%'
    ORDER BY p."Razon_Social", p."Id";
$$;

CREATE FUNCTION dbo."csp_Proveedores_List"()
RETURNS TABLE("Id" integer, "RFC" text, "Razon_Social" text, "Giro_Comercial" text, "Fecha_Solicitud" timestamp,
              "Fecha_Aceptacion" timestamp, "Fecha_Renovacion" timestamp, "Fecha_Validacion" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT * FROM dbo."csp_Proveedores_Buscar"(NULL);
$$;

-- The supplier's pre-registration, as its registration PDF shows it.
CREATE FUNCTION dbo."csp_VELVARA_Proveedores_Sel"("idProveedor" integer)
RETURNS TABLE("Id" integer, "RFC" text, "Razon_Social" text, "CURP" text, "Tipo_Persona" text, "Tramite" text,
              "Giro_Comercial" text, "Estratificacion" text, "Domicilio" text, "Telefono" text, "Rep_Nombre" text,
              "Rep_Correo_E" text, "Ban_Banco" text, "Ban_Clabe" text, "Fecha_Solicitud" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT p."Id", p."RFC", p."Razon_Social", p."CURP",
           CASE WHEN p."Persona_Fisica" THEN 'Física' ELSE 'Moral' END,
           CASE WHEN p."Alta" THEN 'Alta' WHEN p."Modificacion" THEN 'Modificación' WHEN p."Renovacion" THEN 'Renovación' END,
           p."Giro_Comercial", p."Estratificacion",
           concat_ws(', ', concat_ws(' ', p."Calle", p."No_Exterior", p."No_Interior"), p."Colonia",
                     'C.P. ' || p."Codigo_Postal", p."Localidad", p."Municipio", p."Estado"),
           p."Telefono", p."Rep_Nombre", p."Rep_Correo_E", p."Ban_Banco", p."Ban_Clabe", p."Fecha_Solicitud"
    FROM dbo."Proveedores" p
    WHERE p."Id" = $1;
$$;

-- What the supplier's letters and renewal acuses show: its number (the "<x>-<id>" that the renewal
-- asks for), its acceptance, and this year's renewal and validation.
CREATE FUNCTION dbo."csp_VELVARA_Proveedores_Sel_Oficio"("idProveedor" integer)
RETURNS TABLE("Id" integer, "NumProveedor" text, "RFC" text, "Razon_Social" text, "Rep_Nombre" text,
              "Fecha_Aceptacion" timestamp, "Anio" integer, "Fecha_Renovacion" timestamp, "Fecha_Validacion" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT p."Id", 'PROV-' || p."Id", p."RFC", p."Razon_Social", p."Rep_Nombre", p."Fecha_Aceptacion",
           v."anio", v."fecha_renovacion", v."fecha_validacion"
    FROM dbo."Proveedores" p
    LEFT JOIN dbo."Proveedores_Validacion" v
           ON v."idProveedor" = p."Id" AND v."anio" = extract(year FROM now())::integer
    WHERE p."Id" = $1;
$$;

-- The supplier of that RFC and number, with its renewal and validation of each year from 2018 to 2022.
CREATE FUNCTION dbo."csp_buscar_provedor_RFC"("RFC" text, "id" integer)
RETURNS TABLE("Id" integer, "RFC" text, "Razon_Social" text, "CURP" text, "Persona_Fisica" boolean,
              "Persona_Moral" boolean, "Alta" boolean, "Modificacion" boolean, "Renovacion" boolean,
              "Giro_Comercial" text, "Estratificacion" text, "Calle" text, "No_Exterior" text, "No_Interior" text,
              "Colonia" text, "Codigo_Postal" text, "Localidad" text, "Municipio" text, "Estado" text,
              "Telefono" text, "Fax" text, "Pagina_Web" text, "Rep_Nombre" text, "Rep_Correo_E" text,
              "Rep_Telefono" text, "Rep_Extension" text, "Rep_Numero_Acta" text, "Rep_Notario_Notaria" text,
              "Rep_Numero_Poder" text, "Rep_Personal_Tramite" text, "Tra_Correo_E" text, "Tra_Telefono" text,
              "Tra_Extension" text, "Ban_Banco" text, "Ban_Cuenta" text, "Ban_Clabe" text, "Ban_Sucursal" text,
              "Fecha_Solicitud" timestamp, "Fecha_Aceptacion" timestamp,
              "Renovacion_2018" timestamp, "Validacion_2018" timestamp, "Renovacion_2019" timestamp,
              "Validacion_2019" timestamp, "Renovacion_2020" timestamp, "Validacion_2020" timestamp,
              "Renovacion_2021" timestamp, "Validacion_2021" timestamp, "Renovacion_2022" timestamp,
              "Validacion_2022" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT p.*,
           max(v."fecha_renovacion") FILTER (WHERE v."anio" = 2018), max(v."fecha_validacion") FILTER (WHERE v."anio" = 2018),
           max(v."fecha_renovacion") FILTER (WHERE v."anio" = 2019), max(v."fecha_validacion") FILTER (WHERE v."anio" = 2019),
           max(v."fecha_renovacion") FILTER (WHERE v."anio" = 2020), max(v."fecha_validacion") FILTER (WHERE v."anio" = 2020),
           max(v."fecha_renovacion") FILTER (WHERE v."anio" = 2021), max(v."fecha_validacion") FILTER (WHERE v."anio" = 2021),
           max(v."fecha_renovacion") FILTER (WHERE v."anio" = 2022), max(v."fecha_validacion") FILTER (WHERE v."anio" = 2022)
    FROM dbo."Proveedores" p
    LEFT JOIN dbo."Proveedores_Validacion" v ON v."idProveedor" = p."Id"
    WHERE upper(p."RFC") = upper($1) AND p."Id" = $2
    GROUP BY p."Id";
$$;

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
    FROM dbo."ListaAcuerdo2014" l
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
