using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Reports;
using MileLio.Reports.Documentos;
using MileLio.Reports.ListadosOperativos;
using MileLio.Reports.ListadosOperativos.Adapters;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// Does what a screen of the ERP does: prints a Z closing, exports an invoice, then opens the
    /// designer. Usage: Example.exe printer-path invoice-text-path
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            ImpresionCierreZ_EPL.PrintCierreZ(Cierre(), args[0]);
            Console.WriteLine("Cierre Z impreso en " + args[0]);

            var factura = new FacturaSelectionData();
            factura.Lineas.Add(new FacturaSelectionData.FacturaLineaSelectionData() { TextoLote = "L: A-12 5u| L: B-07 3u", Tasa = 22, IVA = 220 });
            factura.Lineas.Add(new FacturaSelectionData.FacturaLineaSelectionData() { Tasa = 10, IVA = 50 });
            var report = new FacturaElectronicaReport() { ParamNroVia = 2, ParamTextoVia = "DUPLICADO", DataSource = factura };
            using (var file = File.Create(args[1]))
                report.ExportToText(file);
            Console.WriteLine("Factura exportada en " + args[1]);

            Application.Run(new EUDesignerRibbon(new FacturaElectronicaReport(), (layout, create) =>
                Console.WriteLine("Guardado \"{0}\", nuevo: {1}", layout.Nombre, create)));
        }

        private static CierreDeCajaData Cierre()
        {
            var pesos = new Moneda() { ID = 1, Simbolo = "$", Nombre = "Pesos" };
            var dolares = new Moneda() { ID = 2, Simbolo = "U$S", Nombre = "Dólares" };
            var cajero = new Usuario() { Empleado = new Empleado() { FullNombre = "Ana Núñez" } };
            var caja = new Caja() { Nombre = "2", Sucursal = new Sucursal() { Nombre = "Centro" } };
            var formulario = new CierreCajaControlFormularioData() { Formulario = "e-Ticket", FirstSerie = "A", FirstNumero = 999990, LastSerie = "A", LastNumero = 20 };
            formulario.Documentos.Add(new CierreCajaControlFormularioDataTipoDoc() { TipoDocumento = "Ticket", SerieDesde = "A", NumeroDesde = 999990, SerieHasta = "A", NumeroHasta = 20, Vias = 1, TotalDocumentos = 30 });
            return new CierreDeCajaData()
            {
                CierreActual = new ArqueoCaja() { ID = 5120, TipoArqueo = TipoArqueo.Cierre, NumeroInterno = 315, SerieYNroInterno = "Z-315", Fecha = DateTime.Now, Caja = caja, Usuario = cajero, Comentarios = "Sin novedades" },
                AperturaActual = new ArqueoCaja() { Fecha = DateTime.Today.AddHours(9), Usuario = cajero },
                TipoArqueoTxt = "CIERRE",
                TipoArqueoAntTxt = "APERTURA",
                MonedaLocal = pesos,
                ResumenVentaContado = new List<CierreCajaResumenVentaData>()
                {
                    new CierreCajaResumenVentaData() { Moneda = pesos, Tasa = 22, VentaGravada = 10000, IVA = 2200 },
                    new CierreCajaResumenVentaData() { Moneda = dolares, Tasa = 22, VentaGravada = 100, IVA = 22 }
                },
                ResumenIVA = new List<CierreCajaResumenIVAData>()
                {
                    new CierreCajaResumenIVAData() { Moneda = pesos, Tasa = 22, VentaGravada = 8000, IVA = 1760 },
                    new CierreCajaResumenIVAData() { Moneda = pesos, Tasa = 10, VentaGravada = 2000, IVA = 200 },
                    new CierreCajaResumenIVAData() { Moneda = pesos, Tasa = 0, VentaGravada = 500 },
                    new CierreCajaResumenIVAData() { Moneda = dolares, Tasa = 22, VentaGravada = 100, IVA = 22 }
                },
                ValoresArqueados = new List<CierreDeCajaValorArqueado>()
                {
                    new CierreDeCajaValorArqueado() { Moneda = "$", NombreValorArqueo = "Efectivo", RendidoApertura = 2000, Recaudado = 12200, Rendido = 14150, Diferencia = -50 },
                    new CierreDeCajaValorArqueado() { Moneda = "U$S", NombreValorArqueo = "Efectivo", Recaudado = 122, Rendido = 122 }
                },
                Cotizaciones = new List<MonedaCotizacion>()
                {
                    new MonedaCotizacion() { IDMoneda = 1, Moneda = pesos, Compra = 1, Venta = 1 },
                    new MonedaCotizacion() { IDMoneda = 2, Moneda = dolares, Compra = 39.5m, Venta = 41.9m }
                },
                ControlFormulatrios = new List<CierreCajaControlFormularioData>() { formulario }
            };
        }
    }
}
