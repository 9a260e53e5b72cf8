using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Net.Mail;
using DralaZo.Utilidades;
using IxteTro.AdministracionEmpresas;
using IxteTro.Servicios;
using VelreFenDAL;
using VelreFenERP.Tests.Infra;
using Xunit;

namespace VelreFenERP.Tests.Servicios
{
    /// <summary>
    /// Job 58: Correos y el remitente de avisos del programa (NotificacionEmailSmtpSender) envían
    /// por el servidor SMTP de mailSettings; aquí el receptor de stubs/SmtpReceptor en un puerto
    /// libre, que guarda cada mensaje como .eml.
    /// </summary>
    [Collection(DatabaseFixture.Coleccion)]
    public class CorreoTests : IClassFixture<DatabaseFixture>
    {
        private readonly DataDB _db;

        public CorreoTests(DatabaseFixture fx) => _db = fx.Db;

        [Fact]
        public void CorreoYAvisoDeCobroLleganAlServidorDeMailSettings()
        {
            using var receptor = new ServicioLocal("SmtpReceptor", (puerto, carpeta) => $"--puerto {puerto} --carpeta \"{carpeta}\"");

            // Aviso INICIAL de una factura de servicio de la empresa 2 (administrada por la 1), con un destinatario por correo.
            _db.EjecutarSQL(@"
                INSERT INTO TEMPRESAS_FACTURACION_PERIODOS (Empresa_Id, Empresa_Admin_Id, Periodo, Factura_Id, Numero_Factura, Fecha_Factura, Fecha_Vencimiento, Monto, Saldo_Pendiente, Moneda, Moneda_Id)
                VALUES (2, 1, '2026-01', 500, 17, @Hoy, @Hoy, 1500, 1500, 'RD$', 1);
                INSERT INTO TEMPRESAS_NOTIFICACIONES_PROGRAMADAS (Empresa_Id, Factura_Id, Tipo_Notificacion, Fecha_Programada, Estatus) VALUES (2, 500, 'INICIAL', @Hoy, 'PENDIENTE');
                INSERT INTO TEMPRESAS_NOTIFICACIONES_DESTINATARIOS (Empresa_Id, Nombre_Usuario, Correo, Es_Principal, Es_Activo, Recibe_Email) VALUES (2, 'CLIENTE2', 'cobros@cliente2.local', 1, 1, 1);",
                new List<Parametro> { new Parametro("@Hoy", DateTime.Today) });

            // Mono lee mailSettings una sola vez por dominio: el envío corre en un dominio cuya
            // configuración (la de las pruebas) apunta al puerto del receptor.
            var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            config.Descendants("network").Single().SetAttributeValue("port", receptor.Puerto);
            string rutaConfig = Path.Combine(receptor.Carpeta, "pruebas.config");
            config.Save(rutaConfig);
            var dominio = AppDomain.CreateDomain("Correo", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = rutaConfig });
            try
            {
                dominio.DoCallBack(EnviarCorreos);
                Assert.Equal(1, dominio.GetData("despachados"));
                Assert.Null(dominio.GetData("error"));
                Assert.False((bool)dominio.GetData("sinCorreoConfigurado"));
            }
            finally
            {
                AppDomain.Unload(dominio);
            }

            var mensajes = Directory.GetFiles(receptor.Carpeta, "*.eml").Select(File.ReadAllText).ToList();
            Assert.Equal(2, mensajes.Count);
            Assert.Contains(mensajes, m => m.Contains("Subject: Cierre del dia") && m.Contains("text/html") && m.Contains("X-Usuario-Autenticado: erp@velrefen.local"));
            Assert.Contains(mensajes, m => m.Contains("To: cobros@cliente2.local") && m.Contains("From: oficina@empresa.local"));
        }

        /// <summary>En el dominio del correo: Correos y el despacho de avisos de cobro del ciclo diario.</summary>
        private static void EnviarCorreos()
        {
            var correos = new Correos();
            correos.SetCredenciales("erp@velrefen.local", "clave");
            correos.MandarCorreo(new MailMessage("erp@velrefen.local", "gerencia@velrefen.local", "Cierre del dia", "<b>Cuadre listo</b>"));

            var db = DataDB.GetInstance("ADMIN");
            db.EMPRESA_ID = 1;
            db.OFICINA_ID = 1;
            var remitente = new NotificacionEmailSmtpSender();
            AppDomain.CurrentDomain.SetData("sinCorreoConfigurado", remitente.EstaConfigurado(db, 99));   // la empresa 99 no tiene correo
            AppDomain.CurrentDomain.SetData("despachados", EmpresaNotificationBLL.ProcesarRecordatoriosPendientesConEstado(db, null, DateTime.Today, null, remitente, out var error, out _));
            AppDomain.CurrentDomain.SetData("error", error);
        }
    }
}
