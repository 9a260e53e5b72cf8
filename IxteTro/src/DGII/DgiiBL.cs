/*
 * Builds, validates and sends the e-CF for one ERP document, and queries its status afterwards.
 * The id passed to the constructor is bound as @Id and EmpresaId as @EmpresaId in every query. A
 * Prepara* call first runs a Construir* method, which reads the header row through Fila (this
 * throws if the row is missing), the lines through Filas, the counterparty through Entidad and the
 * emitter through Emisor, and hands them to Maps. EnviarAsync then runs the preventive validation,
 * stamps FechaHoraFirma and emits through ServiciosDGII. The static contingency and monitor
 * helpers take their own DataDB and company, so they need no instance.
 */
using System.Data;
using System.Globalization;
using System.Reflection;
using IxteTro.DGII.ValidacionPreventiva;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using WelneRa;
using WelneRa.DGII;
using WelneRa.DGII.Comun;
using WelneRa.DGII.ConsultaResultado;
using WelneRa.DGII.ECF;
using WelneRa.DGII.Recepcion;
using WelneRa.DGII.Types;

namespace IxteTro.DGII
{
    /// <summary>
    /// e-CF de un documento del ERP: lo arma desde TVENTAS / TCXP / TVENTAS_DEVOLUCIONES con Maps,
    /// lo envía por ServiciosDGII al bus fiscal y consulta su estado. También lleva la cola de
    /// contingencia (TSISTEMA_DGII_COLA) y el listado del monitor de comprobantes.
    /// </summary>
    public class DgiiBL
    {
        /// <summary>
        /// Its meaning depends on the Construir method that is called: the same number is looked up
        /// in TVENTAS, TCXP or TVENTAS_DEVOLUCIONES.
        /// </summary>
        private readonly int _documentoId;
        private readonly IDataBD _db;

        /// <param name="documentoId">Identificador_Id de la venta o devolución, o CXP_Id de la compra.</param>
        public DgiiBL(int documentoId, IDataBD db)
        {
            _documentoId = documentoId;
            _db = db ?? throw new ArgumentNullException(nameof(db));
        }

        /// <summary>
        /// Null when the IDataBD passed in is not a DataDB; EmpresaId then falls back to 0, and
        /// every query filters on Empresa_Id = 0.
        /// </summary>
        private DataDB? Data => _db as DataDB;

        private int EmpresaId => Data?.EMPRESA_ID ?? 0;

        #region Envío y consulta

        /// <summary>Envía la factura de venta (TVENTAS). Lanza la excepción si el bus fiscal no responde con éxito.</summary>
        public Task<RespuestaRecepcionDGII> PreparaEnviaFacturaConsumoDGII() => EnviarAsync(ConstruirEcfVenta());

        /// <summary>Envía la compra (TCXP: comprobantes 41, 43, 47).</summary>
        public Task<RespuestaRecepcionDGII> PreparaEnviaFacturaCompraDGII() => EnviarAsync(ConstruirEcfCompra());

        /// <summary>Envía la nota de crédito (TVENTAS_DEVOLUCIONES).</summary>
        public Task<RespuestaRecepcionDGII> PreparaEnviaNCDGII() => EnviarAsync(ConstruirEcfNotaCredito());

        /// <summary>Estado del envío en la DGII por TrackId; lanza la excepción cuando no hay respuesta.</summary>
        public async Task<RespuestaConsultaTrackId> ConsultaTrackID(string trackId)
        {
            var servicio = new ServiciosDGII(Data, EmpresaId);
            var resultado = await servicio.ConsultaTrackID(trackId).ConfigureAwait(false);
            // Only a null Data counts as a failure here; unlike EnviarAsync, IsSuccess is not
            // checked.
            if (resultado.Data == null)
                throw new InvalidOperationException(resultado.Message ?? "Sin respuesta de la consulta de estado DGII.");
            return resultado.Data;
        }

