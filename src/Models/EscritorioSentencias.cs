namespace Reexpediciones.Models
{
    using System;

    // Columnas de las listas e indicadores del escritorio de sentencias (CedulaController): las
    // listas generales tienen las columnas de las de sala, y cada familia comparte las suyas.
    public partial class csp_ListaPrimera_Ins_new_Result : csp_ListaPrimeraIns_area_new_Result2 { }
    public partial class csp_ListaSegundaIns_general_Result : csp_ListaSegunda_Ins_area_new_Result { }
    public partial class csp_ListaSegundaIns_general_pendientes_new_Result : csp_ListaSegunda_Ins_area_new_Result { }
    public partial class csp_ListaSegundaIns_general_cerrados_new_Result : csp_ListaSegunda_Ins_area_new_Result { }

    public partial class csp_ListaAmparos_Ins_new_Result
    {
        /// <summary>
        /// Base for the sala, pending and resolved amparo lists. A property added here must come
        /// back from every procedure mapped to these types, or materialisation fails.
        /// </summary>
        public int id { get; set; }
        public long idNumExpediente { get; set; }
        public string NumExpediente { get; set; }
        public string TOCA { get; set; }
        public string Cuaderno_Amparo { get; set; }
        public string Actor { get; set; }
        public string Acto_Impugnado { get; set; }
        public long id_Sala { get; set; }
        public string Area { get; set; }
        public Nullable<long> id_Proyectista { get; set; }
        public string Proyectista { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so a NULL from the procedure throws when the row is read.
        /// Fecha_Sentencia may be NULL.
        /// </summary>
        public System.DateTime Fecha_Notificacion { get; set; }
        public System.DateTime Fecha_Termino { get; set; }
        public Nullable<System.DateTime> Fecha_Sentencia { get; set; }
        public int idOrgano { get; set; }
        public string Sentencia_Amparo { get; set; }
    }
    public partial class csp_ListaAmparos_Ins_sala_new_Result : csp_ListaAmparos_Ins_new_Result { }
    public partial class csp_ListaAmparos_general_pend_new_Result : csp_ListaAmparos_Ins_new_Result { }
    public partial class csp_ListaAmparos_general_res_new_Result : csp_ListaAmparos_Ins_new_Result { }

    public partial class csp_Indicadores_general_Result
    {
        /// <summary>
        /// Shared by the general, area and amparo indicator results. Counts are int, so every
        /// procedure must return a non-null value for each.
        /// </summary>
        public long id { get; set; }
        public string Nombre { get; set; }
        public int Turnados { get; set; }
        public int Resueltos { get; set; }
        public int Pendientes { get; set; }
        public int Impugnados { get; set; }
        public int SegundaInstancia { get; set; }
        public int Amparos { get; set; }
    }
    public partial class csp_Indicadores_proy_area_Result : csp_Indicadores_general_Result { }
    public partial class csp_Indicadores_proy_am_Result : csp_Indicadores_general_Result { }
}
