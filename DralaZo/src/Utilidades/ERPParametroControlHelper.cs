/*
 * Holds a fixed, case-insensitive catalog of configuration parameters, each with a module code,
 * title, description, user instruction and default display text; the static constructor fills it
 * once and the class only reads it afterwards. FormatearMensaje turns an operational message into
 * a blocking-dialog text by appending a [NOTA_PARAMETRO: NAME] tag, a sentence naming the
 * parameter and an instruction, which comes from the catalog unless the caller supplies one.
 * ExtraerParametro reverses this: it splits such text back into the plain message, the parameter
 * name and the explanatory note. When no tag is present it tries, in order, the naming sentence, a
 * catalog name, DGII network-failure markers and DGII credential markers. The Mensaje* helpers
 * build fixed operational texts and pass them through FormatearMensaje with a chosen catalog key.
 */
using System;
using System.Collections.Generic;

namespace DralaZo.Utilidades
{
    /// <summary>
    /// Módulo de experiencia de usuario (UX) para restricciones operativas controladas por parámetros en VelreFen ERP Desktop.
    /// Adapta los diálogos bloqueantes, bloques del sistema y mensajes de validación en lenguaje operativo y amigable,
    /// indicando al usuario que el comportamiento está regido por un parámetro gubernamental del sistema,
    /// y recomendando de forma opcional que contacte a su administrador en caso de requerirlo.
    /// </summary>
    public static class ERPParametroControlHelper
    {
        /// <summary>
        /// Maps each parameter name to its ParametroInfo. It is built with
        /// StringComparer.OrdinalIgnoreCase, so "valIDar_rnc" and "VALIDAR_RNC" find the same entry
        /// even without the uppercasing that ObtenerInfo applies. It is filled only during type
        /// initialization, which the runtime runs once before the first member of the class is
        /// used.
        /// </summary>
        private static readonly Dictionary<string, ParametroInfo> CatalogoParametros;

        /// <summary>
        /// The dictionary must exist before any Registrar call writes to it; with the two steps
        /// reversed, the first registration would hit a null field inside the type initializer.
        /// </summary>
        static ERPParametroControlHelper()
        {
            // Ordinal comparison is culture-independent, so no culture-specific casing rule can
            // make two different names collide or keep two equal names apart.
            CatalogoParametros = new Dictionary<string, ParametroInfo>(StringComparer.OrdinalIgnoreCase);
            // If any registration throws here, type initialization fails and every later use of
            // the class throws TypeInitializationException.
            RegistrarParametrosCore();
        }

        /// <summary>
        /// Adds or replaces one catalog entry; defVal is descriptive text shown with the entry,
        /// nothing in this class parses it, and when omitted it is "0".
        /// </summary>
        private static void Registrar(string variable, string modulo, string titulo, string descripcion, string instruccion, string defVal = "0")
        {
            // Keys are stored trimmed and in invariant uppercase, the same normalization
            // ObtenerInfo applies before lookup; for example " validar_rnc " becomes
            // "VALIDAR_RNC". A null name would throw on Trim.
            string normalized = variable.Trim().ToUpperInvariant();
            // The normalized name, not the raw argument, is passed as the first constructor
            // argument, and the single instance created here is shared by both keys below.
            var info = new ParametroInfo(normalized, modulo, titulo, descripcion, instruccion, defVal);
            // Indexer assignment rather than Add, so registering a name a second time overwrites
            // the earlier texts instead of throwing ArgumentException.
            CatalogoParametros[normalized] = info;
            // The raw name differs from its normalized form only if it has surrounding whitespace
            // or lowercase letters.
            if (variable != normalized)
            {
                // Because the dictionary already ignores case, this second key is a distinct entry
                // only when the raw name carries leading or trailing whitespace; for example "X "
                // would be stored as both "X" and "X ", and ObtenerTodos would then yield that
                // ParametroInfo twice.
                CatalogoParametros[variable.ToUpperInvariant()] = info;
            }
        }

