/*
 * Holds a report parameter as a name and value pair of strings; the parameterless constructor
 * leaves both null.
 */
namespace DralaZo.Utilidades
{
    public class MyReportParameter
    {
        public string nombre { get; set; }
        public string valor { get; set; }

        public MyReportParameter() { }

        public MyReportParameter(string nombre, string valor)
        {
            this.nombre = nombre;
            this.valor = valor;
        }
    }
}
