/*
 * Holds the data for a cash register close or opening report. CierreDeCajaData gathers the current
 * close and opening counts, cash movements, form-number ranges, VAT and sales summaries, exchange
 * rates and card totals. The smaller classes are its rows. A few derived properties build display
 * strings, count forms across a numbering wrap, and work out card differences. Only
 * ValoresArqueados and each form row's Documentos list are created up front. Every other list
 * stays null until the caller assigns it.
 */
using MileLio.Entities;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    /// <summary>
    /// One counted value line per currency and value type, with amounts at opening, collected and
    /// rendered, and their differences.
    /// </summary>
    public class CierreDeCajaValorArqueado
    {
        public string Moneda { get; set; }
        public string NombreValorArqueo { get; set; }
        public decimal RendidoApertura { get; set; }
        public decimal Recaudado { get; set; }
        public decimal Rendido { get; set; }
        public decimal RendidoML { get; set; }
        public decimal Diferencia { get; set; }
        public decimal DiferenciaML { get; set; }
        public string TarjetaNombre { get; set; }
    }

    public class CierreDeCajaData
    {
        public CierreDeCajaData()
        {
            this.ValoresArqueados = new List<CierreDeCajaValorArqueado>();
        }

        public ArqueoCaja CierreActual { get; set; }
        public ArqueoCaja AperturaActual { get; set; }
        public Moneda MonedaLocal { get; set; }
        public List<VW_Movimientos_Caja> Movimientos { get; set; }
        public List<CierreCajaControlFormularioData> ControlFormulatrios { get; set; }
        public List<CierreCajaResumenIVAData> ResumenIVA { get; set; }
        public List<CierreCajaResumenVentaData> ResumenVentaCredito { get; set; }
        public List<CierreCajaResumenVentaData> ResumenVentaContado { get; set; }
        public List<CierreCajaResumenVentaData> ResumenRecibos { get; set; }
        public string TipoArqueoTxt { get; set; }
        public List<MonedaCotizacion> Cotizaciones { get; set; }
        /// <summary>
        /// Needs MonedaLocal to be set whenever Cotizaciones is not null, because the filter reads
        /// MonedaLocal.ID. A null Cotizaciones gives a new empty list.
        /// </summary>
        public List<MonedaCotizacion> CotizacionesSinMonedaLocal { 
            get 
            { 
                if (this.Cotizaciones == null) 
                    return new List<MonedaCotizacion>(); 
                else 
                    return this.Cotizaciones.Where(x => x.IDMoneda != MonedaLocal.ID).ToList(); 

            } 
        }
        public List<CierreDeCajaValorArqueado> ValoresArqueados{ get; set; }
        public List<CierreCajaResumenTC> ResumenTC { get; set; }

        public string TipoArqueoAntTxt { get; set; }

        public bool IsCierre { get; set; }
        
        public bool IsApertura { get; set; }
    }

    public class CierreCajaControlFormularioData
    {
        public CierreCajaControlFormularioData()
        {
            this.Documentos = new List<CierreCajaControlFormularioDataTipoDoc>();
        }

        public string Formulario { get; set; }
        public string FirstSerie { get; set; }
        public long FirstNumero { get; set; }
        public string FirstSerieNumero => this.FirstSerie + "-" + FirstNumero;
        public string LastSerie { get; set; }
        public long LastNumero { get; set; }
        public string LastSerieNumero => this.LastSerie + "-" + LastNumero;
        /// <summary>
        /// Counts the forms from first to last number, inclusive. Example: 10 to 12 gives 3.
        /// </summary>
        public long TotalFormularios
        {
            get
            {
                var rest = this.LastNumero - this.FirstNumero;
                if (rest >= 0)
                    return rest + 1;
                else
                    return 999999 - this.FirstNumero + this.LastNumero + 1;
            }
        }
        public List<CierreCajaControlFormularioDataTipoDoc> Documentos { get; set; }
    }

    public class CierreCajaControlFormularioDataTipoDoc
    {
        public string TipoDocumento { get; set; }
        public string SerieDesde { get; set; }
        public long NumeroDesde { get; set; }
        /// <summary>
        /// A zero number prints as the series followed by a bare dash, such as "A-".
        /// </summary>
        public string SerieNumeroDesde => this.SerieDesde + "-" + (NumeroDesde == 0 ? "" : this.NumeroDesde.ToString());
        public string SerieHasta { get; set; }
        public long NumeroHasta { get; set; }
        public string SerieNumeroHasta => this.SerieHasta + "-" + (NumeroHasta == 0 ? "" : this.NumeroHasta.ToString());
        public int Vias { get; set; }
        public long TotalDocumentos { get; set; }
    }

    public class CierreCajaResumenIVAData
    {
        public Moneda Moneda { get; set; }
        public decimal Tasa { get; set; }
        public decimal VentaGravada { get; set; }
        public decimal IVA { get; set; }
    }

    public class CierreCajaResumenTC
    {
        public string Tarjeta { get; set; }
        public string Moneda { get; set; }
        public decimal Resumen { get; set; }
        public decimal Rendido { get; set; }
        /// <summary>
        /// Positive when more was rendered than summarized. Example: Rendido 1000 and Resumen 950
        /// give 50.
        /// </summary>
        public decimal Diferencia { get { return Rendido - Resumen; } }
    }

    public class CierreCajaResumenVentaData
    {
        public Moneda Moneda { get; set; }
        public decimal Tasa { get; set; }
        public decimal VentaGravada { get; set; }
        public decimal IVA { get; set; }
    }

}
