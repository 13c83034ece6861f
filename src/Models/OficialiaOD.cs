namespace Reexpediciones.Models
{
    using System;
    using System.Data;

    /// <summary>
    /// Conjunto de datos tipado de Oficialía para los reportes: la tabla QRCode lleva en su columna
    /// Image la imagen del código QR que se agrega al acuse como fuente de datos DsQR.
    /// </summary>
    public partial class OficialiaOD : DataSet
    {
        public OficialiaOD()
        {
            this.DataSetName = "OficialiaOD";
            this.QRCode = new QRCodeDataTable();
            this.Tables.Add(this.QRCode);
        }

        public QRCodeDataTable QRCode { get; private set; }

        public partial class QRCodeDataTable : DataTable
        {
            public QRCodeDataTable()
                : base("QRCode")
            {
                this.Columns.Add("Image", typeof(byte[]));
            }

            public QRCodeRow NewQRCodeRow()
            {
                return (QRCodeRow)this.NewRow();
            }

            public void AddQRCodeRow(QRCodeRow row)
            {
                this.Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new QRCodeDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(QRCodeRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new QRCodeRow(builder);
            }
        }

        public partial class QRCodeRow : DataRow
        {
            internal QRCodeRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public byte[] Image
            {
                get { return (byte[])this["Image"]; }
                set { this["Image"] = value; }
            }
        }
    }
}
