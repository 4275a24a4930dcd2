/*
 * Defines a callback signature that takes a ReporteLayout and a boolean create flag.
 */
using MileLio.Entities;

namespace MileLio.Reports
{
    public delegate void SaveReportDelegate(ReporteLayout report, bool create);
}
