namespace DralaZo.Controles
{
    /// <summary>
    /// La tarjeta KPI de DralaZo.UserControls, con el nombre que usan los formularios que
    /// importan DralaZo.Controles.
    /// </summary>
    public class VelreFenCardKPI : UserControls.VelreFenCardKPI
    {
    }
}
