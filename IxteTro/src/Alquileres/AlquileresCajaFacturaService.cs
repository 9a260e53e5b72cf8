/*
 * Handles the cash side of rentals. It finds the user's open cash shift, works out the cash on
 * hand in that shift, and writes cash receipts tied to a rental. Each receipt gets a trace row in
 * TALQUILERES_DEPOSITOS. RegistrarIngresoDeposito and RegistrarEgresoDevolucion both call
 * RegistrarRecibo first, then RegistrarMovimientoDeposito with the receipt number it returned, so
 * the receipt must exist before the trace row. Every read and write goes through the single
 * IDataBD held by the instance.
 */
using System.Data;
using VelreFenDAL;
using VelreFenDAL.Interfaces;
using VelreFenDAL.Logging;
using WelneRa;

namespace IxteTro.Alquileres;

/// <summary>
/// Caja de los alquileres: turno abierto del usuario, efectivo disponible en el turno y recibos
/// de ingreso (depósitos), egreso (devolución de depósitos) y aplicación a facturas en
/// TCAJAS_RECIBOS, con los depósitos trazados en TALQUILERES_DEPOSITOS.
/// </summary>
public class AlquileresCajaFacturaService
{
    /// <summary>
    /// Every query, insert and update in the class runs through this one object.
    /// </summary>
    private readonly IDataBD _db;

    public AlquileresCajaFacturaService(IDataBD db)
    {
        _db = db ?? new DataDB("");
    }

    #region Turno de caja

