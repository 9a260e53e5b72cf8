/*
 * Builds rental contract HTML. It picks a template, builds an item table from the stored rental
 * lines, and replaces {{VARIABLE}} markers with company, office, client, date and amount values.
 * CombinarContrato loads the rental and its lines and passes everything to
 * CombinarContratoEnMemoria. That method fills in missing company and office data from the
 * database and falls back to ObtenerPlantillaHtml when given no template text.
 * ObtenerCatalogoVariables lists the marker names that templates may contain, matching the keys
 * the merge fills.
 */
using System.Data;
using System.Globalization;
using System.Text;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace IxteTro.Alquileres;

/// <summary>
/// Contratos de alquiler en HTML: plantillas de TALQUILERES_CONTRATOS_TEMPLATES cuyas variables
/// {{VARIABLE}} se sustituyen con los datos de la empresa, el cliente, las fechas, los montos y
/// los artículos del alquiler.
/// </summary>
public class AlquileresContratosEngine
{
    /// <summary>Plantilla usada cuando la empresa no tiene ninguna activa.</summary>
    private const string PlantillaBase =
        "<div style='font-family:Segoe UI; font-size:13px;'><h2 style='text-align:center;'>CONTRATO DE ALQUILER {{NUMERO_ALQUILER}}</h2>" +
        "<p>Entre <b>{{EMPRESA_NOMBRE}}</b> (RNC {{EMPRESA_RNC}}), {{OFICINA_DIRECCION}}, y <b>{{CLIENTE_NOMBRE}}</b> ({{CLIENTE_CEDULA_RNC}}), " +
        "{{CLIENTE_DIRECCION}}, tel. {{CLIENTE_TELEFONO}}, se pacta el alquiler de los bienes siguientes del {{FECHA_INICIO}} al {{FECHA_FIN}} ({{DURACION_DIAS}} días):</p>" +
        "{{TABLA_ARTICULOS}}<p>Subtotal: {{MONEDA}} {{SUBTOTAL}} | ITBIS: {{MONEDA}} {{ITBIS}} | <b>Total: {{MONEDA}} {{TOTAL}}</b><br/>" +
        "Depósito en garantía: {{MONEDA}} {{DEPOSITO}}</p><p>Fecha: {{FECHA_CONTRATO}} — Atendido por: {{USUARIO}}</p>" +
        "<p>Firma del cliente:</p>{{FIRMA_CLIENTE}}</div>";

    /// <summary>
    /// Stored as given, with no fallback when null.
    /// </summary>
    private readonly IDataBD _db;

    public AlquileresContratosEngine(IDataBD db)
    {
        _db = db;
    }

