/*
 * Describes a column with header text, bound field name, width and format string; both
 * constructors set the width to 100 and the format to an empty string.
 */
namespace DralaZo.Utilidades
{
    public class MyColumna
    {
        public string HeaderText { get; set; }
        public string NombreCampo { get; set; }
        public int Ancho { get; set; }
        public string Formato { get; set; }

        public MyColumna()
        {
            HeaderText = "";
            NombreCampo = "";
            Ancho = 100;
            Formato = "";
        }

        public MyColumna(string header, string nombreCampo, bool esId = false)
        {
            HeaderText = header;
            NombreCampo = nombreCampo;
            Ancho = 100;
            Formato = "";
        }
    }
}
