-- Catalogue rows whose ids the code names, and the seeded users (README lists them; every
-- password is Reex2026, stored encrypted as Login encrypts it).

INSERT INTO dbo."Areas" ("id", "Nombre", "Nombre_Abreviado") VALUES
    (1, 'Primera Sala', 'S1'),
    (2, 'Segunda Sala', 'S2'),
    (3, 'Tercera Sala', 'S3'),
    (4, 'Cuarta Sala', 'S4'),
    (5, 'Sala Superior', 'SS'),
    (6, 'Oficialía de Partes', 'OP'),
    (9, 'Usuarios externos', 'EXT');

INSERT INTO dbo."Rol_seguridad" ("id", "Nombre") VALUES
    (1, 'Mesa'),
    (2, 'Proyectista'),
    (3, 'Administrador'),
    (7, 'Director de Ponencia'),
    (10, 'Oficialía de Partes'),
    (12, 'Actuario'),
    (16, 'Actor en línea'),
    (17, 'Delegado'),
    (18, 'Abogado');

INSERT INTO dbo."Permisos" ("id", "Nombre") SELECT n, 'p' || n FROM generate_series(1, 65) n;

INSERT INTO dbo."Rol_Permiso" ("idRol", "idPermiso")
    SELECT 1, unnest(ARRAY[1, 5, 7, 24, 30])
    UNION ALL SELECT 2, unnest(ARRAY[1, 4, 5, 6, 7, 8, 25, 26])
    UNION ALL SELECT 3, n FROM generate_series(1, 65) n
    UNION ALL SELECT 7, unnest(ARRAY[1, 5, 7, 13, 14, 24, 27])
    UNION ALL SELECT 10, unnest(ARRAY[22, 23, 28, 29, 39, 41, 43, 44, 50, 51, 57, 58, 59, 60])
    UNION ALL SELECT 12, unnest(ARRAY[32, 33, 34]);

INSERT INTO dbo."Usuarios" ("id", "Usuario", "Contrasena", "Nombre", "idArea", "Activo", "Fecha_Creacion", "idRol") VALUES
    (1, 'mesa', 'ef5f06573189b2cf', 'María Mesa Primera', 1, true, now(), 1),
    (2, 'proyectista', 'ef5f06573189b2cf', 'Pedro Proyectista', 1, true, now(), 2),
    (3, 'administrador', 'ef5f06573189b2cf', 'Ana Administradora', 1, true, now(), 3),
    (4, 'director', 'ef5f06573189b2cf', 'Diego Director', 1, true, now(), 7),
    (5, 'oficialia', 'ef5f06573189b2cf', 'Olga Oficialía', 6, true, now(), 10),
    (6, 'actuario', 'ef5f06573189b2cf', 'Arturo Actuario', 1, true, now(), 12),
    (7, 'externo', 'ef5f06573189b2cf', 'Ernesto Externo', 9, true, now(), 18);

-- Identity columns continue after the ids given above.
DO $$
DECLARE t record;
BEGIN
    FOR t IN SELECT c.table_name, c.column_name FROM information_schema.columns c
             WHERE c.table_schema = 'dbo' AND c.is_identity = 'YES' LOOP
        EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), COALESCE((SELECT max(%I) FROM dbo.%I), 0) + 1, false)',
                       'dbo."' || t.table_name || '"', t.column_name, t.column_name, t.table_name);
    END LOOP;
END $$;