        /// <summary>
        /// Registers every catalog entry in one pass. The banner comments group the calls, but the
        /// module code passed as second argument is what each entry actually carries; for example,
        /// the three COBRO_ entries are filed under COBROS inside the cash-desk group. The
        /// instruction texts here are what FormatearMensaje shows when a caller passes none, and
        /// the names are what ExtraerParametro's substring scan searches for.
        /// </summary>
        private static void RegistrarParametrosCore()
        {
            // ── MÓDULO: ERP_Facturacion / ERP_POS ────────────────────────────────────────
            Registrar("PERMITIR_VENTAS_SIN_EXISTENCIA", "FACTURAS",
                "Permitir ventas de artículos sin existencia en inventario",
                "Determina si el sistema autoriza agregar o procesar productos con inventario cero o negativo.",
                "Si su modelo operativo requiere autorizar ventas en negativo o bajo pedido pendiente de recepción, contacte a su administrador del sistema para habilitar este permiso o registre la entrada de mercancía en inventario.",
                "0 (Bloqueado)");

            // This key is separate from PERMITIR_VENTAS_SIN_EXISTENCIA above;
            // MensajeVentasSinExistencia tags its text with that other key, not with this one.
            Registrar("FACTURA_PERMITE_VENTAS_NEGATIVAS", "FACTURAS",
                "Permitir saldos negativos en facturación general",
                "Regula si la pantalla de facturación permite finalizar transacciones que generen existencias en negativo.",
                "Para operar con inventario en negativo, solicite la habilitación de esta directiva a su administrador del sistema.",
                "0 (Bloqueado)");

            // MensajeAutorizacionModificacion tags its text with this key, so its dialog ends with
            // this entry's instruction.
            Registrar("REQUERIR_AUTORIZACION_MODIFICACION_FACTURA", "FACTURAS",
                "Requerir autorización de supervisor para modificar facturas",
                "Exige un token de seguridad u OTP de supervisor para permitir editar o alterar una factura ya emitida.",
                "Solicite el código de aprobación temporal a su supervisor o administrador de turno para desbloquear la modificación del documento.",
                "0 (Deshabilitado)");

            Registrar("AUTORIZACION_MODIFICACION_PERMITIR_MISMO_USUARIO", "FACTURAS",
                "Permitir auto-aprobación al usuario emisor de la factura",
                "Control de segregación de funciones: impide que el cajero o vendedor autorice la modificación de su propia factura.",
                "Por norma de auditoría interna, la modificación debe ser autorizada por un usuario supervisor distinto al emisor.",
                "0 (Segregación estricta)");

            // The default "3" here and the "30 min" below are plain descriptive strings; no code
            // in this class converts them to numbers.
            Registrar("AUTORIZACION_MODIFICACION_FACTURA_MAX_INTENTOS", "FACTURAS",
                "Límite máximo de intentos para autorización de modificación",
                "Número de intentos permitidos antes de suspender el proceso de autorización de modificación.",
                "Si superó el límite permitido de intentos, solicite al administrador la generación de un nuevo código.",
                "3");

            Registrar("AUTORIZACION_MODIFICACION_FACTURA_VIGENCIA_MINUTOS", "FACTURAS",
                "Vigencia en minutos del token de autorización de factura",
                "Tiempo límite para utilizar el código de modificación antes de que expire.",
                "El código ha expirado por tiempo de vigencia. Solicite un nuevo código a su supervisor.",
                "30 min");

            Registrar("MODIFICAR_FACTURADA_CERRADA", "FACTURAS",
                "Permitir modificar facturas con turno de caja cerrado",
                "Prohíbe alterar documentos asociados a una sesión o turno de caja que ya fue liquidado o cerrado.",
                "Para gestionar ajustes sobre facturas con caja cerrada, contacte a su administrador del sistema o al departamento contable.",
                "0 (Bloqueado)");

            // MensajeDevolucionesHoraLimite tags its text with this key; the hour count shown in
            // that message comes from the caller, not from this default.
            Registrar("HORA_LIMITE_DEVOLUCION", "FACTURAS",
                "Tiempo límite en horas para procesar devoluciones de venta",
                "Establece el número máximo de horas transcurridas desde la emisión de la factura para aceptar devoluciones.",
                "Si la solicitud de devolución excede el plazo regular, solicite una autorización excepcional a la gerencia o contacte a su administrador.",
                "0 (Sin límite)");

            Registrar("PERMITE_APLICAR_DESCUENTO", "FACTURAS",
                "Habilitar descuentos manuales en facturación",
                "Permite u oculta el campo de porcentaje de descuento en las líneas de factura.",
                "Para aplicar descuentos especiales sobre esta transacción, solicite la activación del permiso o directiva a su administrador.",
                "0 (Deshabilitado)");

            Registrar("FACTURA_PERMITIR_DESCUENTO_PRODUCTO", "FACTURAS",
                "Habilitar descuentos individuales por producto",
                "Controla si se permite aplicar descuentos individuales sobre líneas de productos físicos en facturación y POS.",
                "Active 'FACTURA_PERMITIR_DESCUENTO_PRODUCTO' en Parámetros del Sistema para habilitar descuentos individuales en productos (siempre respetando el precio mínimo).",
                "1 (Habilitado)");

            Registrar("FACTURA_PERMITIR_DESCUENTO_SERVICIO", "FACTURAS",
                "Habilitar descuentos individuales por servicio",
                "Controla si se permite aplicar descuentos individuales sobre líneas de servicios en facturación y POS.",
                "Active 'FACTURA_PERMITIR_DESCUENTO_SERVICIO' en Parámetros del Sistema para habilitar descuentos individuales en servicios (siempre respetando el precio mínimo).",
                "1 (Habilitado)");

            Registrar("FACTURA_DESCUENTO_REQUIERE_MOTIVO", "FACTURAS",
                "Solicitar motivo obligatorio al aplicar descuentos",
                "Exige que el usuario documente la justificación comercial al aplicar o modificar cualquier descuento individual.",
                "Indique el motivo del descuento en la ventana de descuentos o configure 'FACTURA_DESCUENTO_REQUIERE_MOTIVO' en Parámetros del Sistema.",
                "0 (Opcional)");

            Registrar("FACTURA_DESCUENTO_PERMITIR_PORCENTAJE", "FACTURAS",
                "Permitir descuentos individuales por porcentaje (%)",
                "Habilita la captura de descuentos individuales expresados como porcentaje del precio de venta.",
                "Configure 'FACTURA_DESCUENTO_PERMITIR_PORCENTAJE' en Parámetros del Sistema para habilitar o restringir el modo porcentual.",
                "1 (Habilitado)");

            Registrar("FACTURA_DESCUENTO_PERMITIR_MONTO", "FACTURAS",
                "Permitir descuentos individuales por monto fijo ($)",
                "Habilita la captura de descuentos individuales por monto fijo unitario.",
                "Configure 'FACTURA_DESCUENTO_PERMITIR_MONTO' en Parámetros del Sistema para habilitar o restringir el modo por monto fijo.",
                "1 (Habilitado)");

            // The permission name DESC_VER_MAXIMO appears only inside the text; this class
            // performs no permission check.
            Registrar("FACTURA_DESCUENTO_MOSTRAR_MAXIMO", "FACTURAS",
                "Mostrar descuento máximo disponible a usuarios autorizados",
                "Permite mostrar el porcentaje y monto máximo de descuento disponible en el modal a usuarios que posean el permiso RBAC DESC_VER_MAXIMO.",
                "Configure 'FACTURA_DESCUENTO_MOSTRAR_MAXIMO' y asigne el permiso RBAC DESC_VER_MAXIMO al rol correspondiente.",
                "0 (Oculto)");

            Registrar("FACTURA_DESCUENTO_IMPRIMIR_DETALLE", "FACTURAS",
                "Imprimir detalle de descuentos individuales en facturas y tickets",
                "Muestra precio original, descuento aplicado, precio final y ahorro total del cliente en tickets térmicos, matriciales y PDF.",
                "Configure 'FACTURA_DESCUENTO_IMPRIMIR_DETALLE' en Parámetros del Sistema para controlar la visualización del desglose de descuentos en impresiones.",
                "1 (Mostrar detalle)");

            Registrar("FACTURA_DESCUENTO_REQUIERE_AUTORIZACION", "FACTURAS",
                "Requerir autorización de supervisor al superar límite del rol",
                "Activa el flujo de aprobación por supervisor cuando un usuario solicita un descuento superior a su límite de rol (sin superar nunca el precio mínimo del producto).",
                "Solicite la autorización de un supervisor con permiso DESC_AUTORIZAR o ajuste el límite del rol en Roles y Permisos.",
                "0 (Bloqueo directo)");

            Registrar("AMORTIZA_FACTURA_AUTOMATICA", "FACTURAS",
                "Generar amortización automática en facturas a crédito",
                "Determina si el sistema genera automáticamente el calendario de cuotas y amortización al emitir facturas a crédito.",
                "Si requiere que las facturas a crédito generen su tabla de cuotas de manera automática o manual, configure el parámetro 'AMORTIZA_FACTURA_AUTOMATICA' en Parámetros del Sistema o consulte con su administrador.",
                "0 (Manual)");

            Registrar("NO_REQUIERE_AMORTIZACION", "FACTURAS",
                "Facturas a crédito sin tabla obligatoria de amortización",
                "Permite asentar ventas a crédito comercial corriente (cuentas por cobrar abiertas) sin exigir una tabla de cuotas de amortización.",
                "Si la política comercial de su empresa requiere que todas las ventas a crédito generen cuotas de amortización obligatorias, ajuste 'NO_REQUIERE_AMORTIZACION' en Parámetros del Sistema o consulte a su administrador.",
                "1 (Permitido)");

            Registrar("NOTA_CREDITO_POR_ENTIDAD", "FACTURAS",
                "Restricción de notas de crédito por entidad / cliente emisor",
                "Control fiscal y contable que exige que una nota de crédito solo pueda aplicarse a facturas emitidas a la misma entidad jurídica o cliente (RNC/Cédula).",
                "La nota de crédito solo puede aplicarse a facturas del mismo cliente emisor. Para cambiar esta política de control, configure 'NOTA_CREDITO_POR_ENTIDAD' o contacte a su administrador.",
                "1 (Estricto)");

            Registrar("FACTURA_TIPO_MATRICIAL", "FACTURAS",
                "Formato de impresión para impresoras matriciales",
                "Habilita el formato de impresión optimizado para papel continuo e impresoras matriciales de impacto.",
                "Para cambiar entre formato matricial, gráfico o ticket térmico, configure el parámetro 'FACTURA_TIPO_MATRICIAL' en Parámetros del Sistema o contacte al administrador de TI.",
                "0 (Gráfico)");

            Registrar("FACTURA_TIPO_TICKET", "FACTURAS",
                "Formato de impresión de facturas en rollo de ticket POS",
                "Determina si las facturas de venta se imprimen por defecto en formato de rollo térmico para punto de venta.",
                "Si requiere emitir tickets térmicos en lugar de facturas tamaño carta/media carta, configure el parámetro 'FACTURA_TIPO_TICKET' en Parámetros del Sistema o consulte a su administrador.",
                "1 (Ticket activo)");

            Registrar("FACTURA_IMPRIME_COMANDA_TICKET", "FACTURAS",
                "Imprimir comanda de despacho / cocina con ticket de factura",
                "Envía una copia de comanda a la impresora de despacho, almacén o cocina al registrar la venta de productos preparados o despachados.",
                "Si su operación requiere emitir comandas impresas hacia áreas de preparación o almacén, active 'FACTURA_IMPRIME_COMANDA_TICKET' o configure Comandas en Centro de Configuración de Impresiones.",
                "0 (Inactivo)");

            Registrar("FACTURA_IMP_COMANDA_NOMBRE", "FACTURAS",
                "Impresora predeterminada para comandas de pedido",
                "Define el dispositivo Windows destinado a recibir las comandas de preparación o despacho cuando está activa la emisión automática.",
                "Configure la impresora de comandas desde Opciones de Impresión de Caja -> Comandas.",
                "DEFAULT");

            Registrar("IMP_FACTURA_COPIAS", "FACTURAS",
                "Cantidad de copias predeterminadas para facturas",
                "Define el número de ejemplares impresos automáticamente al emitir facturas comerciales o POS.",
                "Ajuste las copias por documento desde el Centro de Configuración de Impresiones.",
                "1");

            Registrar("IMP_COMANDA_HABILITADA", "FACTURAS",
                "Habilitación centralizada de comandas de pedido",
                "Activa (1) o desactiva (0) la emisión de comandas de cocina, barra o despacho desde facturación.",
                "Active o desactive comandas desde Centro de Configuración de Impresiones -> Comandas.",
                "0 (Inactivo)");

            Registrar("IMP_COMANDA_COPIAS", "FACTURAS",
                "Copias predeterminadas de comandas",
                "Cantidad de copias emitidas por defecto al generar una comanda de pedido.",
                "Configure el número de copias en la pestaña Comandas del Centro de Configuración de Impresiones.",
                "1");

            Registrar("IMPRIME_TICKET_COPIA", "FACTURAS",
                "Imprimir copia duplicada de comprobantes y tickets",
                "Indica si la impresora de tickets debe emitir automáticamente un ejemplar adicional (copia cliente/archivo) tras imprimir el comprobante original.",
                "Para activar o desactivar la impresión automática de copias adicionales de tickets, configure el parámetro 'IMPRIME_TICKET_COPIA' en Parámetros del Sistema o consulte a su administrador.",
                "0 (Solo original)");

            Registrar("TIPO_FORM_FACTURA", "FACTURAS",
                "Tipo de interfaz de facturación predeterminada (Estándar / POS Touch)",
                "Selecciona el formulario de ventas predeterminado para el puesto de trabajo: facturación comercial estándar o pantalla táctil POS Touch.",
                "Para alternar entre la pantalla de facturación comercial convencional o la interfaz táctil POS Touch, ajuste 'TIPO_FORM_FACTURA' en Parámetros del Sistema o consulte a su administrador.",
                "1 (POS Touch / Estándar)");

            Registrar("USAR_CLIENTE_0", "FACTURAS",
                "Cargar cliente contado (Código 0) por defecto en nuevas ventas",
                "Asigna automáticamente el cliente genérico de contado (Código 0 / Consumidor Final) al inicializar una nueva venta en el sistema.",
                "Si requiere que las facturas se inicien automáticamente con el cliente de contado por omisión, configure 'USAR_CLIENTE_0' en Parámetros del Sistema.",
                "1 (Carga automática)");

            Registrar("DIAS_VENCE_COTIZACION", "FACTURAS",
                "Días de vigencia predeterminados para cotizaciones de venta",
                "Establece el número de días de validez comercial que el sistema asigna automáticamente a las cotizaciones emitidas.",
                "Para modificar el plazo de validez comercial de las cotizaciones antes de que expiren, ajuste el parámetro 'DIAS_VENCE_COTIZACION' en Parámetros del Sistema.",
                "15 días");

            Registrar("MUESTRA_VALORES_EN_DOC_CONDUCE", "FACTURAS",
                "Mostrar importes monetarios en conduces de despacho",
                "Determina si las notas de entrega o conduces de almacén reflejan los precios y totales de venta o únicamente cantidades físicas de mercancía.",
                "Por razones de seguridad en transporte y logística, puede ocultar los valores económicos de los conduces configurando 'MUESTRA_VALORES_EN_DOC_CONDUCE' en Parámetros del Sistema.",
                "0 (Ocultar precios)");

            // ── MÓDULO: ERP_POS / ERP_Facturacion (Cajas) ────────────────────────────────
            Registrar("REQUIERE_CAJA_ABIERTA", "CAJAS",
                "Exigir caja abierta activa para operaciones comerciales",
                "Impide facturar, registrar cobros o abonos sin una sesión de caja abierta asignada al usuario.",
                "Abra su turno de trabajo en el módulo de Cajas (Apertura de Caja) o contacte al administrador si su terminal no gestiona efectivo.",
                "1 (Requerido)");

            // The key is stored exactly as spelled here, and matching ignores only case, so a
            // lookup or message must use this same spelling to find the entry.
            Registrar("REQUERRIR_CAJA_DESGLOSE_PAGO", "CAJAS",
                "Exigir desglose de pago con caja abierta en facturación",
                "Determina si la pantalla de facturación exige que la caja esté abierta para procesar el cobro.",
                "Asegúrese de tener una caja abierta activa en la sucursal de trabajo antes de cobrar la factura.",
                "1 (Requerido)");

            // This name ends in an underscore, and the substring scan in ExtraerParametro matches
            // it inside any longer name that starts with it; for example, a message containing
            // CAJA_IMP_NOMBRE_01 is attributed to this entry.
            Registrar("CAJA_IMP_NOMBRE_", "CAJAS",
                "Nombre de impresora asignada a la estación de caja",
                "Nombre de la impresora física de tickets o recibos predeterminada para la estación o terminal de cobro.",
                "Si la terminal no imprime recibos o genera error de dispositivo, configure el nombre exacto de la impresora en 'CAJA_IMP_NOMBRE_' o contacte al soporte de TI.",
                "Generic / Text Only");

            Registrar("CAJA_METODO_IMPRIME", "CAJAS",
                "Método de impresión para comprobantes de caja y cobros",
                "Establece el protocolo de impresión para documentos de caja (impresión directa en texto crudo, controlador de Windows o visor gráfico).",
                "Para cambiar el modo de salida (controlador de Windows o comandos directos ESC/POS), configure el parámetro en Opciones de Impresión de Caja o contacte a su administrador.",
                "3 (Vista Previa)");

            Registrar("IMP_GENERAL_COPIAS", "CAJAS",
                "Copias predeterminadas generales de impresión",
                "Cantidad predeterminada de copias aplicadas cuando un tipo de documento no define un perfil propio.",
                "Ajuste las copias generales desde el Centro de Configuración de Impresiones.",
                "1");

            Registrar("IMP_CAJA_CUADRE_COPIAS", "CAJAS",
                "Cantidad de copias para cuadre de caja",
                "Define cuántos ejemplares se imprimen al emitir el ticket o reporte de cuadre de caja.",
                "Ajuste este valor desde Opciones de Impresión de Caja -> Por Documento (Cuadre de Caja).",
                "1");

            Registrar("IMP_CAJA_CIERRE_COPIAS", "CAJAS",
                "Cantidad de copias para cierre de caja",
                "Define el número de ejemplares impresos al generar el cierre o apertura de turno de caja.",
                "Ajuste este valor desde Opciones de Impresión de Caja -> Por Documento (Apertura y Cierre de Caja).",
                "1");

            Registrar("IMP_GENERAL_MENSAJE_PIE", "CAJAS",
                "Mensaje predeterminado de pie de página para tickets",
                "Texto de agradecimiento o cierre impreso al final de los comprobantes cuando el documento hereda el valor general.",
                "Personalice el pie de página desde Opciones de Impresión de Caja.",
                "GRACIAS POR PREFERIRNOS!");

            // The description lists method codes 1, 3 and 4; the default "1 (Ticket)" is the code
            // followed by its label.
            Registrar("IMP_CAJA_CUADRE_METODO", "CAJAS",
                "Método de impresión predeterminado para cuadre de caja",
                "Determina si el cuadre de caja se imprime en ticket térmico, vista previa o cuadro de diálogo (1=Ticket, 3=Vista Previa, 4=Diálogo).",
                "Configure el método del cuadre desde Opciones de Impresión de Caja -> Por Documento.",
                "1 (Ticket)");

            Registrar("CAJA_RECIBO_GENERA_NCF", "CAJAS",
                "Generación de NCF fiscal en recibos de cobro de caja (CXC)",
                "Regula si los recibos de ingreso y cobros en caja asignan una secuencia de comprobante fiscal (NCF) o comprobante interno.",
                "Si su empresa requiere emitir NCF en cobros de cuentas por cobrar o si la secuencia fiscal está agotada, configure 'CAJA_RECIBO_GENERA_NCF' o contacte a su administrador.",
                "0 (Recibo interno)");

            // Filed under module COBROS even though it sits among the cash-desk registrations.
            Registrar("COBRO_EN_CHEQUES", "COBROS",
                "Habilitar cheques como método de cobro / pago",
                "Permite registrar cobros y pagos mediante cheques bancarios.",
                "El cobro en cheque no está activo en esta terminal. Para habilitarlo, contacte al administrador.",
                "1 (Habilitado)");

            Registrar("COBRO_EN_TARJETA_C", "COBROS",
                "Habilitar tarjeta de crédito/débito como método de cobro",
                "Permite registrar transacciones con tarjeta.",
                "El cobro con tarjeta está deshabilitado en esta estación. Contacte a su administrador.",
                "1 (Habilitado)");

            // The exact-spelling rule applies here too: only a name spelled as it is here reaches
            // this entry.
            Registrar("COBRO_EN_TRANSFERENICA", "COBROS",
                "Habilitar transferencia bancaria como método de cobro",
                "Permite registrar transacciones por transferencia bancaria directa.",
                "El método de transferencia está inactivo en esta estación. Contacte al administrador.",
                "1 (Habilitado)");

            Registrar("MOSTRAR_DETALLE_FACTURAS_PAGADAS", "CAJAS",
                "Mostrar desglose de facturas liquidadas en recibos de caja",
                "Indica si los recibos de cobro deben imprimir el detalle desglosado de cada factura liquidada con sus saldos y abonos individuales.",
                "Si requiere que el recibo de ingreso desglose las facturas canceladas o imprima solo el resumen global, configure 'MOSTRAR_DETALLE_FACTURAS_PAGADAS' en Parámetros del Sistema.",
                "1 (Detalle incluido)");

            Registrar("MUESTRA_LOGO_EMPRESA_IMP_TICKET", "CAJAS",
                "Imprimir logotipo gráfico en tickets térmicos de caja",
                "Habilita la impresión gráfica del logotipo institucional en el encabezado de tickets térmicos de punto de venta.",
                "Para activar la impresión del logotipo gráfico en tickets de punto de venta, configure 'MUESTRA_LOGO_EMPRESA_IMP_TICKET' y compruebe la compatibilidad de la impresora térmica.",
                "0 (Solo texto)");

            // ── MÓDULO: ERP_Compras ─────────────────────────────────────────────────────
            Registrar("ORDEN_COMPRA_REQUIERRE_APROBACION", "COMPRAS",
                "Exigir aprobación previa en órdenes de compra",
                "Condiciona la recepción o facturación de compras a que la orden de compra esté formalmente autorizada.",
                "Solicite la aprobación de la orden al encargado de compras o gerencia antes de registrar la factura del suplidor.",
                "1 (Requerida)");

            // A different key from ORDEN_COMPRA_REQUIERRE_APROBACION; neither name contains the
            // other, so the substring scan keeps them apart.
            Registrar("ORDEN_REQUIERRE_APROBACION", "COMPRAS",
                "Exigir aprobación formal de requisiciones y órdenes",
                "Condiciona el procesamiento y recepción de compras a que la orden o requisición esté formalmente autorizada por un supervisor.",
                "La orden requiere aprobación previa para continuar con el registro de compras. Configure 'ORDEN_REQUIERRE_APROBACION' o consulte a su supervisor para autorizarla.",
                "1 (Requerida)");

            Registrar("COMPRAS_ACTUALIZA_PRECIO_EN_BASE_A_COSTO", "COMPRAS",
                "Actualizar precios de venta automáticamente según nuevo costo de compra",
                "Ajusta el precio de venta sugerido al registrar una factura de suplidor con cambio de costo.",
                "Este comportamiento se configura en Parámetros del Sistema mediante 'COMPRAS_ACTUALIZA_PRECIO_EN_BASE_A_COSTO'.",
                "1 (Actualizar)");

            Registrar("COMPRAS_GENERA_NCF", "COMPRAS",
                "Generación automática de NCF de compras / gastos menores",
                "Determina si el sistema asigna automáticamente secuencias fiscales de compras (B11 / e-CF E41) al registrar adquisiciones a proveedores sin comprobante fiscal.",
                "Si requiere emitir comprobantes de compras para proveedores informales o si la secuencia fiscal está vencida, ajuste 'COMPRAS_GENERA_NCF' o consulte a su administrador contable.",
                "0 (Manual / Sin NCF)");

            Registrar("COMPRAS_GENERAR_PAGOS_CHEQUES", "COMPRAS",
                "Generación automática de cheques al pagar facturas de compras",
                "Determina si los pagos a suplidores en cuentas por pagar crean automáticamente la transacción de emisión de cheque en el módulo de bancos.",
                "Si requiere vincular la emisión directa de cheques al liquidar facturas de compra, configure el parámetro 'COMPRAS_GENERAR_PAGOS_CHEQUES' o consulte a su administrador.",
                "0 (Desvinculado)");

            Registrar("COMPRAS_PAGOS_PRE_REALIZADO", "COMPRAS",
                "Permitir pagos pre-realizados en cuentas por pagar",
                "Habilita el registro de pagos a proveedores en estado preliminar o pre-realizado antes de la conciliación bancaria final.",
                "Si requiere registrar pagos en estado previo de autorización o borrador, active el parámetro 'COMPRAS_PAGOS_PRE_REALIZADO' en Parámetros del Sistema.",
                "0 (Pago firme directo)");

            Registrar("FACTURA_COMPRA_IMPUESTOS_INCLUIDO", "COMPRAS",
                "Precios de compras con impuestos (ITBIS) incluidos",
                "Especifica si los precios ingresados en órdenes de compra y facturas de suplidores ya tienen el ITBIS incorporado o deben sumarlo.",
                "Si los importes de compras o ITBIS difieren del documento físico del proveedor, revise el parámetro 'FACTURA_COMPRA_IMPUESTOS_INCLUIDO' o consulte a su administrador.",
                "0 (Precios más ITBIS)");

            // ── MÓDULO: ERP_ModuloCredito ───────────────────────────────────────────────
            Registrar("LEGALIZACION_MONTO_FIJO", "CREDITO",
                "Monto fijo por cargo de legalización de préstamos",
                "Importe fijo predeterminado aplicado por concepto de gastos notariales y legalización contractual en tablas de amortización.",
                "Para actualizar la tarifa fija de legalización contractual de préstamos, ajuste el parámetro 'LEGALIZACION_MONTO_FIJO' o consulte a la gerencia de crédito.",
                "0.00");

            // Like the other CREDITO entries, the default is a formatted display string such as
            // "0.00 %", not a number.
            Registrar("LEGALIZACION_PORCENTAJE", "CREDITO",
                "Porcentaje por cargo de legalización sobre monto de crédito",
                "Tasa porcentual aplicada sobre el capital del préstamo para calcular los gastos legales y notariales en la amortización.",
                "Para modificar la tasa porcentual de legalización en préstamos, ajuste 'LEGALIZACION_PORCENTAJE' en Parámetros del Sistema.",
                "0.00 %");

            Registrar("TASA_DEMORA_MENSUAL", "CREDITO",
                "Tasa de interés de mora mensual en préstamos y cuentas por cobrar",
                "Porcentaje mensual aplicado sobre cuotas y saldos vencidos por concepto de recargos de mora.",
                "Para ajustar la tasa de recargo por mora mensual, modifique el parámetro 'TASA_DEMORA_MENSUAL' en Parámetros del Sistema o consulte con gerencia de crédito.",
                "5.00 %");

            Registrar("TASA_INTERES_ANUAL", "CREDITO",
                "Tasa de interés anual corriente para financiamientos",
                "Tasa de interés ordinaria anual predeterminada utilizada para el cálculo de tablas de amortización de créditos.",
                "Para actualizar la tasa de interés ordinaria anual de financiamientos, configure 'TASA_INTERES_ANUAL' en Parámetros del Sistema.",
                "24.00 %");

            // ── MÓDULO: ERP_Bancos (Conciliaciones) ─────────────────────────────────────
            Registrar("PERMITIR_CONCILIACION_CON_DIFERENCIA", "BANCOS",
                "Permitir cierre definitivo de conciliación con descuadre",
                "Control que impide asentar una conciliación bancaria si existe balance descuadrado sin justificar.",
                "Por política de control contable, debe registrar los asientos de ajuste necesarios para cuadrar la conciliación a 0.00.",
                "0 (Estricto)");

            Registrar("GENERAR_CHEQUE_NUMERO", "BANCOS",
                "Generación automática de números de cheques bancarios",
                "Controla si el sistema genera y asigna automáticamente el número consecutivo del talonario de cheques bancarios.",
                "Si requiere ingresar cheques con numeración manual o si la numeración automática no coincide con el talonario físico, configure 'GENERAR_CHEQUE_NUMERO' o consulte al departamento de tesorería.",
                "1 (Consecutivo automático)");

            // ── MÓDULO: ERP_Contabilidad / Cierres ──────────────────────────────────────
            Registrar("GENERAR_CONTABILIDAD_CON_CIERRE", "CONTABILIDAD",
                "Generación automática de asientos contables al cerrar operaciones",
                "Genera automáticamente las pólizas y asientos en el libro mayor contable al ejecutar el proceso de cierre diario.",
                "Si el proceso de cierre no genera los asientos contables esperados, active 'GENERAR_CONTABILIDAD_CON_CIERRE' en Parámetros del Sistema.",
                "1 (Generar con cierre)");

            // ── MÓDULO: ERP_Seguridad / Generales ───────────────────────────────────────
            Registrar("VALIDAR_CEDULA", "SEGURIDAD",
                "Validación algorítmica oficial Módulo 10 de Cédula JCE",
                "Verifica la validez matemática y dígito verificador de las Cédulas de Identidad.",
                "Asegúrese de escribir los 11 dígitos correctos sin guiones. Si requiere registrar colaboradores o clientes especiales omitiendo la validación, contacte a su administrador.",
                "1 (Activo)");

            // MensajeValidarRnc tags its text with this key, just as MensajeValidarCedula uses
            // VALIDAR_CEDULA registered above.
            Registrar("VALIDAR_RNC", "SEGURIDAD",
                "Validación algorítmica oficial Módulo 11 de RNC DGII",
                "Verifica el dígito verificador y formato oficial de los RNC de personas jurídicas y físicas.",
                "Verifique el número con el registro oficial de la DGII. Para omitir la verificación tributaria en entidades extranjeras, contacte a su administrador.",
                "1 (Activo)");

            // MensajeExpresionClave points here; the default text describes the rule in words and
            // is not itself a regular expression.
            Registrar("EXPRESION_REGULAR_PARA_CLAVE", "SEGURIDAD",
                "Complejidad y formato requerido para contraseñas de usuarios",
                "Directiva de seguridad que exige longitud mínima, mayúsculas, minúsculas o caracteres especiales.",
                "La clave debe cumplir con las normas de seguridad corporativas. Si requiere ajustar la política de seguridad, consulte con su administrador del sistema.",
                "Mínimo 8 caracteres");

            Registrar("TIEMPO_EXPIRA_SESSION", "SEGURIDAD",
                "Tiempo de expiración de sesión de usuario por inactividad",
                "Minutos de inactividad permitidos antes de bloquear la sesión de usuario de forma automática por seguridad.",
                "Si su sesión se bloquea con demasiada frecuencia o requiere reforzar la seguridad de la terminal, ajuste 'TIEMPO_EXPIRA_SESSION' en Parámetros del Sistema.",
                "30 min");

            // MensajeRequiereCierreOperaciones points here; its module code is SISTEMA although it
            // is registered within the security group.
            Registrar("REQUIERE_CIERRE_OPERACIONES", "SISTEMA",
                "Control estricto de fechas de trabajo y cierre diario de operaciones",
                "Valida que la fecha de trabajo de la oficina no esté cerrada y que las transacciones correspondan al día operativo vigente.",
                "Realice la apertura operativa de la oficina o cierre las jornadas pendientes antes de continuar. Consulte con su administrador.",
                "0 (Flexible)");

            // ── GENERAL / SISTEMA ───────────────────────────────────────────────────────
            Registrar("BACKUP_PATH", "SISTEMA",
                "Ruta de almacenamiento de copias de seguridad (Backups)",
                "Ruta del disco local o carpeta compartida de red donde se guardan los archivos .bak de respaldo de la base de datos.",
                "Si el respaldo falla por ruta no encontrada o permisos de escritura insuficientes, configure una ruta válida en el parámetro 'BACKUP_PATH' o consulte al administrador de TI.",
                "C:\\VelreFenERP\\Backups");

            // This is a short, ordinary word. ExtraerParametro matches catalog names as
            // case-insensitive substrings, so a message containing "cultura" anywhere, even inside
            // a longer word, is attributed to this entry if the scan reaches it before any other
            // matching key.
            Registrar("CULTURA", "SISTEMA",
                "Configuración regional de cultura e idioma del sistema",
                "Establece la configuración regional (formato de fechas, separadores de miles y decimales, símbolos monetarios) para toda la aplicación.",
                "Si observa formatos numéricos o de fecha inconsistentes, verifique el parámetro 'CULTURA' (ej. 'es-DO') en Parámetros del Sistema o consulte al administrador.",
                "es-DO");

            Registrar("DIA_TRABAJO_SEMANA", "SISTEMA",
                "Días laborables de la semana para cálculo de fechas operativas",
                "Define el patrón o número de días laborales de la semana para calcular vencimientos y la siguiente fecha laborable del sistema.",
                "Si el cálculo de fechas de vencimiento o préstamos no coincide con su calendario comercial, configure el parámetro 'DIA_TRABAJO_SEMANA' o contacte a su administrador.",
                "5 (Lunes a Viernes)");

            Registrar("EMPRESA_ADMINISTRADORA_ID", "SISTEMA",
                "Identificador de empresa administradora (Holding / Multi-empresa)",
                "Identificador de la empresa principal o matriz autorizada para emitir la facturación de licencias, recaudar cobros en caja y administrar las empresas subordinadas.",
                "Configure el parámetro 'EMPRESA_ADMINISTRADORA_ID' en Parámetros del Sistema (FormVariablesSistema, alcance global Empresa_Id = 0) con el Empresa_Id activo de la empresa administradora o ejecute el script de actualización del módulo Administración de Empresas.",
                "ID Empresa Administradora (ej. 2)");

            Registrar("REQUIERE_CONVERTIR_ADOLARES", "SISTEMA",
                "Habilitar conversión de monedas extranjeras (Dólares / Divisas)",
                "Habilita los controles de tipo de cambio y conversión bimonetaria en las operaciones de venta, cobros y compras.",
                "Si opera en múltiples monedas o requiere ingresar tasas de cambio diarias, active 'REQUIERE_CONVERTIR_ADOLARES' en Parámetros del Sistema.",
                "0 (Solo moneda local)");

            Registrar("MODO_TEMA", "UI",
                "Modo de tema visual de la interfaz (Claro / Oscuro)",
                "Configuración visual del entorno gráfico que alterna entre tema claro, oscuro o sincronizado con el sistema operativo.",
                "Para personalizar el contraste y colores visuales de la aplicación, configure el parámetro 'MODO_TEMA' en Opciones del Sistema.",
                "CLARO");

            Registrar("ESTILO_SISTEMA", "UI",
                "Estilo visual de controles y ventanas de la aplicación",
                "Define el motor de renderizado y temas gráficos de los controles (botones, menús, barras de título y pestañas).",
                "Para modificar el estilo visual de la aplicación, configure el parámetro 'ESTILO_SISTEMA' en Opciones del Sistema.",
                "Sistema");

            Registrar("MOSTRAR_COLUMNA_FACTURA", "UI",
                "Visualizar columna de factura en consultas de clientes",
                "Determina si las grillas de historial de clientes y estados de cuenta muestran la columna con el número de factura asociada.",
                "Si requiere visualizar u ocultar la columna de número de factura en las consultas, ajuste el parámetro 'MOSTRAR_COLUMNA_FACTURA' o contacte a su administrador.",
                "1 (Visible)");

            Registrar("MOSTRAR_COLUMNA_PRESTAMO", "UI",
                "Visualizar columna de préstamo en consultas de clientes",
                "Regula la visualización de la columna de préstamo o número de crédito en las grillas de consultas y cobranzas.",
                "Para mostrar u ocultar la columna de préstamos en el historial del cliente, ajuste 'MOSTRAR_COLUMNA_PRESTAMO' en Parámetros del Sistema.",
                "1 (Visible)");

            Registrar("MOSTRAR_MENU_VERTICAL", "UI",
                "Visualización de menú vertical de navegación principal",
                "Habilita la barra de navegación vertical moderna en la ventana principal en lugar del menú clásico horizontal.",
                "Para alternar entre el menú vertical moderno o la barra clásica superior, ajuste el parámetro 'MOSTRAR_MENU_VERTICAL' en Opciones del Sistema.",
                "1 (Menú vertical)");

            Registrar("MOSTRAR_NOTIFICACIONES", "UI",
                "Habilitar notificaciones y alertas emergentes en pantalla",
                "Controla si el sistema presenta avisos flotantes emergentes de alertas de inventario, vencimientos o eventos operativos.",
                "Si desea activar o desactivar las notificaciones emergentes del sistema, configure el parámetro 'MOSTRAR_NOTIFICACIONES' en Parámetros del Sistema.",
                "1 (Habilitadas)");

            Registrar("MUESTRA_LOGO_EMPRESA_DOC_IMPRESO", "UI",
                "Mostrar logotipo de la empresa en reportes impresos (RDLC)",
                "Determina si el encabezado de facturas, cotizaciones y reportes formales incluye la imagen del logotipo corporativo.",
                "Si el logotipo corporativo no se visualiza en los reportes o desea omitirlo, verifique 'MUESTRA_LOGO_EMPRESA_DOC_IMPRESO' y la imagen cargada en la ficha de la empresa.",
                "1 (Mostrar logotipo)");

            Registrar("MUESTRA_NOMBRE_OFICINA_AL_IMPRIMIR", "UI",
                "Mostrar nombre de oficina / sucursal en documentos impresos",
                "Incluye el nombre de la sucursal u oficina emisora en el encabezado de los documentos comerciales impresos.",
                "Si requiere que los reportes y facturas muestren la sucursal emisora, configure 'MUESTRA_NOMBRE_OFICINA_AL_IMPRIMIR' en Parámetros del Sistema.",
                "1 (Mostrar sucursal)");

            // ── MÓDULO: FACTURACIÓN ELECTRÓNICA (e-CF / DGII DOMINICANA) ─────────────
            Registrar("USA_FACTURA_ELECTRONICA", "FACTURAS",
                "Emisión electrónica obligatoria de comprobantes e-CF ante DGII",
                "Habilita el envío sincrónico y validación de e-CF ante el servicio de la DGII.",
                "El sistema opera bajo normativa fiscal electrónica DGII. Para revisar contingencias o parámetros fiscales, contacte al administrador del sistema.",
                "0 (Tradicional)");

            // Any message that names one of these DGII keys literally is caught by the catalog
            // scan in ExtraerParametro before its timeout and credential rules are tried.
            Registrar("DGII_MODO_CONTINGENCIA", "FACTURAS",
                "Modo contingencia en caso de indisponibilidad de la API DGII",
                "Permite guardar ventas como pendientes cuando el servicio de la DGII o internet no responde.",
                "Si el modo contingencia está inactivo, el sistema no autorizará ventas hasta restablecer la conexión fiscal. Contacte al administrador.",
                "1 (Permitir diferido)");

            // Target of ExtraerParametro's network rule: a message with both a timeout marker and
            // a fiscal-context marker is mapped to this key, and this entry's instruction becomes
            // the note.
            Registrar("DGII_API_URL", "FACTURAS",
                "URL base del microservicio fiscal e-CF (JCSOFTERPWeb / DGII)",
                "Dirección de red del servidor o microservicio fiscal encargado de la firma digital X.509 y la comunicación sincrónica con la DGII.",
                "Si la conexión con el servicio fiscal expira (timeout) o no responde, verifique que el servicio esté en ejecución o contacte a su administrador del sistema para configurar el parámetro 'DGII_API_URL' en Parámetros del Sistema (FormVariablesSistema).",
                "https://localhost:7246");

            Registrar("DGII_TIMEOUT_MS", "FACTURAS",
                "Tiempo límite de espera (Timeout) para comunicación con DGII",
                "Tiempo máximo en milisegundos que el sistema espera la respuesta del servicio fiscal antes de abortar o pasar a contingencia.",
                "Si la latencia de la red o del servicio fiscal es elevada, contacte a su administrador para ajustar el valor del parámetro 'DGII_TIMEOUT_MS' (por defecto: 3000 ms).",
                "3000 ms");

            Registrar("DGII_AMBIENTE", "FACTURAS",
                "Ambiente de destino de Facturación Electrónica DGII",
                "Especifica el entorno operativo de la DGII: DEV (Desarrollo), CERT (Certificación) o PROD (Producción).",
                "Verifique que el ambiente fiscal corresponda a la fase operativa de su empresa (DEV, CERT o PROD). Consulte con su administrador.",
                "CERT");

            // MensajeCredencialesDGIIPendientes tags both the user-missing and the both-missing
            // messages with this key, and ExtraerParametro's credential rule falls back to it.
            Registrar("DGII_API_USER", "FACTURAS",
                "Usuario para autenticación JWT en servicio e-CF / DGII",
                "Usuario administrativo autorizado para autenticación HTTP POST contra el microservicio fiscal (JCSOFTERPWeb) para obtener el token JWT Bearer.",
                "El parámetro 'DGII_API_USER' está pendiente de configurar en el sistema. Ingrese el usuario fiscal en Parámetros del Sistema (FormVariablesSistema) o contacte a su administrador.",
                "admin");

            // ExtraerParametro's credential rule selects this key only when a message names
            // DGII_API_PASSWORD and does not name DGII_API_USER.
            Registrar("DGII_API_PASSWORD", "FACTURAS",
                "Contraseña para autenticación JWT en servicio e-CF / DGII",
                "Credencial o contraseña autorizada para autenticación HTTP POST contra el microservicio fiscal (JCSOFTERPWeb).",
                "El parámetro 'DGII_API_PASSWORD' está pendiente de configurar en el sistema. Ingrese la contraseña fiscal en Parámetros del Sistema (FormVariablesSistema) o contacte a su administrador.",
                "[Protegida]");

            Registrar("DGII_MODALIDAD_EMISION", "FACTURAS",
                "Modalidad de operación como emisor electrónico e-CF",
                "Define si la empresa opera como Emisor Electrónico Propio (EMISOR_PROPIO) o Proveedor de Servicios Certificado (PROVEEDOR_CERTIFICADO).",
                "El parámetro 'DGII_MODALIDAD_EMISION' determina las validaciones del checklist y el flujo de certificación.",
                "EMISOR_PROPIO");

            // The default "30,15,7" is one comma-separated string; this class does not split or
            // parse it.
            Registrar("DGII_CERT_ALERTA_DIAS", "FACTURAS",
                "Umbrales de alerta de vencimiento del certificado digital",
                "Días de anticipación (separados por coma) para emitir advertencias preventivas de expiración del certificado p12/pfx.",
                "El parámetro 'DGII_CERT_ALERTA_DIAS' controla los avisos de vencimiento en el Centro de Facturación Electrónica.",
                "30,15,7");

            Registrar("DGII_REINTENTOS_MAX", "FACTURAS",
                "Máximo de reintentos automáticos de envío e-CF",
                "Cantidad máxima de reintentos permitidos para comprobantes electrónicos en cola o con error recuperable.",
                "El parámetro 'DGII_REINTENTOS_MAX' regula el límite de reintentos operativos.",
                "3");

            // Last registration; a name repeated after this point would replace the earlier entry
            // rather than add a second one.
            Registrar("DGII_INTERVALO_CONSULTA_SEG", "FACTURAS",
                "Intervalo en segundos para consulta de resultados DGII",
                "Tiempo sugerido en segundos entre consultas automáticas o secuenciales de TrackId.",
                "El parámetro 'DGII_INTERVALO_CONSULTA_SEG' define la cadencia recomendada de consulta.",
                "15");
        }