        /// <summary>
        /// Valida el e-CF antes de enviarlo (ValidacionPreventivaECFService): con errores
        /// bloqueantes lanza DgiiValidationException y no llega al bus fiscal.
        /// </summary>
        private async Task<RespuestaRecepcionDGII> EnviarAsync(Ecf ecf)
        {
            // The document type passed to the validation comes from the IdDoc that Maps just
            // built, so the rules applied follow the built document and not the table it came
            // from.
            var validacion = new ValidacionPreventivaECFService(_db).ValidarEcfEntity(ecf, (int)ecf.Encabezado.IdDoc.TipoeCF, EmpresaId);
            if (!validacion.EsValido)
                throw new DgiiValidationException(validacion);

            // Stamped after validation and right before emitting, so the signing time is the send
            // time. It uses local time in the fixed day-month-year format, with the invariant
            // culture so the machine's culture settings do not change it.
            ecf.FechaHoraFirma = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            var servicio = new ServiciosDGII(Data, EmpresaId);
            var resultado = await servicio.Emitir(ecf).ConfigureAwait(false);
            // Both the success flag and a non-null Data are required; either one failing throws
            // with the service's message.
            if (!resultado.IsSuccess || resultado.Data == null)
                throw new InvalidOperationException(resultado.Message ?? "El servicio de facturación electrónica no respondió.");
            return resultado.Data;
        }

        #endregion

        #region Construcción del e-CF

        /// <summary>e-CF de la venta: encabezado, ítems y descuentos globales desde TVENTAS / TVENTAS_DETALLES.</summary>
        public Ecf ConstruirEcfVenta()
        {
            var venta = Utilidades.EntidadesDesdeFilas.Leer<Tventas>(Fila("SELECT * FROM TVENTAS WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId", "la venta"));
            // No existence check: a sale without lines still builds, with whatever Maps produces
            // for an empty line list.
            var lineas = Filas<Tventas_Detalles>("SELECT * FROM TVENTAS_DETALLES WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId");
            // Entidad never throws: a null or unknown Entidad_Id gives an empty entity, so the
            // buyer is mapped from blank data.
            var cliente = Entidad(venta.Entidad_Id);
            var ecf = new Ecf
            {
                Encabezado = new Encabezado
                {
                    IdDoc = Maps.MapearIdDoc(venta),
                    Emisor = Emisor(venta.Oficina_Id, venta.Fecha),
                    Comprador = Maps.MapearComprador(cliente, venta),
                    InformacionesAdicionales = Maps.MapearInformacionesAdicionales(venta),
                    Totales = Maps.MapearTotales(lineas, venta.Tipo_Ncf, venta.Descuento_General ?? 0m)
                },
                DetallesItems = Maps.MapearDetallesItems(lineas, venta.Tipo_Ncf)
            };
            // The global discount section is added only for a discount above zero; for a null,
            // zero or negative discount DescuentosORecargos is left unset, although Totales still
            // receives the value, with 0 in place of null.
            if ((venta.Descuento_General ?? 0m) > 0m)
                ecf.DescuentosORecargos = Maps.MapearDescuentosORecargosGlobal(venta, lineas);
            return ecf;
        }

        /// <summary>e-CF de la compra desde TCXP / TCXP_DETALLES.</summary>
        public Ecf ConstruirEcfCompra()
        {
            var compra = Utilidades.EntidadesDesdeFilas.Leer<Tcxp>(Fila("SELECT * FROM TCXP WHERE CXP_Id = @Id AND Empresa_Id = @EmpresaId", "la compra"));
            // Compra lines come from VCXP_DETALLES, filtered by the same @Id and @EmpresaId.
            var lineas = Filas<Vcxp_Detalles>("SELECT * FROM VCXP_DETALLES WHERE CXP_Id = @Id AND Empresa_Id = @EmpresaId");
            var proveedor = Entidad(compra.Suplidor_Id);
            return new Ecf
            {
                Encabezado = new Encabezado
                {
                    IdDoc = Maps.MapearIdDoc(compra),
                    Emisor = Emisor(compra.Oficina_Id ?? Data?.OFICINA_ID ?? 1, compra.Fecha),
                    Comprador = Maps.MapearComprador(proveedor, compra),
                    InformacionesAdicionales = Maps.MapearInformacionesAdicionales(compra),
                    Totales = Maps.MapearTotales(lineas, compra.Tipo_Ncf)
                },
                DetallesItems = Maps.MapearDetallesItems(lineas)
            };
        }

