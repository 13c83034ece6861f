-- Purchasing staff who log in to the supplier registry (Reexpedicion/Logeo compares the password as
-- stored): rec_materiales is the one Logeo answers with "1", any other user gets "2".
INSERT INTO dbo."Usuarios_Proveedores" ("usuario", "contrasena") VALUES
    ('rec_materiales', 'Reex2026'),
    ('adquisiciones', 'Reex2026');
