/*
 * Holds a plain record of four auto-properties with no logic. Descripcion has no initializer, so
 * it reads null on a new instance despite its non-nullable type, while Codigo and Nombre start as
 * string.Empty.
 */
namespace WelneRa
{
    public class Ttipo_Estado_Caso
    {
        public int Tipo_Estado_Id { get; set; }
        public string Descripcion { get; set; }
        public string Codigo { get; set; } = string.Empty;
        public string Nombre { get; set; } = string.Empty;
    }
}
