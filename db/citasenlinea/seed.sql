-- The day's appointment slots, the places where a case file may be, and one request for an
-- appointment as the citizens' site leaves it (no date, slot or location yet).

INSERT INTO dbo."HorarioExpediente" ("Hora") VALUES
    ('09:00'),
    ('10:00'),
    ('11:00'),
    ('12:00'),
    ('13:00');

INSERT INTO dbo."Ubicacion" ("Lugar", "Descripcion", "Activo", "FechaAlta", "IdUsuarioAlta") VALUES
    ('Secretaría de la sala', 'El expediente está en la secretaría de acuerdos de su sala', true, now(), 3),
    ('Archivo', 'El expediente está en el archivo', true, now(), 3),
    ('Sala Superior', 'El expediente está en la Sala Superior', true, now(), 3);

INSERT INTO dbo."CitasExpediente" ("Nombre", "Correo", "NumExpediente", "idSala", "Observaciones", "FechaAlta") VALUES
    ('Carla Ciudadana Ejemplo', 'carla.ciudadana@correo.example', '125/2025/1ª-I', 1,
     'Soy la parte actora del expediente', now());
