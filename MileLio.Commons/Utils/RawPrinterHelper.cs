using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Sends lines of text raw to an EPL2 printer, with no spooler in between.
    /// </summary>
    public static class RawPrinterHelper
    {
        // Printable width in dots: 72 mm at 203 dpi.
        private const int AnchoPapel = 576;
        // EPL font number and its character cell in dots at 203 dpi, for Normal, Semibold and Bold.
        private static readonly int[] Fuentes = { 2, 3, 4 };
        private static readonly int[] AnchoCaracter = { 12, 14, 16 };
        private static readonly int[] AltoCaracter = { 16, 20, 24 };

        /// <summary>
        /// Writes the lines as EPL2 jobs to printerName, the printer's port, share or device path.
        /// Each line with LastLine set ends a job; the lines after it start a new one.
        /// </summary>
        public static void PrintLines(string printerName, List<RawPrintLine> lines)
        {
            var jobs = new StringBuilder();
            var textos = new StringBuilder();
            var y = 0;
            for (var i = 0; i < lines.Count; i++)
            {
                var line = lines[i];
                var fuente = (int)line.FontWeigth;
                if (!string.IsNullOrEmpty(line.Text))
                {
                    var ancho = line.Text.Length * AnchoCaracter[fuente];
                    var x = line.Alignment == PrintAlignment.Left ? 0
                        : Math.Max(0, line.Alignment == PrintAlignment.Center ? (AnchoPapel - ancho) / 2 : AnchoPapel - ancho);
                    var texto = line.Text.Replace("\\", "\\\\").Replace("\"", "\\\"");
                    textos.AppendFormat("A{0},{1},0,{2},1,1,N,\"{3}\"\r\n", x, y, Fuentes[fuente], texto);
                }
                y += AltoCaracter[fuente] + line.Feed;

                if (line.LastLine || i == lines.Count - 1)
                {
                    // I8,A selects the Windows 1252 code page, in which the bytes below are written.
                    jobs.AppendFormat("\r\nI8,A,001\r\nq{0}\r\nQ{1},0\r\nN\r\n{2}P1\r\n", AnchoPapel, y, textos);
                    textos.Clear();
                    y = 0;
                }
            }

            File.WriteAllBytes(printerName, Encoding.GetEncoding(1252).GetBytes(jobs.ToString()));
        }
    }
}
