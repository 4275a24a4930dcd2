using System;
using System.Collections.Generic;
using System.Globalization;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Gives the display label of an enum value, or null for a value with no label.
    /// </summary>
    public abstract class EnumLabelConverter
    {
        private readonly Dictionary<object, string> labels;

        protected EnumLabelConverter(Dictionary<object, string> labels)
        {
            this.labels = labels;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string label;
            return value != null && this.labels.TryGetValue(value, out label) ? label : null;
        }
    }

    public class TipoTarjetaLabelConverter : EnumLabelConverter
    {
        public TipoTarjetaLabelConverter() : base(new Dictionary<object, string>
        {
            { TipoTarjeta.Credito, "Crédito" },
            { TipoTarjeta.Debito, "Débito" },
        })
        { }
    }

    public class ClienteEstadoAvisosLabelConverter : EnumLabelConverter
    {
        public ClienteEstadoAvisosLabelConverter() : base(new Dictionary<object, string>
        {
            { ClienteEstadoAvisos.SinAvisos, "Sin avisos" },
            { ClienteEstadoAvisos.PrimerAviso, "Primer aviso" },
            { ClienteEstadoAvisos.SegundoAviso, "Segundo aviso" },
            { ClienteEstadoAvisos.AvisoFinal, "Aviso final" },
        })
        { }
    }
}
