/*
 * Shows one commercial approval item's technical content: the JSON request body and the XML
 * document the service generates for that item and company, each in its own read-only tab. The
 * constructor builds the layout first and then fills both text boxes. The copy button copies
 * whichever tab is selected. The theme override reapplies the header and footer colors.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DralaZo.Controles;
using DralaZo.Enums;
using DralaZo.Forms;
using DralaZo.Servicios.Fiscal;
using VelreFenDAL;

namespace MireRio.AdministracionEmpresas
{
    public class FormVerPayloadAprobacionComercialDGII : ERPFromSuperBase
    {
        private readonly ItemAprobacionComercialDGII _item;
        private readonly SetPruebasAprobacionComercialService _service;
        private readonly int _empresaId;

        private TabControl tabDetalles;
        private TabPage tabJson;
        private TabPage tabXml;
        private TextBox txtJson;
        private TextBox txtXml;
        private VelreFenButton btnCopiar;
        private VelreFenButton btnCerrar;
        private Label lblTituloItem;
        private Label lblSubtituloItem;
        private Panel pnlHeader;
        private Panel pnlFooter;

        public FormVerPayloadAprobacionComercialDGII(ItemAprobacionComercialDGII item, SetPruebasAprobacionComercialService service, int empresaId = 0)
        {
            _item = item ?? throw new ArgumentNullException(nameof(item));
            // When no service is passed, one is built with a null DataDB. The company id defaults
            // to 0.
            _service = service ?? new SetPruebasAprobacionComercialService((DataDB?)null);
            _empresaId = empresaId;
            // The order matters: CargarContenido writes into txtJson and txtXml, which exist only
            // after InitializeComponent.
            InitializeComponent();
            CargarContenido();
        }

        private void InitializeComponent()
        {
            UseLegacyStylizer = false;
            Text = $"Detalle Técnico Aprobación Comercial — e-NCF {_item.ENCF}";
            Width = 920;
            Height = 650;
            StartPosition = FormStartPosition.CenterParent;
            MinimumSize = new System.Drawing.Size(750, 500);
            BackColor = DralaZo.Temas.ColorTokens.Background;
            Font = DralaZo.Temas.TypographyTokens.Body;

            // PANEL HEADER
            pnlHeader = new Panel
            {
                Dock = DockStyle.Top,
                Height = 85,
                BackColor = DralaZo.Temas.ColorTokens.Primary,
                Padding = new Padding(20, 12, 20, 10)
            };

            lblTituloItem = new Label
            {
                Text = $"APROBACIÓN COMERCIAL (ACECF) — e-NCF {_item.ENCF}",
                Font = DralaZo.Temas.TypographyTokens.Title,
                ForeColor = System.Drawing.Color.White,
                Dock = DockStyle.Top,
                Height = 28,
                UseMnemonic = false,
                AutoEllipsis = true
            };

            lblSubtituloItem = new Label
            {
                Text = $"Emisor: {_item.RNCEmisor}  |  Comprador: {_item.RNCComprador}  |  Monto: RD$ {_item.MontoTotal:N2}  |  Decisión: {_item.EstadoDescripcion}  |  Fecha: {_item.FechaEmision}",
                Font = DralaZo.Temas.TypographyTokens.Caption,
                ForeColor = System.Drawing.Color.FromArgb(226, 232, 240),
                Dock = DockStyle.Fill,
                AutoEllipsis = true
            };

            pnlHeader.Controls.Add(lblSubtituloItem);
            pnlHeader.Controls.Add(lblTituloItem);

            // PANEL FOOTER
            pnlFooter = new Panel
            {
                Dock = DockStyle.Bottom,
                Height = 55,
                BackColor = DralaZo.Temas.ColorTokens.SurfaceSecondary,
                Padding = new Padding(15, 10, 20, 10)
            };

            btnCopiar = new VelreFenButton
            {
                Text = "Copiar Contenido",
                Font = DralaZo.Temas.TypographyTokens.Button,
                EstiloBoton = VelreFenButtonStyle.Primario,
                TipoBoton = TbTipoBoton.BtnCopiar,
                Size = new System.Drawing.Size(160, 34),
                Cursor = Cursors.Hand,
                Dock = DockStyle.Left
            };
            btnCopiar.Click += (s, e) => CopiarAlPortapapeles();

            btnCerrar = new VelreFenButton
            {
                Text = "Cerrar",
                Font = DralaZo.Temas.TypographyTokens.Button,
                EstiloBoton = VelreFenButtonStyle.Secundario,
                TipoBoton = TbTipoBoton.BtnSalir,
                Size = new System.Drawing.Size(100, 34),
                Cursor = Cursors.Hand,
                Dock = DockStyle.Right
            };
            btnCerrar.Click += (s, e) => Close();

            pnlFooter.Controls.Add(btnCopiar);
            pnlFooter.Controls.Add(btnCerrar);

            // TAB CONTROL
            tabDetalles = new TabControl
            {
                Dock = DockStyle.Fill,
                Font = DralaZo.Temas.TypographyTokens.Body
            };

            tabJson = new TabPage("⚡ Request Body JSON (Swagger: /Cert/api/AprobacionComercial/Emitir)")
            {
                BackColor = System.Drawing.Color.FromArgb(30, 41, 59)
            };

            txtJson = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                BackColor = System.Drawing.Color.FromArgb(15, 23, 42),
                ForeColor = System.Drawing.Color.FromArgb(56, 189, 248),
                Font = new Font("Consolas", 10, FontStyle.Regular),
                BorderStyle = BorderStyle.None
            };
            tabJson.Controls.Add(txtJson);

            tabXml = new TabPage("📄 Documento XML (ACECF v1.0 Norma DGII)")
            {
                BackColor = System.Drawing.Color.FromArgb(30, 41, 59)
            };

            txtXml = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Both,
                Dock = DockStyle.Fill,
                BackColor = System.Drawing.Color.FromArgb(15, 23, 42),
                ForeColor = System.Drawing.Color.FromArgb(134, 239, 172),
                Font = new Font("Consolas", 10, FontStyle.Regular),
                BorderStyle = BorderStyle.None
            };
            tabXml.Controls.Add(txtXml);

            tabDetalles.TabPages.Add(tabJson);
            tabDetalles.TabPages.Add(tabXml);

            Controls.Add(tabDetalles);
            Controls.Add(pnlFooter);
            Controls.Add(pnlHeader);
        }

        private void CargarContenido()
        {
            // A failure in either step replaces both boxes with the error message, so JSON that
            // was already generated is overwritten if the XML step throws.
            try
            {
                string jsonPayload = _service.GenerarJsonPayload(_item, _empresaId);
                txtJson.Text = jsonPayload;

                XmlDocument xmlDoc = _service.GenerarXmlDocument(_item, _empresaId);
                // The document is re-serialized with indentation so the XML tab is readable.
                // Flushing before reading the StringWriter makes sure buffered output is included.
                using (var stringWriter = new StringWriter())
                using (var xmlWriter = XmlWriter.Create(stringWriter, new XmlWriterSettings { Indent = true }))
                {
                    xmlDoc.WriteTo(xmlWriter);
                    xmlWriter.Flush();
                    txtXml.Text = stringWriter.GetStringBuilder().ToString();
                }
            }
            catch (Exception ex)
            {
                txtJson.Text = "Error generando Payload JSON: " + ex.Message;
                txtXml.Text = "Error generando XML ACECF: " + ex.Message;
            }
        }

        private void CopiarAlPortapapeles()
        {
            // Any tab other than the JSON tab copies the XML text.
            string contenido = tabDetalles.SelectedTab == tabJson ? txtJson.Text : txtXml.Text;
            // Blank content is skipped, so nothing is written to the clipboard and no message
            // appears.
            if (!string.IsNullOrWhiteSpace(contenido))
            {
                Clipboard.SetText(contenido);
                MessageBox.Show("Contenido copiado al portapapeles exitosamente.", "Copiado", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected override void ApplyThemeStyles()
        {
            base.ApplyThemeStyles();
            BackColor = DralaZo.Temas.ColorTokens.Background;
            // The null checks let this run before InitializeComponent has created the panels and
            // labels.
            if (pnlHeader != null)
            {
                pnlHeader.BackColor = DralaZo.Temas.ColorTokens.Primary;
                if (lblTituloItem != null) lblTituloItem.ForeColor = System.Drawing.Color.White;
                if (lblSubtituloItem != null) lblSubtituloItem.ForeColor = System.Drawing.Color.FromArgb(226, 232, 240);
            }
            if (pnlFooter != null)
            {
                pnlFooter.BackColor = DralaZo.Temas.ColorTokens.SurfaceSecondary;
            }
        }
    }
}
