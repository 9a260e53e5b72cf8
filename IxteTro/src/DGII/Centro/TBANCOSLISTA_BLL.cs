/*
 * Holds the fixed catalog of e-CF permissions and the DTO used to edit them per role. The catalog
 * list is built once when the class initializes, using Crear, and is then indexed by code without
 * regard to case. ObtenerPorCodigo trims the code it is given and looks it up in that index. The
 * role DTO keeps both the loaded and the current grant so pending edits can be detected. The codes
 * checked by the monitoring service, ECF_DOCUMENTOS_CONSULTAR and ECF_REINTENTOS_EJECUTAR, are
 * both entries here.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro.DGII.Centro
{
    /// <summary>
    /// Catálogo central de permisos e-CF.
    /// </summary>
    public sealed class DefinicionPermisoECF
    {
        public string Codigo { get; set; } = string.Empty;
        public string Categoria { get; set; } = string.Empty;
        public string Nombre { get; set; } = string.Empty;
        public string Descripcion { get; set; } = string.Empty;
        /// <summary>
        /// Null only for ECF_CENTRO_VER. Every other catalog entry names ECF_CENTRO_VER as its
        /// parent.
        /// </summary>
        public string PermisoPadre { get; set; }
        /// <summary>
        /// Catalog entries use steps of 10, from 10 to 120, which leaves room to insert entries
        /// between existing ones.
        /// </summary>
        public int Orden { get; set; }
        /// <summary>
        /// Five of the twelve entries are marked sensitive: parameter editing, certificate
        /// administration, environment change, certification management and retries.
        /// </summary>
        public bool EsSensible { get; set; }
    }

    /// <summary>
    /// Permiso e-CF enriquecido con estado del rol (para administración de roles).
    /// </summary>
    public sealed class PermisoECFRolDTO
    {
        public string PermisoCodigo { get; set; } = string.Empty;
        public string Categoria { get; set; } = string.Empty;
        public string Nombre { get; set; } = string.Empty;
        public string Descripcion { get; set; } = string.Empty;
        public string PermisoPadre { get; set; }
        public int Orden { get; set; }
        public bool EsSensible { get; set; }
        public bool Permitido { get; set; }
        /// <summary>
        /// The grant as originally loaded. It is compared with Permitido to detect an unsaved
        /// change.
        /// </summary>
        public bool PermitidoOriginal { get; set; }

        /// <summary>
        /// True only while the current grant differs from the loaded one. Setting Permitido back to
        /// its original value clears the flag.
        /// </summary>
        public bool TieneCambios => Permitido != PermitidoOriginal;
    }

    /// <summary>
    /// Catálogo estático de permisos e-CF.
    /// </summary>
    public static class FacturacionElectronicaPermisosCatalogo
    {
        /// <summary>
        /// Static initializers run in textual order, so this list must stay above _porCodigo, which
        /// is built from it. Each entry's parent code must also be a code in this list.
        /// </summary>
        private static readonly IReadOnlyList<DefinicionPermisoECF> _catalogo = new List<DefinicionPermisoECF>
        {
            Crear("ECF_CENTRO_VER", "GENERAL", "Visualizar Centro de Facturación Electrónica", "Permite abrir el Centro de Facturación Electrónica en modo consulta.", null, 10, false),
            Crear("ECF_CHECKLIST_VER", "DIAGNOSTICO", "Consultar checklist de preparación", "Permite consultar y recalcular el checklist dinámico de preparación técnica.", "ECF_CENTRO_VER", 20, false),
            Crear("ECF_PARAMETROS_EDITAR", "CONFIGURACION", "Modificar parámetros de e-CF", "Permite modificar parámetros operativos, timeouts, reintentos y contingencia de la empresa.", "ECF_CENTRO_VER", 30, true),
            Crear("ECF_CERTIFICADO_ADMIN", "CERTIFICADO", "Administrar certificado digital", "Permite actualizar metadatos, umbrales de alerta y gestionar el certificado en JCSOFTERPWeb.", "ECF_CENTRO_VER", 40, true),
            Crear("ECF_AMBIENTE_CAMBIAR", "CONFIGURACION", "Cambiar ambiente DGII (DEV/CERT/PROD)", "Permite cambiar el ambiente operativo DGII con confirmación crítica.", "ECF_CENTRO_VER", 50, true),
            Crear("ECF_DIAGNOSTICO_EJECUTAR", "CONEXION", "Ejecutar diagnósticos de conexión DGII", "Permite ejecutar pruebas no destructivas de red, autenticación y respuesta en JCSOFTERPWeb.", "ECF_CENTRO_VER", 60, false),
            Crear("ECF_CERTIFICACION_GESTIONAR", "CERTIFICACION", "Gestionar etapas de certificación y manuales", "Permite actualizar etapas de certificación DGII y confirmar validaciones manuales con evidencia.", "ECF_CENTRO_VER", 70, true),
            Crear("ECF_SETS_PRUEBAS_GESTIONAR", "PRUEBAS", "Gestionar sets de pruebas DGII", "Permite cargar sets Excel DGII y ejecutar pruebas e-CF / ACECF en certificación.", "ECF_CENTRO_VER", 80, false),
            Crear("ECF_SIMULACION_EJECUTAR", "PRUEBAS", "Ejecutar simulación Paso 4", "Permite generar operaciones comerciales y ejecutar simulación Paso 4 en certificación.", "ECF_CENTRO_VER", 90, false),
            Crear("ECF_DOCUMENTOS_CONSULTAR", "MONITOREO", "Consultar comprobantes electrónicos", "Permite consultar comprobantes e-CF, TrackIds, XML, PDFs y códigos QR.", "ECF_CENTRO_VER", 100, false),
            Crear("ECF_REINTENTOS_EJECUTAR", "MONITOREO", "Ejecutar reintentos y consultar TrackId", "Permite reintentar envíos recuperables (pendientes/contingencia) y actualizar TrackIds.", "ECF_CENTRO_VER", 110, true),
            Crear("ECF_AUDITORIA_CONSULTAR", "AUDITORIA", "Consultar historial y auditoría e-CF", "Permite consultar el historial de cambios, pruebas, verificaciones y auditoría e-CF.", "ECF_CENTRO_VER", 120, false)
        };

        /// <summary>
        /// ToDictionary throws during type initialization if two entries share a code, even one
        /// differing only in case. That would make every member of the class unusable.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, DefinicionPermisoECF> _porCodigo =
            _catalogo.ToDictionary(p => p.Codigo, StringComparer.OrdinalIgnoreCase);

        private static DefinicionPermisoECF Crear(
            string codigo,
            string categoria,
            string nombre,
            string descripcion,
            string padre,
            int orden,
            bool esSensible)
        {
            return new DefinicionPermisoECF
            {
                Codigo = codigo,
                Categoria = categoria,
                Nombre = nombre,
                Descripcion = descripcion,
                PermisoPadre = padre,
                Orden = orden,
                EsSensible = esSensible
            };
        }

        /// <summary>
        /// Callers get the shared definition objects themselves, and these have public setters, so
        /// changing a returned item changes it for every caller.
        /// </summary>
        public static IReadOnlyList<DefinicionPermisoECF> Catalogo => _catalogo;

        public static DefinicionPermisoECF ObtenerPorCodigo(string codigo)
        {
            // Null, empty or blank codes, as well as unknown codes, return null instead of
            // throwing. Surrounding spaces and letter case are ignored, so " ecf_centro_ver "
            // finds ECF_CENTRO_VER.
            if (string.IsNullOrWhiteSpace(codigo)) return null;
            return _porCodigo.TryGetValue(codigo.Trim(), out var def) ? def : null;
        }
    }
}
