using System.Data;
using System.Threading.Tasks;

namespace DralaZo.Servicios
{
    /// <summary>
    /// Datos de la sesión de trabajo (usuario, empresa, oficina, menú) que reciben los
    /// formularios. SessionContext los lee de ErpInfoSistema.
    /// </summary>
    public interface ISessionContext
    {
        int EmpresaId { get; }
        int OficinaId { get; }
        string NombreUsuario { get; }
        DataTable Menu { get; }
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
    }
}
