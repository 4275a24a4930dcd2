/*
 * Holds a stock query report: the list of SKU rows, the date, company, branch and warehouse
 * headings, and each filter applied, kept for display. When IncludePrecios is set, a price list
 * supplies each SKU's VAT-inclusive price, and the row works out its stock value from that price.
 */
using MileLio.Entities;
using System;
using System.Collections.Generic;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    public class ConsultaStockData
    {
        /// <summary>
        /// Both lists start empty, so a report with no matches or no category filters still
        /// iterates without a null check.
        /// </summary>
        public ConsultaStockData()
        {
            this.SKUs = new List<ConsultaStockSKUData>();
            this.FilterValoresCategoria = new List<KeyValuePair<string, string>>();
        }

        public List<ConsultaStockSKUData> SKUs { get; set; }
        public DateTime Fecha { get; set; }
        public string Empresa { get; set; }
        public string Sucursal { get; set; }
        public string Deposito { get; set; }
        public string FilterNombreProducto { get; set; }
        public string FilterCodigoProducto { get; set; }
        public string FilterCodigoBarras { get; set; }
        public bool FilterIncluirInactivos { get; set; }
        public string FilterUnidadGestion { get; set; }
        public string FilterCalidad { get; set; }
        public string FilterTalle { get; set; }
        public string FilterTemporada { get; set; }
        public string FilterBusquedaTodosLosCampos { get; set; }
        public List<KeyValuePair<string, string>> FilterValoresCategoria { get; set; }

        public bool IncludePrecios { get; set; }
        public ListaPrecioSelectionData ListaPrecios { get; set; }

    }

    public class ConsultaStockSKUData
    {
        public long ProductoID { get; set; }
        public string ProductoNombre { get; set; }
        public string Producto { get; set; }
        public long SKUEmpresaID { get; set; }
        public string CodigoBarras { get; set; }
        public string SKUNombre { get; set; }
        public double Stock { get; set; }
        public decimal? PrecioIVaInc { get; set; }
        /// <summary>
        /// Null when there is no price. Otherwise the price is multiplied by stock cast to decimal.
        /// Example: 120 and 2.5 give 300. A NaN or infinite stock throws on the cast.
        /// </summary>
        public decimal? ValorizadoIVAInc => PrecioIVaInc == null ? null : PrecioIVaInc * (decimal)Stock;

    }

}
