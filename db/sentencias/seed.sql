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

-- Catalogues of the intake of a new lawsuit (Oficialía/Index). Materia.idTipo is the TipoDemanda
-- it belongs to; TipoDemanda 4 is the PRA; EtapaProcesal 1, EstadoProcesal 1 and Ubicacion 1 are
-- what a new lawsuit starts with; each sala has three mesas.
INSERT INTO dbo."TipoPersona" ("IdTipoPersona", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Persona física', true, now(), 0),
    (2, 'Persona moral', true, now(), 0);

INSERT INTO dbo."TipoDemanda" ("id", "idTipo", "descripcion") VALUES
    (1, 1, 'Juicio ordinario'),
    (4, 4, 'Procedimiento de responsabilidad administrativa');

INSERT INTO dbo."Materia" ("Id", "idTipo", "Descripcion") VALUES
    (1, 1, 'Fiscal'),
    (2, 1, 'Administrativa'),
    (3, 4, 'Responsabilidad administrativa');

INSERT INTO dbo."ActoImpugnado" ("Id", "IdMateria", "Descripcion", "Prefijo") VALUES
    (1, 1, 'Crédito fiscal', NULL),
    (2, 2, 'Multa', NULL),
    (3, 2, 'Negativa ficta', 'NF'),
    (4, 3, 'Falta administrativa grave', 'PRA');

INSERT INTO dbo."Procedencia" ("Id", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Estatal', true, now(), 0),
    (2, 'Municipal', true, now(), 0);

INSERT INTO dbo."TipoAnexo" ("Id", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Original', true, now(), 0),
    (2, 'Copia simple', true, now(), 0),
    (3, 'Copia certificada', true, now(), 0);

INSERT INTO dbo."AdministracionPublica" ("Id", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Estatal', true, now(), 0),
    (2, 'Municipal', true, now(), 0);

INSERT INTO dbo."Dependencia" ("Id", "idAdministracion", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 1, 'Secretaría de Finanzas', true, now(), 0),
    (2, 2, 'Ayuntamiento de la Capital', true, now(), 0);

INSERT INTO dbo."Autoridad" ("Id", "Descripcion", "IdDependencia", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Director de Recaudación', 1, true, now(), 0),
    (2, 'Tesorero Municipal', 2, true, now(), 0);

INSERT INTO dbo."EtapaProcesal" ("id", "Descripcion") VALUES (1, 'Demanda');

INSERT INTO dbo."Parte" ("id", "Descripcion") VALUES (1, 'Actor'), (2, 'Autoridad'), (3, 'Sala');

INSERT INTO dbo."EstadoProcesal" ("id", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Radicación', true, now(), 0);

INSERT INTO dbo."Ubicacion" ("id", "Lugar", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Oficialía de Partes', 'Recibido en la oficialía', true, now(), 0);

INSERT INTO dbo."Mesa" ("idSala", "NumMesa", "Prefijo")
    SELECT s, m, (ARRAY['I', 'II', 'III'])[m] FROM generate_series(1, 4) s, generate_series(1, 3) m;

-- The case-file work of the intake desk: the stages of the filings it receives (7 and 22 are the
-- sentences a back-captured revision brings), the states and locations a case moves through, and
-- Tipo_Documento 3, whose description names a second-instance sentence's file. Catalogue rows that
-- another job may also seed are left as they are.
INSERT INTO dbo."EtapaProcesal" ("id", "Descripcion") VALUES
    (2, 'Contestación de demanda'),
    (4, 'Promoción'),
    (7, 'Sentencia'),
    (12, 'Recurso de revisión'),
    (22, 'Sentencia de segunda instancia')
    ON CONFLICT ("id") DO NOTHING;

INSERT INTO dbo."EstadoProcesal" ("id", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (2, 'En instrucción', true, now(), 0),
    (4, 'Turnado a sentencia', true, now(), 0)
    ON CONFLICT ("id") DO NOTHING;

INSERT INTO dbo."Ubicacion" ("id", "Lugar", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (2, 'Sala', 'En la mesa de la sala', true, now(), 0),
    (3, 'Archivo', 'En el archivo', true, now(), 0)
    ON CONFLICT ("id") DO NOTHING;

INSERT INTO dbo."Tipo_Documento" ("id", "Nombre", "Descrpcion", "Activo") VALUES
    (3, 'Sentencia de segunda instancia', 'SentenciaSegundaInstancia', true)
    ON CONFLICT ("id") DO NOTHING;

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
