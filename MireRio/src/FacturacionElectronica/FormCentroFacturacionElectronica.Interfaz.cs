/*
 * Builds and styles the electronic invoicing center form. ConstruirUI puts a header, a tab control
 * and a footer into a three-row root layout. Helper methods keep controls in step with state the
 * form has loaded: permission checks enable or disable action buttons, and
 * ReaplicarContrasteBadges recolors badges from the configuration, the checklist and the text
 * already shown on status labels, so it should run after those labels are filled. Grids can be
 * exported to Excel, and MostrarMensajeControlado sends messages to a status label instead of
 * dialogs when a database was injected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxteTro.DGII.Centro;
using DralaZo;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Temas;
using WelneRa;
using VelreFenDAL;
using VelreFenDAL.Interfaces;

namespace MireRio.FacturacionElectronica
{
    public partial class FormCentroFacturacionElectronica : ERPFromSuperBase
    {
        /// <summary>
        /// Copies the grid's headers and cell values into a new worksheet named by hoja and saves
        /// it at the path the user picks. The suggested file name joins the prefix, the current
        /// company id and the local time to the minute.
        /// </summary>
        private void ExportarGridAExcel(DataGridView grid, string hoja, string prefijoArchivo)
        {
            // An empty or null grid stops here with an informational message, before any dialog or
            // workbook is created.
            if (grid == null || grid.Rows.Count == 0)
            {
                MostrarMensajeControlado("No hay filas para exportar.", "Exportar Excel", MessageBoxIcon.Information);
                return;
            }

            using SaveFileDialog sfd = new SaveFileDialog
            {
                Filter = "Archivo Excel (*.xlsx)|*.xlsx",
                FileName = $"{prefijoArchivo}_{_ctxActual.EmpresaId}_{DateTime.Now:yyyyMMdd_HHmm}.xlsx"
            };

            // Cancelling the dialog returns without building a workbook, so nothing is written.
            if (sfd.ShowDialog(this) != DialogResult.OK)
                return;

            using var wb = new ClosedXML.Excel.XLWorkbook();
            var ws = wb.Worksheets.Add(hoja);

            // Row 1 holds the bold header texts. ClosedXML cells are 1-based, so grid column 0
            // maps to sheet column 1.
            for (int col = 0; col < grid.Columns.Count; col++)
            {
                ws.Cell(1, col + 1).Value = grid.Columns[col].HeaderText;
                ws.Cell(1, col + 1).Style.Font.Bold = true;
            }

            // Data starts at sheet row 2 because row 1 is the header, so grid row 0, column 0
            // lands in cell (2,1).
            for (int row = 0; row < grid.Rows.Count; row++)
            {
                for (int col = 0; col < grid.Columns.Count; col++)
                {
                    // Each value is written as text through Convert.ToString, which turns null
                    // into an empty string. Numbers and dates therefore arrive in the sheet as
                    // strings, not typed values.
                    ws.Cell(row + 2, col + 1).Value = Convert.ToString(grid.Rows[row].Cells[col].Value) ?? string.Empty;
                }
            }

            // Column widths are fitted only after every cell is filled, so they reflect the
            // longest text in each column.
            ws.Columns().AdjustToContents();
            wb.SaveAs(sfd.FileName);
            // The confirmation with the saved path is shown only when objUtil exists. Without it
            // the export finishes silently.
            objUtil?.MostrarMensajeInformacion("Exportación generada en:\n" + sfd.FileName, "Exportar Excel", "Información del sistema");
        }

        /// <summary>
        /// Enables each action button only if the current permission set grants its code. Some
        /// codes gate two controls: parameter editing covers both save buttons, diagnostics covers
        /// both test buttons, and certification management covers the stage and checklist buttons.
        /// </summary>
        private void AplicarPermisosEnControles()
        {
            // When no permissions are loaded, the method returns and every control keeps its
            // current Enabled state.
            if (_permisosActuales == null)
                return;

            _btnGuardarConfigGeneral.Enabled = _permisosActuales.TienePermiso("ECF_PARAMETROS_EDITAR");
            _cboAmbiente.Enabled = _permisosActuales.TienePermiso("ECF_AMBIENTE_CAMBIAR");
            _btnGuardarCertMeta.Enabled = _permisosActuales.TienePermiso("ECF_CERTIFICADO_ADMIN");
            _btnGuardarConexion.Enabled = _permisosActuales.TienePermiso("ECF_PARAMETROS_EDITAR");
            _btnProbarConexion.Enabled = _permisosActuales.TienePermiso("ECF_DIAGNOSTICO_EJECUTAR");
            _btnVerificarCertWeb.Enabled = _permisosActuales.TienePermiso("ECF_DIAGNOSTICO_EJECUTAR");
            _btnEtapaGuardar.Enabled = _permisosActuales.TienePermiso("ECF_CERTIFICACION_GESTIONAR");
            _btnChecklistConfirmar.Enabled = _permisosActuales.TienePermiso("ECF_CERTIFICACION_GESTIONAR");
            _btnCompBuscar.Enabled = _permisosActuales.TienePermiso("ECF_DOCUMENTOS_CONSULTAR");
            _btnAudBuscar.Enabled = _permisosActuales.TienePermiso("ECF_AUDITORIA_CONSULTAR");
        }

        /// <summary>
        /// Recolors header badges, certificate and diagnostic labels from current state, then
        /// raises the contrast of secondary value labels. Several branches read the label's own
        /// text, so that text must be set before this runs.
        /// </summary>
        private void ReaplicarContrasteBadges()
        {
            // Success only when the configuration exists and has electronic invoicing enabled. A
            // null configuration shows Warning.
            var bgEstado = _configActual?.FacturacionElectronicaHabilitada == true ? ColorTokens.Success : ColorTokens.Warning;
            AplicarBadgeSemantica(_lblBadgeEstadoEcf, bgEstado);

            // A missing configuration is treated as CERT and gets Info. Matching ignores case, so
            // "prod" gives Danger, "dev" gives Secondary, and any other value gives Info.
            var amb = _configActual?.Ambiente ?? "CERT";
            var bgAmb = string.Equals(amb, "PROD", StringComparison.OrdinalIgnoreCase) ? ColorTokens.Danger
                : string.Equals(amb, "DEV", StringComparison.OrdinalIgnoreCase) ? ColorTokens.Secondary
                : ColorTokens.Info;
            AplicarBadgeSemantica(_lblBadgeAmbiente, bgAmb);

            // Success only after the last checklist reports official authorization as verified.
            // Otherwise it gets the neutral secondary background.
            var bgCert = _ultimoChecklist?.AutorizacionOficialVerificada == true ? ColorTokens.Success : ColorTokens.BackgroundSecondary;
            AplicarBadgeSemantica(_lblBadgeCertificacion, bgCert);

            // The two banners get fixed colors whether or not they are visible at the moment.
            AplicarBadgeSemantica(_lblBannerMigracion, ColorTokens.WarningBg);
            AplicarBadgeSemantica(_lblBannerProd, ColorTokens.Danger);

            if (_lblCertEstadoBadge != null)
            {
                // VENCIDO is checked first, so a text containing both words gets Danger. Text with
                // neither word gets Warning.
                var bg = _lblCertEstadoBadge.Text.Contains("VENCIDO", StringComparison.OrdinalIgnoreCase)
                    ? ColorTokens.Danger
                    : _lblCertEstadoBadge.Text.Contains("VIGENTE", StringComparison.OrdinalIgnoreCase)
                        ? ColorTokens.Success
                        : ColorTokens.Warning;
                AplicarBadgeSemantica(_lblCertEstadoBadge, bg);
            }

            // Diagnostic labels that are not built yet are skipped.
            foreach (var lbl in new[] { _lblDiagConfig, _lblDiagRed, _lblDiagHttp, _lblDiagJwt, _lblDiagBus })
            {
                if (lbl == null)
                    continue;

                // "OK" is checked before the failure words, so a text containing both "OK" and
                // "Error" shows Success. Text matching none of the words gets the neutral
                // background.
                var bg = lbl.Text.Contains("OK", StringComparison.OrdinalIgnoreCase)
                    ? ColorTokens.Success
                    : lbl.Text.Contains("Error", StringComparison.OrdinalIgnoreCase)
                      || lbl.Text.Contains("Falló", StringComparison.OrdinalIgnoreCase)
                      || lbl.Text.Contains("Sin acceso", StringComparison.OrdinalIgnoreCase)
                        ? ColorTokens.Danger
                        : ColorTokens.BackgroundSecondary;
                AplicarBadgeSemantica(lbl, bg);
            }

            // These value labels keep their own foreground color. Only its contrast against the
            // Surface color is adjusted, with a target ratio of 4.5.
            var secBg = ColorTokens.Surface;
            foreach (var lbl in new[]
                     {
                         _lblPrepPorcentaje, _lblPrepConteo, _lblPrepAviso,
                         _lblCertAvanceValor, _lblCertModalidadValor,
                         _lblAutEstadoValor, _lblAutDetalleValor,
                         _lblOpEstadoValor, _lblOpDetalleValor
                     })
            {
                if (lbl == null)
                    continue;

                lbl.ForeColor = ThemeManager.EnsureContrast(lbl.ForeColor, secBg, 4.5);
            }
        }

        /// <summary>
        /// Sets the badge background and asks ThemeManager for a foreground derived from
        /// TextPrimary with a contrast target of 4.5 against that background. A null label is
        /// ignored, so callers can pass controls that were never built.
        /// </summary>
        private static void AplicarBadgeSemantica(VelreFenLabel lbl, Color bg)
        {
            if (lbl == null)
                return;

            lbl.BackColor = bg;
            lbl.ForeColor = ThemeManager.EnsureContrast(ColorTokens.TextPrimary, bg, 4.5);
        }

        /// <summary>
        /// Selects the first item whose text equals valor, ignoring case. A null combo, a blank
        /// value or no match leaves the current selection unchanged.
        /// </summary>
        private static void SeleccionarItemCombo(VelreFenCombobox combo, string valor)
        {
            if (combo == null || string.IsNullOrWhiteSpace(valor))
                return;

            for (int i = 0; i < combo.Items.Count; i++)
            {
                if (string.Equals(combo.Items[i]?.ToString(), valor, StringComparison.OrdinalIgnoreCase))
                {
                    combo.SelectedIndex = i;
                    return;
                }
            }
        }

        private static void SetNumericSafe(VelreFenNumericUpDown num, int value)
        {
            if (num == null)
                return;

            // NumericUpDown.Value throws when it is outside Minimum..Maximum, so the value is
            // clamped first. For example, with a range of 0 to 100, an input of 250 becomes 100
            // and -5 becomes 0.
            num.Value = Math.Clamp((decimal)value, num.Minimum, num.Maximum);
        }

        /// <summary>
        /// Keeps a date inside the picker's MinDate..MaxDate range, since assigning an out-of-range
        /// value to DateTimePicker.Value throws. The picker must not be null.
        /// </summary>
        private static DateTime ClampDate(DateTime value, DateTimePicker picker)
        {
            if (value < picker.MinDate) return picker.MinDate;
            if (value > picker.MaxDate) return picker.MaxDate;
            return value;
        }

        /// <summary>
        /// Routes a message by context. With an injected database nothing modal is shown; otherwise
        /// it uses objUtil's warning, error or information dialog by icon, and falls back to a
        /// plain MessageBox only when objUtil is null.
        /// </summary>
        private void MostrarMensajeControlado(string mensaje, string titulo, MessageBoxIcon icono)
        {
            // With an injected database the message becomes "titulo: mensaje" on the status label.
            // If that label is null, the message is dropped.
            if (_dbInyectada != null)
            {
                if (_lblEstadoOperacion != null)
                    _lblEstadoOperacion.Text = titulo + ": " + mensaje;
                return;
            }

            if (objUtil != null && icono == MessageBoxIcon.Warning)
            {
                objUtil.MostrarMensajeAdvertencia(mensaje, titulo, "Información del sistema");
                return;
            }

            // Error messages also pass this method's name and a fixed numeric code to the
            // utility's error dialog.
            if (objUtil != null && icono == MessageBoxIcon.Error)
            {
                objUtil.MostrarMensajeError(mensaje, titulo, "¡Error!", nameof(MostrarMensajeControlado), 1292);
                return;
            }

            // Any icon other than Warning or Error, such as Information, uses objUtil's
            // information dialog.
            if (objUtil != null)
            {
                objUtil.MostrarMensajeInformacion(mensaje, titulo, "Información del sistema");
                return;
            }

            // Reached only when objUtil is null and no database was injected.
            MessageBox.Show(this, mensaje, titulo, MessageBoxButtons.OK, icono);
        }

        /// <summary>
        /// Sets the form's size, scaling and title, then builds the children under SuspendLayout so
        /// the root table lays out once when ResumeLayout runs.
        /// </summary>
        private void ConstruirUI()
        {
            UseLegacyStylizer = false;
            AutoScaleMode = AutoScaleMode.Font;
            AutoScaleDimensions = new SizeF(7f, 17f);
            DoubleBuffered = true;
            Text = "Centro de Facturación Electrónica (e-CF) — VelreFenERP";
            MinimumSize = new Size(1180, 740);
            Size = new Size(1380, 860);
            StartPosition = FormStartPosition.CenterParent;
            Padding = new Padding(10);

            SuspendLayout();

            _tlpRaiz = new TableLayoutPanel
            {
                Name = "tlpRaizCentroECF",
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                RowCount = 3,
                Margin = new Padding(0),
                Padding = new Padding(0)
            };
            // One full-width column. The header and footer rows size to their content, and the
            // middle row gives the tab control all the remaining height.
            _tlpRaiz.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            _tlpRaiz.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _tlpRaiz.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            _tlpRaiz.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            // The builders assign _pnlHeader, _tabPrincipal and _pnlFooter, so they must run
            // before those fields are added to the table below.
            ConstruirHeaderPermanente();
            ConstruirPestanas();
            ConstruirFooterEstado();

            _tlpRaiz.Controls.Add(_pnlHeader, 0, 0);
            _tlpRaiz.Controls.Add(_tabPrincipal, 0, 1);
            _tlpRaiz.Controls.Add(_pnlFooter, 0, 2);

            Controls.Add(_tlpRaiz);
            ResumeLayout(true);
        }

        /// <summary>
        /// Builds the header as a two-column table split 75/25 with four rows: title and action
        /// button, company data, status badges, then warning banners. Rows 2 to 4 span both
        /// columns.
        /// </summary>
        private void ConstruirHeaderPermanente()
        {
            _pnlHeader = new VelreFenPanel
            {
                Name = "pnlHeaderCentroECF",
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                SurfaceType = SurfaceType.Level3,
                Padding = new Padding(12, 10, 12, 10),
                Margin = new Padding(0, 0, 0, 8)
            };

            var tlp = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 2,
                RowCount = 4,
                BackColor = Color.Transparent,
                Margin = new Padding(0)
            };
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));

            var pnlIzq = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 1,
                RowCount = 2,
                BackColor = Color.Transparent,
                Margin = new Padding(0)
            };
            pnlIzq.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));

            _lblTituloCentro = new VelreFenLabel
            {
                Name = "lblTituloCentroECF",
                Text = "Centro de Facturación Electrónica (e-CF)",
                LabelRole = VelreFenLabelRole.Emphasis,
                AutoSize = true,
                Margin = new Padding(0, 0, 8, 2)
            };

            _lblSubtituloCentro = new VelreFenLabel
            {
                Name = "lblSubtituloCentroECF",
                Text = "Diagnóstico, certificación DGII, firma digital y seguimiento e-CF desacoplados por empresa sin alterar el flujo de emisión.",
                LabelRole = VelreFenLabelRole.Helper,
                AutoSize = true,
                MaximumSize = new Size(800, 0),
                Margin = new Padding(0, 0, 8, 4)
            };
            pnlIzq.Controls.Add(_lblTituloCentro, 0, 0);
            pnlIzq.Controls.Add(_lblSubtituloCentro, 0, 1);

            // Right-to-left flow without wrapping keeps the verify button pinned to the right edge
            // of the narrow column.
            var pnlDer = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.RightToLeft,
                WrapContents = false,
                BackColor = Color.Transparent,
                Margin = new Padding(0)
            };
            _btnVerificarTodo = CrearBoton("Verificar configuración", VelreFenButtonStyle.Primary, TbTipoBoton.Procesar, 210);
            _btnVerificarTodo.Name = "btnVerificarConfiguracion";
            // The header button always runs the full verification with snapshot recording turned
            // on.
            _btnVerificarTodo.Click += (_, _) => VerificarConfiguracionCompleta(registrarSnapshot: true);
            pnlDer.Controls.Add(_btnVerificarTodo);

            tlp.Controls.Add(pnlIzq, 0, 0);
            tlp.Controls.Add(pnlDer, 1, 0);

            var pnlFila2 = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 4, 0, 4)
            };
            pnlFila2.Controls.Add(CrearLabelInline("Empresa:"));
            _cboEmpresa = new VelreFenCombobox
            {
                Name = "cboEmpresa",
                DropDownStyle = ComboBoxStyle.DropDownList,
                Width = 330,
                Height = 28,
                Margin = new Padding(4, 2, 14, 2)
            };
            // Every selection change runs the asynchronous company switch, including changes the
            // code makes itself when filling or selecting in the combo.
            _cboEmpresa.SelectedIndexChanged += async (_, _) => await CambiarEmpresaSeleccionadaAsync();
            pnlFila2.Controls.Add(_cboEmpresa);
            pnlFila2.Controls.Add(CrearLabelInline("RNC:"));
            _lblRncValor = new VelreFenLabel
            {
                Name = "txtRnc",
                Text = "-",
                LabelRole = VelreFenLabelRole.MetaValue,
                AutoSize = true,
                Margin = new Padding(4, 5, 16, 2)
            };
            pnlFila2.Controls.Add(_lblRncValor);
            pnlFila2.Controls.Add(CrearLabelInline("Razón social:"));
            _lblRazonSocialValor = new VelreFenLabel
            {
                Name = "lblRazonSocialValor",
                Text = "-",
                LabelRole = VelreFenLabelRole.MetaValue,
                AutoSize = true,
                Margin = new Padding(4, 5, 16, 2)
            };
            pnlFila2.Controls.Add(_lblRazonSocialValor);
            pnlFila2.Controls.Add(CrearLabelInline("Última validación:"));
            _lblUltimaValidacion = new VelreFenLabel
            {
                Name = "lblUltimaValidacion",
                Text = "-",
                LabelRole = VelreFenLabelRole.Helper,
                AutoSize = true,
                Margin = new Padding(4, 6, 4, 2)
            };
            pnlFila2.Controls.Add(_lblUltimaValidacion);

            tlp.SetColumnSpan(pnlFila2, 2);
            tlp.Controls.Add(pnlFila2, 0, 1);

            var pnlBadges = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 2, 0, 2)
            };
            // The badges start with placeholder texts. Their colors come later from
            // ReaplicarContrasteBadges.
            _lblBadgeEstadoEcf = CrearBadge("lblBadgeEstadoEcf", "Estado e-CF: Evaluando...");
            _lblBadgeAmbiente = CrearBadge("lblBadgeAmbiente", "Ambiente: CERT");
            _lblBadgeCertificacion = CrearBadge("lblBadgeCertificacion", "Certificación: Evaluando...");
            pnlBadges.Controls.Add(_lblBadgeEstadoEcf);
            pnlBadges.Controls.Add(_lblBadgeAmbiente);
            pnlBadges.Controls.Add(_lblBadgeCertificacion);

            tlp.SetColumnSpan(pnlBadges, 2);
            tlp.Controls.Add(pnlBadges, 0, 2);

            var pnlFila4 = new FlowLayoutPanel
            {
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = true,
                BackColor = Color.Transparent,
                Margin = new Padding(0, 2, 0, 0)
            };
            // Both banners start hidden and are capped at 1050 pixels wide so their long texts
            // wrap instead of widening the header.
            _lblBannerMigracion = CrearBadge("lblBannerMigracion", "AVISO: Script SQL 20261122_05 pendiente de ejecución por DBA; algunas tablas extendidas operan en modo degradado seguro.");
            _lblBannerMigracion.MaximumSize = new Size(1050, 0);
            _lblBannerMigracion.Visible = false;
            _lblBannerProd = CrearBadge("lblBannerProd", "AMBIENTE PRODUCCIÓN (PROD): Las pruebas y simulaciones están bloqueadas para proteger folios fiscales.");
            _lblBannerProd.MaximumSize = new Size(1050, 0);
            _lblBannerProd.Visible = false;
            pnlFila4.Controls.Add(_lblBannerMigracion);
            pnlFila4.Controls.Add(_lblBannerProd);

            tlp.SetColumnSpan(pnlFila4, 2);
            tlp.Controls.Add(pnlFila4, 0, 3);

            _pnlHeader.Controls.Add(tlp);
        }

        /// <summary>
        /// Creates the tab control and the nine pages. The order of the AddRange array fixes each
        /// tab's index, and changing the selected tab runs AlCambiarTabAsync.
        /// </summary>
        private void ConstruirPestanas()
        {
            _tabPrincipal = new TabControl
            {
                Name = "tabPrincipalCentroECF",
                Dock = DockStyle.Fill,
                Font = TypographyTokens.BodyStrong,
                Padding = new Point(10, 5)
            };
            _tabPrincipal.SelectedIndexChanged += async (_, _) => await AlCambiarTabAsync();

            _tabResumen = ConstruirTab1Resumen();
            _tabConfiguracion = ConstruirTab2Configuracion();
            _tabCertificadoDigital = ConstruirTab3CertificadoDigital();
            _tabConexion = ConstruirTab4Conexion();
            _tabCertificado = ConstruirTab5Certificacion();
            _tabSetsPruebas = ConstruirTab6SetsPruebas();
            _tabPaso4 = ConstruirTab7Paso4();
            _tabComprobantes = ConstruirTab8Comprobantes();
            _tabAuditoria = ConstruirTab9Auditoria();

            _tabPrincipal.TabPages.AddRange(new[]
            {
                _tabResumen, _tabConfiguracion, _tabCertificadoDigital, _tabConexion, _tabCertificado, _tabSetsPruebas, _tabPaso4, _tabComprobantes, _tabAuditoria
            });
        }
    }
}
