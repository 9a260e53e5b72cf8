/*
 * Holds one flat record of optional values with no logic. Every member except Unico is nullable
 * and starts as null, so an unset flag, amount or date can be told apart from false, zero or
 * DateTime.MinValue. Nothing here links related members, so values that overlap are kept only as a
 * caller sets them.
 */
using System;

namespace WelneRa
{
    public class Ttemporal_Clasificador_Entidades
    {
        public int Unico { get; set; }
        public string? Identificadortemp { get; set; }
        public int? Tipo_Entidad { get; set; }
        public int? Entidad_Id { get; set; }
        public int? Tipo_Documento { get; set; }
        public string? Cedularnc { get; set; }
        public string? Nombres { get; set; }
        public string? Apellidos { get; set; }
        public string? Apodos { get; set; }
        /// <summary>
        /// Fecha_Nacimiento, Nacimentodia, Nacimientomes and Nacimientoanio are independent
        /// members. Setting the date does not fill the three ints, so they may disagree unless a
        /// caller sets them together.
        /// </summary>
        public DateTime? Fecha_Nacimiento { get; set; }
        public int? Nacimentodia { get; set; }
        public int? Nacimientomes { get; set; }
        public int? Nacimientoanio { get; set; }
        public string? Sexo { get; set; }
        public int? Pais_Id { get; set; }
        public int? Provincia_Id { get; set; }
        public int? Municipio_Id { get; set; }
        public int? Sector_Id { get; set; }
        public int? Zona_Id { get; set; }
        public string? Oficial_Credito { get; set; }
        public string? Supervisado_Por { get; set; }
        public string? Calle_Numero { get; set; }
        public string? Proximo_A { get; set; }
        public string? Direccion { get; set; }
        public string? Telefono1 { get; set; }
        public string? Telefono2 { get; set; }
        public string? Email { get; set; }
        public bool? Esviviendapropia { get; set; }
        /// <summary>
        /// Vivienda_Anio and Vivienda_Mes are plain nullable ints; no range is enforced on them
        /// here.
        /// </summary>
        public int? Vivienda_Anio { get; set; }
        public int? Vivienda_Mes { get; set; }
        public string? Empresa_Nombre { get; set; }
        public int? Empresa_Tipo { get; set; }
        public string? Empresa_Telefono { get; set; }
        public int? Empresa_Anio { get; set; }
        public int? Empresa_Mes { get; set; }
        public int? Empresa_Provincia { get; set; }
        public int? Empresa_Municipio { get; set; }
        public int? Empresa_Sector { get; set; }
        public string? Empresa_Direccion { get; set; }
        public string? Ocupacion { get; set; }
        public decimal? Ingreso_Mensual { get; set; }
        /// <summary>
        /// Estado_Civil is text and Escasado is a separate flag; nothing here derives one from the
        /// other.
        /// </summary>
        public string? Estado_Civil { get; set; }
        public bool? Escasado { get; set; }
        public string? Conyugue_Nombres { get; set; }
        public string? Conyugue_Telefono { get; set; }
        public string? Familiar_Nombres { get; set; }
        public string? Familiar_Telefono { get; set; }
        public string? Familiar_Parentesco { get; set; }
        public int? Tipo_Ncf { get; set; }
        public string? Nivel_Precio { get; set; }
        /// <summary>
        /// The Es* flags are independent nullable bools. Null differs from false, and several of
        /// them can be true at once.
        /// </summary>
        public bool? Esactivo { get; set; }
        public bool? Esgarante { get; set; }
        public bool? Essuplidor { get; set; }
        public bool? Esretencion { get; set; }
        public bool? Esreembolso { get; set; }
        public bool? Esdgii { get; set; }
        public bool? Escreditodisponible { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        /// <summary>
        /// A long, unlike the int ids around it, so assigning it to an int needs an explicit cast.
        /// </summary>
        public long? Prestamo_Documento_Id { get; set; }
        public DateTime? Fecha_Ultima_Compra { get; set; }
        public DateTime? Fecha_Ultima_Venta { get; set; }
        public DateTime? Fecha_Ultimo_Abono { get; set; }
        public int? Dias_Credito { get; set; }
        public int? Solicitud_Id { get; set; }
        public string? Referencia_Nombre { get; set; }
        public string? Referencia_Telefono { get; set; }
        public string? Referencia_Parentesco { get; set; }
        /// <summary>
        /// Monto_Solicitado is a nullable decimal and Plazo a nullable int; nothing here checks
        /// them against Ingreso_Mensual or against each other.
        /// </summary>
        public decimal? Monto_Solicitado { get; set; }
        public int? Plazo { get; set; }
        public string? Forma_Pago { get; set; }
        public string? Motivo { get; set; }
        public int? Oficina_Id { get; set; }
        public int? Empresa_Id { get; set; }
        public bool? Escodeudor { get; set; }
    }
}
