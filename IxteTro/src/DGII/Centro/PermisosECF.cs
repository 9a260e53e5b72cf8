/*
 * Permission code strings for the electronic receipts center, one per action from viewing to
 * auditing. Being const, each value is copied into compiled callers, so changing one requires
 * rebuilding them.
 */
namespace IxteTro.DGII.Centro;

/// <summary>Códigos de permiso del centro de comprobantes electrónicos.</summary>
public static class PermisosECF
{
    public const string CentroVer = "ECF_CENTRO_VER";
    public const string ChecklistVer = "ECF_CHECKLIST_VER";
    public const string ParametrosEditar = "ECF_PARAMETROS_EDITAR";
    public const string CertificadoAdmin = "ECF_CERTIFICADO_ADMIN";
    public const string AmbienteCambiar = "ECF_AMBIENTE_CAMBIAR";
    public const string DiagnosticoEjecutar = "ECF_DIAGNOSTICO_EJECUTAR";
    public const string CertificacionGestionar = "ECF_CERTIFICACION_GESTIONAR";
    public const string SetsPruebasGestionar = "ECF_SETS_PRUEBAS_GESTIONAR";
    public const string SimulacionEjecutar = "ECF_SIMULACION_EJECUTAR";
    public const string DocumentosConsultar = "ECF_DOCUMENTOS_CONSULTAR";
    public const string ReintentosEjecutar = "ECF_REINTENTOS_EJECUTAR";
    public const string AuditoriaConsultar = "ECF_AUDITORIA_CONSULTAR";
}