        /// <summary>e-CF de la nota de crédito, con la referencia al comprobante de la venta que modifica.</summary>
        public Ecf ConstruirEcfNotaCredito()
        {
            var nc = Utilidades.EntidadesDesdeFilas.Leer<Tventas_Devoluciones>(Fila("SELECT * FROM TVENTAS_DEVOLUCIONES WHERE Identificador_Id = @Id AND Empresa_Id = @EmpresaId", "la nota de crédito"));
            // The detail query takes the company filter from the joined header N, so lines of a
            // devolución that belongs to another company are not returned.
            var lineas = Filas<Tventas_Devoluciones_Detalles>("SELECT D.* FROM TVENTAS_DEVOLUCIONES_DETALLES D INNER JOIN TVENTAS_DEVOLUCIONES N ON N.Identificador_Id = D.Identificador_Id WHERE D.Identificador_Id = @Id AND N.Empresa_Id = @EmpresaId");
            var cliente = Entidad(nc.Entidad_Id);

            DataRow? origen = null;
            // The original sale is looked up only when Factura_Id is set; if it is absent, or no
            // row matches for this company, origen stays null.
            if (nc.Factura_Id.HasValue)
            {
                var dt = _db.GetSQL("SELECT TOP 1 Ncf, Fecha, Oficina_Id FROM TVENTAS WHERE Identificador_Id = @Factura AND Empresa_Id = @EmpresaId",
                    new List<Parametro> { new Parametro("@Factura", nc.Factura_Id.Value), new Parametro("@EmpresaId", EmpresaId) });
                origen = dt.Rows.Count > 0 ? dt.Rows[0] : null;
            }
            // Office order: the original sale's Oficina_Id when it is present and not DBNull,
            // otherwise the session office, otherwise 1.
            int oficinaId = origen != null && origen["Oficina_Id"] != DBNull.Value ? Convert.ToInt32(origen["Oficina_Id"]) : Data?.OFICINA_ID ?? 1;

            return new Ecf
            {
                Encabezado = new Encabezado
                {
                    IdDoc = Maps.MapearIdDoc(nc),
                    Emisor = Emisor(oficinaId, nc.Fecha),
                    Comprador = Maps.MapearComprador(cliente, nc),
                    Totales = Maps.MapearTotales(lineas, nc.Tiponcf)
                },
                DetallesItems = Maps.MapearDetallesItems(lineas),
                InformacionReferencia = new InformacionReferencia
                {
                    NCFModificado = !string.IsNullOrWhiteSpace(nc.Ncf_Modificado) ? nc.Ncf_Modificado.Trim() : Convert.ToString(origen?["Ncf"])?.Trim(),
                    FechaNCFModificado = origen != null && origen["Fecha"] != DBNull.Value ? Convert.ToDateTime(origen["Fecha"]).ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) : null,
                    CodigoModificacion = CodigoModificacionType.CorrigeMontos,
                    RazonModificacion = string.IsNullOrWhiteSpace(nc.Concepto) ? nc.Comentario : nc.Concepto
                }
            };
        }

        private Emisor Emisor(int oficinaId, DateTime? fecha)
        {
            // Reads the company through Fila, so a missing TEMPRESAS row throws; Fila also binds
            // @Id, which this query does not use.
            var empresa = Utilidades.EntidadesDesdeFilas.Leer<Tempresas>(Fila("SELECT * FROM TEMPRESAS WHERE Empresa_Id = @EmpresaId", "la empresa emisora"));
            var dt = _db.GetSQL("SELECT * FROM TEMPRESAS_OFICINAS WHERE Empresa_Id = @EmpresaId AND Oficina_Id = @OficinaId",
                new List<Parametro> { new Parametro("@EmpresaId", EmpresaId), new Parametro("@OficinaId", oficinaId) });
            // A missing office row gives an empty Tempresas_Oficinas instead of an error, so
            // Maps.MapearEmisor receives blank office data.
            var oficina = dt.Rows.Count > 0 ? Utilidades.EntidadesDesdeFilas.Leer<Tempresas_Oficinas>(dt.Rows[0]) : new Tempresas_Oficinas();
            return Maps.MapearEmisor(empresa, oficina, fecha);
        }

