-- Purchasing staff who log in to the supplier registry (Reexpedicion/Logeo compares the password as
-- stored): rec_materiales is the one Logeo answers with "1", any other user gets "2".
INSERT INTO dbo."Usuarios_Proveedores" ("usuario", "contrasena") VALUES
    ('rec_materiales', 'Reex2026'),
    ('adquisiciones', 'Reex2026');

-- The salas that publish lists, and a published list of agreements of the Primera Sala for March
-- 2026 (with one agreement of April and one of the Segunda Sala beside it).
INSERT INTO dbo."Salas" ("Id", "Nombre", "NombreMagistrado", "NombreSecretarioAcuerdos") VALUES
    (1, 'Primera Sala', 'Magistrada Rosa Primera', 'Luis Secretario Primera'),
    (2, 'Segunda Sala', 'Magistrado Jorge Segunda', 'Carmen Secretaria Segunda'),
    (3, 'Tercera Sala', 'Magistrada Elena Tercera', 'Raúl Secretario Tercera'),
    (4, 'Cuarta Sala', 'Magistrado Pablo Cuarta', 'Inés Secretaria Cuarta'),
    (5, 'Sala Superior', 'Magistrada Sofía Superior', 'Tomás Secretario Superior');

INSERT INTO dbo."ListaAcuerdo2014" ("Expediente", "Actor", "Autoridad", "Acuerdo", "FechaAcuerdo", "FechaRegistro",
                                   "Sala", "Parte", "Notificado", "Autorizado_Web") VALUES
    ('101/2026/1ª-I', 'Juana Pérez López', 'Tesorería Municipal de Ejemplo', 'Se admite la demanda.', '2026-03-03', '2026-03-03', 1, 1, 'Lista', true),
    ('102/2026/1ª-II', 'Comercial del Golfo, S.A. de C.V.', 'Secretaría de Finanzas del Estado', 'Se tiene por contestada la demanda.', '2026-03-17', '2026-03-17', 1, 2, 'Lista', true),
    ('103/2026/1ª-I', 'Mario Gómez Ruiz', 'Dirección de Tránsito Municipal', 'Se cita a audiencia.', '2026-04-02', '2026-04-02', 1, 1, 'Lista', true),
    ('201/2026/2ª-I', 'Laura Díaz Soto', 'Tesorería Municipal de Ejemplo', 'Se admite la demanda.', '2026-03-10', '2026-03-10', 2, 1, 'Lista', true);

-- Published agreements of a first-sala case that has not been turned over for sentencing (the
-- sentencing desk's lookups fall back to them).
INSERT INTO dbo."ListaAcuerdo2014" ("Expediente", "Actor", "Autoridad", "Acuerdo", "FechaAcuerdo", "FechaRegistro", "Sala", "Parte", "Notificado", "Autorizado_Web") VALUES
    ('907/2024/1a-I', 'Laura Lista Publicada', 'Tesorería Municipal', 'Se cierra la instrucción y se turna para sentencia.', '2024-11-04', '2024-11-04', 1, 1, 'Sí', true);