    /// <summary>Variables que las plantillas pueden usar, con su descripción.</summary>
    public static List<VariableContrato> ObtenerCatalogoVariables()
    {
        // All 28 markers filled in CombinarContratoEnMemoria appear here with their braces. Some,
        // such as EMPRESA_EMAIL and SALDO_PENDIENTE, are not used by PlantillaBase.
        return new (string, string)[]
        {
            ("{{EMPRESA_NOMBRE}}", "Nombre de la empresa"), ("{{EMPRESA_RNC}}", "RNC de la empresa"),
            ("{{EMPRESA_DIRECCION}}", "Dirección de la empresa"), ("{{EMPRESA_TELEFONO}}", "Teléfono de la empresa"),
            ("{{EMPRESA_EMAIL}}", "Correo de la empresa"), ("{{OFICINA_NOMBRE}}", "Nombre de la oficina"),
            ("{{OFICINA_DIRECCION}}", "Dirección de la oficina"), ("{{OFICINA_TELEFONO}}", "Teléfono de la oficina"),
            ("{{CLIENTE_NOMBRE}}", "Nombre del cliente"), ("{{CLIENTE_CEDULA_RNC}}", "Cédula o RNC del cliente"),
            ("{{CLIENTE_TELEFONO}}", "Teléfono del cliente"), ("{{CLIENTE_DIRECCION}}", "Dirección del cliente"),
            ("{{CLIENTE_EMAIL}}", "Correo del cliente"), ("{{NUMERO_ALQUILER}}", "Número del alquiler"),
            ("{{FECHA_CONTRATO}}", "Fecha del contrato"), ("{{FECHA_INICIO}}", "Fecha y hora de entrega"),
            ("{{FECHA_FIN}}", "Fecha y hora de devolución"), ("{{DURACION_DIAS}}", "Duración en días"),
            ("{{SUBTOTAL}}", "Subtotal"), ("{{ITBIS}}", "ITBIS"), ("{{TOTAL}}", "Total del alquiler"),
            ("{{DEPOSITO}}", "Depósito en garantía requerido"), ("{{SALDO_PENDIENTE}}", "Saldo pendiente"),
            ("{{MONEDA}}", "Moneda"), ("{{TABLA_ARTICULOS}}", "Tabla HTML de artículos"),
            ("{{RESUMEN_ARTICULOS}}", "Lista de artículos en texto"), ("{{USUARIO}}", "Usuario que emite"),
            ("{{FIRMA_CLIENTE}}", "Firma digital del cliente")
        }.Select(v => new VariableContrato { Variable = v.Item1, Descripcion = v.Item2 }).ToList();
    }

