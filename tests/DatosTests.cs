/*
 * Pins down the values derived from customer-debt, card-voucher and cash-close data by setting
 * inputs and asserting each calculated property. The assembly-level attribute below turns off
 * parallel runs, so no two tests in the assembly run at once. DeudaClienteTests shares one set of
 * three invoices built by Facturas: one without installments, one with installments and a return.
 */
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Reports.ListadosOperativos.Adapters;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MileLio.Reports.Tests
{
    public class DeudaClienteTests
    {
        private static readonly DateTime Saldado = new DateTime(2026, 3, 1);

        /// <summary>
        /// The invoice without installments counts as one installment of 100. Of the three
        /// installments on the other invoice, only the first two are pending, because the third has
        /// been settled.
        /// </summary>
        private static List<FacturaSelectionData> Facturas()
        {
            var conCuotas = new FacturaSelectionData() { MaxDiasAtrasoActual = 20 };
            conCuotas.Vencimientos.Add(new FacturaVencimientoSelectionData() { ImportePendiente = 50, VencimientoAtrasado = true });
            conCuotas.Vencimientos.Add(new FacturaVencimientoSelectionData() { ImportePendiente = 30 });
            conCuotas.Vencimientos.Add(new FacturaVencimientoSelectionData() { FechaSaldado = Saldado });
            var devolucion = new FacturaSelectionData() { TipoDocumentoEsDevolucion = true, MaxDiasAtrasoActual = 5 };
            devolucion.Vencimientos.Add(new FacturaVencimientoSelectionData() { ImportePendiente = 20, VencimientoAtrasado = true });
            var sinCuotas = new FacturaSelectionData() { ImportePendienteConSigno = 100, MaxDiasAtrasoActual = 10 };
            return new List<FacturaSelectionData>() { sinCuotas, conCuotas, devolucion };
        }

        [Fact]
        public void Totales_cuentan_la_factura_sin_cuotas_restan_devoluciones_y_el_pago_a_cuenta()
        {
            var deuda = new DeudaCliente() { FacturasPendientes = Facturas(), UltimoPagoFecha = DateTime.Today.AddDays(-3) };
            deuda.ImporteACuenta = 10;

            // Four installments: 1 for the invoice without installments, 2 pending ones, 1 on the
            // return. Three are overdue: the invoice without installments plus the 50 and 20
            // marked as late.
            Assert.Equal(4, deuda.Cuotas);
            Assert.Equal(3, deuda.CuotasAtrasadas);
            // The return subtracts its 20, and the 10 paid on account is subtracted as well.
            Assert.Equal(100 + 80 - 20 - 10, deuda.ImportePendiente);
            // The whole invoice without installments counts as overdue, but of the other invoice
            // only the 50 does.
            Assert.Equal(100 + 50 - 20 - 10, deuda.ImporteAtrasado);
            // Days overdue is the largest MaxDiasAtrasoActual among 20, 5 and 10.
            Assert.Equal(20, deuda.DiasAtraso);
            // Measured from DateTime.Today, so the three days hold on any run date. With no last
            // payment date the result is null.
            Assert.Equal(3, deuda.UltimoPagoDias);
            Assert.Null(new DeudaCliente().UltimoPagoDias);
        }

        [Fact]
        public void VencimientosPendientes_deja_fuera_los_saldados_y_las_facturas_sin_cuotas()
        {
            var deuda = new DeudaCliente() { FacturasPendientes = Facturas() };

            var pendientes = deuda.VencimientosPendientes;

            // The order follows the invoice list, and the return's 20 stays positive here.
            Assert.Equal(new decimal[] { 50, 30, 20 }, pendientes.Select(x => x.Vencimiento.ImportePendiente));
            // A pending installment carries the settled date of another installment on the same
            // invoice. An invoice with nothing settled gives null.
            Assert.Equal(Saldado, pendientes[0].UltipoPagoFactura);
            Assert.Null(pendientes[2].UltipoPagoFactura);
        }

        [Fact]
        public void EstadoAvisos_muestra_la_etiqueta_o_vacio()
        {
            Assert.Equal("Segundo aviso", new DeudaCliente() { EstadoAvisosEnum = ClienteEstadoAvisos.SegundoAviso }.EstadoAvisos);
            // An enum value with no label gives an empty string, not the number.
            Assert.Equal("", new DeudaCliente() { EstadoAvisosEnum = (ClienteEstadoAvisos)99 }.EstadoAvisos);
        }
    }

    public class VoucherDataTests
    {
        [Fact]
        public void Devolucion_manual_fuera_de_linea()
        {
            var voucher = new VoucherData(new FacturaSelectionData(), new FacturaMedioPagoTC()
            {
                TarjetaCreditoDevIVATexto = "Ley 19210|Dev. IVA 2%",
                TarjetaCreditoAutorizacionManual = true,
                TarjetaCreditoLecturaManual = true,
                TarjetaCreditoEsDevolucion = true,
                TarjetaCreditoNombre = "VISA",
                TarjetaCreditoTipoTarjeta = TipoTarjeta.Credito
            });

            // The text is split at "|" and each part is followed by a newline.
            Assert.Equal("Ley 19210" + Environment.NewLine + "Dev. IVA 2%" + Environment.NewLine, voucher.TextoDevIVA);
            // With manual authorization and reading, the voucher reads OFF Line - Manual. A return
            // is labelled Anulación and shows the card type in Spanish.
            Assert.Equal("Transacción - OFF Line - Manual", voucher.TransaccionText);
            Assert.Equal("Anulación VISA Crédito", voucher.OperacionText);
        }

        [Fact]
        public void Venta_en_linea_sin_texto_de_devolucion()
        {
            var voucher = new VoucherData(new FacturaSelectionData(), new FacturaMedioPagoTC()
            {
                TarjetaCreditoDevIVATexto = " ",
                TarjetaCreditoNombre = "MAESTRO",
                TarjetaCreditoTipoTarjeta = TipoTarjeta.Debito
            });

            // Whitespace-only return text yields an empty string. Defaults give ON Line and Venta.
            Assert.Equal("", voucher.TextoDevIVA);
            Assert.Equal("Transacción - ON Line", voucher.TransaccionText);
            Assert.Equal("Venta MAESTRO Débito", voucher.OperacionText);
        }
    }

    public class DatosCierreTests
    {
        [Fact]
        public void Formularios_cuentan_el_rango_y_el_salto_despues_de_999999()
        {
            // The range is inclusive, so 10 to 19 counts 10 forms.
            Assert.Equal(10, new CierreCajaControlFormularioData() { FirstNumero = 10, LastNumero = 19 }.TotalFormularios);
            // Numbering restarts at 1 after 999999, so 999998, 999999, 1 and 2 make 4.
            Assert.Equal(4, new CierreCajaControlFormularioData() { FirstNumero = 999998, LastNumero = 2 }.TotalFormularios);

            var documento = new CierreCajaControlFormularioDataTipoDoc() { SerieDesde = "A", SerieHasta = "A", NumeroHasta = 15 };
            // With NumeroDesde unset, only the series and the dash are printed.
            Assert.Equal("A-", documento.SerieNumeroDesde);
            Assert.Equal("A-15", documento.SerieNumeroHasta);
        }

        [Fact]
        public void Cotizaciones_dejan_fuera_la_moneda_local()
        {
            var data = new CierreDeCajaData() { MonedaLocal = new Moneda() { ID = 1 } };
            // With no quotes set, the result is an empty list rather than an error.
            Assert.Empty(data.CotizacionesSinMonedaLocal);

            data.Cotizaciones = new List<MonedaCotizacion>() { new MonedaCotizacion() { IDMoneda = 1 }, new MonedaCotizacion() { IDMoneda = 2 } };
            Assert.Equal(2, data.CotizacionesSinMonedaLocal.Single().IDMoneda);
        }

        [Fact]
        public void Diferencia_de_tarjeta_es_lo_rendido_menos_el_resumen()
        {
            // Traced: 95 rendered minus 100 summarized gives -5.
            Assert.Equal(-5, new CierreCajaResumenTC() { Resumen = 100, Rendido = 95 }.Diferencia);
        }

        [Fact]
        public void Stock_valorizado_es_precio_por_stock()
        {
            // Without a price the value stays null; with one it is 4 × 12.5 = 50.
            Assert.Null(new ConsultaStockSKUData() { Stock = 4 }.ValorizadoIVAInc);
            Assert.Equal(50m, new ConsultaStockSKUData() { Stock = 4, PrecioIVaInc = 12.5m }.ValorizadoIVAInc);
        }
    }
}