        private Tclasificador_Entidades Entidad(int? entidadId)
        {
            if (!entidadId.HasValue) return new Tclasificador_Entidades();
            var dt = _db.GetSQL("SELECT * FROM TCLASIFICADOR_ENTIDADES WHERE Entidad_Id = @Entidad AND Empresa_Id = @EmpresaId",
                new List<Parametro> { new Parametro("@Entidad", entidadId.Value), new Parametro("@EmpresaId", EmpresaId) });
            return dt.Rows.Count > 0 ? Utilidades.EntidadesDesdeFilas.Leer<Tclasificador_Entidades>(dt.Rows[0]) : new Tclasificador_Entidades();
        }

        private DataRow Fila(string sql, string descripcion)
        {
            // Always binds both @Id and @EmpresaId; a query that does not mention one of them
            // simply ignores it.
            var dt = _db.GetSQL(sql, new List<Parametro> { new Parametro("@Id", _documentoId), new Parametro("@EmpresaId", EmpresaId) });
            if (dt == null || dt.Rows.Count == 0)
                throw new InvalidOperationException($"No se encontró {descripcion} {_documentoId} de la empresa {EmpresaId}.");
            return dt.Rows[0];
        }

        private List<T> Filas<T>(string sql) where T : new()
        {
            // Unlike Fila, there is no check for missing rows; the result is whatever Lista builds
            // from the returned table.
            var dt = _db.GetSQL(sql, new List<Parametro> { new Parametro("@Id", _documentoId), new Parametro("@EmpresaId", EmpresaId) });
            return Utilidades.EntidadesDesdeFilas.Lista<T>(dt);
        }

        #endregion

        #region Contingencia y monitor