    /// <summary>
    /// Turno abierto (sin fecha de cierre) del usuario en la empresa, el más reciente.
    /// </summary>
    public CajaInfoResultado ObtenerCajaAbiertaUsuario(int empresaId, string usuario)
    {
        try
        {
            // TOP 1 with Apertura_No DESC picks the newest unclosed shift when a user has several.
            // The LEFT JOIN keeps the shift even without a matching TCAJAS row, leaving Nombre
            // null. A null usuario is sent as an empty string.
            DataTable dt = _db.GetSQL(@"
                SELECT TOP 1 A.Apertura_No, A.Caja_Id, C.Nombre
                FROM TCAJAS_APERTURA_CIERRE A
                LEFT JOIN TCAJAS C ON C.Empresa_Id = A.Empresa_Id AND C.Caja_Id = A.Caja_Id
                WHERE A.Empresa_Id = @EmpresaId AND A.Usuario_En_Caja = @Usuario AND A.Fecha_Cierre IS NULL
                ORDER BY A.Apertura_No DESC",
                new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@Usuario", usuario ?? "") });
            // Callers test TieneCajaAbierta, which only the branch below sets to true.
            if (dt == null || dt.Rows.Count == 0) return new CajaInfoResultado();
            DataRow r = dt.Rows[0];
            return new CajaInfoResultado
            {
                TieneCajaAbierta = true,
                AperturaCajaNo = Convert.ToInt32(r["Apertura_No"]),
                CajaId = Convert.ToInt32(r["Caja_Id"]),
                NombreCaja = r["Nombre"]?.ToString() ?? string.Empty
            };
        }
        catch (Exception ex)
        {
            // Errors are logged and returned as a plain result, so to callers a database failure
            // looks like a user without an open shift.
            ERPLogger.LogError(ex, "AlquileresCajaFacturaService.ObtenerCajaAbiertaUsuario", usuario, empresaId);
            return new CajaInfoResultado();
        }
    }

    /// <summary>
    /// Efectivo del turno: monto de apertura más los recibos de ingreso y las ventas al contado
    /// en efectivo (menos la devuelta), menos los recibos de egreso.
    /// </summary>
    public decimal ConsultarBalanceEfectivoCaja(int empresaId, int aperturaCajaNo)
    {
        // Three independent subqueries are added, each wrapped in ISNULL so an empty set gives 0
        // instead of a NULL total. Voided receipts and sales are left out, and only Tipo 'E'
        // subtracts. Example: opening 1,000, an 'I' receipt with 500 cash, an 'E' receipt with 200
        // cash and a sale with 300 cash and 50 change gives 1,000 + (500 − 200) + (300 − 50) =
        // 1,550.
        DataTable dt = _db.GetSQL(@"
            SELECT ISNULL((SELECT SUM(ISNULL(Monto_Apertura, 0)) FROM TCAJAS_APERTURA_CIERRE WHERE Empresa_Id = @EmpresaId AND Apertura_No = @AperturaNo), 0)
                 + ISNULL((SELECT SUM(CASE WHEN Tipo = 'E' THEN -En_Efectivo ELSE En_Efectivo END) FROM TCAJAS_RECIBOS
                           WHERE Empresa_Id = @EmpresaId AND Apertura_Caja_No = @AperturaNo AND ISNULL(EsNulo, 0) = 0), 0)
                 + ISNULL((SELECT SUM(ISNULL(EnEfectivo, 0) - ISNULL(ADevolver, 0)) FROM TVENTAS
                           WHERE Empresa_Id = @EmpresaId AND Apertura_Caja_No = @AperturaNo AND ISNULL(EsNulo, 0) = 0), 0) AS Balance",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@AperturaNo", aperturaCajaNo) });
        // Unlike the shift lookup, this method has no catch, so database errors reach the caller.
        return dt != null && dt.Rows.Count > 0 ? Convert.ToDecimal(dt.Rows[0][0]) : 0m;
    }

    #endregion

    #region Recibos

    /// <summary>
    /// Egreso de caja en efectivo por la devolución del depósito al cliente, con su traza en
    /// TALQUILERES_DEPOSITOS. Cuando <paramref name="esDesembolsoPendiente"/> es verdadero el
    /// alquiler ya está cerrado con la devolución pendiente de caja, y el egreso la salda.
    /// </summary>
    public bool RegistrarEgresoDevolucion(int empresaId, int oficinaId, int alquilerId, int cajaId, int aperturaCajaNo, decimal monto,
        string cliente, string numeroAlquiler, string usuario, bool esDesembolsoPendiente, ref int reciboEgresoNo, ref string error)
    {
        try
        {
            // Both checks run before any write, so a rejected call leaves no receipt and no trace
            // row.
            if (monto <= 0) { error = "El monto a devolver debe ser mayor que cero."; return false; }
            if (aperturaCajaNo <= 0) { error = "No hay un turno de caja abierto para registrar el egreso."; return false; }

            // The refund is recorded entirely as cash, with the other payment forms at zero. No
            // entity id is passed, so Entidad_Id is stored as NULL.
            reciboEgresoNo = RegistrarRecibo(empresaId, oficinaId, cajaId, aperturaCajaNo, "E", monto, 0, 0, 0, 0,
                $"DEVOLUCIÓN DE DEPÓSITO ALQUILER {numeroAlquiler}", alquilerId, 0, cliente, usuario);
            // The trace row carries the new receipt number, linking the deposit movement to its
            // cash receipt.
            RegistrarMovimientoDeposito(empresaId, oficinaId, alquilerId, "Devolucion", monto, cajaId, reciboEgresoNo, usuario, "Devolución de depósito en garantía");
            // Total_Deposito_Devuelto is raised here only for an already closed rental; otherwise
            // this method leaves the rental row untouched.
            if (esDesembolsoPendiente)
            {
                var p = AlquileresDatos.ParametrosAlquiler(empresaId, alquilerId);
                p.Add(new Parametro("@Monto", monto));
                // The amount is added to the current column value in SQL rather than overwriting
                // it.
                _db.EjecutarSQL("UPDATE TALQUILERES SET Total_Deposito_Devuelto = Total_Deposito_Devuelto + @Monto WHERE Empresa_Id = @EmpresaId AND Alquiler_Id = @AlquilerId", p);
            }
            return true;
        }
        catch (Exception ex)
        {
            ERPLogger.LogError(ex, "AlquileresCajaFacturaService.RegistrarEgresoDevolucion", usuario, empresaId);
            // Any exception becomes false with its message in error, including one thrown after
            // the receipt insert. Writes already made are not undone by this method.
            error = ex.Message;
            return false;
        }
    }

    /// <summary>
    /// Recibo de caja (Tipo 'I' ingreso, 'E' egreso) ligado al alquiler. Las aplicaciones a
    /// facturas (número, monto) se guardan en TCAJAS_RECIBOS_POR_GRUPO y rebajan su saldo en CxC.
    /// Devuelve el número de recibo.
    /// </summary>
    internal int RegistrarRecibo(int empresaId, int oficinaId, int cajaId, int aperturaCajaNo, string tipo, decimal efectivo, decimal cheques,
        decimal tarjetas, decimal transferencia, decimal otros, string concepto, int alquilerId, int entidadId, string nombre, string usuario,
        IList<(int Factura, decimal Monto)>? aplicaciones = null)
    {
        // The new id is the table-wide maximum plus one, not scoped by company; an empty table
        // yields 1.
        int reciboId = Convert.ToInt32(_db.GetSQL("SELECT ISNULL(MAX(Recibo_Id), 0) + 1 FROM TCAJAS_RECIBOS", new List<Parametro>()).Rows[0][0]);
        // Example: 300 cash plus 200 card gives 500, which is stored as both Monto and Capital.
        decimal monto = efectivo + cheques + tarjetas + transferencia + otros;
        // A shift number or entity id of zero or less is stored as NULL.
        var p = new List<Parametro>
        {
            new Parametro("@ReciboId", reciboId), new Parametro("@EmpresaId", empresaId), new Parametro("@OficinaId", oficinaId),
            new Parametro("@CajaId", cajaId), new Parametro("@AperturaNo", aperturaCajaNo > 0 ? aperturaCajaNo : DBNull.Value),
            new Parametro("@Tipo", tipo), new Parametro("@Fecha", DateTime.Now), new Parametro("@Concepto", concepto),
            new Parametro("@AlquilerId", alquilerId), new Parametro("@EntidadId", entidadId > 0 ? entidadId : DBNull.Value),
            new Parametro("@Nombre", nombre ?? ""), new Parametro("@Monto", monto), new Parametro("@Efectivo", efectivo),
            new Parametro("@Cheques", cheques), new Parametro("@Tarjetas", tarjetas), new Parametro("@Transferencia", transferencia), new Parametro("@Otros", otros),
            new Parametro("@Usuario", usuario)
        };
        // Tipo_Trans is fixed at 1 and Origen at 'ALQ', with Documento_Id holding the rental id.
        // Interes, Demora and Otros are always zero.
        _db.EjecutarSQL(@"
            INSERT INTO TCAJAS_RECIBOS (Recibo_Id, Empresa_Id, Oficina_Id, Caja_Id, Apertura_Caja_No, Tipo_Trans, Tipo, Fecha, Concepto, Origen, Documento_Id,
                Entidad_Id, Nombre, Monto, Capital, Interes, Demora, Otros, En_Efectivo, En_Cheques, En_Tarjetas, En_Transferencia, En_Otros, EsNulo, Adicionado_Por, Fecha_Adicionado)
            VALUES (@ReciboId, @EmpresaId, @OficinaId, @CajaId, @AperturaNo, 1, @Tipo, @Fecha, @Concepto, 'ALQ', @AlquilerId,
                @EntidadId, @Nombre, @Monto, @Monto, 0, 0, 0, @Efectivo, @Cheques, @Tarjetas, @Transferencia, @Otros, 0, @Usuario, @Fecha)", p);

        // Each application becomes one row under the same receipt id, with the same amount as both
        // pending and to pay. A null list inserts nothing.
        foreach (var (factura, montoFactura) in aplicaciones ?? Array.Empty<(int, decimal)>())
        {
            _db.EjecutarSQL(@"
                INSERT INTO TCAJAS_RECIBOS_POR_GRUPO (Recibo_Id, Factura_No, Monto_Pendiente, Monto_Apagar, Concepto, Adicionado_Por, Fecha_Adicionado)
                VALUES (@ReciboId, @Factura, @Monto, @Monto, @Concepto, @Usuario, @Fecha)",
                new List<Parametro>
                {
                    new Parametro("@ReciboId", reciboId), new Parametro("@Factura", factura), new Parametro("@Monto", montoFactura),
                    new Parametro("@Concepto", concepto), new Parametro("@Usuario", usuario), new Parametro("@Fecha", DateTime.Now)
                });
        }
        return reciboId;
    }

    /// <summary>
    /// Depósito en garantía recibido del cliente: ingreso en el turno abierto del usuario (si lo
    /// hay) y movimiento "Recibido" en TALQUILERES_DEPOSITOS.
    /// </summary>
    internal void RegistrarIngresoDeposito(Talquileres alquiler, int oficinaId, decimal efectivo, decimal cheques, decimal tarjetas, decimal transferencia, string usuario)
    {
        // Without an open shift no cash receipt is written, but the deposit trace is still
        // recorded with null caja and recibo.
        var caja = ObtenerCajaAbiertaUsuario(alquiler.Empresa_Id, usuario);
        int? recibo = caja.TieneCajaAbierta
            ? RegistrarRecibo(alquiler.Empresa_Id, oficinaId, caja.CajaId, caja.AperturaCajaNo, "I", efectivo, cheques, tarjetas, transferencia, 0,
                $"DEPÓSITO EN GARANTÍA ALQUILER {alquiler.Numero}", alquiler.Alquiler_Id, alquiler.Entidad_Id, alquiler.Nombre_Cliente, usuario)
            : null;
        // The traced amount is the four payment forms passed in; this path always passes zero for
        // otros.
        RegistrarMovimientoDeposito(alquiler.Empresa_Id, oficinaId, alquiler.Alquiler_Id, "Recibido", efectivo + cheques + tarjetas + transferencia,
            caja.TieneCajaAbierta ? caja.CajaId : null, recibo, usuario, "Depósito en garantía recibido");
    }

    internal void RegistrarMovimientoDeposito(int empresaId, int oficinaId, int alquilerId, string tipo, decimal monto, int? cajaId, int? reciboId, string usuario, string motivo)
    {
        AlquileresDatos.Insertar(_db, "TALQUILERES_DEPOSITOS", new Talquileres_Depositos
        {
            Deposito_Id = AlquileresDatos.SiguienteId(_db, "TALQUILERES_DEPOSITOS", "Deposito_Id", empresaId),
            Alquiler_Id = alquilerId, Empresa_Id = empresaId, Oficina_Id = oficinaId, Fecha = DateTime.Now,
            Tipo_Movimiento = tipo, Monto = monto, Caja_Id = cajaId, Recibo_Caja_Id = reciboId,
            Usuario_Id = usuario, Motivo = motivo, Adicionado_Por = usuario, Fecha_Adicionado = DateTime.Now
        });
    }

    #endregion
}
