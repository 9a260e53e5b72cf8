/*
 * Edits one TUBICACIONES_TRAMOS record, keyed by Tramo_Id, through the ERPFormRegistro base.
 */
using System.Windows.Forms;
using DralaZo;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Utilidades;

namespace MireRio;

public partial class FormUbicacionFisicaTramosR : ERPFormRegistro
{
    public FormUbicacionFisicaTramosR()
    {
        InitializeComponent();
    }
}
