/*
 * Bundles the remitos to list with the grid and main filter texts, both kept as plain strings for
 * the report header.
 */
using MileLio.Entities;
using System.Collections.Generic;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    public class ListadoRemitosData
    {
        public ListadoRemitosData() { }
        public string GridFilters { get; set; }
        public string MainFilter { get; set; }
        public List<RemitoSelectionData> Remitos { get; set; }

       
    }
}
