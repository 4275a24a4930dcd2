using MileLio.Commons.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Entities
{
    public class FacturaSelectionData : IFactura
    {
        public FacturaSelectionData()
        {
            this.Vencimientos = new List<FacturaVencimientoSelectionData>();
            this.Lineas = new List<FacturaLineaSelectionData>();
        }

        public List<FacturaVencimientoSelectionData> Vencimientos { get; set; }
        public List<FacturaLineaSelectionData> Lineas { get; set; }
        /// <summary>
        /// Pending amount, negative on a return document.
        /// </summary>
        public decimal? ImportePendienteConSigno { get; set; }
        public int MaxDiasAtrasoActual { get; set; }
        public bool TipoDocumentoEsDevolucion { get; set; }

        /// <summary>
        /// Sum of the lines' IVA at the given rate.
        /// </summary>
        public decimal GetTotalIVA(decimal tasa)
        {
            return this.Lineas.Where(x => x.Tasa == tasa).Sum(x => x.IVA);
        }

        public class FacturaLineaSelectionData
        {
            /// <summary>
            /// Stored lot text, as FacturaLinea.GetTextoLoteAsList reads it.
            /// </summary>
            public string TextoLote { get; set; }
            public decimal Tasa { get; set; }
            public decimal IVA { get; set; }
        }
    }
}
