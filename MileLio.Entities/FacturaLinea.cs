using MileLio.Commons.Utils;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class FacturaLinea
    {
        /// <summary>
        /// Reads a stored lot text, entries "L: lot quantityu" joined by "| ", so lot A of 5 and
        /// lot B of 3 are "L: A 5u| L: B 3u". Null or blank text gives an empty list.
        /// </summary>
        public static List<LoteCantidad> GetTextoLoteAsList(string textoLote)
        {
            var lotes = new List<LoteCantidad>();
            if (textoLote.IsNullOrWhiteSpace())
                return lotes;

            foreach (var entrada in textoLote.Split('|'))
            {
                var texto = entrada.Trim();
                if (texto.Length == 0)
                    continue;
                // Drops the "L:" before and the "u" after; the lot is all before the last space.
                texto = texto.Substring(2, texto.Length - 3).Trim();
                var espacio = texto.LastIndexOf(' ');
                lotes.Add(new LoteCantidad()
                {
                    Lote = texto.Substring(0, espacio),
                    Cantidad = decimal.Parse(texto.Substring(espacio + 1))
                });
            }
            return lotes;
        }
    }
}
