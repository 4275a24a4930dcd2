/*
 * Builds the text lines of a card payment voucher from an invoice and its card payment. Every
 * property reads MedioPagoTC on each access and builds its string fresh.
 */
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System;

namespace MileLio.Reports.ListadosOperativos.Adapters
{
    public class VoucherData
    {
        /// <summary>
        /// Neither argument is checked. Each text property dereferences MedioPagoTC, so a null one
        /// throws there.
        /// </summary>
        public VoucherData(IFactura f, IFacturaMedioPagoTC mp)
        {
            this.Factura = f;
            this.MedioPagoTC = mp;
        }
        public IFactura Factura { get; set; }
        public IFacturaMedioPagoTC MedioPagoTC { get; set; }

        public string TextoDevIVA
        {
            get
            {
                var retTxt = "";
                // A blank text gives an empty result. Otherwise each '|'-separated part becomes
                // its own line, including the last. Example: "A|B" gives "A", a newline, "B" and
                // another newline.
                if (!StringUtils.IsNullOrWhiteSpace(MedioPagoTC.TarjetaCreditoDevIVATexto))
                {
                    var lines = MedioPagoTC.TarjetaCreditoDevIVATexto.Split('|');

                    foreach (var line in lines)
                        retTxt += line + Environment.NewLine;
                }

                return retTxt;
            }
        }
        public string TransaccionText
        {
            get
            {
                var retTxt = "Transacción - ";
                // A null flag counts as false, so it falls to "ON Line". Manual authorization with
                // manual reading gives "Transacción - OFF Line - Manual".
                if (MedioPagoTC.TarjetaCreditoAutorizacionManual.GetValueOrDefault())
                    retTxt += "OFF Line";
                else
                    retTxt += "ON Line";

                if (MedioPagoTC.TarjetaCreditoLecturaManual.GetValueOrDefault())
                    retTxt += " - Manual";

                return retTxt;
            }
        }
        public string OperacionText
        {
            get
            {
                var retTxt = "";
                // A refund prints "Anulación" and anything else prints "Venta", each followed by
                // the card name and the label the converter gives for the card type.
                if (MedioPagoTC.TarjetaCreditoEsDevolucion.GetValueOrDefault())
                    retTxt = StringUtils.FormatString("Anulación {0} {1}", this.MedioPagoTC.TarjetaCreditoNombre, new TipoTarjetaLabelConverter().Convert(this.MedioPagoTC.TarjetaCreditoTipoTarjeta, null, null, null));
                else
                    retTxt = StringUtils.FormatString("Venta {0} {1}", MedioPagoTC.TarjetaCreditoNombre, new TipoTarjetaLabelConverter().Convert(this.MedioPagoTC.TarjetaCreditoTipoTarjeta, null, null, null));

                return retTxt;
            }
        }
    }

}
