/*
 * Defines a DevExpress report class for an electronic invoice, with its bands, labels, formatting
 * rules, calculated fields and parameters held in the fields below. Callers set the copy number,
 * copy text and maximum lines per page through typed properties that read and write the matching
 * report parameters. Two GetValue handlers compute a value for each data row: one asks a
 * FacturaSelectionData row for an IVA total, and the other turns an invoice line's lot text into
 * one display string. Dispose releases the component container before the base report.
 */
using DevExpress.XtraReports.UI;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System;
using System.Collections.Generic;

namespace MileLio.Reports.Documentos
{
    public partial class FacturaElectronicaReport : DevExpress.XtraReports.UI.XtraReport, IReporteLayout, IDocumentoReport
    {
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DetailReportBand DetailReport;
        private DetailBand LineaFactura;
        private XRLabel xrLabel7;
        private XRLabel xrLabel6;
        private XRLabel xrLabel9;
        private XRLabel xrLabel8;
        private XRLabel xrLabel11;
        private FormattingRule formattingRule1;
        private XRLabel xrLabel12;
        private PageHeaderBand PageHeader;
        private XRLabel xrLabel14;
        private ReportFooterBand ReportFooter;
        private CalculatedField RegImpositivo_;
        private XRLabel xrLabel18;
        private XRLabel xrLabel15;
        private XRLabel xrLabel16;
        private XRLabel xrLabel19;
        private XRLabel xrLabel17;
        private XRLabel xrLabel27;
        private XRLabel xrLabel28;
        /// <summary>
        /// Public report parameter, also exposed as an int through ParamNroVia. Both routes write
        /// the same Value.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter NroVia;
        private XRLabel xrLabel35;
        private FormattingRule showTotalDescuentos;
        private XRLabel xrLabel38;
        private XRLabel xrLabel37;
        private FormattingRule showDocumentoValeAutogen;
        private XRLabel xrLabel32;
        private XRLabel xrLabel31;
        private XRLabel xrLabel29;
        private XRLabel xrLabel40;
        private XRLabel xrLabel39;
        private XRLabel xrLabel36;
        private XRLabel xrLabel33;
        private XRLabel xrLabel44;
        private FormattingRule ShowWhenHayDescuentoYValeAutoAutogenerado;
        private XRLabel xrLabel43;
        private FormattingRule ShowWhen_NO_HayDescuentoYValeAutoAutogenerado;
        private XRLabel xrLabel45;
        private FormattingRule esReimpresion;
        private XRLabel xrLabel46;
        private DevExpress.XtraReports.Parameters.Parameter TextoVia;
        private XRLabel xrLabel49;
        private XRLabel xrLabel48;
        private FormattingRule showDocumentoValeVendido;
        private FormattingRule showTarjetaFidelizacion;
        private XRLabel xrLabel5;
        private XRLabel xrLabel3;
        private XRLabel xrLabel10;
        private CalculatedField ConsumidorFinal_X;
        private FormattingRule ShowClienteDireccion;
        private FormattingRule showDescuentoLinea;
        /// <summary>
        /// Public report parameter, also exposed as an int through ParamMaxLineasPorPagina.
        /// </summary>
        public DevExpress.XtraReports.Parameters.Parameter MaxLineasPorPagina;
        private XRLabel xrLabel30;
        private XRLabel xrLabel47;
        private FormattingRule showCliente;
        private XRLabel xrLabel23;
        private CalculatedField saldoTarjetaPuntos;
        private CalculatedField descuentoGralMonto;
        private FormattingRule HayDescuentos;
        private CalculatedField TotalIVA1;
        private CalculatedField TotalIVA2;
        private CalculatedField TotalIVA3;
        private CalculatedField textoLoteInvertido;
        private XRLabel xrLabel41;
        private XRLabel xrLabel50;
        private XRLabel label6;
        private XRLabel xrLabel52;
        private XRLabel xrLabel54;
        private XRLabel xrLabel57;
        private XRLabel xrLabel61;
        private XRLabel xrLabel42;
        private XRPictureBox xrPictureBox1;
        private XRLabel xrLabel56;
        private XRLabel xrLabel55;
        private XRLabel xrLabel20;
        private XRLine xrLine1;
        private XRLabel xrLabel64;
        private XRLabel xrLabel63;
        private XRLabel xrLabel62;
        private XRLabel xrLabel60;
        private XRLabel xrLabel59;
        private XRLabel xrLabel26;
        private XRLabel xrLabel68;
        private XRLabel xrLabel67;
        private XRLabel xrLabel66;
        private XRLabel xrLabel65;
        private XRBarCode xrBarCode1;
        private XRPanel xrPanel2;
        private XRLabel xrLabel58;
        private XRLabel xrLabel71;
        private XRLabel xrLabel70;
        private XRLabel xrLabel69;
        private XRLabel xrLabel72;
        private XRPanel xrPanel3;
        private XRLabel xrLabel74;
        private XRLabel xrLabel73;
        private XRLabel xrLabel75;
        private XRLabel xrLabel76;
        private XRLabel xrLabel34;
        private XRLabel xrLabel78;
        private XRLabel xrLabel77;
        private XRLabel label11;
        private XRLabel label10;
        private XRPanel xrPanel1;
        private XRLabel xrLabel51;
        private XRLabel xrLabel1;
        private XRLabel xrLabel53;
        private XRLabel xrLabel25;
        private XRLabel label13;
        private XRLabel label12;
        private XRLabel label15;
        private XRLabel label14;
        private XRLabel label17;
        private XRLabel label16;
        private XRLabel label21;
        private XRLabel label22;
        private XRLabel label19;
        private XRLabel label20;
        private XRLabel xrLabel21;
        private XRLabel xrLabel13;
        private XRLabel xrLabel4;
        private XRLabel xrLabel2;
        private CalculatedField clienteCodNombre;
        /// <summary>
        /// Container disposed in Dispose. It stays null unless something assigns it, and Dispose
        /// checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FacturaElectronicaReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fixed values that are the same for every instance. They identify this layout to code
        /// working through the implemented interfaces.
        /// </summary>
        public string Nombre => "FACTURA ELECTRÓNICA GENERAL";
        public TipoReporte TipoReporte => TipoReporte.Factura_Electronica_ITemas;

