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
