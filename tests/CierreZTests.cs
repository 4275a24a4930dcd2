/*
 * Checks the Z-report (cash close) printing and the raw line printer beneath it by comparing the
 * EPL text they write. Each test passes a temporary file path where a printer name goes, reads the
 * file back and asserts on the text. Two tests share the Cierre fixture and vary only the
 * comments, the internal number and the form rows. The last test calls RawPrinterHelper.PrintLines
 * directly to fix positions, escaping and job cuts.
 */
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Reports.ListadosOperativos;
using MileLio.Reports.ListadosOperativos.Adapters;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace MileLio.Reports.Tests
{
    public class CierreZTests
    {
        private static string Imprimir(Action<string> imprimir)
        {
            // The printer argument is a temp file path, so whatever the print call writes lands in
            // a file the test can read back and then delete.
            var impresora = Path.GetTempFileName();
            imprimir(impresora);
            // Decoding as code page 1252 lets accented text such as "Núñez" compare equal to the
            // C# literals.
            var epl = File.ReadAllText(impresora, Encoding.GetEncoding(1252));
            File.Delete(impresora);
            return epl;
        }

        private static CierreDeCajaData Cierre(string comentarios, long? numeroInterno)
        {
            var pesos = new Moneda() { ID = 1, Simbolo = "$", Nombre = "Pesos" };
            var usuario = new Usuario() { Empleado = new Empleado() { FullNombre = "Ana Núñez" } };
            // IVA rows arrive as 10%, 0%, 22% so that reordering shows. The peso differences, 5
            // and -5, cancel each other; the dollar one, 3, does not.
            return new CierreDeCajaData()
            {
                CierreActual = new ArqueoCaja()
                {
                    ID = 7,
                    TipoArqueo = TipoArqueo.Cierre,
                    Comentarios = comentarios,
                    NumeroInterno = numeroInterno,
                    SerieYNroInterno = "Z-15",
                    Caja = new Caja() { Nombre = "2", Sucursal = new Sucursal() { Nombre = "Centro" } },
                    Usuario = usuario
                },
                AperturaActual = new ArqueoCaja() { Usuario = usuario },
                TipoArqueoTxt = "CIERRE",
                TipoArqueoAntTxt = "APERTURA",
                MonedaLocal = pesos,
                ResumenIVA = new List<CierreCajaResumenIVAData>()
                {
                    new CierreCajaResumenIVAData() { Moneda = pesos, Tasa = 10, VentaGravada = 100, IVA = 10 },
                    new CierreCajaResumenIVAData() { Moneda = pesos, Tasa = 0, VentaGravada = 50 },
                    new CierreCajaResumenIVAData() { Moneda = pesos, Tasa = 22, VentaGravada = 100, IVA = 22 }
                },
                ValoresArqueados = new List<CierreDeCajaValorArqueado>()
                {
                    new CierreDeCajaValorArqueado() { Moneda = "$", NombreValorArqueo = "Efectivo", Diferencia = 5 },
                    new CierreDeCajaValorArqueado() { Moneda = "$", NombreValorArqueo = "Cheques", Diferencia = -5 },
                    new CierreDeCajaValorArqueado() { Moneda = "U$S", NombreValorArqueo = "Efectivo", Diferencia = 3 }
                },
                ControlFormulatrios = new List<CierreCajaControlFormularioData>()
            };
        }

        [Fact]
        public void Cierre_por_cambio_de_cajero_se_imprime_como_un_trabajo_EPL()
        {
            // Appending the change-of-cashier message to the comments is what makes the title read
            // CAMBIO DE CAJERO.
            var data = Cierre("Turno mañana. " + MileLio.Commons.Properties.Messages.TipoArqueo_CambioCajero_MSG, 15);

            var epl = Imprimir(impresora => ImpresionCierreZ_EPL.PrintCierreZ(data, impresora));

            Assert.StartsWith("\r\nI8,A,001\r\nq576\r\n", epl);
            Assert.Contains(",N,\"CAMBIO DE CAJERO\"\r\n", epl);
            // Because NumeroInterno is set, the INFORME Z line is printed with SerieYNroInterno.
            Assert.Contains(",N,\"INFORME Z: Z-15\"\r\n", epl);
            // Taxed sales run from the highest rate down (22% before 10%), and the exempt 0% row
            // comes after them.
            Assert.True(epl.IndexOf("Venta gravada:22%") < epl.IndexOf("Venta gravada:10%"));
            Assert.True(epl.IndexOf("Venta gravada:10%") < epl.IndexOf("Exento:"));
            // Only a currency whose differences don't net to zero gets a DIFERENCIAS block. An
            // empty form list drops the form-control section.
            Assert.Contains("DIFERENCIAS U$S", epl);
            Assert.DoesNotContain("DIFERENCIAS $", epl);
            Assert.DoesNotContain("CONTROL DE FORMULARIOS", epl);
            Assert.EndsWith(",N,\"Firma Ana Núñez\"\r\nP1\r\n", epl);
            // There is exactly one P1, after the signature, so the whole close prints as a single
            // job.
            Assert.Equal(epl.IndexOf("P1\r\n"), epl.LastIndexOf("P1\r\n"));
        }

        [Fact]
        public void Cierre_sin_numero_interno_lleva_su_titulo_y_los_formularios()
        {
            var data = Cierre("Sin novedades", null);
            data.ControlFormulatrios.Add(new CierreCajaControlFormularioData() { Formulario = "e-Ticket", FirstSerie = "A", FirstNumero = 1, LastSerie = "A", LastNumero = 9 });

            var epl = Imprimir(impresora => ImpresionCierreZ_EPL.PrintCierreZ(data, impresora));

            // Centering traced: CIERRE is 6 characters at 16 dots, so x = (576 - 96) / 2 = 240.
            Assert.Contains("N\r\nA" + (576 - 6 * 16) / 2 + ",0,0,4,1,1,N,\"CIERRE\"\r\n", epl);
            Assert.DoesNotContain("INFORME Z", epl);
            Assert.Contains("\"- CONTROL DE FORMULARIOS -\"", epl);
            Assert.Contains("\"e-Ticket: A-1 >> A-9 = 9\"", epl);
            Assert.Contains("\"Obs: Sin novedades\"", epl);
        }

        [Fact]
        public void Lineas_se_alinean_escapan_y_cortan_el_trabajo()
        {
            var lines = new List<RawPrintLine>()
            {
                new RawPrintLine("Título", PrintAlignment.Center, FontWeigth.Bold, 5),
                new RawPrintLine("", PrintAlignment.Left, FontWeigth.Normal, 10),
                new RawPrintLine("Dice \"hola\" C:\\", PrintAlignment.Right),
                new RawPrintLine("fin", PrintAlignment.Left, FontWeigth.Normal, 0, true),
                new RawPrintLine("otro")
            };

            var epl = Imprimir(impresora => RawPrinterHelper.PrintLines(impresora, lines));

            // "Título" is centered at 240, like CIERRE. The blank line prints nothing but moves
            // the next line to y 55. Right-aligned text ends at 576 (396 + 15 characters × 12).
            // Quotes and backslashes are escaped. Q is the last y plus 16 (71 + 16 = 87, then 0 +
            // 16 = 16), and the cut flag on "fin" ends the job so "otro" starts a new one.
            Assert.Equal("\r\nI8,A,001\r\nq576\r\nQ87,0\r\nN\r\n"
                + "A240,0,0,4,1,1,N,\"Título\"\r\n"
                + "A396,55,0,2,1,1,N,\"Dice \\\"hola\\\" C:\\\\\"\r\n"
                + "A0,71,0,2,1,1,N,\"fin\"\r\nP1\r\n"
                + "\r\nI8,A,001\r\nq576\r\nQ16,0\r\nN\r\nA0,0,0,2,1,1,N,\"otro\"\r\nP1\r\n", epl);
        }
    }
}
