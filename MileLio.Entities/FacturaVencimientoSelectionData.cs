using System;

namespace MileLio.Entities
{
    public class FacturaVencimientoSelectionData
    {
        public DateTime? FechaSaldado { get; set; }
        public decimal ImportePendiente { get; set; }
        public bool VencimientoAtrasado { get; set; }
    }
}