    /// <summary>
    /// Cuerpo de la plantilla más sus términos y condiciones. Sin id válido se usa la plantilla
    /// predeterminada del tipo de alquiler (o cualquiera activa), y sin ninguna la plantilla base.
    /// </summary>
    public string ObtenerPlantillaHtml(int empresaId, int templateId, string tipoAlquiler = "General")
    {
        // With a positive templateId only that template matches, whether active or not. With zero
        // or less, any active template matches, ordered by the requested Tipo_Alquiler first, then
        // EsPredeterminado, then the lowest Template_Id. Example: templateId 0 and tipo 'Eventos'
        // picks an active 'Eventos' template over a default 'General' one.
        DataTable dt = _db.GetSQL(@"
            SELECT TOP 1 Cuerpo_Contrato_Html, Terminos_Y_Condiciones FROM TALQUILERES_CONTRATOS_TEMPLATES
            WHERE Empresa_Id = @EmpresaId AND (Template_Id = @TemplateId OR (@TemplateId <= 0 AND EsActivo = 1))
            ORDER BY CASE WHEN Template_Id = @TemplateId THEN 0 ELSE 1 END, CASE WHEN Tipo_Alquiler = @Tipo THEN 0 ELSE 1 END, EsPredeterminado DESC, Template_Id",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId), new Parametro("@TemplateId", templateId), new Parametro("@Tipo", tipoAlquiler ?? "General") });
        // An unknown positive id also ends here and gets the built-in base template.
        if (dt == null || dt.Rows.Count == 0) return PlantillaBase;
        string html = dt.Rows[0]["Cuerpo_Contrato_Html"]?.ToString() ?? string.Empty;
        string terminos = dt.Rows[0]["Terminos_Y_Condiciones"]?.ToString() ?? string.Empty;
        // Terms go in their own block below the body, with newlines turned into <br/>; blank terms
        // add nothing.
        return string.IsNullOrWhiteSpace(terminos) ? html
            : html + "<div style='margin-top:20px; border-top:1px solid #ccc;'><h3>TÉRMINOS Y CONDICIONES</h3>" + terminos.Replace("\n", "<br/>") + "</div>";
    }

    /// <summary>
    /// Contrato del alquiler guardado: sus datos y artículos combinados en la plantilla (o en la
    /// predeterminada cuando <paramref name="plantillaHtml"/> es null).
    /// </summary>
    public string CombinarContrato(int empresaId, int alquilerId, string? plantillaHtml)
    {
        // A missing rental yields a short message paragraph instead of a contract, so callers
        // receive HTML either way.
        var alq = AlquileresDatos.ObtenerAlquiler(_db, empresaId, alquilerId);
        if (alq == null) return $"<p>El alquiler #{alquilerId} no existe.</p>";
        var detalles = AlquileresDatos.ObtenerDetalles(_db, empresaId, alquilerId);

        var tabla = new StringBuilder("<table style='width:100%; border-collapse:collapse; margin:15px 0; font-size:13px;'>" +
            "<tr style='background-color:#f2f4f8; font-weight:bold;'><th>Código / Serial</th><th>Descripción</th><th>Cant.</th><th>Tarifa</th><th>Total</th></tr>");
        var resumen = new StringBuilder();
        foreach (var d in detalles)
        {
            // The reference prefers Serial, then Codigo, then '-'. The same text goes into both
            // the table and the summary.
            string referencia = !string.IsNullOrEmpty(d.Serial) ? d.Serial : !string.IsNullOrEmpty(d.Codigo) ? d.Codigo : "-";
            // Numbers in this table use the current thread culture, not the fixed culture used for
            // the contract's other amounts.
            tabla.Append($"<tr><td>{referencia}</td><td>{d.Descripcion}</td><td style='text-align:center;'>{d.Cantidad:N0}</td>" +
                         $"<td style='text-align:right;'>{d.Precio_Tarifa:N2}</td><td style='text-align:right;'>{d.Total:N2}</td></tr>");
            // Each summary line ends with a line break, which the merge step turns into <br/>.
            resumen.AppendLine($"• {d.Cantidad:N0}x {d.Descripcion} (Serial/Identificador: {referencia})");
        }
        tabla.Append("</table>");

        // All eight company and office values are passed as null, so they are always read from the
        // database. Null client fields become empty strings.
        return CombinarContratoEnMemoria(empresaId, plantillaHtml, null, null, null, null, null, null, null, null,
            alq.Nombre_Cliente, alq.CedulaRNC ?? "", alq.Telefonos ?? "", alq.Direccion ?? "", alq.Email ?? "", alq.Numero,
            alq.Fecha, alq.Fecha_Inicio, alq.Fecha_Fin, alq.Duracion_Dias, alq.Subtotal, alq.Total_Itbis, alq.Total,
            alq.Total_Deposito_Requerido, alq.Saldo_Pendiente, alq.Moneda, tabla.ToString(), resumen.ToString(), alq.Usuario_Crea, alq.Firma_Digital_Base64);
    }

    /// <summary>
    /// Sustituye las variables de la plantilla con los valores dados. Los datos de empresa y
    /// oficina que lleguen null se toman de TEMPRESAS y de su oficina principal.
    /// </summary>
    public string CombinarContratoEnMemoria(int empresaId, string? plantillaHtml,
        string? empresaNombre, string? empresaRnc, string? empresaDireccion, string? empresaTelefono, string? empresaEmail,
        string? oficinaNombre, string? oficinaDireccion, string? oficinaTelefono,
        string clienteNombre, string clienteCedulaRnc, string clienteTelefono, string clienteDireccion, string clienteEmail,
        string numeroAlquiler, DateTime fechaContrato, DateTime fechaInicio, DateTime fechaFin, decimal duracionDias,
        decimal subtotal, decimal itbis, decimal total, decimal deposito, decimal saldoPendiente, string moneda,
        string tablaArticulosHtml, string resumenArticulos, string usuario, string? firmaBase64)
    {
        // The LEFT JOIN keeps the company even when it has no offices. The ordering puts the
        // principal office first, then the lowest Oficina_Id.
        DataTable emp = _db.GetSQL(@"
            SELECT TOP 1 E.Nombre, E.RNC, O.Nombre AS Oficina, O.Direccion, O.Telefono1, O.Email FROM TEMPRESAS E
            LEFT JOIN TEMPRESAS_OFICINAS O ON O.Empresa_Id = E.Empresa_Id
            WHERE E.Empresa_Id = @EmpresaId ORDER BY CASE WHEN O.EsPrincipal = 1 THEN 0 ELSE 1 END, O.Oficina_Id",
            new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
        DataRow? e = emp != null && emp.Rows.Count > 0 ? emp.Rows[0] : null;
        // Only a null argument triggers the lookup. A missing company row or a DBNull column gives
        // an empty string. Company and office address and phone read the same office columns, so
        // both pairs show the same text when passed as null.
        string Dato(string? valor, string columna) => valor ?? (e != null && e[columna] != DBNull.Value ? e[columna].ToString() : string.Empty);

        // Dates and amounts below use this fixed culture. FECHA_INICIO and FECHA_FIN use a 12-hour
        // clock with its AM/PM marker.
        var cultura = CultureInfo.GetCultureInfo("es-DO");
        // Keys are stored without braces; the replace loop adds them.
        var valores = new Dictionary<string, string>
        {
            ["EMPRESA_NOMBRE"] = Dato(empresaNombre, "Nombre"), ["EMPRESA_RNC"] = Dato(empresaRnc, "RNC"),
            ["EMPRESA_DIRECCION"] = Dato(empresaDireccion, "Direccion"), ["EMPRESA_TELEFONO"] = Dato(empresaTelefono, "Telefono1"),
            ["EMPRESA_EMAIL"] = Dato(empresaEmail, "Email"), ["OFICINA_NOMBRE"] = Dato(oficinaNombre, "Oficina"),
            ["OFICINA_DIRECCION"] = Dato(oficinaDireccion, "Direccion"), ["OFICINA_TELEFONO"] = Dato(oficinaTelefono, "Telefono1"),
            ["CLIENTE_NOMBRE"] = clienteNombre, ["CLIENTE_CEDULA_RNC"] = clienteCedulaRnc, ["CLIENTE_TELEFONO"] = clienteTelefono,
            ["CLIENTE_DIRECCION"] = clienteDireccion, ["CLIENTE_EMAIL"] = clienteEmail, ["NUMERO_ALQUILER"] = numeroAlquiler,
            ["FECHA_CONTRATO"] = fechaContrato.ToString("dd/MM/yyyy", cultura), ["FECHA_INICIO"] = fechaInicio.ToString("dd/MM/yyyy hh:mm tt", cultura),
            ["FECHA_FIN"] = fechaFin.ToString("dd/MM/yyyy hh:mm tt", cultura), ["DURACION_DIAS"] = duracionDias.ToString("N0", cultura),
            ["SUBTOTAL"] = subtotal.ToString("N2", cultura), ["ITBIS"] = itbis.ToString("N2", cultura), ["TOTAL"] = total.ToString("N2", cultura),
            ["DEPOSITO"] = deposito.ToString("N2", cultura), ["SALDO_PENDIENTE"] = saldoPendiente.ToString("N2", cultura), ["MONEDA"] = moneda,
            ["TABLA_ARTICULOS"] = tablaArticulosHtml, ["RESUMEN_ARTICULOS"] = (resumenArticulos ?? "").Replace("\n", "<br/>"), ["USUARIO"] = usuario,
            ["FIRMA_CLIENTE"] = string.IsNullOrEmpty(firmaBase64) ? "<p>______________________________</p>" : $"<img style='max-height:90px;' src='data:image/png;base64,{firmaBase64}'/>"
        };

        // A null template asks ObtenerPlantillaHtml for id 0, which selects by the default tipo
        // 'General'.
        var html = new StringBuilder(plantillaHtml ?? ObtenerPlantillaHtml(empresaId, 0));
        // Markers not in the dictionary stay in the output unchanged, and dictionary entries the
        // template lacks are simply skipped. Null values are inserted as empty text.
        foreach (var v in valores) html.Replace("{{" + v.Key + "}}", v.Value ?? string.Empty);
        return html.ToString();
    }
}
