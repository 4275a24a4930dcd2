/*
 * Builds a customer's debt summary from their pending invoices. The totals are worked out once,
 * inside the FacturasPendientes setter, and kept in private fields that the read-only properties
 * return. A later ImporteACuenta assignment lowers the pending and overdue amounts that the setter
 * produced, so the invoices must be assigned first. VencimientosPendientes is built again on every
 * read from the same invoice list, giving one adapter per unpaid installment.
 */
using MileLio.Commons.Utils;
using MileLio.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    public class DeudaCliente
    {
        /// <summary>
        /// Created in the constructor and used only to turn EstadoAvisosEnum into display text.
        /// </summary>
        ClienteEstadoAvisosLabelConverter labelConverter;
        List<FacturaSelectionData> _FacturasPendientes;
        decimal _Cuotas;
        decimal _CuotasAtrasadas;
        decimal _ImportePendiente;
        decimal _ImporteAtrasado;
        decimal _ImporteACuenta;
        decimal _DiasAtraso;

        public DeudaCliente()
        {
            this.labelConverter = new ClienteEstadoAvisosLabelConverter();
        }

        public string MonedaSimbolo { get; set; }
        public string Docum { get; set; }
        public string Nombre { get; set; }
        public Direccion Direccion { get; set; }
        public ClienteEstadoAvisos EstadoAvisosEnum { get; set; }
        /// <summary>
        /// Gives an empty string when the converter returns null.
        /// </summary>
        public string EstadoAvisos => this.labelConverter.Convert(this.EstadoAvisosEnum, null, null, null)?.ToString() ?? "";

        public decimal Cuotas
        {
            get { return _Cuotas; }
        }
        public decimal CuotasAtrasadas
        {
            get { return _CuotasAtrasadas; }
        }
        public decimal DiasAtraso
        {
            get { return _DiasAtraso; }
        }
        public decimal ImportePendiente
        {
            get { return _ImportePendiente; }
        }
        public decimal ImporteAtrasado
        {
            get { return _ImporteAtrasado; }
        }

        public List<VencimientoPendienteReportAdapter> VencimientosPendientes
        {
            get
            {
                var list = new List<VencimientoPendienteReportAdapter>();
                foreach (var item in FacturasPendientes)
                {
                    if (!item.Vencimientos.Any())
                    {
                        continue;
                    }

                    // The nullable Max ignores unpaid installments, so it returns the latest
                    // payment date, or null if none is paid.
                    var diaUltimoPago = item.Vencimientos.Max(x => x.FechaSaldado);
                    foreach (var vto in item.Vencimientos)
                    {
                        // Paid installments are skipped, but each remaining one still carries its
                        // invoice's latest payment date from above.
                        if (vto.FechaSaldado != null)
                            continue;

                        var vtoAdapter = new VencimientoPendienteReportAdapter()
                        {
                            Vencimiento = vto,
                            UltipoPagoFactura = diaUltimoPago,
                            Factura = item
                        };

                        list.Add(vtoAdapter);
                    }
                }
                return list;
            }
        }

        public List<FacturaSelectionData> FacturasPendientes
        {
            get
            {
                return _FacturasPendientes;
            }
            set
            {
                // Nothing resets the counters here, so each assignment adds to the totals left by
                // the one before.
                _FacturasPendientes = value;

                // On an empty list, Max throws, because the selector is not nullable.
                this._DiasAtraso = _FacturasPendientes.Max(x => x.MaxDiasAtrasoActual);

                foreach (var item in _FacturasPendientes)
                {
                    // An invoice without installments counts as one installment that is both
                    // pending and overdue, for its whole signed pending amount.
                    if (!item.Vencimientos.Any())
                    {
                        _Cuotas++;
                        _CuotasAtrasadas++;
                        _ImportePendiente += item.ImportePendienteConSigno.Value;
                        _ImporteAtrasado += item.ImportePendienteConSigno.Value;
                    }
                    else
                    {
                        // Only installments with a nonzero pending amount count. Example: pending
                        // amounts 100 (overdue), 50 and 0 add 2 installments, 1 of them overdue,
                        // 150 pending and 100 overdue.
                        var vtosPendientes = item.Vencimientos.Where(x => x.ImportePendiente != 0).ToList();
                        var vtosAtrasados = item.Vencimientos.Where(x => x.ImportePendiente != 0 && x.VencimientoAtrasado).ToList();
                        _Cuotas += vtosPendientes.Count;
                        _CuotasAtrasadas += vtosAtrasados.Count;
                        // A return document flips the sign, so the same example adds -150 pending
                        // and -100 overdue.
                        _ImportePendiente += vtosPendientes.Select(x => x.ImportePendiente * (item.TipoDocumentoEsDevolucion ? -1 : 1)).Sum();
                        _ImporteAtrasado += vtosAtrasados.Select(x => x.ImportePendiente * (item.TipoDocumentoEsDevolucion ? -1 : 1)).Sum();
                    }
                }
            }
        }

        public long? ID { get; set; }


        public Empresa Empresa { get; set; }
        public string Telefono { get; set; }
        public decimal ImporteACuenta
        {
            get { return _ImporteACuenta; }
            // The value is subtracted from both totals on every set. Example: with 500 pending and
            // 200 overdue, setting 300 leaves 200 and -100, and setting it again subtracts another
            // 300.
            set
            {
                _ImporteACuenta = value;
                _ImportePendiente = _ImportePendiente - value;
                _ImporteAtrasado = _ImporteAtrasado - value;
            }
        }
        public DateTime? UltimoPagoFecha { get; set; }
        public decimal? UltimoPagoImporte { get; set; }
        /// <summary>
        /// Counts whole days back from today's midnight, truncated: a payment three days before
        /// today at midnight gives 3, and one at 15:00 yesterday gives 0.
        /// </summary>
        public int? UltimoPagoDias => this.UltimoPagoFecha == null ? (int?)null : (int)(DateTime.Today - this.UltimoPagoFecha.Value).TotalDays;
    }

    public class VencimientoPendienteReportAdapter
    {
        public FacturaVencimientoSelectionData Vencimiento { get; set; }
        public DateTime? UltipoPagoFactura { get; set; }
        public FacturaSelectionData Factura { get; set; }

    }
}
