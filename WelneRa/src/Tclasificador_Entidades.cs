/*
 * Holds one flat, mutable record of a person or business: identity and document data, region ids
 * plus free-text address, job and household details, boolean flags, stored balances and overdue
 * counters. It has no behavior, so callers read and set each property directly. Most members are
 * nullable, so a partly filled record is valid here. The exceptions are Unico, Entidad_Id,
 * Empresa_Id, Tipo_Ncf, the non-nullable flags and the creator stamp.
 */
using System;

namespace WelneRa
{
    public class Tclasificador_Entidades
    {
        #region Campos
        /// <summary>
        /// Unico and Entidad_Id are separate integers; nothing in this class keeps them equal or
        /// relates one to the other.
        /// </summary>
        public int Unico { get; set; }
        public int? Tipo_Entidad { get; set; }
        //Utilizado para existencia
        public int Entidad_Id { get; set; }
        public int Empresa_Id { get; set; }
        public int? Tipo_Documento { get; set; }
        public string? Cedularnc { get; set; }
        public string? Nombres { get; set; }
        public string? Apellidos { get; set; }
        public string? Apodos { get; set; }
        public DateTime? Fecha_Nacimiento { get; set; }
        public string? Sexo { get; set; }
        /// <summary>
        /// The region ids are plain nullable integers with no reference to other types, so nothing
        /// here checks that a Municipio_Id or Sector_Id belongs to the chosen Provincia_Id.
        /// </summary>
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
        public string? Telwhatsaap { get; set; }
        public string? Email { get; set; }
        /// <summary>
        /// Being bool?, this flag has three states, and null stays distinct from false.
        /// </summary>
        public bool? Esviviendapropia { get; set; }
        /// <summary>
        /// The year and month integers are unbounded and stored apart; nothing here normalizes one
        /// into the other or rejects negative values.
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
        /// <summary>
        /// Empresa_Salario and Ingreso_Mensual are independent values; neither is derived from the
        /// other.
        /// </summary>
        public decimal? Empresa_Salario { get; set; }
        public string? Empresa_Supervisor { get; set; }
        public string? Ocupacion { get; set; }
        public decimal? Ingreso_Mensual { get; set; }
        /// <summary>
        /// Estado_Civil and Escasado are stored independently, so nothing keeps the text and the
        /// flag consistent.
        /// </summary>
        public string? Estado_Civil { get; set; }
        public bool? Escasado { get; set; }
        public string? Conyugue_Nombres { get; set; }
        public string? Conyugue_Telefono { get; set; }
        public string? Familiar_Nombres { get; set; }
        public string? Familiar_Telefono { get; set; }
        public string? Familiar_Parentesco { get; set; }
        //Hasta aqui
        public int Tipo_Ncf { get; set; }
        public string? Nivel_Precio { get; set; }

        public bool Esactivo { get; set; }
        public bool Esgarante { get; set; }

        public bool Essuplidor { get; set; }
        /// <summary>
        /// Esretencion and Escreditodisponible are bool? among plain bools, so they alone can be
        /// null.
        /// </summary>
        public bool? Esretencion { get; set; }
        public bool Esreembolso { get; set; }
        public bool Esdgii { get; set; }
        public bool? Escreditodisponible { get; set; }

        /// <summary>
        /// The null! initializer only silences the nullable warning; the string is still null at
        /// runtime until it is assigned.
        /// </summary>
        public string Adicionado_Por { get; set; } = null!;
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

        /// <summary>
        /// The only long id in the record; the others are int.
        /// </summary>
        public long? Prestamo_Documento_Id { get; set; }

        public DateTime? Fecha_Ultima_Compra { get; set; }
        public DateTime? Fecha_Ultima_Venta { get; set; }
        public DateTime? Fecha_Ultimo_Abono { get; set; }

        public int? Dias_Credito { get; set; }
        //Campo para poder migrar desde el sistema anterior
        public string? Codigo_Cliente_Ant { get; set; }

        /// <summary>
        /// These balances are stored, not computed. Nothing here adds Capital_Pendiente,
        /// Interes_Pendiente, Demora_Pendiente and Otros_Pendiente into Balance_Cxc, so any
        /// agreement between them depends on whoever writes them.
        /// </summary>
        public decimal? Balance_Cxc { get; set; }
        public decimal? Balance_Cxp { get; set; }

        public decimal? Capital_Pendiente { get; set; }
        public decimal? Interes_Pendiente { get; set; }
        public decimal? Demora_Pendiente { get; set; }
        public decimal? Otros_Pendiente { get; set; }

        /// <summary>
        /// Coordinates are decimal? with no range check, so a value such as 200 is accepted as is.
        /// </summary>
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }

        /// <summary>
        /// Both counters are stored values, not worked out from the date fields above.
        /// </summary>
        public int? Cantidad_Cuota_Vencida { get; set; }
        public int? Dias_Atrazo { get; set; }

        public string? Referencia_Nombre { get; set; }
        public string? Referencia_Telefono { get; set; }
        public string? Referencia_Parentesco { get; set; }

        public string? Familiar_Direccion { get; set; }

        #endregion
    }
}