        /// <summary>
        /// Deja la venta en la cola de reenvío (TSISTEMA_DGII_COLA, estado PENDIENTE) con el error
        /// que impidió enviarla. Si ya está en la cola, actualiza el error y la vuelve a PENDIENTE.
        /// </summary>
        public static void EncolarFacturaContingencia(DataDB db, int idRegistrado, int empresaId, string error)
        {
            var p = new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId),
                new Parametro("@VentaId", idRegistrado),
                new Parametro("@Error", (error ?? string.Empty).Length > 1000 ? error!.Substring(0, 1000) : error ?? string.Empty),
                new Parametro("@Usuario", db.NOMBRE_USUARIO ?? string.Empty)
            };
            // Only a queue row that is not PROCESADO is updated; if the only rows are PROCESADO,
            // or none exist, a new row is inserted. An update leaves Intentos unchanged, while an
            // insert starts it at 1. The NCF comes from the sale, or is empty when the sale is not
            // found.
            db.EjecutarSQL(@"
                IF EXISTS (SELECT 1 FROM TSISTEMA_DGII_COLA WHERE Empresa_Id = @EmpresaId AND Venta_Id = @VentaId AND Estado <> 'PROCESADO')
                    UPDATE TSISTEMA_DGII_COLA
                    SET Estado = 'PENDIENTE', Ultimo_Error = @Error, Fecha_Ultimo_Intento = GETDATE()
                    WHERE Empresa_Id = @EmpresaId AND Venta_Id = @VentaId AND Estado <> 'PROCESADO'
                ELSE
                    INSERT INTO TSISTEMA_DGII_COLA (Empresa_Id, Venta_Id, NCF, Estado, Intentos, Ultimo_Error, Fecha_Ultimo_Intento, Adicionado_Por, Fecha_Adicionado)
                    SELECT @EmpresaId, @VentaId, ISNULL((SELECT TOP 1 Ncf FROM TVENTAS WHERE Identificador_Id = @VentaId AND Empresa_Id = @EmpresaId), ''),
                           'PENDIENTE', 1, @Error, GETDATE(), @Usuario, GETDATE()", p);
        }

        /// <summary>
        /// Comprobantes electrónicos (tipo 31 a 47 o NCF que empieza con E) de ventas y/o compras
        /// entre dos fechas. origen: Todos, Ventas o Compras; tipoNcf y estado (DGII_Estado) nulos
        /// no filtran; busqueda compara NCF, RNC, nombre y TrackId.
        /// </summary>
        public static DataTable ObtenerComprobantesMonitoreo(DataDB db, int empresaId, DateTime desde, DateTime hasta, string origen, int? tipoNcf, string? estado, string busqueda)
        {
            bool ventas = string.IsNullOrWhiteSpace(origen) || !origen.Equals("Compras", StringComparison.OrdinalIgnoreCase);
            bool compras = string.IsNullOrWhiteSpace(origen) || !origen.Equals("Ventas", StringComparison.OrdinalIgnoreCase);
            var p = new List<Parametro>
            {
                new Parametro("@EmpresaId", empresaId),
                new Parametro("@FechaDesde", desde),
                new Parametro("@FechaHasta", hasta)
            };

            const string sqlVentas = @"SELECT 'VENTAS' AS Origen, V.Identificador_Id, V.Numero, V.Fecha, V.Ncf AS NCF, V.Tipo_Ncf AS Tipo_NCF,
                    V.Cedularnc AS CedulaRNC, V.Nombre, V.Monto, ISNULL(V.DGII_Estado, 'SIN ENVIAR') AS DGII_Estado,
                    ISNULL(V.DGII_Track_Id, '') AS DGII_Track_Id, ISNULL(V.DGII_CodigoSeguridadeCF, '') AS DGII_CodigoSeguridadeCF,
                    V.DGII_FechaFirmaDigital, ISNULL(V.Url_Consulta_Timbre, '') AS Url_Consulta_Timbre
                FROM TVENTAS V
                WHERE V.Empresa_Id = @EmpresaId AND ((V.Tipo_Ncf BETWEEN 31 AND 47) OR (V.Ncf LIKE 'E%'))
                  AND ISNULL(V.Esnulo, 0) = 0 AND V.Fecha >= @FechaDesde AND V.Fecha <= @FechaHasta";
            const string sqlCompras = @"SELECT 'COMPRAS' AS Origen, C.CXP_Id AS Identificador_Id, C.Numero, C.Fecha, C.NCF, C.Tipo_NCF,
                    C.CedulaRNC, C.Nombre, C.Total AS Monto, ISNULL(C.DGII_Estado, 'SIN ENVIAR') AS DGII_Estado,
                    ISNULL(C.DGII_Track_Id, '') AS DGII_Track_Id, ISNULL(C.DGII_CodigoSeguridadeCF, '') AS DGII_CodigoSeguridadeCF,
                    C.DGII_FechaFirmaDigital, ISNULL(C.Url_Consulta_Timbre, '') AS Url_Consulta_Timbre
                FROM TCXP C
                WHERE C.Empresa_Id = @EmpresaId AND ((C.Tipo_NCF BETWEEN 31 AND 47) OR (C.NCF LIKE 'E%'))
                  AND ISNULL(C.EsNulo, 0) = 0 AND C.Fecha >= @FechaDesde AND C.Fecha <= @FechaHasta";

            // Wrapping the union in a derived table lets the filters below use the shared column
            // aliases from both branches; "WHERE 1=1" lets each filter add an AND.
            string sql = "SELECT * FROM (" + (ventas && compras ? sqlVentas + " UNION ALL " + sqlCompras : ventas ? sqlVentas : sqlCompras) + ") T WHERE 1=1";
            // A null, zero or negative tipoNcf adds no filter.
            if (tipoNcf.HasValue && tipoNcf.Value > 0)
            {
                sql += " AND T.Tipo_NCF = @TipoNCF";
                p.Add(new Parametro("@TipoNCF", tipoNcf.Value));
            }
            if (!string.IsNullOrWhiteSpace(estado))
            {
                // It compares against the aliased column, which already has ISNULL applied, so
                // filtering by "SIN ENVIAR" matches documents that were never sent.
                sql += " AND T.DGII_Estado = @Estado";
                p.Add(new Parametro("@Estado", estado.Trim()));
            }
            if (!string.IsNullOrWhiteSpace(busqueda))
            {
                sql += " AND (T.NCF LIKE @Busq OR T.CedulaRNC LIKE @Busq OR T.Nombre LIKE @Busq OR T.DGII_Track_Id LIKE @Busq)";
                // The trimmed search text is wrapped in % on both sides, so it matches anywhere
                // inside NCF, CedulaRNC, Nombre or TrackId.
                p.Add(new Parametro("@Busq", $"%{busqueda.Trim()}%"));
            }
            // Newest first; both branches are sorted together by the shared Fecha column.
            return db.GetSQL(sql + " ORDER BY T.Fecha DESC", p);
        }

        #endregion
    }
}
