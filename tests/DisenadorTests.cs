/*
 * Drives the report designer through its save commands and records what it hands back. Each
 * EUDesignerRibbon gets a callback that logs the layout and whether it is new. Ejecutar runs one
 * command and answers any name dialog that opens, recording the proposed name. Together the two
 * lists show whether the designer asked for a name, saved, created or replaced.
 */
using DevExpress.XtraReports.UserDesigner;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Reports.Documentos;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MileLio.Reports.Tests
{
    public class DisenadorTests
    {
        /// <summary>
        /// Each save callback pair: the layout that was passed and the create flag.
        /// </summary>
        private readonly List<KeyValuePair<ReporteLayout, bool>> guardados = new List<KeyValuePair<ReporteLayout, bool>>();
        private readonly List<string> nombresPropuestos = new List<string>();

        private EUDesignerRibbon Disenador(MileLio.Commons.Interfaces.IReporteLayout report)
        {
            return new EUDesignerRibbon(report, (layout, create) => this.guardados.Add(new KeyValuePair<ReporteLayout, bool>(layout, create)));
        }

        /// <summary>
        /// Answers each SimpleSaveAsDialog that opens while the command runs: with the name, or
        /// Cancelar when the name is null.
        /// </summary>
        private void Ejecutar(EUDesignerRibbon disenador, ReportCommand command, string nombre = null)
        {
            // This is the WinForms timer, so it ticks only while a message loop runs. The modal
            // dialog supplies that loop during ExecCommand.
            var timer = new Timer() { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<SimpleSaveAsDialog>().FirstOrDefault();
                if (dialog == null)
                    return;
                this.nombresPropuestos.Add(dialog.NombreReporte);
                if (nombre == null)
                    dialog.CancelButton.PerformClick();
                else
                {
                    dialog.NombreReporte = nombre;
                    dialog.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            disenador.DesignPanel.ExecCommand(command);
            // If no dialog opened, the command has already returned and the timer is disposed
            // without having answered anything.
            timer.Dispose();
        }

        [Fact]
        public void Guardar_un_reporte_nuevo_pide_el_nombre_y_lo_crea()
        {
            var report = new FacturaElectronicaReport() { ParamNroVia = 2 };
            using (var disenador = this.Disenador(report))
            {
                this.Ejecutar(disenador, ReportCommand.SaveFile, "Factura sucursal");

                Assert.Equal(ReportState.Saved, disenador.DesignPanel.ReportState);
            }

            // A report that was never saved proposes its own Nombre as the name.
            Assert.Equal(new[] { report.Nombre }, this.nombresPropuestos);
            var guardado = this.guardados.Single();
            Assert.True(guardado.Value);
            Assert.Equal("Factura sucursal", guardado.Key.Nombre);
            Assert.Equal(TipoReporte.Factura_Electronica_ITemas, guardado.Key.TipoReporte);
            // The stored layout includes the report type and the serialized parameter values, here
            // NroVia = 2.
            Assert.Contains("Name=\"NroVia\" Type=\"System.Int32\" Value=\"2\"", guardado.Key.Layout);
        }

        [Fact]
        public void Guardar_un_layout_guardado_lo_reemplaza_sin_preguntar()
        {
            var layout = new ReporteLayout()
            {
                Nombre = "Factura",
                TipoReporte = TipoReporte.Factura_Electronica_ITemas,
                Layout = "<XtraReport><Parameter Name=\"TextoVia\" Type=\"System.String\" Value=\"ORIGINAL\" /></XtraReport>"
            };
            using (var disenador = this.Disenador(layout))
            {
                this.Ejecutar(disenador, ReportCommand.SaveFile);
            }

            Assert.Empty(this.nombresPropuestos);
            // A layout that already holds content is saved in place without a prompt. The callback
            // gets the same instance with create set to false.
            Assert.Same(layout, this.guardados.Single().Key);
            Assert.False(this.guardados.Single().Value);
            Assert.Contains("Name=\"TextoVia\" Type=\"System.String\" Value=\"ORIGINAL\"", layout.Layout);
            // The Layout string is rewritten as a full XML document and keeps its parameters.
            Assert.StartsWith("<?xml", layout.Layout);
        }

        [Fact]
        public void Cancelar_el_nombre_no_guarda()
        {
            using (var disenador = this.Disenador(new ReporteLayout() { Nombre = "Nuevo" }))
            {
                this.Ejecutar(disenador, ReportCommand.SaveFile);

                // A cancelled name leaves the panel unsaved and the callback is never called.
                Assert.Equal(ReportState.None, disenador.DesignPanel.ReportState);
            }

            Assert.Equal(new[] { "Nuevo" }, this.nombresPropuestos);
            Assert.Empty(this.guardados);
        }

        [Fact]
        public void Guardar_como_despues_de_cerrar_es_guardar()
        {
            using (var disenador = this.Disenador(new FacturaElectronicaReport()))
            {
                this.Ejecutar(disenador, ReportCommand.SaveFileAs, "Copia");
                this.Ejecutar(disenador, ReportCommand.CloseFile);
                // After Copia was created and closed, the second Save As asks nothing. It replaces
                // that same layout with create set to false.
                this.Ejecutar(disenador, ReportCommand.SaveFileAs);
            }

            Assert.Single(this.nombresPropuestos);
            Assert.Equal(new[] { true, false }, this.guardados.Select(x => x.Value));
            Assert.Same(this.guardados[0].Key, this.guardados[1].Key);
            Assert.Equal("Copia", this.guardados[1].Key.Nombre);
        }
    }
}
