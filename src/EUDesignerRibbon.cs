using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using MileLio.Commons.Interfaces;
using MileLio.Entities;
using System.IO;
using System.Text;

namespace MileLio.Reports
{
    /// <summary>
    /// End-user designer window. Its Save, Save As and Close commands go to a SaveCommandHandler,
    /// which hands each saved layout to the caller's SaveReportDelegate.
    /// </summary>
    public class EUDesignerRibbon : XRDesignRibbonForm
    {
        public EUDesignerRibbon(IReporteLayout report, SaveReportDelegate saveReport)
        {
            // A stored layout is designed on a report loaded from its XML, or on a blank one while
            // it has none.
            var xtraReport = report as XtraReport;
            if (xtraReport == null)
            {
                xtraReport = new XtraReport();
                var layout = ((ReporteLayout)report).Layout;
                if (layout != null)
                    xtraReport.LoadLayoutFromXml(new MemoryStream(Encoding.UTF8.GetBytes(layout)));
            }

            this.Text = report.Nombre;
            this.OpenReport(xtraReport);
            this.DesignPanel.AddCommandHandler(new SaveCommandHandler(this, saveReport, report));
        }
    }
}
