/*
 * Turns a CierreDeCajaData into a printed cash-count report by building a list of RawPrintLine
 * entries and sending that list to a named printer. PrintCierreZ adds sections in a fixed order:
 * title and reference, branch and register, opening and closing data, sales, receipts, counted
 * values per currency, exchange rates, form control, and then comments and a signature block.
 * ImprimirTotalVentasMoneda writes one total line per currency group into the same list for the
 * credit, cash and receipt sections. Nothing reaches the printer until RawPrinterHelper.PrintLines
 * gets the finished list in the last step.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Commons.Utils;
using MileLio.Reports.ListadosOperativos.Adapters;
using Moneda = MileLio.Entities.Moneda;

#endregion

namespace MileLio.Reports.ListadosOperativos
{
    /// <summary>
    /// Static-only class with no state of its own; each call builds its own line list.
    /// </summary>
    public class ImpresionCierreZ_EPL
    {
        /// <summary>
        /// The sales, VAT and receipt sections are skipped when their collection is null or empty.
        /// ValoresArqueados, CotizacionesSinMonedaLocal and ControlFormulatrios are enumerated
        /// without a null check, so they must be non-null, and CierreActual and AperturaActual must
        /// carry Usuario.Empleado.
        /// </summary>
        public static void PrintCierreZ(CierreDeCajaData data, string printerName)
        {
            var lines = new List<RawPrintLine>();

            //Titulo
            string tipoArqueo;
            // A Cierre whose Comentarios contain the cashier-change message gets the fixed title
            // "CAMBIO DE CAJERO" instead of TipoArqueoTxt. The whitespace check comes first, so
            // Contains only runs on non-blank text.
            if (data.CierreActual.TipoArqueo == MileLio.Commons.Utils.TipoArqueo.Cierre && !data.CierreActual.Comentarios.IsNullOrWhiteSpace() && data.CierreActual.Comentarios.Contains(MileLio.Commons.Properties.Messages.TipoArqueo_CambioCajero_MSG))
                tipoArqueo = "CAMBIO DE CAJERO";
            else
                tipoArqueo = data.TipoArqueoTxt;

            lines.Add(new RawPrintLine(tipoArqueo, PrintAlignment.Center, FontWeigth.Bold, 5));
            // The Z-report number line is added only for a Cierre that has a NumeroInterno. Other
            // count types print just the ref line with the ID.
            if (data.CierreActual.NumeroInterno.HasValue && data.CierreActual.TipoArqueo == MileLio.Commons.Utils.TipoArqueo.Cierre)
                lines.Add(new RawPrintLine("INFORME Z: {0}".FormatString(data.CierreActual.SerieYNroInterno), PrintAlignment.Center, FontWeigth.Semibold, 5));
            lines.Add(new RawPrintLine("ref:{0}".FormatString(data.CierreActual.ID), PrintAlignment.Center, FontWeigth.Semibold, 5));

            //Sucursal
            lines.Add(new RawPrintLine(data.CierreActual.Caja.Sucursal.Nombre.ToUpper(), PrintAlignment.Center, FontWeigth.Semibold));
            // The register is put into the text through its own string form, not through a named
            // property.
            lines.Add(new RawPrintLine("Caja {0}".FormatString(data.CierreActual.Caja), PrintAlignment.Center, FontWeigth.Semibold, 10));

            //Datos
            lines.Add(new RawPrintLine("{0}: {1:dd/MM/yyyy HH:mm}".FormatString(data.TipoArqueoAntTxt, data.AperturaActual.Fecha)));
            // The opening user's name goes under the opening date and the closing user's name
            // under the closing date, so the two can differ.
            lines.Add(new RawPrintLine(data.AperturaActual.Usuario.Empleado.FullNombre));
            lines.Add(new RawPrintLine("{0}: {1:dd/MM/yyyy HH:mm}".FormatString(data.TipoArqueoTxt, data.CierreActual.Fecha)));
            lines.Add(new RawPrintLine(data.CierreActual.Usuario.Empleado.FullNombre, PrintAlignment.Left, FontWeigth.Normal, 5));
            // The machine name comes from the PC that runs this print call.
            lines.Add(new RawPrintLine("Nombre PC: {0}".FormatString(Environment.MachineName)));

            //registros de venta
            lines.Add(new RawPrintLine("- VENTA -", PrintAlignment.Center, FontWeigth.Bold, 5));
            // Rows are grouped by Moneda, so the heading prints once and a single summed total
            // line is added for each currency.
            if (data.ResumenVentaCredito != null && data.ResumenVentaCredito.Any())
            {
                lines.Add(new RawPrintLine("VENTA CREDITO ", PrintAlignment.Left, FontWeigth.Semibold));
                var totalVentasMoneda = data.ResumenVentaCredito.GroupBy(x => x.Moneda);
                foreach (var ventasMoneda in totalVentasMoneda)
                {
                    ImprimirTotalVentasMoneda(lines, ventasMoneda);
                }
            }

            if (data.ResumenVentaContado != null && data.ResumenVentaContado.Any())
            {
                lines.Add(new RawPrintLine("VENTA CONTADO ", PrintAlignment.Left, FontWeigth.Semibold));
                var totalVentasMoneda = data.ResumenVentaContado.GroupBy(x => x.Moneda);
                foreach (var ventasMoneda in totalVentasMoneda)
                {
                    ImprimirTotalVentasMoneda(lines, ventasMoneda);
                }
            }

            if (data.ResumenIVA != null && data.ResumenIVA.Any())
            {
                lines.Add(new RawPrintLine("VENTA TOTAL ", PrintAlignment.Left, FontWeigth.Semibold));
                // Within each currency, the rows are ordered by descending Tasa, so taxed rates
                // print before a 0% exempt row.
                var totalIVAMoneda = data.ResumenIVA.GroupBy(x => x.Moneda);
                foreach (var ventasMoneda in totalIVAMoneda)
                {
                    var ventasOrdenadas = ventasMoneda.OrderByDescending(x => x.Tasa);

                    // A group from GroupBy always has at least one row, so FirstOrDefault returns
                    // a row here and supplies the currency heading.
                    lines.Add(new RawPrintLine("{0} {1}".FormatString(ventasMoneda.FirstOrDefault().Moneda.Simbolo, ventasMoneda.FirstOrDefault().Moneda.Nombre), PrintAlignment.Left, FontWeigth.Normal));

                    foreach (CierreCajaResumenIVAData row in ventasOrdenadas)
                    {
                        // In this example row, IVA is 220, Tasa is 22 and VentaGravada is 1000.
                        // The label "Venta gravada:" fills 14 columns, "22%" is left-aligned in 4,
                        // the symbol is right-aligned in 3 and 1000 is right-aligned in 10. With
                        // IVA 0 the label is "Exento:", and with Tasa 0 the rate column is blank.
                        var condicionIVA = row.IVA == 0 ? "Exento:" : "Venta gravada:";
                        var tasaIVA = row.Tasa == 0 ? "" : row.Tasa + "%";
                        var txtVenta = string.Format("{0,-14}{1,-4}{2,3}{3,10}", condicionIVA, tasaIVA, row.Moneda.Simbolo, row.VentaGravada);
                        lines.Add(new RawPrintLine(txtVenta, PrintAlignment.Left, FontWeigth.Normal));

                        if (row.IVA != 0)
                        {
                            // The 18-wide label matches the 14 + 4 columns of the sale line, so
                            // the symbol and the IVA amount line up under the sale amount.
                            txtVenta = string.Format("{0,18}{1,3}{2,10}", "IVA " + tasaIVA, row.Moneda.Simbolo, row.IVA);
                            lines.Add(new RawPrintLine(txtVenta, PrintAlignment.Left, FontWeigth.Normal));
                        }

                        // The #,#0 pattern drops decimals and groups thousands. For the example
                        // row, 1000 + 220 prints as 1,220.
                        var total = "{0:#,#0}".FormatString(row.VentaGravada + row.IVA);
                        var totalTxt = string.Format("{0,-3} {1,-10} ", "Total " + row.Moneda.Simbolo, total);
                        lines.Add(new RawPrintLine(totalTxt, PrintAlignment.Left, FontWeigth.Normal));
                    }
                }
            }

            //registros de recibos
            if (data.ResumenRecibos != null && data.ResumenRecibos.Any())
            {
                // Receipts go through the same helper, so each currency line shows the sum of
                // VentaGravada plus IVA.
                lines.Add(new RawPrintLine("RECIBOS ", PrintAlignment.Left, FontWeigth.Semibold));
                var totalRecibosMoneda = data.ResumenRecibos.GroupBy(x => x.Moneda);
                foreach (var totalPorMoneda in totalRecibosMoneda)
                {
                    ImprimirTotalVentasMoneda(lines, totalPorMoneda);

                }
            }

            //CUADRO DE VALORES ARQUEADOS
            lines.Add(new RawPrintLine("- VALORES -", PrintAlignment.Center, FontWeigth.Bold, 5));

            var grupoMoneda = data.ValoresArqueados.GroupBy(x => x.Moneda).ToList();
            foreach (var valoresPorMoneda in grupoMoneda)
            {
                // The Moneda key is printed directly as the currency heading and reused in the
                // DIFERENCIAS and TOTAL lines.
                lines.Add(new RawPrintLine(valoresPorMoneda.Key, PrintAlignment.Left, FontWeigth.Semibold, 5));
                lines.Add(new RawPrintLine("VALOR   APERTURA RESUMEN TOTAL", PrintAlignment.Center, FontWeigth.Semibold, 5));
                foreach (CierreDeCajaValorArqueado valorArqueado in valoresPorMoneda.ToList())
                {
                    // Each figure is right-padded to 10 characters under the APERTURA, RESUMEN and
                    // TOTAL header. For example, 500 opening and 1500 collected give 500, 1,500
                    // and 2,000. The third column is computed here and is not read from the data.
                    var arqueoApertura = "{0:#,#0}".FormatString(valorArqueado.RendidoApertura).PadLeft(10);
                    var recaudado = "{0:#,#0}".FormatString(valorArqueado.Recaudado).PadLeft(10);
                    var arqueo = "{0:#,#0}".FormatString(valorArqueado.RendidoApertura + valorArqueado.Recaudado).PadLeft(10);
                    lines.Add(new RawPrintLine(valorArqueado.NombreValorArqueo, PrintAlignment.Left));
                    lines.Add(new RawPrintLine("{0}  {1}  {2}".FormatString(arqueoApertura, recaudado, arqueo), PrintAlignment.Right));
                }

                // The differences line appears only when the summed Diferencia is non-zero. The
                // closing TOTAL sums Rendido, not the computed third column, and prints two
                // decimals.
                var diferenciasCaja = valoresPorMoneda.Sum(x => x.Diferencia);
                if (diferenciasCaja != 0)
                    lines.Add(new RawPrintLine("DIFERENCIAS {0} {1:#,#0.00}".FormatString(valoresPorMoneda.Key, diferenciasCaja), PrintAlignment.Right, FontWeigth.Semibold, 20));
                lines.Add(new RawPrintLine("TOTAL {0} {1:#,#0.00}".FormatString(valoresPorMoneda.Key, valoresPorMoneda.Sum(x => x.Rendido)), PrintAlignment.Right, FontWeigth.Semibold, 20));
            }

            //COTIZACIONES
            lines.Add(new RawPrintLine("", PrintAlignment.Center, FontWeigth.Bold, 5));
            lines.Add(new RawPrintLine("- COTIZACIONES -", PrintAlignment.Center, FontWeigth.Bold, 10));
            // The rates are sorted by currency name. Each symbol is padded to 10 characters, and
            // the buy and sell figures each take at least 7 characters with two decimals.
            foreach (var cotizacion in data.CotizacionesSinMonedaLocal.OrderBy(x => x.Moneda.Nombre))
            {
                var compra = "{0:#,#0.00}".FormatString(cotizacion.Compra).PadLeft(7);
                var venta = "{0:#,#0.00}".FormatString(cotizacion.Venta).PadLeft(7);
                lines.Add(new RawPrintLine("{0} {1} | {2}".FormatString(cotizacion.Moneda.Simbolo.PadRight(10), compra, venta), PrintAlignment.Left, FontWeigth.Semibold));
            }
            //CONTROL DE FORMULARIOS

            lines.Add(new RawPrintLine("", PrintAlignment.Center, FontWeigth.Bold, 5));
            // The form-control heading and its entries are added only when at least one form
            // exists. The blank line before this section is added in every case.
            if (data.ControlFormulatrios.Any())
            {
                lines.Add(new RawPrintLine("- CONTROL DE FORMULARIOS -", PrintAlignment.Center, FontWeigth.Bold, 20));
                foreach (var f in data.ControlFormulatrios)
                {
                    // Each form line shows its first and last series number and TotalFormularios.
                    // One line per document type follows, with its range, Vias and
                    // TotalDocumentos.
                    lines.Add(new RawPrintLine("{0}: {1} >> {2} = {3}".FormatString(f.Formulario, f.FirstSerieNumero, f.LastSerieNumero, f.TotalFormularios), PrintAlignment.Left, FontWeigth.Semibold, 10));
                    foreach (var fdoc in f.Documentos)
                    {
                        lines.Add(new RawPrintLine("{0} {1} >> {2} x {3} = {4} ".FormatString(fdoc.TipoDocumento,fdoc.SerieNumeroDesde,fdoc.SerieNumeroHasta,fdoc.Vias,fdoc.TotalDocumentos),PrintAlignment.Left,FontWeigth.Normal));
                    }

                    // This total sums TotalDocumentos over the form's documents. It is computed
                    // here, not read from the form.
                    lines.Add(new RawPrintLine("Total: {0}".FormatString(f.Documentos.Sum(x => x.TotalDocumentos)), PrintAlignment.Right, FontWeigth.Semibold, 10));
                }
            }

            lines.Add(new RawPrintLine("", PrintAlignment.Left, FontWeigth.Normal, 5));

            //Comentarios
            if (!data.CierreActual.Comentarios.IsNullOrWhiteSpace())
                lines.Add(new RawPrintLine("Obs: " + data.CierreActual.Comentarios, PrintAlignment.Left, FontWeigth.Normal, 5));
            lines.Add(new RawPrintLine("", PrintAlignment.Left, FontWeigth.Normal, 90));
            lines.Add(new RawPrintLine("________________________________________", PrintAlignment.Center, FontWeigth.Normal, 20));
            // This signature line is the only one in the method that passes true as the last
            // RawPrintLine argument.
            lines.Add(new RawPrintLine("Firma {0}".FormatString(data.CierreActual.Usuario.Empleado.FullNombre), PrintAlignment.Center, FontWeigth.Normal, 0, true));

            // Every line is sent to printerName in a single call once the list is complete.
            RawPrinterHelper.PrintLines(printerName, lines);
        }

        /// <summary>
        /// The group's key type is Moneda, but the label takes Nombre and Simbolo from the group's
        /// first row. The amount adds the summed VentaGravada to the summed IVA. For example, rows
        /// (1000, 220) and (500, 0) print 1,720 after a label padded to 14 characters. A longer
        /// label is not cut.
        /// </summary>
        private static void ImprimirTotalVentasMoneda(List<RawPrintLine> lines, IGrouping<Moneda, CierreCajaResumenVentaData> ventasMoneda)
        {
            var totalMonedaTxt = "Total {0} {1}".FormatString(ventasMoneda.FirstOrDefault().Moneda.Nombre, ventasMoneda.FirstOrDefault().Moneda.Simbolo);
            var monto = "{0:#,#0}".FormatString(ventasMoneda.Sum(x => x.VentaGravada) + ventasMoneda.Sum(x => x.IVA));
            var finalLine = string.Format("{0,-14} {1}", totalMonedaTxt, monto);
            lines.Add(new RawPrintLine(finalLine, PrintAlignment.Left, FontWeigth.Normal));
        }
    }


}
