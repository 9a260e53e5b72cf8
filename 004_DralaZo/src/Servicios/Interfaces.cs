using System.Data;
using System.Threading.Tasks;

namespace DralaZo.Servicios
{
    /// <summary>
    /// Datos de la sesión de trabajo (usuario, empresa, oficina, caja) que reciben los
    /// formularios. SessionContext los lee de ErpInfoSistema.
    /// </summary>
    public interface ISessionContext
    {
        int SessionId { get; }
        int EmpresaId { get; }
        int OficinaId { get; }
        int EmpleadoId { get; }
        int ClienteId { get; set; }
        string NombreUsuario { get; }
        string NombreEmpresa { get; }
        string NombreOficina { get; }
        DateTime FechaTrabajo { get; }
        bool RequiereCierreOperaciones { get; }
        bool RequiereCajaAbierta { get; }
        bool RequiereConvertirADolares { get; }
        DataTable Modulos { get; }
        DataTable Menu { get; }
        int CajaId { get; }
        bool TieneCajaAbierta { get; }
        int AperturaCajaNo { get; }
        DateTime? FechaCajaAbierta { get; }
        string DireccionOficina { get; }
        string TelefonosOficina { get; }
        string EmailOficina { get; }
        string RncEmpresa { get; }
        bool EsSuperAdministrador { get; }
        Image LogoEmpresa { get; }
    }

    /// <summary>
    /// Vista previa de un reporte RDLC sobre una tabla de datos (WinFormsReportService).
    /// </summary>
    public interface IReportService
    {
        void ImprimirPreviewRDLC(string nombreReporte, string pathReporte, string tituloReporte, string montoLetras, DataTable dtVistaData);
    }

    /// <summary>
    /// Exportación de datos a TXT y Excel (ExportService).
    /// </summary>
    public interface IExportService
    {
        Task ExportToTxtAsync(DataGridView grid, string tablaVista, string folderPath);

        Task ExportToExcelAsync(DataTable data, DataGridView grid, string titulo, string fileFullPath);

        Task ExportToExcelCleanAsync(DataTable data, string titulo, string fileFullPath);

        void ExportarNominaAprobadaAExcel(string pathFile, string rncEmpresa, string cuentaBancoEmpresa, DataTable dtData);
    }
}