        /// <summary>
        /// Obtiene la información descriptiva de un parámetro por su variable técnica.
        /// </summary>
        public static ParametroInfo? ObtenerInfo(string variable)
        {
            // Null, empty or whitespace-only names return null, and this is the only path that
            // returns null.
            if (string.IsNullOrWhiteSpace(variable)) return null;
            // Same normalization as Registrar; for example " dgii_api_url" is looked up as
            // "DGII_API_URL".
            string normalized = variable.Trim().ToUpperInvariant();
            if (CatalogoParametros.TryGetValue(normalized, out var info))
            {
                // Returns the shared catalog instance, so two calls with the same registered name
                // get the same object.
                return info;
            }
            // An unknown name still gets an info built on the spot, with module SISTEMA, default
            // text "N/D" and a generic contact instruction. It is not added to the catalog, so
            // ObtenerTodos never lists it and each call builds a new object. Any non-blank name
            // therefore yields a usable note.
            return new ParametroInfo(normalized, "SISTEMA", $"Directiva de configuración '{normalized}'",
                $"Control operativo regido por el parámetro '{normalized}'.",
                $"Para autorizar un cambio de comportamiento o solicitar una excepción, contacte a su administrador del sistema.",
                "N/D");
        }

        /// <summary>
        /// Devuelve la colección completa de todos los parámetros registrados en el catálogo maestro.
        /// Esencial para el administrador gráfico de parámetros y documentación viva dinámica.
        /// </summary>
        public static IEnumerable<ParametroInfo> ObtenerTodos() => CatalogoParametros.Values;

