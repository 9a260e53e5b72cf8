/*
 * Holds page width, height and four margins as plain public fields, defaulting to an 8.5 by 11
 * page with 0.25 on every side.
 */
namespace DralaZo.Utilidades
{
    public class DimensionesPapel
    {
        public double PageWidth = 8.5;
        public double PageHeight = 11;
        public double MarginTop = 0.25;
        public double MarginLeft = 0.25;
        public double MarginRight = 0.25;
        public double MarginBottom = 0.25;

        public DimensionesPapel()
        {
        }

        /// <summary>
        /// Parameters come in top, left, right, bottom order, and no value is checked, so margins
        /// larger than the page are accepted.
        /// </summary>
        public DimensionesPapel(double pageWidth, double pageHeight, double marginTop, double marginLeft, double marginRight, double marginBottom)
        {
            this.PageWidth = pageWidth;
            this.PageHeight = pageHeight;
            this.MarginTop = marginTop;
            this.MarginLeft = marginLeft;
            this.MarginRight = marginRight;
            this.MarginBottom = marginBottom;
        }
    }
}
