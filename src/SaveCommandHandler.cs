/*
 * Intercepts the save, save-as and close commands of a DevExpress end-user report designer and
 * routes saving to a callback. HandleCommand filters commands through CanHandleCommand and ignores
 * them when the designer already has a file name. It records a close so that a later save-as
 * becomes a plain save. Save writes the designer's layout into the existing ReporteLayout, or
 * falls back to SaveAs when there is none. SaveAs asks for a name and builds a new ReporteLayout.
 * Both mark the panel saved and invoke the callback, passing true only for a newly named report.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using MileLio.Commons.Interfaces;
using MileLio.Entities;
using System.IO;
using System.Windows.Forms;

namespace MileLio.Reports
{
    internal class SaveCommandHandler : ICommandHandler
    {
        private EUDesignerRibbon designer;

        private IReporteLayout currentReport;

        private SaveReportDelegate SaveReport;

        /// <summary>
        /// Set when CloseFile arrives and never reset, so every later SaveFileAs is handled as
        /// SaveFile.
        /// </summary>
        private bool closing = false;

        public SaveCommandHandler(EUDesignerRibbon euDesigner, SaveReportDelegate saveReport, IReporteLayout report)
        {
            this.SaveReport = saveReport;
            this.currentReport = report;
            this.designer = euDesigner;
        }

        public virtual void HandleCommand(ReportCommand command, object[] args)
        {
            bool useNextHandler;
            if (!this.CanHandleCommand(command, out useNextHandler)) return;

            // Only reports not bound to a designer file name are saved through the callback.
            if (!string.IsNullOrEmpty(this.designer.FileName)) return;

            if (this.closing && command == ReportCommand.SaveFileAs)
                command = ReportCommand.SaveFile;                

            switch (command)
            {
                case ReportCommand.SaveFile:
                    Save();
                    break;
                case ReportCommand.SaveFileAs:
                    SaveAs();
                    break;
                case ReportCommand.CloseFile:
                    this.closing = true;        
                    break;
            }         
        }

        /// <summary>
        /// Claims exactly SaveFile, SaveFileAs and CloseFile, returning true with useNextHandler
        /// false for them.
        /// </summary>
        public virtual bool CanHandleCommand(ReportCommand command, out bool useNextHandler)
        {
            //Reportes siempre debe manejar los guardados de los reportes
            useNextHandler = command != ReportCommand.SaveFile &&
                             command != ReportCommand.SaveFileAs &&
                             command != ReportCommand.CloseFile;
            return !useNextHandler;
        }

        private void Save()
        {
            // An XtraReport has no stored layout to overwrite, so it always goes through the name
            // dialog.
            if (this.currentReport is XtraReport)
                SaveAs();
            else
            {
                var reportLayout = (ReporteLayout)this.currentReport;
                if (reportLayout.Layout == null)
                    SaveAs();
                else
                {
                    //Guarda el layout modificado para el reporte
                    reportLayout.Layout = GetReportLayout();
                    this.designer.DesignPanel.ReportState = ReportState.Saved;
                    SaveReport.Invoke(reportLayout, false);
                }
            }
        }

        private void SaveAs()
        {
            SimpleSaveAsDialog simpleSaveAs = new SimpleSaveAsDialog();
            simpleSaveAs.NombreReporte = this.currentReport.Nombre;

            // Cancelling leaves currentReport and the report state unchanged.
            if (simpleSaveAs.ShowDialog() != DialogResult.OK) return;

            // Replacing currentReport means a later Save updates this layout directly instead of
            // showing the dialog.
            this.currentReport = new ReporteLayout()
            {
                Nombre = simpleSaveAs.NombreReporte,
                TipoReporte = this.currentReport.TipoReporte,
                //Guarda el layout modificado para el reporte
                Layout = GetReportLayout()
            };
            
            this.designer.DesignPanel.ReportState = ReportState.Saved;
            SaveReport.Invoke(this.currentReport as ReporteLayout, true);
        }

        private string GetReportLayout()
        {
            var memoryStream = new MemoryStream();
            this.designer.DesignPanel.Report.SaveLayoutToXml(memoryStream);
            // Rewinds after writing so the reader returns the whole XML.
            memoryStream.Position = 0;
            var sr = new StreamReader(memoryStream);            
            return sr.ReadToEnd();
        }
    }
}
