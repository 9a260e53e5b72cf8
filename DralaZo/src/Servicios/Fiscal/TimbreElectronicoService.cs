using System;
using System.Globalization;
using System.Text;

namespace DralaZo.Servicios.Fiscal
{
    /// <summary>Datos de un e-CF firmado con los que se arma su timbre (código QR de consulta).</summary>
    public class DatosTimbreEntrada
    {
        /// <summary>Ambiente DGII: DEV, CERT o PROD.</summary>
        public string Ambiente { get; set; } = "CERT";
        public string RncEmisor { get; set; } = "";
        public string RncComprador { get; set; } = "";
        public string Encf { get; set; } = "";
        public decimal MontoTotal { get; set; }
        public string CodigoSeguridad { get; set; } = "";
        public string FechaEmision { get; set; } = "";
        public string FechaHoraFirma { get; set; } = "";
        public int? TipoECF { get; set; }
    }

    /// <summary>Timbre generado: la dirección de consulta del comprobante en la DGII.</summary>
    public class TimbreElectronico
    {
        public string Url { get; set; } = "";
    }

    public interface ITimbreElectronicoService
    {
        TimbreElectronico GenerarTimbre(DatosTimbreEntrada datos);
    }

    /// <summary>
    /// Arma la dirección de consulta del timbre de un e-CF en el portal de la DGII según el
    /// ambiente. La factura de consumo (tipo 32) por menos de RD$250,000 usa la consulta
    /// resumida (ConsultaTimbreFC).
    /// </summary>
    public class TimbreElectronicoService : ITimbreElectronicoService
    {
        private const decimal LimiteConsumoResumido = 250000m;

        public TimbreElectronico GenerarTimbre(DatosTimbreEntrada datos)
        {
            if (datos == null) throw new ArgumentNullException(nameof(datos));
            string ambiente = (datos.Ambiente ?? "").Trim().ToUpperInvariant() switch
            {
                "DEV" or "TESTECF" => "testecf",
                "PROD" or "PRO" or "ECF" => "ecf",
                _ => "certecf"
            };
            string monto = datos.MontoTotal.ToString("0.00", CultureInfo.InvariantCulture);
            var url = new StringBuilder("https://ecf.dgii.gov.do/").Append(ambiente);
            if (datos.TipoECF == 32 && datos.MontoTotal < LimiteConsumoResumido)
            {
                url.Append("/ConsultaTimbreFC?RncEmisor=").Append(Escapar(datos.RncEmisor))
                   .Append("&ENCF=").Append(Escapar(datos.Encf))
                   .Append("&MontoTotal=").Append(monto)
                   .Append("&CodigoSeguridad=").Append(Escapar(datos.CodigoSeguridad));
            }
            else
            {
                url.Append("/ConsultaTimbre?RncEmisor=").Append(Escapar(datos.RncEmisor));
                if (!string.IsNullOrWhiteSpace(datos.RncComprador)) url.Append("&RncComprador=").Append(Escapar(datos.RncComprador));
                url.Append("&ENCF=").Append(Escapar(datos.Encf))
                   .Append("&FechaEmision=").Append(Escapar(datos.FechaEmision))
                   .Append("&MontoTotal=").Append(monto)
                   .Append("&FechaFirma=").Append(Escapar(datos.FechaHoraFirma))
                   .Append("&CodigoSeguridad=").Append(Escapar(datos.CodigoSeguridad));
            }
            return new TimbreElectronico { Url = url.ToString() };
        }

        private static string Escapar(string valor) => Uri.EscapeDataString((valor ?? "").Trim());
    }
}
