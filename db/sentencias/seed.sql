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
    (16, 'Abogado'),
    (17, 'Delegado'),
    (18, 'Actor en línea');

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
    (7, 'externo', 'ef5f06573189b2cf', 'Ernesto Externo', 9, true, now(), 16);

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

-- The sentencing desk: the seeded proyectista's proyectista rows, the magistrates, the document
-- types whose ids the code names (2-5 name the files it writes; 7, 22, 23 and 29 are the types of
-- the sentences and amparos it stores), and first-sala cases of 2024 that Oficialía turned over
-- for sentencing (a promotion of stage 7): 905 is already challenged, with its second instance,
-- TOCA and the notice of an amparo (stage 20); 908 has a first instance that nobody challenged;
-- 909 has a second instance with its TOCA.
INSERT INTO dbo."Proyectistas" ("id", "Nombre", "descripcion", "idArea", "Activo") VALUES
    (1, 'Pedro Proyectista', 'Pedro Proyectista', 1, true) ON CONFLICT DO NOTHING;
INSERT INTO dbo."Re_us_proy" ("id", "idProy", "idUsuario") VALUES (1, 1, 2) ON CONFLICT DO NOTHING;
INSERT INTO dbo."Magistrados" ("id", "idArea", "Nombre", "Activo") VALUES
    (1, 1, 'Magistrada de la Primera Sala', true),
    (2, 2, 'Magistrado de la Segunda Sala', true),
    (3, 5, 'Magistrada de la Sala Superior', true) ON CONFLICT DO NOTHING;
INSERT INTO dbo."Tipo_Documento" ("id", "Nombre", "Descrpcion", "Activo") VALUES
    (1, 'Expediente', 'Expediente', true),
    (2, 'Sentencia de primera instancia', 'Sentencia', true),
    (3, 'Sentencia de segunda instancia', 'SentenciaRevision', true),
    (4, 'Demanda de amparo', 'DemandaAmparo', true),
    (5, 'Sentencia de amparo', 'SentenciaAmparo', true),
    (7, 'Sentencia de primera instancia', 'Sentencia', true),
    (22, 'Sentencia de segunda instancia', 'SentenciaRevision', true),
    (23, 'Sentencia de amparo', 'SentenciaAmparo', true),
    (29, 'Demanda de amparo', 'DemandaAmparo', true) ON CONFLICT DO NOTHING;
INSERT INTO dbo."Expediente" ("id", "idSala", "idMesa", "Consecutivo", "numExpediente", "FechaRadicacion", "PAcumulado", "FechaAlta", "idUsuarioAlta")
    SELECT 9100 + n, 1, 1, 900 + n, (900 + n) || '/2024/1a-I', '2024-03-01'::timestamp + n * interval '1 day', false, now(), 5
    FROM unnest(ARRAY[1, 2, 3, 4, 5, 6, 8, 9]) n;
INSERT INTO dbo."Promociones" ("id", "idNumExpediente", "idEtapaProcesal", "idParte", "FechaRecepcion", "PersonaEntrego", "Activo", "FechaAlta", "IdUsuarioAlta")
    SELECT 9100 + n, 9100 + n, 7, 3, '2024-10-01'::timestamp, 'Oficialía de Partes', true, now(), 5 FROM generate_series(1, 6) n
    UNION ALL SELECT 9120, 9105, 20, 2, '2025-02-03', 'Juzgado de Distrito', true, now(), 5;
INSERT INTO dbo."Primera_Instancia" ("id", "idExpediente", "Actor", "Autoridad", "Acto_Impugnado", "idArea", "FechaTurno", "FechaTermino",
                                     "Sentido_Resolucion", "Fecha_Resolucion", "Secretario_Edo", "Impugnado", "Fecha_impugando",
                                     "Usuario_Ins", "Fecha_Ins") VALUES
    (9105, 9105, 'Rosa Amparada', 'Dirección de Tránsito', 'Multa de tránsito', 1, '2024-06-03', '2024-07-03', 1, '2024-07-01', 2, true, '2024-07-20', 1, now()),
    (9108, 9108, 'Tomás Conforme', 'Tesorería Municipal', 'Cobro de predial', 1, '2024-06-10', '2024-07-10', 2, '2024-07-05', 2, NULL, NULL, 1, now()),
    (9109, 9109, 'Inés Recurrente', 'Catastro Municipal', 'Avalúo catastral', 1, '2024-06-12', '2024-07-12', 1, '2024-07-08', 2, true, '2024-07-25', 1, now());
INSERT INTO dbo."Segunda_Instancia" ("id", "idNumExpediente", "idAreaPonete", "idProyectistaPronente", "FechaTurno", "FechaTermino",
                                     "MesaSalaSuperior", "idSentidoResolucion2", "Fecha_Resolucion", "idUsuario_Asigno", "Fecha_Asigno") VALUES
    (9105, 9105, 5, 2, '2024-08-01', '2024-09-01', 1, 1, '2024-12-02', 1, now()),
    (9109, 9109, 5, 2, '2024-08-05', '2024-09-05', 1, NULL, NULL, 1, now());
