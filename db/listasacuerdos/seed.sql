-- Published agreements of a first-sala case that has not been turned over for sentencing (the
-- sentencing desk's lookups fall back to them).
INSERT INTO dbo."ListaAcuerdo2014" ("Expediente", "Actor", "Autoridad", "Acuerdo", "FechaAcuerdo", "FechaRegistro", "Sala", "Parte", "Notificado", "Autorizado_Web") VALUES
    ('907/2024/1a-I', 'Laura Lista Publicada', 'Tesorería Municipal', 'Se cierra la instrucción y se turna para sentencia.', '2024-11-04', '2024-11-04', 1, 1, 'Sí', true);

