/*
 * Fixed, in-memory catalog of the invoice discount permissions, built once when the type is first
 * used. A case-insensitive index by code is built alongside it. Callers read the whole list
 * through Catalogo or fetch one entry by code; unknown or blank codes give null instead of
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxteTro.Descuentos
{
    /// <summary>
    /// Catálogo oficial de permisos de descuentos de factura.
    /// </summary>
    public static class FacturaDescuentoPermisosCatalogo
    {
        /// <summary>
        /// Nine entries with Orden from 10 to 90 in steps of 10. DESC_MODIFICAR and DESC_ELIMINAR
        /// name DESC_APLICAR as parent; every other entry has no parent.
        /// </summary>
        private static readonly IReadOnlyList<DefinicionPermisoDescuento> _catalogo = new List<DefinicionPermisoDescuento>
        {
            Crear("DESC_APLICAR",           "OPERACION",    "Aplicar descuentos individuales",
                "Permite aplicar descuentos porcentuales o por monto fijo a líneas de productos o servicios.", null, 10, false),
            Crear("DESC_MODIFICAR",         "OPERACION",    "Modificar descuentos existentes",
                "Permite cambiar el tipo, porcentaje o monto de un descuento ya aplicado.", "DESC_APLICAR", 20, false),
            Crear("DESC_ELIMINAR",          "OPERACION",    "Eliminar descuentos aplicados",
                "Permite eliminar un descuento aplicado y restaurar el precio original de la línea.", "DESC_APLICAR", 30, false),
            Crear("DESC_VER_PRECIO_MINIMO", "VISIBILIDAD",  "Visualizar precio mínimo autorizado",
                "Permite ver el precio mínimo de venta en el modal de descuentos y edición de ítem.", null, 40, true),
            Crear("DESC_VER_MAXIMO",        "VISIBILIDAD",  "Visualizar descuento máximo permitido",
                "Permite ver el monto y porcentaje máximo disponible según precio mínimo.", null, 50, true),
            Crear("DESC_GENERAL_APLICAR",   "OPERACION",    "Aplicar descuentos generales",
                "Permite aplicar descuentos globales sobre el subtotal de la factura respetando mínimos.", null, 60, true),
            Crear("DESC_HISTORIAL_VER",     "AUDITORIA",    "Consultar historial de descuentos",
                "Permite consultar la auditoría de descuentos aplicados, modificados, eliminados y rechazados.", null, 70, false),
            Crear("DESC_AUTORIZAR",         "SUPERVISION",  "Autorizar descuentos sobre límite de usuario",
                "Permite autorizar descuentos que superan el tope del rol del cajero sin violar el precio mínimo.", null, 80, true),
            Crear("DESC_REPORTES_VER",      "REPORTES",     "Consultar reportes e indicadores de descuentos",
                "Permite visualizar reportes gerenciales de descuentos, rentabilidad y ventas al mínimo.", null, 90, false)
        };

        /// <summary>
        /// Static initializers run in textual order, so this must stay below _catalogo.
        /// ToDictionary throws on a duplicate key, so two codes that differ only in letter case
        /// would make the type fail to initialise.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, DefinicionPermisoDescuento> _porCodigo =
            _catalogo.ToDictionary(p => p.Codigo, p => p, StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Returns the same list instance every time, exposed through a read-only interface.
        /// </summary>
        public static IReadOnlyList<DefinicionPermisoDescuento> Catalogo => _catalogo;

        /// <summary>
        /// Blank or null input returns null. Otherwise the code is trimmed and matched ignoring
        /// case, so " desc_aplicar " finds DESC_APLICAR. A code not in the catalog also returns
        /// null.
        /// </summary>
        public static DefinicionPermisoDescuento? ObtenerPorCodigo(string codigo)
        {
            if (string.IsNullOrWhiteSpace(codigo))
                return null;

            return _porCodigo.TryGetValue(codigo.Trim(), out var permiso) ? permiso : null;
        }

        /// <summary>
        /// Arguments are positional, so swapping nombre and descripcion, or orden and esSensible,
        /// would compile only when the types match and would silently misfile the entry.
        /// </summary>
        private static DefinicionPermisoDescuento Crear(
            string codigo,
            string categoria,
            string nombre,
            string descripcion,
            string? padre,
            int orden,
            bool esSensible)
        {
            return new DefinicionPermisoDescuento
            {
                Codigo         = codigo,
                Categoria      = categoria,
                Nombre         = nombre,
                Descripcion    = descripcion,
                PermisoPadre   = padre,
                Orden          = orden,
                EsSensible     = esSensible
            };
        }
    }
}
