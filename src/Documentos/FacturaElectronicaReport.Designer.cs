using DevExpress.XtraReports.UI;
using MileLio.Entities;

namespace MileLio.Reports.Documentos
{
    public partial class FacturaElectronicaReport
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Detail = new DetailBand();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.PageHeader = new PageHeaderBand();
            this.ReportFooter = new ReportFooterBand();
            this.DetailReport = new DetailReportBand();
            this.LineaFactura = new DetailBand();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.NroVia = new DevExpress.XtraReports.Parameters.Parameter();
            this.TextoVia = new DevExpress.XtraReports.Parameters.Parameter();
            this.MaxLineasPorPagina = new DevExpress.XtraReports.Parameters.Parameter();
            this.textoLoteInvertido = new CalculatedField();
            this.TotalIVA1 = new CalculatedField();
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.Add(this.LineaFactura);
            this.DetailReport.DataMember = "Lineas";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(FacturaSelectionData);
            // 
            // NroVia
            // 
            this.NroVia.Name = "NroVia";
            this.NroVia.Value = 1;
            // 
            // TextoVia
            // 
            this.TextoVia.Name = "TextoVia";
            this.TextoVia.Value = "ORIGINAL";
            // 
            // MaxLineasPorPagina
            // 
            this.MaxLineasPorPagina.Name = "MaxLineasPorPagina";
            this.MaxLineasPorPagina.Value = 20;
            // 
            // textoLoteInvertido
            // 
            this.textoLoteInvertido.DataMember = "Lineas";
            this.textoLoteInvertido.Name = "textoLoteInvertido";
            this.textoLoteInvertido.GetValue += new GetValueEventHandler(this.textoLoteInvertido_GetValue);
            // 
            // TotalIVA1
            // 
            this.TotalIVA1.Name = "TotalIVA1";
            this.TotalIVA1.GetValue += new GetValueEventHandler(this.TotalIVAEjemplo_GetValue);
            // 
            // FacturaElectronicaReport
            // 
            this.Bands.AddRange(new Band[] {
            this.Detail,
            this.TopMargin,
            this.BottomMargin,
            this.PageHeader,
            this.ReportFooter,
            this.DetailReport});
            this.CalculatedFields.AddRange(new CalculatedField[] {
            this.textoLoteInvertido,
            this.TotalIVA1});
            this.DataSource = this.bindingSource1;
            this.Parameters.AddRange(new DevExpress.XtraReports.Parameters.Parameter[] {
            this.NroVia,
            this.TextoVia,
            this.MaxLineasPorPagina});
        }
    }
}
