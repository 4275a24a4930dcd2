/*
 * Bundles one branch, a from/to date range and a list of invoices as a single report input.
 * Nothing here filters the invoices by those dates.
 */
using MileLio.Entities;
using System;
using System.Collections.Generic;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    public class LibroIVAData
    {
        public LibroIVAData() { }
        public SucursalSelectionData Sucursal { get; set; }
        public DateTime FechaDesde { get; set; }
        public DateTime FechaHasta { get; set; }
        public List<FacturaSelectionData> Facturas { get; set; }

    }
}
