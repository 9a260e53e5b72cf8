/*
 * Defines the access-control records: menu options, roles, role grants over options and reports,
 * users, the offices and roles assigned to users, and sessions. The link records tie roles to a
 * Menu_Id or a Reporte_Id. They tie users to offices and roles through Nombre_Usuario, a string,
 * rather than through a numeric user key. All eight classes carry the same added-by and
 * modified-by audit fields. None of them has logic, so no property here enforces active flags or
 * permissions.
 */
namespace WelneRa
{
    #region Taccesos_Opciones_Menu
    public class Taccesos_Opciones_Menu
    {
        public int Unico { get; set; }
        public int Menu_Id { get; set; }
        public string? Nombre { get; set; }
        public string? Codigo { get; set; }
        public string? Comentario { get; set; }
        public string? Glyphicon { get; set; }
        public string? Estado_Url { get; set;}
        public string? Formulario_Aejecutar { get; set; }
        public string? Titulo { get; set; }
        public bool Esmodal { get; set; }
        public int? Menu_Madre_Id { get; set; }
        public string? Proximo { get; set; }
        /// <summary>
        /// Esactivo below is a plain bool, while Esreporte, Esmenuconsulta and Esweb are nullable,
        /// so those three can be unset as well as true or false.
        /// </summary>
        public bool? Esreporte { get; set; }
        public bool Esactivo { get; set; }
        public int? Formaimprimir { get; set; }
        public string? Tipoformulario { get; set; }
        public string? Adicionado_Por { get; set; }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue rather than null, while
        /// Fecha_Modificado is nullable.
        /// </summary>
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public int? Modulo_Id { get; set; }       
        public string? Image { get; set; }
        public int? Ordenno { get; set; }
        public bool? Esmenuconsulta { get; set; }
        public int? Sub_Modulo_Id { get; set; }
        public string? Url { get; set; }
        public bool? Esweb { get; set; }
    }
    #endregion

    #region Taccesos_Opciones_X_Roles
    /// <summary>
    /// Each row grants one role access to one menu option, with a separate flag for each action.
    /// Every flag is a non-nullable bool that starts false, so a new instance grants nothing until
    /// its flags are set.
    /// </summary>
    public class Taccesos_Opciones_X_Roles
    {
        public int Unico { get; set; }
        public int Rol_Id { get; set; }
        public int Menu_Id { get; set; }
        public bool Esactivo { get; set; }
        public bool Esconsulta { get; set; }
        public bool Esinsertar { get; set; }
        public bool Esmodificar { get; set; }
        public bool Esanular { get; set; }
        public bool Escambiar_Fecha { get; set; }
        public bool Esaprobar { get; set; }
        public bool Esrechazar { get; set; }
        public bool Esgenerar { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
    #endregion

    #region Taccesos_Reportes_X_Roles
    /// <summary>
    /// Grants a role access to one report by Reporte_Id. Unlike the option grant, it has only
    /// Esactivo and no per-action flags, and its Fecha_Adicionado is nullable.
    /// </summary>
    public class Taccesos_Reportes_X_Roles
    {
        public int Unico { get; set; }
        public int Rol_Id { get; set; }
        public int Reporte_Id { get; set; }
        public bool Esactivo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
    #endregion

    #region Taccesos_Roles 
    public class Taccesos_Roles
    {
        public int Unico { get; set; }
        public int Rol_Id { get; set; }
        public int? Empresa_Id { get; set; }
        public string? Nombre { get; set; }
        public string? Comentario { get; set; }
        /// <summary>
        /// Nullable here, so callers must handle null as its own case, apart from false.
        /// </summary>
        public bool? Esactivo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime? Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }

    }
    #endregion

    #region Taccesos_Sesiones
    /// <summary>
    /// Tracks one login session, keyed to the user by the Usuario string. It holds the company and
    /// office, the machine name and IP address, coordinates, and work and accounting dates.
    /// Fecha_Fin is nullable, while Fecha_Inicio and Fecha_Ultimo_Acceso are not.
    /// </summary>
    public class Taccesos_Sesiones
    {
        public int Unico { get; set; }
        public int Session_Id { get; set; }
        public int? Empresa_Id { get; set; }
        public int? Oficina_Id { get; set; }
        public string? Token { get; set; }
        public string? Usuario { get; set; }
        public string? Nombre_Pc { get; set; }
        public string? Direccion_Ip { get; set; }
        public DateTime Fecha_Inicio { get; set; }
        public DateTime? Fecha_Fin { get; set; }
        public DateTime Fecha_Ultimo_Acceso { get; set; }
        public string? Reporteurl { get; set; }
        public string? Mensaje_Error { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public string? Smart_Uid { get; set; }
        public decimal? Latitude { get; set; }
        public decimal? Longitude { get; set; }
        public DateTime? Fecha_Deleted { get; set; }
        public int? Caja_Id { get; set; }
        public DateTime? Fecha_Trabajo { get; set; }
        public DateTime? Fecha_Contable { get; set; }
    }
    #endregion

    #region Taccesos_Usuarios
    public class Taccesos_Usuarios
    {
        public int Unico { get; set; }
        public string? Nombre_Usuario { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public string? Nombres { get; set; }
        public string? Apellidos { get; set; }
        /// <summary>
        /// Held as raw bytes, not a string, so comparing two values takes a byte-by-byte check
        /// rather than string equality.
        /// </summary>
        public byte[]? Clave { get; set; }
        public bool? Esclave_Expira { get; set; }
        /// <summary>
        /// Every status flag on a user is a nullable bool, so null is a third state beside true and
        /// false.
        /// </summary>
        public bool? Esactivo { get; set; }
        public bool? Esbloqueado { get; set; }
        public bool? Esoficinalcredito { get; set; }
        public bool? Essupervisor { get; set; }
        public bool? Escajero { get; set; }
        public DateTime? Fecha_Vence_Clave { get; set; }
        public string? Motivo_Bloqueo { get; set; }
        public DateTime? Fecha_Bloqueado { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public string? Tipo_Interop { get; set; }
    }
    #endregion

    #region Taccesos_Usuarios_X_Oficinas
    /// <summary>
    /// Assigns a user, by Nombre_Usuario, to an office within a company. Esdefault is nullable, so
    /// an assignment may leave it unset.
    /// </summary>
    public class Taccesos_Usuarios_X_Oficinas
    {
        public int Unico { get; set; }
        public int Empresa_Id { get; set; }
        public int Oficina_Id { get; set; }
        public string? Nombre_Usuario { get; set; }
        public bool Esactivo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
        public bool? Esdefault { get; set; }
    }
    #endregion

    #region Taccesos_Usuarios_X_Roles
    /// <summary>
    /// Links a user name to a role through the same Rol_Id field that the option and report grants
    /// use.
    /// </summary>
    public class Taccesos_Usuarios_X_Roles
    {
        public int Unico { get; set; }
        public int Rol_Id { get; set; }
        public string? Nombre_Usuario { get; set; }
        public bool Esactivo { get; set; }
        public string? Adicionado_Por { get; set; }
        public DateTime Fecha_Adicionado { get; set; }
        public string? Modificado_Por { get; set; }
        public DateTime? Fecha_Modificado { get; set; }
    }
    #endregion
}
