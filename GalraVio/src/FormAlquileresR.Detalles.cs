/*
 * Loads a saved rental into the form, keeps its status badge and tax rate in line with the screen,
 * and manages its rental lines. _detallesList holds the lines in memory, and the grid is rebuilt
 * from it row by row, so a grid row index is also a list index. Every change to the lines follows
 * the same order: change _detallesList, call RefrescarGridDetalles, then call RecalcularTotales.
 * _alquilerActual carries the customer, NCF type and status that the line methods read. The client
 * search and the unit search both use ERPFormBusquedaGeneral, limited to active rows of EmpresaId.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DralaZo.Controles;
using DralaZo.Forms;
using DralaZo.Temas;
using DralaZo.Utilidades;
using WelneRa;

namespace GalraVio
{
    public partial class FormAlquileresR : ERPFormRegistro
    {
        #region Carga del Alquiler

        /// <summary>
        /// Carga el alquiler guardado y sus líneas en pantalla. Las líneas se vacían antes de
        /// fijar fechas y NCF, para que el recálculo que disparan esos controles no cambie los
        /// precios guardados; luego se cargan las líneas y se totalizan.
        /// </summary>
        private void CargarAlquilerExistente(int alquilerId)
        {
            Talquileres alquiler = _alquileresBLL.ObtenerAlquiler(EmpresaId, alquilerId);
            // An unknown id shows a warning and falls back to a new rental, instead of leaving the
            // form half filled.
            if (alquiler == null)
            {
                objUtil.MostrarMensajeAdvertencia($"No se encontró el alquiler #{alquilerId}.", "¡Advertencia!", "Información del sistema");
                IniciarNuevoAlquiler();
                return;
            }

            _detallesList.Clear();
            dtpFechaInicio.Value = alquiler.Fecha_Inicio;
            dtpFechaFin.Value = alquiler.Fecha_Fin;
            // The NCF type is applied only when the rental has one and the combo already has its
            // data; otherwise the combo keeps its current selection.
            if (alquiler.Tipo_NCF.HasValue && cboTipoNCF.DataSource != null) cboTipoNCF.SelectedValue = alquiler.Tipo_NCF.Value;
            txtNombreCliente.Text = alquiler.Nombre_Cliente;
            txtCedulaRNC.Text = alquiler.CedulaRNC;
            txtTelefonoCliente.Text = alquiler.Telefonos;
            txtDireccionCliente.Text = alquiler.Direccion;
            chkContratoAceptado.Checked = alquiler.Contrato_Aceptado;

            // The loaded rental becomes current only after the controls above are set. Change
            // handlers fired by those controls therefore still see the previous _alquilerActual
            // and an empty line list.
            _alquilerActual = alquiler;
            _alquilerId = alquiler.Alquiler_Id;
            VALOR_ID = alquiler.Alquiler_Id.ToString();
            esNuevo = false;
            // Lines are added straight from the database with their stored prices and are not
            // repriced.
            _detallesList.AddRange(_alquileresBLL.ObtenerDetallesAlquiler(EmpresaId, alquilerId));

            lblNumeroAlquiler.Text = "ALQUILER: " + alquiler.Numero;
            // Besides painting the badge, this writes the status into the newly loaded
            // _alquilerActual.
            ActualizarBadgeEstado(alquiler.Estado_Id);
            RefrescarGridDetalles();
            RecalcularTotales();
        }

        /// <summary>
        /// Muestra el estado en el encabezado con su color y lo fija en el alquiler en pantalla,
        /// porque las acciones de entrega, devolución y cierre lo consultan sin recargar.
        /// </summary>
        private void ActualizarBadgeEstado(string estado)
        {
            // A null or empty status is treated as "Borrador", both for display and for the stored
            // value.
            estado = string.IsNullOrEmpty(estado) ? "Borrador" : estado;
            if (_alquilerActual != null) _alquilerActual.Estado_Id = estado;
            if (lblBadgeEstado == null) return;

            // Underscores become spaces, and the text is upper-cased and padded with one space on
            // each side; for example, "En_Alquiler" shows as " EN ALQUILER ".
            lblBadgeEstado.Text = " " + estado.Replace("_", " ").ToUpper() + " ";
            switch (estado)
            {
                case "En_Alquiler":
                case "Entregado":
                case "Extendido":
                    lblBadgeEstado.BackColor = ColorTokens.Success;
                    break;
                case "Reservado":
                case "Confirmado":
                    lblBadgeEstado.BackColor = ColorTokens.Info;
                    break;
                case "Devuelto":
                case "En_Inspeccion":
                    lblBadgeEstado.BackColor = ColorTokens.Warning;
                    break;
                case "Cancelado":
                    lblBadgeEstado.BackColor = ColorTokens.Danger;
                    break;
                // Borrador, and any status not listed above, gets the secondary text color.
                default:
                    lblBadgeEstado.BackColor = ColorTokens.TextSecondary;
                    break;
            }
            lblBadgeEstado.ForeColor = Color.White;
        }

        /// <summary>
        /// Tasa de ITBIS (%) del comprobante elegido: los regímenes especiales (14 y 44) están
        /// exentos; los demás pagan la tasa general de 18 %.
        /// </summary>
        private decimal ObtenerTasaItbisActual()
        {
            // Starts from the current rental's NCF type, or from 2 when there is no rental or it
            // has no type.
            int tipoNcf = _alquilerActual?.Tipo_NCF ?? 2;
            // A numeric combo selection wins over the stored type, while a missing or non-numeric
            // selection keeps the fallback. For example, selection 44 gives 0; no selection and no
            // stored type gives 2, hence 18.
            if (cboTipoNCF.SelectedValue != null && int.TryParse(cboTipoNCF.SelectedValue.ToString(), out int seleccionado)) tipoNcf = seleccionado;
            return tipoNcf == 14 || tipoNcf == 44 ? 0m : 18m;
        }

        /// <summary>
        /// Al cambiar el tipo de comprobante cambia la tasa de ITBIS: se recalculan las líneas.
        /// </summary>
        private void OnTipoNCFChanged()
        {
            // Stores the selected type in _alquilerActual, which must exist, so later reads of the
            // rental use the new type.
            if (cboTipoNCF.SelectedValue != null && int.TryParse(cboTipoNCF.SelectedValue.ToString(), out int tipoNcf)) _alquilerActual.Tipo_NCF = tipoNcf;
            // With no lines there is nothing to reprice. Loading a rental, which empties the lines
            // first, therefore skips this step.
            if (_detallesList.Count > 0) RecalcularDuracionYTarifas();
        }

        #endregion

        #region Cliente y Artículos

        /// <summary>
        /// Busca el cliente en TCLASIFICADOR_ENTIDADES y copia sus datos al alquiler; su tipo de
        /// NCF preferido pasa a ser el del comprobante.
        /// </summary>
        private void BuscarClienteModal()
        {
            using (var frm = new ERPFormBusquedaGeneral())
            {
                frm.titulo = "SELECCIONAR CLIENTE";
                frm.TablaOVista = "TCLASIFICADOR_ENTIDADES";
                frm.columnas = new MyColumna[]
                {
                    new MyColumna { HeaderText = "ID", NombreCampo = "Entidad_Id", Ancho = 70 },
                    new MyColumna { HeaderText = "Nombre", NombreCampo = "NombreCompleto", Ancho = -1 },
                    new MyColumna { HeaderText = "Cédula / RNC", NombreCampo = "Cedularnc", Ancho = 130 },
                    new MyColumna { HeaderText = "Teléfono", NombreCampo = "Telefono1", Ancho = 120 }
                };
                // EmpresaId is placed into the fixed filter as text, while the user's search text
                // goes in through the @aBuscar parameter.
                frm.FiltroEstatico = $"EsActivo = 1 AND Empresa_Id = {EmpresaId}";
                frm.CondicionABuscar = "NombreCompleto LIKE '%' + @aBuscar + '%' OR Cedularnc LIKE '%' + @aBuscar + '%'";
                frm.DefaultColumnaBusqueda = "NombreCompleto";
                // Cancel, or OK with no row chosen, leaves the rental untouched.
                if (frm.ShowDialog() != DialogResult.OK || frm.FilaSelecionada == null) return;

                DataRow r = frm.FilaSelecionada;
                // Each value is written to _alquilerActual and, for the visible fields, to its
                // text box in the same statement. A missing column gives 0 or an empty string.
                _alquilerActual.Entidad_Id = objUtil.GetAsInt("Entidad_Id", r, 0);
                _alquilerActual.Nombre_Cliente = txtNombreCliente.Text = objUtil.GetAsString("NombreCompleto", r, "");
                _alquilerActual.CedulaRNC = txtCedulaRNC.Text = objUtil.GetAsString("Cedularnc", r, "");
                _alquilerActual.Telefonos = txtTelefonoCliente.Text = objUtil.GetAsString("Telefono1", r, "");
                _alquilerActual.Direccion = txtDireccionCliente.Text = objUtil.GetAsString("Direccion", r, "");
                // Email is kept only in the rental; this form has no text box for it.
                _alquilerActual.Email = objUtil.GetAsString("Email", r, "");
                int tipoNcf = objUtil.GetAsInt("Tipo_Ncf", r, 0);
                // A type of 0, which is also what a missing column gives, keeps the current
                // comprobante.
                if (tipoNcf > 0 && cboTipoNCF.DataSource != null) cboTipoNCF.SelectedValue = tipoNcf;
            }
        }

        /// <summary>
        /// Agrega una unidad física libre en las fechas del alquiler, con la tarifa de su período
        /// y el ITBIS del comprobante. Una unidad ocupada o ya incluida no se agrega.
        /// </summary>
        private void AgregarProductoModal()
        {
            using (var frm = new ERPFormBusquedaGeneral())
            {
                frm.titulo = "SELECCIONAR UNIDAD A ALQUILAR";
                frm.TablaOVista = "TALQUILERES_UNIDADES";
                frm.columnas = new MyColumna[]
                {
                    new MyColumna { HeaderText = "ID", NombreCampo = "Unidad_Id", Ancho = 60 },
                    new MyColumna { HeaderText = "Código", NombreCampo = "Codigo_Interno", Ancho = 110 },
                    new MyColumna { HeaderText = "Marca", NombreCampo = "Marca", Ancho = 110 },
                    new MyColumna { HeaderText = "Modelo", NombreCampo = "Modelo", Ancho = -1 },
                    new MyColumna { HeaderText = "Serial", NombreCampo = "Serial", Ancho = 120 },
                    new MyColumna { HeaderText = "Placa", NombreCampo = "Placa", Ancho = 100 }
                };
                // Uses the same fixed filter as the client search, applied to the unit table.
                frm.FiltroEstatico = $"EsActivo = 1 AND Empresa_Id = {EmpresaId}";
                frm.CondicionABuscar = "Codigo_Interno LIKE '%' + @aBuscar + '%' OR Serial LIKE '%' + @aBuscar + '%' OR Placa LIKE '%' + @aBuscar + '%' OR Modelo LIKE '%' + @aBuscar + '%'";
                frm.DefaultColumnaBusqueda = "Codigo_Interno";
                if (frm.ShowDialog() != DialogResult.OK || frm.FilaSelecionada == null) return;
                // A row without Unidad_Id passes 0, which then goes through the same duplicate and
                // availability checks.
                AgregarUnidad(objUtil.GetAsInt("Unidad_Id", frm.FilaSelecionada, 0));
            }
        }

        /// <summary>Agrega la línea de la unidad; devuelve false con un aviso si no puede.</summary>
        private bool AgregarUnidad(int unidadId)
        {
            // A unit can appear only once in the rental, compared by Unidad_Id.
            if (_detallesList.Exists(d => d.Unidad_Id == unidadId))
            {
                objUtil.MostrarMensajeAdvertencia("La unidad seleccionada ya forma parte del alquiler.", "¡Advertencia!", "Información del sistema");
                return false;
            }
            // Availability is checked for the dates now on screen, and the check also receives the
            // current rental's id. The engine fills mensaje with the reason shown to the user.
            if (!_alquileresBLL.DisponibilidadEngine.ValidarDisponibilidadUnidad(EmpresaId, unidadId, dtpFechaInicio.Value, dtpFechaFin.Value, out string mensaje, _alquilerActual.Alquiler_Id))
            {
                objUtil.MostrarMensajeAdvertencia(mensaje, "¡Advertencia!", "Información del sistema");
                return false;
            }

            // Takes the first row of the unit lookup, so the unit must exist for the company at
            // this point.
            DataRow u = _alquileresBLL.ObtenerUnidadDetalle(EmpresaId, unidadId).Rows[0];
            int productoId = objUtil.GetAsInt("Producto_Id", u, 0);
            // The tariff is computed for one unit over the on-screen dates, using the tax rate of
            // the selected comprobante. The result supplies the tariff type, rate, duration,
            // subtotal, tax, total and suggested deposit.
            var calculo = _alquileresBLL.TarifasEngine.CalcularTarifaLinea(EmpresaId, productoId, unidadId, dtpFechaInicio.Value, dtpFechaFin.Value, 1, 0m, ObtenerTasaItbisActual());
            string nombre = objUtil.GetAsString("Nombre_Corto", u, "");
            // Falls back to the product description when the unit has no short name.
            if (string.IsNullOrEmpty(nombre)) nombre = objUtil.GetAsString("ProdDescripcion", u, "");

            // PorcItbis re-reads the same rate that was passed to CalcularTarifaLinea. With
            // Cantidad fixed at 1, the line deposit equals the unit deposit. Trim removes only
            // outer spaces: with name "Taladro", an empty Marca and Modelo "X1", the description
            // is "Taladro  X1", with two inner spaces.
            _detallesList.Add(new Talquileres_Detalles
            {
                Empresa_Id = EmpresaId,
                Producto_Id = productoId,
                Unidad_Id = unidadId,
                Codigo = objUtil.GetAsString("Codigo_Interno", u, ""),
                Descripcion = $"{nombre} {objUtil.GetAsString("Marca", u, "")} {objUtil.GetAsString("Modelo", u, "")}".Trim(),
                Serial = objUtil.GetAsString("Serial", u, ""),
                Placa = objUtil.GetAsString("Placa", u, ""),
                Color = objUtil.GetAsString("Color", u, ""),
                Modelo = objUtil.GetAsString("Modelo", u, ""),
                Cantidad = 1,
                PorcItbis = ObtenerTasaItbisActual(),
                Tipo_Tarifa = calculo.TipoTarifa,
                Precio_Tarifa = calculo.TarifaAplicada,
                Duracion = calculo.DuracionDias,
                Subtotal = calculo.Subtotal,
                Total_Itbis = calculo.TotalItbis,
                Total = calculo.TotalAlquiler,
                Deposito_Unitario = calculo.DepositoSugerido,
                Total_Deposito = calculo.DepositoSugerido
            });
            RefrescarGridDetalles();
            RecalcularTotales();
            return true;
        }

        /// <summary>
        /// Quita la línea seleccionada mientras los artículos no se hayan entregado.
        /// </summary>
        private void EliminarProductoSeleccionado()
        {
            // The row index doubles as a list index, which holds because the grid is rebuilt from
            // _detallesList in order. No current row, or an index past the list, does nothing.
            if (gridDetalle.CurrentRow == null || gridDetalle.CurrentRow.Index >= _detallesList.Count) return;
            // A null status counts as Borrador.
            string estado = _alquilerActual.Estado_Id ?? "Borrador";
            // Removal is allowed only before delivery, in Borrador, Reservado or Confirmado.
            if (estado != "Borrador" && estado != "Reservado" && estado != "Confirmado")
            {
                objUtil.MostrarMensajeAdvertencia($"No se pueden quitar artículos de un alquiler en estado {estado.Replace("_", " ").ToUpper()}.", "¡Advertencia!", "Información del sistema");
                return;
            }
            // Removes the line by position, then rebuilds the grid so that row and list indexes
            // line up again.
            _detallesList.RemoveAt(gridDetalle.CurrentRow.Index);
            RefrescarGridDetalles();
            RecalcularTotales();
        }

        /// <summary>
        /// Vuelve a llenar la grilla con las líneas en memoria, en su orden.
        /// </summary>
        private void RefrescarGridDetalles()
        {
            gridDetalle.Rows.Clear();
            foreach (var d in _detallesList)
            {
                // The code column shows the plate if there is one, otherwise the serial, otherwise
                // the internal code.
                string codigo = !string.IsNullOrEmpty(d.Placa) ? d.Placa : !string.IsNullOrEmpty(d.Serial) ? d.Serial : d.Codigo;
                // Values are added by position, so they must follow the grid's column order.
                gridDetalle.Rows.Add(d.Producto_Id, d.Unidad_Id, codigo, d.Descripcion, d.Cantidad, d.Tipo_Tarifa,
                    d.Precio_Tarifa, d.Subtotal, d.Total_Itbis, d.Total, d.Total_Deposito);
            }
            // Delete is available only while there is at least one line.
            btnEliminarProducto.Enabled = _detallesList.Count > 0;
            // Forces a repaint so that GridDetalle_Paint can draw or remove the empty-grid hint.
            gridDetalle.Invalidate();
        }

        /// <summary>
        /// Sin líneas, la grilla muestra al centro cómo agregar artículos.
        /// </summary>
        private void GridDetalle_Paint(object sender, PaintEventArgs e)
        {
            // Draws the hint only when the grid has no rows; otherwise normal painting is left
            // alone.
            if (gridDetalle.Rows.Count > 0) return;
            TextRenderer.DrawText(e.Graphics, "Sin artículos. Presione F3 o \"Agregar\" para añadir unidades al alquiler.",
                gridDetalle.Font, gridDetalle.ClientRectangle, ColorTokens.TextSecondary,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        #endregion
    }
}
