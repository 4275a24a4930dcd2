/*
 * Bundles one branch, a from/to date range and its cash movement rows as a single subledger report
 * input. Nothing here filters the movements.
 */
using MileLio.Entities;
using System;
using System.Collections.Generic;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    public class MovimientosCajaSubdiarioData
    {
        public MovimientosCajaSubdiarioData() { }
        public SucursalSelectionData Sucursal { get; set; }
        public DateTime FechaDesde { get; set; }
        public DateTime FechaHasta { get; set; }
        public List<VW_Movimientos_Caja> Movimientos { get; set; }
    }
}