        /// <summary>
        /// Formatea un mensaje de texto operativo incorporando la nota explicativa de parámetro gubernamental.
        /// </summary>
        public static string FormatearMensaje(string mensajeOperativo, string variable, string? instruccionEspecifica = null)
        {
            // info is null only for a blank variable; otherwise it is the catalog entry or the
            // fallback that ObtenerInfo builds.
            var info = ObtenerInfo(variable);
            // Instruction precedence: a non-blank instruccionEspecifica wins, then the catalog
            // instruction, then the fixed sentence below. A whitespace-only argument counts as
            // absent.
            string? instruccion = string.IsNullOrWhiteSpace(instruccionEspecifica)
                ? info?.InstruccionUsuario
                : instruccionEspecifica;
            // Reached when the variable was blank, making info null, or when the selected
            // instruction is itself blank.
            if (string.IsNullOrWhiteSpace(instruccion))
            {
                // This fixed sentence guarantees the message always ends with some guidance line.
                instruccion = "Si su operación requiere modificar esta regla o autorizar esta acción, favor de contactar a su administrador del sistema.";
            }

            // Uses the name carried by the info whenever there is one; only a blank variable falls
            // through to the raw argument, and that produces a tag with no name, which step 1 of
            // ExtraerParametro cannot match.
            string varRef = info?.Variable ?? variable;

            // mensajeOperativo is trimmed here and so must not be null. The result is the trimmed
            // message, a blank line, the bracketed tag, the sentence naming the parameter in
            // single quotes, and the instruction, each on its own line; for example "Sin stock"
            // with a known key yields those five lines. ExtraerParametro depends on both the tag
            // format and this exact sentence wording to split the text back.
            return $"{mensajeOperativo.Trim()}\n\n" +
                   $"[NOTA_PARAMETRO: {varRef}]\n" +
                   $"Este comportamiento está determinado por la política de configuración '{varRef}'.\n" +
                   instruccion;
        }

