/*
 * Checks the electronic-invoice report's text export and the lot-text parser it depends on. The
 * first test exports a one-invoice data source and compares the parameters and per-line fields
 * written. The second calls FacturaLinea.GetTextoLoteAsList directly.
 */
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Reports.Documentos;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace MileLio.Reports.Tests
{
    public class FacturaElectronicaTests
    {
        [Fact]
        public void Factura_se_exporta_con_lotes_invertidos_e_IVA_al_22()
        {
            var factura = new FacturaSelectionData();
            // Only this line is at 22%, so TotalIVA1 below is 22; the 10% line's IVA is left out.
            factura.Lineas.Add(new FacturaSelectionData.FacturaLineaSelectionData() { TextoLote = "L: A 5u| L: B 3u", Tasa = 22, IVA = 22 });
            factura.Lineas.Add(new FacturaSelectionData.FacturaLineaSelectionData() { Tasa = 10, IVA = 10 });
            var report = new FacturaElectronicaReport() { ParamNroVia = 2, ParamTextoVia = "DUPLICADO", ParamMaxLineasPorPagina = 30 };
            report.DataSource = new List<FacturaSelectionData>() { factura };

            var stream = new MemoryStream();
            report.ExportToText(stream);

            // Each lot entry swaps its lot and quantity ("L: A 5u" becomes "L: 5 Au"), and a line
            // with no lot text exports empty. Newlines are normalized so the comparison holds on
            // any platform.
            Assert.Equal("NroVia: 2\r\nTextoVia: DUPLICADO\r\nMaxLineasPorPagina: 30\r\n"
                + "textoLoteInvertido: L: 5 Au| L: 3 Bu\r\ntextoLoteInvertido: \r\nTotalIVA1: 22\r\n",
                Encoding.UTF8.GetString(stream.ToArray()).Replace(System.Environment.NewLine, "\r\n"));
            Assert.Equal(2, report.ParamNroVia);
            Assert.Equal("FACTURA ELECTRÓNICA GENERAL", report.Nombre);
            Assert.Equal(TipoReporte.Factura_Electronica_ITemas, report.TipoReporte);
        }

        [Fact]
        public void Texto_de_lote_se_lee_con_espacios_en_el_lote_y_vacio_sin_texto()
        {
            // Entries are separated by "| ". The last word is the quantity, so a lot name such as
            // "LOTE 7" may contain spaces. Whitespace-only text gives an empty list.
            var lotes = FacturaLinea.GetTextoLoteAsList("L: LOTE 7 2u| L: B 3u");

            Assert.Equal("LOTE 7", lotes[0].Lote);
            Assert.Equal(2, lotes[0].Cantidad);
            Assert.Equal("B", lotes[1].Lote);
            Assert.Empty(FacturaLinea.GetTextoLoteAsList(" "));
        }
    }
}
