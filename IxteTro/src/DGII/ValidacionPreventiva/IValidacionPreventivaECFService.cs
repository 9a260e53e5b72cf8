/*
 * Validates an invoice from a header row plus detail table or from an Ecf, per NCF type and
 * company. It also checks XML against XSD and by default skips the signature fields.
 */
using System.Collections.Generic;
using System.Data;
using WelneRa.DGII.ECF;

namespace IxteTro.DGII.ValidacionPreventiva;

public interface IValidacionPreventivaECFService
{
    ResultadoValidacionECF ValidarFactura(DataRow filaEncabezado, DataTable tablaDetalles, int tipoNCF, int empresaId);

    ResultadoValidacionECF ValidarEcfEntity(Ecf ecf, int tipoNCF, int empresaId);

    (bool BienFormado, List<string> Errores) ValidarXmlContraXsd(string xmlContent, int tipoNCF, bool omitirFirmaYFechaHoraFirma = true);
}
