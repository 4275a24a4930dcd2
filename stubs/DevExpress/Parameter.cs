// Stand-in for DevExpress XtraReports (DevExpress.XtraReports.Parameters): a report parameter,
// only the members that MileLio.Reports calls.
using System.ComponentModel;

namespace DevExpress.XtraReports.Parameters
{
    public class Parameter : Component
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
