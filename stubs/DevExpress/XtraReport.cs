// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.UI), which no registry here serves:
// not the reporting engine, only the members that MileLio.Reports calls. A report renders as
// plain text, and its layout is kept as a small XML of its parameters.
using DevExpress.XtraReports.Parameters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        public List<Band> Bands { get; } = new List<Band>();
        public List<Parameter> Parameters { get; } = new List<Parameter>();
        public List<CalculatedField> CalculatedFields { get; } = new List<CalculatedField>();
        /// <summary>
        /// A list of rows, or one row.
        /// </summary>
        public object DataSource { get; set; }

        /// <summary>
        /// Writes each parameter as "Name: Value", then, for each row, each calculated field as
        /// "Name: Value"; a field with a DataMember is raised for each item of that member.
        /// </summary>
        public void ExportToText(Stream stream)
        {
            var writer = new StreamWriter(stream);
            foreach (var parameter in this.Parameters)
                writer.WriteLine("{0}: {1}", parameter.Name, parameter.Value);

            var rows = this.DataSource as IEnumerable ?? (this.DataSource == null ? new object[0] : new[] { this.DataSource });
            foreach (var row in rows)
            {
                foreach (var field in this.CalculatedFields)
                {
                    var items = field.DataMember == null ? new[] { row } : (IEnumerable)row.GetType().GetProperty(field.DataMember).GetValue(row);
                    foreach (var item in items)
                        writer.WriteLine("{0}: {1}", field.Name, field.Calculate(item));
                }
            }
            writer.Flush();
        }

        public void SaveLayoutToXml(Stream stream)
        {
            new XElement("XtraReport", this.Parameters.Select(x => new XElement("Parameter",
                new XAttribute("Name", x.Name),
                new XAttribute("Type", x.Value == null ? "" : x.Value.GetType().FullName),
                new XAttribute("Value", Convert.ToString(x.Value, CultureInfo.InvariantCulture))))).Save(stream);
        }

        /// <summary>
        /// Sets the parameters that the layout names, adding those that the report lacks.
        /// </summary>
        public void LoadLayoutFromXml(Stream stream)
        {
            foreach (var element in XElement.Load(stream).Elements("Parameter"))
            {
                var name = (string)element.Attribute("Name");
                var parameter = this.Parameters.FirstOrDefault(x => x.Name == name);
                if (parameter == null)
                    this.Parameters.Add(parameter = new Parameter() { Name = name });
                var type = (string)element.Attribute("Type");
                parameter.Value = type == "" ? null : Convert.ChangeType((string)element.Attribute("Value"), Type.GetType(type), CultureInfo.InvariantCulture);
            }
        }
    }

    public class Band : Component
    {
    }

    public class DetailBand : Band
    {
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class PageHeaderBand : Band
    {
    }

    public class ReportFooterBand : Band
    {
    }

    public class DetailReportBand : Band
    {
        public List<Band> Bands { get; } = new List<Band>();
        public string DataMember { get; set; }
    }

    public class CalculatedField : Component
    {
        public string Name { get; set; }
        /// <summary>
        /// The list of the row that the field is calculated over, one value per item; null for
        /// the row itself.
        /// </summary>
        public string DataMember { get; set; }
        public event GetValueEventHandler GetValue;

        internal object Calculate(object row)
        {
            var e = new GetValueEventArgs(row);
            this.GetValue?.Invoke(this, e);
            return e.Value;
        }
    }

    public delegate void GetValueEventHandler(object sender, GetValueEventArgs e);

    public class GetValueEventArgs : EventArgs
    {
        public GetValueEventArgs(object row)
        {
            this.Row = row;
        }

        public object Row { get; }
        public object Value { get; set; }
    }

    // Controls and rules that the layouts declare; the stand-in draws none of them.
    public class XRLabel : Component
    {
    }

    public class XRLine : Component
    {
    }

    public class XRPanel : Component
    {
    }

    public class XRPictureBox : Component
    {
    }

    public class XRBarCode : Component
    {
    }

    public class FormattingRule : Component
    {
    }
}
