using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Net.Mail;
using DralaZo.Utilidades;
using Xunit;

namespace VelreFenERP.Tests.Servicios
{
    /// <summary>
    /// Correos envía por el servidor SMTP de mailSettings; aquí el receptor de
    /// stubs/SmtpReceptor en un puerto libre, que guarda cada mensaje como .eml. El aviso de cobro
    /// (NotificacionEmailSmtpSender) lo envía el ciclo diario (AdministracionEmpresasTests).
    /// </summary>
    public class CorreoTests
    {
        [Fact]
        public void CorreoLlegaAlServidorDeMailSettings()
        {
            using var receptor = new ServicioLocal("SmtpReceptor", (puerto, carpeta) => $"--puerto {puerto} --carpeta \"{carpeta}\"");

            // Mono lee mailSettings una sola vez por dominio: el envío corre en un dominio cuya
            // configuración (la de las pruebas) apunta al puerto del receptor.
            var config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            config.Descendants("network").Single().SetAttributeValue("port", receptor.Puerto);
            string rutaConfig = Path.Combine(receptor.Carpeta, "pruebas.config");
            config.Save(rutaConfig);
            var dominio = AppDomain.CreateDomain("Correo", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = rutaConfig });
            try
            {
                dominio.DoCallBack(EnviarCorreo);
            }
            finally
            {
                AppDomain.Unload(dominio);
            }

            string correo = File.ReadAllText(Directory.GetFiles(receptor.Carpeta, "*.eml").Single());
            Assert.Contains("Subject: Cierre del dia", correo);
            Assert.Contains("text/html", correo);
            Assert.Contains("X-Usuario-Autenticado: erp@velrefen.local", correo);
        }

        /// <summary>En el dominio del correo: Correos con la cuenta del usuario.</summary>
        private static void EnviarCorreo()
        {
            var correos = new Correos();
            correos.SetCredenciales("erp@velrefen.local", "clave");
            correos.MandarCorreo(new MailMessage("erp@velrefen.local", "gerencia@velrefen.local", "Cierre del dia", "<b>Cuadre listo</b>"));
        }
    }
}
