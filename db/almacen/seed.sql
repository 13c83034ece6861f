-- Articles of the warehouse: three with stock (entries, one partly taken out) and one whose only
-- entry has all gone out, so it has none.
INSERT INTO dbo."Partidas" ("id", "NoPartida", "Descripcion") VALUES
    (1, '21101', 'Materiales, útiles y equipos menores de oficina');

INSERT INTO dbo."Articulos" ("idArticulo", "codigoBarras", "descripcion", "marca", "presentacion", "unidadMedida", "idPartida") VALUES
    (1, '7501000000011', 'Hojas blancas tamaño carta', 'Papelera Ejemplo', 'Paquete de 500', 'Paquete', 1),
    (2, '7501000000028', 'Bolígrafo tinta azul', 'Escritura Ejemplo', 'Caja de 12', 'Caja', 1),
    (3, '7501000000035', 'Folder tamaño oficio', 'Papelera Ejemplo', 'Paquete de 100', 'Paquete', 1),
    (4, '7501000000042', 'Grapas estándar', 'Oficina Ejemplo', 'Caja de 5000', 'Caja', 1);

INSERT INTO dbo."Entrada" ("idEntrada", "folioEntrada", "fechaEntrada", "tipoEntrada", "factura", "entrego", "recibio") VALUES
    (1, 'E-2026-001', current_date - 60, 1, 'F-1001', 'Proveedor de Ejemplo', 'Almacén'),
    (2, 'E-2026-002', current_date - 30, 1, 'F-1002', 'Proveedor de Ejemplo', 'Almacén');

INSERT INTO dbo."DetalleEntrada" ("idDetalleEntrada", "idEntrada", "idArticulo", "cantidad", "precioUnitario", "inventariable") VALUES
    (1, 1, 1, 50, 95.5, false),
    (2, 1, 2, 20, 48, false),
    (3, 2, 3, 30, 120, false),
    (4, 2, 4, 10, 35, false);

INSERT INTO dbo."Salida" ("idSalida", "folio", "fechaSalida", "destino", "autorizo", "entrego", "recibe") VALUES
    (1, 'S-2026-001', current_date - 20, 'Primera Sala', 'Administración', 'Almacén', 'Primera Sala');

INSERT INTO dbo."DetalleSalida" ("idDetalleSalida", "idSalida", "idArticulo", "cantidad", "idEntrada") VALUES
    (1, 1, 1, 5, 1),
    (2, 1, 4, 10, 2);
