using System;
using System.Collections.Generic;
using System.Drawing;
using IxteTro.Utilidades;
using VelreFenDAL;

namespace IxteTro
{
    /// <summary>
    /// Logo de la empresa guardado en TEMPRESAS.Logo_Data.
    /// </summary>
    public class EmpresaLogoService
    {
        private readonly DataDB _db;

        public EmpresaLogoService(DataDB db)
        {
            _db = db ?? throw new ArgumentNullException(nameof(db));
        }

        /// <summary>El logo como imagen, o null cuando la empresa no tiene logo o no se puede leer.</summary>
        public Image? ObtenerLogo(int empresaId)
        {
            var dt = _db.GetSQL("SELECT TOP 1 Logo_Data FROM TEMPRESAS WHERE Empresa_Id = @EmpresaId",
                new List<Parametro> { new Parametro("@EmpresaId", empresaId) });
            if (dt.Rows.Count == 0 || !(dt.Rows[0]["Logo_Data"] is byte[] bytes) || bytes.Length == 0)
                return null;
            return VelreFenImageHelper.FromBytes(bytes);
        }
    }
}