        /// <summary>
        /// Extrae la variable de configuración y los textos descriptivos de un mensaje estructurado,
        /// o intenta detectar y capturar notas genuinas en mensajes narrativos legacy o errores de red.
        /// </summary>
        public static bool ExtraerParametro(string? mensaje, out string? variableEncontrada, out string mensajeLimpio, out string? notaExplicativa)
        {
            // Every output is set before any test, so every return path leaves them defined: no
            // variable, no note, and the message unchanged, or empty for null input.
            variableEncontrada = null;
            mensajeLimpio = mensaje ?? string.Empty;
            notaExplicativa = null;

            // Blank input returns false, and mensajeLimpio keeps whatever whitespace was given.
            if (string.IsNullOrWhiteSpace(mensaje)) return false;

            // 1) Prioridad: Formato estructurado seguro [NOTA_PARAMETRO: VARIABLE] o [PARAMETRO: VARIABLE]
            var match = System.Text.RegularExpressions.Regex.Match(mensaje, @"\[(?:NOTA_)?PARAMETRO:\s*(?<var>[A-Za-z0-9_]+)\]", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Step 1 matches a bracketed tag with an optional NOTA_ prefix, ignoring case, with
            // optional spaces after the colon and a name made of letters, digits and underscores.
            // Only the first tag in the message is used. This is the form FormatearMensaje writes,
            // so its output lands here whenever the name was not blank.
            if (match.Success)
            {
                // Names are uppercased, so "[parametro: validar_rnc]" yields VALIDAR_RNC.
                variableEncontrada = match.Groups["var"].Value.ToUpperInvariant();
                // The text is split around the tag itself, so the tag appears in neither part.
                string textoAnterior = mensaje.Substring(0, match.Index).Trim();
                string textoPosterior = mensaje.Substring(match.Index + match.Length).Trim();

                // When an operational message precedes the tag, that message becomes the clean
                // text and everything after the tag (the sentence plus the instruction) becomes
                // the note. For example, FormatearMensaje output built from "Sin stock" gives back
                // "Sin stock" as mensajeLimpio.
                if (!string.IsNullOrWhiteSpace(textoAnterior))
                {
                    mensajeLimpio = textoAnterior;
                    notaExplicativa = textoPosterior;
                }
                else
                {
                    // With nothing before the tag, the text after it has to serve as both outputs:
                    // the naming sentence is stripped for the clean text, while the note keeps it
                    // whole.
                    mensajeLimpio = LimpiarTextoExplicativoParametro(textoPosterior, variableEncontrada);
                    notaExplicativa = textoPosterior;
                }
                return true;
            }

            // 2) Retrocompatibilidad: Narrativa legacy en diagnósticos antiguos
            var matchNarrativo = System.Text.RegularExpressions.Regex.Match(
                mensaje,
                @"(?<antes>.*?)\s*(?:Este comportamiento está determinado por la política de configuración\s*['""]?(?<var>[A-Za-z0-9_]+)['""]?\.?)\s*(?<despues>.*)",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);

            // Step 2 handles untagged text that contains the naming sentence, with the name in
            // single quotes, double quotes or none, and an optional period. Singleline lets the
            // lazy "antes" group and the "despues" group span line breaks, so the split happens at
            // the first occurrence of the sentence.
            if (matchNarrativo.Success)
            {
                // Uppercased in the same way as in step 1.
                variableEncontrada = matchNarrativo.Groups["var"].Value.ToUpperInvariant();
                string textoAnterior = matchNarrativo.Groups["antes"].Value.Trim();
                string textoPosterior = matchNarrativo.Groups["despues"].Value.Trim();

                // With no text before the sentence, a fixed generic line stands in, so
                // mensajeLimpio is never blank on this path.
                mensajeLimpio = !string.IsNullOrWhiteSpace(textoAnterior)
                    ? textoAnterior
                    : "Restricción operativa aplicada por política de configuración del sistema.";

                // The note is rebuilt in the single-quote form whatever quotes the input used;
                // Trim drops the trailing line break when nothing followed the sentence.
                notaExplicativa = ("Este comportamiento está determinado por la política de configuración '" + variableEncontrada + "'.\n" + textoPosterior).Trim();
                return true;
            }

            // 3) Mención directa de una variable registrada en el catálogo
            foreach (var kvp in CatalogoParametros)
            {
                // Step 3 scans catalog keys in dictionary enumeration order and stops at the first
                // key the message contains, ignoring case. Matching is a plain substring test with
                // no word boundaries. mensajeLimpio stays the whole original message on this path,
                // since there is no marker to cut at.
                if (mensaje.IndexOf(kvp.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // Reports the key as stored, in uppercase, not the casing the message used.
                    variableEncontrada = kvp.Key;
                    var info = kvp.Value;
                    // The note takes the same two-line shape that FormatearMensaje writes after
                    // its tag: the naming sentence, then the catalog instruction.
                    notaExplicativa = "Este comportamiento está determinado por la política de configuración '" + variableEncontrada + "'.\n" + info.InstruccionUsuario;
                    return true;
                }
            }

            // 4) Detectar fallos de conectividad o tiempo de espera del microservicio DGII / e-CF (caídas de red)
            bool tieneRedTimeout = mensaje.IndexOf("timeout", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                   mensaje.IndexOf("timed out", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                   mensaje.IndexOf("time up", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                   mensaje.IndexOf("tiempo de espera", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                   mensaje.IndexOf("task was canceled", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                   mensaje.IndexOf("HttpClient.Timeout", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                   mensaje.IndexOf("denegó expresamente", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                   mensaje.IndexOf("No se pudo autenticar con el servicio fiscal", StringComparison.OrdinalIgnoreCase) >= 0;

            // Steps 4 and 5 share this context flag. Step 4 also needs the timeout flag above, so
            // it fires only when a network-failure marker and a fiscal-context marker appear
            // together: an unrelated timeout, or a DGII message without a failure marker, is not
            // matched. These markers are substrings as well, so "fiscal" inside a longer word also
            // counts.
            bool tieneContextoDGII = mensaje.IndexOf("DGII", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                     mensaje.IndexOf("e-CF", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                     mensaje.IndexOf("JCSOFTERPWeb", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                     mensaje.IndexOf("fiscal", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                     mensaje.IndexOf("facturación electrónica", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                     mensaje.IndexOf("facturacion electronica", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                     mensaje.IndexOf("7246", StringComparison.OrdinalIgnoreCase) >= 0;

            // Example: "The request to the DGII service timed out" contains "timed out" and
            // "DGII", so it is attributed to DGII_API_URL.
            if (tieneRedTimeout && tieneContextoDGII)
            {
                variableEncontrada = "DGII_API_URL";
                // ObtenerInfo cannot return null for this non-blank name, and the null-forgiving
                // operator below relies on that.
                var infoUrl = ObtenerInfo("DGII_API_URL");
                notaExplicativa = "Este comportamiento está determinado por la política de configuración 'DGII_API_URL'.\n" + infoUrl!.InstruccionUsuario;
                return true;
            }

            // 5) Detectar faltantes de credenciales de API DGII (DGII_API_USER / DGII_API_PASSWORD)
            bool tieneFaltanteCredenciales = mensaje.IndexOf("credenciales", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                             mensaje.IndexOf("DGII_API_USER", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                             mensaje.IndexOf("DGII_API_PASSWORD", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                             mensaje.IndexOf("pendiente de configurar", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                             mensaje.IndexOf("no están configuradas", StringComparison.OrdinalIgnoreCase) >= 0;

            // Step 5 needs a credentials marker plus the same fiscal-context flag. The password
            // key is chosen only when the message names DGII_API_PASSWORD and not DGII_API_USER;
            // any other credential message, including one that names neither, is attributed to
            // DGII_API_USER.
            if (tieneFaltanteCredenciales && tieneContextoDGII)
            {
                if (mensaje.IndexOf("DGII_API_PASSWORD", StringComparison.OrdinalIgnoreCase) >= 0 && mensaje.IndexOf("DGII_API_USER", StringComparison.OrdinalIgnoreCase) < 0)
                    variableEncontrada = "DGII_API_PASSWORD";
                else
                    variableEncontrada = "DGII_API_USER";

                // Same non-null guarantee as in step 4, which the null-forgiving operator below
                // depends on.
                var infoCredenciales = ObtenerInfo(variableEncontrada);
                notaExplicativa = "Este comportamiento está determinado por la política de configuración '" + variableEncontrada + "'.\n" + infoCredenciales!.InstruccionUsuario;
                return true;
            }

            // Nothing was recognised, so all outputs remain as they were set on entry.
            return false;
        }

        /// <summary>
        /// Sobrecarga de compatibilidad retroactiva para extraer el parámetro y mensaje sin limitar la captura de la nota explicativa.
        /// </summary>
        public static bool ExtraerParametro(string? mensaje, out string? variableEncontrada, out string mensajeLimpio)
        {
            // Runs the full four-output logic and discards the note, so the boolean result and the
            // other two outputs match the main overload exactly.
            return ExtraerParametro(mensaje, out variableEncontrada, out mensajeLimpio, out string? notaOmitida);
        }

        /// <summary>
        /// Removes the naming sentence for one variable from a text and trims the remainder; step 1
        /// of ExtraerParametro uses it when no operational message precedes the tag.
        /// </summary>
        private static string LimpiarTextoExplicativoParametro(string texto, string variable)
        {
            // Blank text is returned unchanged.
            if (string.IsNullOrWhiteSpace(texto)) return texto;
            // The name is placed into the pattern as is; its only caller passes a step 1 capture,
            // which holds just letters, digits and underscores. The period after the closing quote
            // is optional.
            string regexVar = @"Este comportamiento está determinado por la política de configuración '" + variable + @"'\.?";
            // IgnoreCase lets the uppercased name match the sentence in whatever case it was
            // written, and every occurrence is removed.
            string limpio = System.Text.RegularExpressions.Regex.Replace(texto, regexVar, "", System.Text.RegularExpressions.RegexOptions.IgnoreCase).Trim();
            // If removing the sentence leaves nothing, the original text is kept, so the clean
            // message is never emptied. For example, the sentence alone comes back unchanged,
            // while the sentence followed by an instruction comes back as the instruction only.
            return !string.IsNullOrWhiteSpace(limpio) ? limpio : texto;
        }

        // ── Helpers predeterminados de mensajes exactos reingenierizados para ventanas bloqueantes ──

        public static string MensajeVentasSinExistencia(string nombreProducto, double existencia, double solicitada)
        {
            // N2 formats with two decimals and the current culture's group separator; for example
            // 1234.5 shows as 1,234.50 in a culture that groups with commas and marks decimals
            // with a point. The line breaks put the product, stock and requested quantity on
            // separate lines above the note.
            var msg = $"Existencia insuficiente para '{nombreProducto}'.\nDisponible en almacén: {existencia:N2}\nCantidad solicitada: {solicitada:N2}";
            // No specific instruction is passed, so the catalog instruction for
            // PERMITIR_VENTAS_SIN_EXISTENCIA becomes the guidance text.
            return FormatearMensaje(msg, "PERMITIR_VENTAS_SIN_EXISTENCIA");
        }

        public static string MensajeAutorizacionModificacion(string? numeroFactura = null)
        {
            // Only null or empty counts as missing; a whitespace-only number is still printed
            // after "No.".
            string id = string.IsNullOrEmpty(numeroFactura) ? "la factura" : $"la factura No. {numeroFactura}";
            var msg = $"La modificación de {id} requiere autorización previa con código de seguridad.";
            return FormatearMensaje(msg, "REQUERIR_AUTORIZACION_MODIFICACION_FACTURA");
        }

        public static string MensajeValidarCedula(string cedula)
        {
            // The value is echoed inside single quotes exactly as received; the VALIDAR_CEDULA
            // entry supplies the instruction that follows.
            var msg = $"El número de Cédula '{cedula}' no es válido según el algoritmo oficial de la JCE.";
            return FormatearMensaje(msg, "VALIDAR_CEDULA");
        }

        public static string MensajeValidarRnc(string rnc)
        {
            // Same pattern as the cédula message, with the VALIDAR_RNC entry supplying the
            // instruction.
            var msg = $"El número de RNC '{rnc}' no es válido según el algoritmo oficial de la DGII.";
            return FormatearMensaje(msg, "VALIDAR_RNC");
        }

        public static string MensajeExpresionClave()
        {
            // Fixed text that lists no specific complexity rules; only the
            // EXPRESION_REGULAR_PARA_CLAVE instruction follows it.
            var msg = "La contraseña indicada no cumple con los requisitos mínimos de complejidad establecidos.";
            return FormatearMensaje(msg, "EXPRESION_REGULAR_PARA_CLAVE");
        }

        public static string MensajeDevolucionesHoraLimite(string horasLimite)
        {
            // horasLimite arrives as a string and is inserted verbatim; for example "48" reads as
            // a 48-hour limit.
            var msg = $"No es posible procesar la devolución. El plazo máximo permitido es de {horasLimite} horas a partir de la emisión.";
            return FormatearMensaje(msg, "HORA_LIMITE_DEVOLUCION");
        }

        public static string MensajeRequiereCajaAbierta(string operacion = "procesar esta transacción")
        {
            // The operation phrase completes the sentence after "No es posible", so a replacement
            // should be a verb phrase of the same form, such as "registrar el cobro".
            var msg = $"No es posible {operacion} porque su usuario no cuenta con una caja abierta asignada.";
            return FormatearMensaje(msg, "REQUIERE_CAJA_ABIERTA");
        }

        public static string MensajeRequiereCierreOperaciones(string motivo)
        {
            // motivo is appended after a fixed prefix and a colon without trimming of its own;
            // FormatearMensaje then trims the whole message.
            var msg = $"Restricción de fecha operativa: {motivo}";
            return FormatearMensaje(msg, "REQUIERE_CIERRE_OPERACIONES");
        }

        /// <summary>
        /// Genera un mensaje amigable cuando faltan credenciales de configuración del servicio fiscal DGII.
        /// </summary>
        public static string MensajeCredencialesDGIIPendientes(bool faltaUsuario, bool faltaPassword)
        {
            // Each branch passes its own instruction, which overrides the catalog one in
            // FormatearMensaje. When both values are missing the tag names DGII_API_USER, the same
            // key that step 5 of ExtraerParametro falls back to.
            if (faltaUsuario && faltaPassword)
            {
                return FormatearMensaje(
                    $"Las credenciales del servicio de Facturación Electrónica e-CF no están configuradas.\nLos parámetros 'DGII_API_USER' y 'DGII_API_PASSWORD' están pendientes de configurar.",
                    "DGII_API_USER",
                    "Los parámetros 'DGII_API_USER' y 'DGII_API_PASSWORD' están pendientes de configurar en el sistema. Configure las credenciales fiscales en Parámetros del Sistema (FormVariablesSistema) o contacte a su administrador.");
            }
            else if (faltaUsuario)
            {
                // In this branch only the user is missing, so the tag and the instruction name
                // only DGII_API_USER.
                return FormatearMensaje(
                    $"El parámetro de facturación electrónica 'DGII_API_USER' no está configurado (está pendiente de configurar).",
                    "DGII_API_USER",
                    "El parámetro 'DGII_API_USER' está pendiente de configurar en el sistema. Ingrese el usuario fiscal en Parámetros del Sistema (FormVariablesSistema) o contacte a su administrador.");
            }
            else
            {
                // Reached when only the password is missing, and also when both flags are false,
                // in which case the password message is still returned.
                return FormatearMensaje(
                    $"El parámetro de facturación electrónica 'DGII_API_PASSWORD' no está configurado (está pendiente de configurar).",
                    "DGII_API_PASSWORD",
                    "El parámetro 'DGII_API_PASSWORD' está pendiente de configurar en el sistema. Ingrese la contraseña fiscal en Parámetros del Sistema (FormVariablesSistema) o contacte a su administrador.");
            }
        }
    }
}
