namespace MileLio.Commons.Utils
{
    public enum PrintAlignment
    {
        Left,
        Center,
        Right
    }

    public enum FontWeigth
    {
        Normal,
        Semibold,
        Bold
    }

    /// <summary>
    /// One line of a raw printout. Feed is the dots left blank after the line; LastLine ends the
    /// job after it, so the paper is cut there.
    /// </summary>
    public class RawPrintLine
    {
        public RawPrintLine(string text, PrintAlignment alignment = PrintAlignment.Left, FontWeigth fontWeigth = FontWeigth.Normal, int feed = 0, bool lastLine = false)
        {
            this.Text = text;
            this.Alignment = alignment;
            this.FontWeigth = fontWeigth;
            this.Feed = feed;
            this.LastLine = lastLine;
        }

        public string Text { get; }
        public PrintAlignment Alignment { get; }
        public FontWeigth FontWeigth { get; }
        public int Feed { get; }
        public bool LastLine { get; }
    }
}