INSERT INTO dbo."TOCAS" ("id", "idSegunda", "TOCA", "idParte", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (9105, 9105, 'TOCA-905/2024', 1, true, now(), 1),
    (9109, 9109, 'TOCA-909/2024', 1, true, now(), 1);

-- Correspondence, exhortos, hearings and agreements: the catalogues of types of document, of the
-- exhortos' origins and of notifications, and the stages of a hearing (6, as ActualizarEstado files
-- it) and of a recurso de revisión (12). Agreements are written by the salas' desks, which no
-- screen here is: the case 900 (2024, Primera Sala) has the filing 900 with the agreement 900, whose
-- document is recorded, and the agreement 901, with none.
INSERT INTO dbo."TipoDocumentoCorrespondencia" ("id", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Oficio', true, now(), 0),
    (2, 'Circular', true, now(), 0),
    (3, 'Escrito', true, now(), 0)
    ON CONFLICT ("id") DO NOTHING;

INSERT INTO dbo."ProcedenciaExhorto" ("id", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Juzgado de Distrito', true, now(), 0),
    (2, 'Tribunal de otra entidad', true, now(), 0)
    ON CONFLICT ("id") DO NOTHING;

INSERT INTO dbo."TipoNotificacion" ("id", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (1, 'Personal', true, now(), 0),
    (2, 'Por oficio', true, now(), 0),
    (3, 'Por lista', true, now(), 0)
    ON CONFLICT ("id") DO NOTHING;

INSERT INTO dbo."EtapaProcesal" ("id", "Descripcion") VALUES (6, 'Audiencia'), (12, 'Recurso de revisión')
    ON CONFLICT ("id") DO NOTHING;

INSERT INTO dbo."Expediente" ("id", "idSala", "idMesa", "Consecutivo", "numExpediente", "FechaRadicacion", "idTipoDemanda",
                              "idActoImpugnado", "PAcumulado", "idProcedencia", "FechaAlta", "idUsuarioAlta")
    VALUES (900, 1, 1, 900, '900/2024/1a-I', '2024-05-06 10:00', 1, 2, false, 1, '2024-05-06 10:00', 5);
INSERT INTO dbo."Actor" ("Id", "idExpediente", "Nombre", "ApellidoPaterno", "IdTipoPersona", "Activo", "FechaAlta", "IdUsuarioAlta")
    VALUES (900, 900, 'Lucía', 'Acuerdos', 1, true, '2024-05-06 10:00', 5);
INSERT INTO dbo."ExpedienteAutoridad" ("id", "idExpediente", "idAutoridad", "Activo") VALUES (900, 900, 1, true);
INSERT INTO dbo."Promociones" ("id", "idNumExpediente", "idEtapaProcesal", "idParte", "FechaRecepcion", "PersonaEntrego",
                               "FechaEnvioSala", "Activo", "FechaAlta", "IdUsuarioAlta")
    VALUES (900, 900, 1, 1, '2024-05-06 10:00', 'Lucía Acuerdos', '2024-05-06 14:00', true, '2024-05-06 10:00', 5);
INSERT INTO dbo."Acuerdo" ("id", "idPromocion", "NotifSalaS", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (900, 900, false, true, '2024-05-09 12:00', 1),
    (901, 900, false, true, '2024-05-20 12:00', 1);
INSERT INTO dbo."DocumentoAcuerdo" ("id", "idAcuerdo", "RutaRemota", "Activo", "FechaAlta", "IdUsuarioAlta")
    VALUES (900, 900, 'Acuerdos/ACUERDO900.pdf', true, '2024-05-09 12:00', 1);

-- The case-file work of the intake desk: the stages of the filings it receives (7 and 22 are the
-- sentences a back-captured revision brings), and the states and locations a case moves through.
-- Catalogue rows that another job may also seed are left as they are.
INSERT INTO dbo."EtapaProcesal" ("id", "Descripcion") VALUES
    (2, 'Contestación de demanda'),
    (4, 'Promoción'),
    (7, 'Sentencia'),
    (12, 'Recurso de revisión'),
    (22, 'Sentencia de segunda instancia')
    ON CONFLICT ("id") DO NOTHING;

INSERT INTO dbo."EstadoProcesal" ("id", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (2, 'En instrucción', true, now(), 0),
    (3, 'Audiencia', true, now(), 0),
    (4, 'Turnado a sentencia', true, now(), 0)
    ON CONFLICT ("id") DO NOTHING;

INSERT INTO dbo."Ubicacion" ("id", "Lugar", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    (2, 'Sala', 'En la mesa de la sala', true, now(), 0),
    (3, 'Archivo', 'En el archivo', true, now(), 0)
    ON CONFLICT ("id") DO NOTHING;

-- Signed documents to validate (FirmaE): the filing 900 has its written lawsuit as annex 900, and
-- the agreement 900 was notified to the actor in person (notification 900) by the actuary. The
-- agreement's document, Acuerdos/ACUERDO900.pdf, ships under src/.
INSERT INTO dbo."Anexo" ("id", "idPromocion", "idTipoAnexo", "Consecutivo", "Cantidad", "Observaciones", "Activo", "FechaAlta", "IdUsuarioAlta")
    VALUES (900, 900, 1, 1, 1, 'Escrito de demanda', true, '2024-05-06 10:00', 5);
INSERT INTO dbo."Notificacion" ("id", "idAcuerdo", "idParte", "idActor", "idTipoNotificacion", "FechaNotificacion", "Activo", "FechaAlta", "IdUsuarioAlta")
    VALUES (900, 900, 1, 900, 1, '2024-05-13 11:00', true, '2024-05-13 11:00', 6);

-- Sub-files of a case: a background sub-file (GuardarCuadernoAntecedente) files the sala's filing
-- of stage 31 on its case.
INSERT INTO dbo."EtapaProcesal" ("id", "Descripcion") VALUES (31, 'Cuaderno de antecedentes')
    ON CONFLICT ("id") DO NOTHING;
