-- The training events that the sign-up screens name: 1 Justicia Abierta (RegistroJusticiaAbierta),
-- 2 Mes del Testamento (RegistroTestamento).
INSERT INTO dbo."Eventos" ("Id", "Nombre", "FechaInicio", "FechaFinal", "HoraInicio", "Lugar") VALUES
    (1, 'Jornada de Justicia Abierta', '2026-09-21', '2026-09-25', '10:00', 'Auditorio del Tribunal'),
    (2, 'Mes del Testamento', '2026-09-01', '2026-09-30', '09:00', 'Sala de capacitación');

SELECT setval(pg_get_serial_sequence('dbo."Eventos"', 'Id'), 2);
