// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UserDesigner): not the end-user
// designer, only a window with a design panel and a tool strip whose Save, Save As and Close
// buttons send those commands to the panel's command handlers.
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand
    {
        SaveFile,
        SaveFileAs,
        CloseFile
    }

    public enum ReportState
    {
        None,
        Saved
    }

    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);
        bool CanHandleCommand(ReportCommand command, out bool useNextHandler);
    }

    public class XRDesignPanel : Panel
    {
        private readonly List<ICommandHandler> handlers = new List<ICommandHandler>();

        public XtraReport Report { get; set; }
        public ReportState ReportState { get; set; }

        public void AddCommandHandler(ICommandHandler handler)
        {
            this.handlers.Add(handler);
        }

        /// <summary>
        /// Runs the command in each handler that can handle it, going on to the next handler only
        /// while useNextHandler is set.
        /// </summary>
        public void ExecCommand(ReportCommand command, params object[] args)
        {
            foreach (var handler in this.handlers.ToArray())
            {
                bool useNextHandler;
                if (handler.CanHandleCommand(command, out useNextHandler))
                    handler.HandleCommand(command, args);
                if (!useNextHandler)
                    return;
            }
        }
    }

    public class XRDesignRibbonForm : Form
    {
        public XRDesignRibbonForm()
        {
            this.DesignPanel = new XRDesignPanel() { Dock = DockStyle.Fill };
            var toolStrip = new ToolStrip();
            toolStrip.Items.Add("Save", null, (s, e) => this.DesignPanel.ExecCommand(ReportCommand.SaveFile));
            toolStrip.Items.Add("Save As", null, (s, e) => this.DesignPanel.ExecCommand(ReportCommand.SaveFileAs));
            toolStrip.Items.Add("Close", null, (s, e) => this.DesignPanel.ExecCommand(ReportCommand.CloseFile));
            this.Controls.Add(this.DesignPanel);
            this.Controls.Add(toolStrip);
        }

        public XRDesignPanel DesignPanel { get; }
        /// <summary>
        /// The file that the report was opened from; null for a report opened in memory.
        /// </summary>
        public string FileName { get; set; }

        public void OpenReport(XtraReport report)
        {
            this.DesignPanel.Report = report;
        }
    }
}