        /// <summary>
        /// The getter unboxes Value to int. If the parameter holds null it throws
        /// NullReferenceException, and if it holds any other boxed type it throws
        /// InvalidCastException. The same holds for ParamMaxLineasPorPagina.
        /// </summary>
        public int ParamNroVia { get { return (int)NroVia.Value; } set { NroVia.Value = value; } }
        public int ParamMaxLineasPorPagina { get { return (int)MaxLineasPorPagina.Value; } set { MaxLineasPorPagina.Value = value; } }
        /// <summary>
        /// A reference cast, so a null Value comes back as null instead of throwing. A non-string
        /// Value still throws InvalidCastException.
        /// </summary>
        public string ParamTextoVia { get { return (string)TextoVia.Value; } set { TextoVia.Value = value; } }

        private void TotalIVAEjemplo_GetValue(object sender, GetValueEventArgs e)
        {
            // Rows that are not FacturaSelectionData give null here, and e.Value is then left
            // untouched.
            FacturaSelectionData f = e.Row as FacturaSelectionData;
            if (f != null)
            {
                // The row computes the total itself. The handler only passes it the fixed argument
                // 22.
                e.Value = f.GetTotalIVA(22);
            }
        }

        protected void textoLoteInvertido_GetValue(object sender, GetValueEventArgs e)
        {
            // Only invoice-line rows are handled. For any other row type, e.Value keeps whatever
            // it already held.
            FacturaSelectionData.FacturaLineaSelectionData f = e.Row as FacturaSelectionData.FacturaLineaSelectionData;
            if (f != null)
            {
                // The line's lot text is parsed into lot and quantity pairs before formatting.
                List<LoteCantidad> lotes = FacturaLinea.GetTextoLoteAsList(f.TextoLote);

                string output = "";
                // A null or empty list skips the loop, so the field gets an empty string. Remove
                // would throw on an empty string, so this guard is needed before it.
                if (lotes != null && lotes.Count > 0)
                {
                    foreach (var item in lotes)
                        output += string.Format("L: {1} {0}u| ", item.Lote.Trim(), item.Cantidad);
                    // Removes the final "| " left by the loop, so the example becomes "L: 3 A1u|
                    // L: 5 B2u".
                    output = output.Remove(output.Length - 2);
                }
                e.Value = output;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not on a finalizer
            // call. Base.Dispose still runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
