-- The licence module's own user (Cedula/Logeo compares its password as stored, in plain text).

INSERT INTO dbo."tb_usuarios" ("Usuario", "Contrasena") VALUES
    ('cedulas', 'Reex2026');
