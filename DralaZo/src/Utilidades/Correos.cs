using System.Net;
using System.Net.Mail;


namespace DralaZo.Utilidades
{
    /// <summary>
    /// Sends HTML mail through the SMTP server of the program's mailSettings or, without one, one
    /// of the listed public SMTP hosts. SetCredenciales must be called before MandarCorreo.
    /// </summary>
    public  class Correos
    {
        public enum tbSMTP : int { Gmail, Hotmail, outlook }
        private tbSMTP _Smtp { get; set; }


        private string _email;
        private string _password;
        public Correos(tbSMTP MySmtp  = tbSMTP.Gmail)
        {
            _Smtp = MySmtp;
        }
        public void SetCredenciales(string email, string contrasena)
        {
            _email = email;
            _password = contrasena;
        }

        public void MandarCorreo(MailMessage mensaje)
        {

            using (SmtpClient smtp = new SmtpClient())
            {
                // Host, port and SSL come from the program's mailSettings (App.config) when it
                // names a host; otherwise from the chosen public provider.
                if (string.IsNullOrEmpty(smtp.Host))
                {
                switch (_Smtp)
                {
                    case tbSMTP.Gmail:
                        smtp.Host = "smtp.gmail.com";
                        smtp.Port = 587;
                        break;
                    case tbSMTP.Hotmail:
                        smtp.Host = "smtp.live.com";
                        smtp.Port = 25;
                        break;
                    case tbSMTP.outlook:
                        smtp.Host = "smtp-mail.outlook.com";
                        smtp.Port = 587;
                        break;
                    default:
                        smtp.Host = "smtp.gmail.com";
                        smtp.Port = 587;
                        break;
                }

                // On port 587, EnableSsl makes SmtpClient upgrade the connection with STARTTLS.
                smtp.EnableSsl = true;
                }
                smtp.UseDefaultCredentials = false;
                smtp.Credentials = new NetworkCredential(_email, _password);

                // Changes the caller's message: the body is always sent as HTML.
                mensaje.IsBodyHtml = true;

                smtp.DeliveryMethod = SmtpDeliveryMethod.Network;

                // A synchronous send. Failures propagate as SmtpException, and the client is
                // disposed after each message.
                smtp.Send(mensaje);
            }
        }

    }
}
