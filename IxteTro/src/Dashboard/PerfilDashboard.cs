namespace IxteTro.Dashboard
{
    /// <summary>Perfil de tablero que ve un usuario según sus permisos.</summary>
    public enum PerfilDashboard
    {
        Gerencial = 1,
        VentasCaja = 2,
        CobranzasFinanzas = 3,
        AlmacenInventario = 4,
        SoporteCasos = 5
    }
}
