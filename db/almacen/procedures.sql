-- Procedures of the almacen database (AlmacenEntities' function imports), as PostgreSQL
-- functions: dbo."<name>"(<parameters>) RETURNS TABLE(<the result type's columns>).

-- The stock on a date of each entry line (lot) of the articles: what came in with the entry, what
-- went out of it up to that date, and what is left; of one article, or of those whose description,
-- brand or barcode contains the text.
CREATE FUNCTION dbo."sp_ExistenciaFecha_Id"("fecha" timestamp, "id" integer, "cadena" text)
RETURNS TABLE("idArticulo" integer, "codigobarras" text, "idPartida" integer, "descripcion" text, "marca" text,
              "idDetalleEntrada" integer, "anio" integer, "entrada" integer, "salida" integer, "existencia" integer,
              "precio" double precision)
LANGUAGE sql STABLE AS $$
    SELECT a."idArticulo", a."codigoBarras", a."idPartida", a."descripcion", a."marca", de."idDetalleEntrada",
           EXTRACT(YEAR FROM e."fechaEntrada")::integer, de."cantidad", s."cantidad"::integer,
           de."cantidad" - s."cantidad"::integer, de."precioUnitario"
    FROM dbo."Articulos" a
    JOIN dbo."DetalleEntrada" de ON de."idArticulo" = a."idArticulo"
    JOIN dbo."Entrada" e ON e."idEntrada" = de."idEntrada"
    CROSS JOIN LATERAL (
        SELECT COALESCE(sum(ds."cantidad"), 0) AS "cantidad"
        FROM dbo."DetalleSalida" ds
        JOIN dbo."Salida" sa ON sa."idSalida" = ds."idSalida"
        WHERE ds."idArticulo" = a."idArticulo" AND ds."idEntrada" = de."idEntrada"
          AND ($1 IS NULL OR sa."fechaSalida" <= $1)) s
    WHERE ($1 IS NULL OR e."fechaEntrada" <= $1)
      AND ($2 IS NULL OR a."idArticulo" = $2)
      AND (COALESCE($3, '') = '' OR a."descripcion" ILIKE '%' || $3 || '%' OR a."marca" ILIKE '%' || $3 || '%'
           OR a."codigoBarras" ILIKE '%' || $3 || '%')
    ORDER BY a."descripcion", e."fechaEntrada";
$$;

-- The lines of the supplies requests, with their request and article: of one request and/or one
-- requester.
CREATE FUNCTION dbo."csp_DetalleSolicitudes"("Usuario" text, "idSolicitud" integer)
RETURNS TABLE("idSolicitud" integer, "Usuario" text, "FechaSolicitud" timestamp, "FechaSurtido" timestamp,
              "Estatus" text, "idDetalle" integer, "idArticulo" integer, "Articulo" text, "Cantidad" integer,
              "Observaciones" text, "Surtido" integer)
LANGUAGE sql STABLE AS $$
    SELECT s."id", s."Usuario", s."FechaSolicitud", s."FechaSurtido", s."Estatus", d."id", d."idArticulo",
           a."descripcion", d."Cantidad", d."Observaciones", d."Surtido"
    FROM dbo."Solicitud" s
    JOIN dbo."DetalleSolicitudes" d ON d."idSolicitud" = s."id" AND d."activo"
    LEFT JOIN dbo."Articulos" a ON a."idArticulo" = d."idArticulo"
    WHERE ($1 IS NULL OR s."Usuario" = $1) AND ($2 IS NULL OR s."id" = $2)
    ORDER BY s."id", d."id";
$$;
