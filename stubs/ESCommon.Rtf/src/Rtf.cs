// Stand-in for the ESCommon.Rtf library (RTF document constructor): the members Lamina calls,
// writing a real RTF file.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace ESCommon.Rtf
{
    public enum RtfTextAlign { Left, Center, Right, Justified }

    public class RtfFont
    {
        public RtfFont(string name) { Name = name; }
        public string Name { get; }
    }

    public class RtfColor
    {
        public RtfColor(Color color) { Color = color; }
        public Color Color { get; }
    }

    public class RtfParagraphFormatting
    {
        public RtfParagraphFormatting() : this(12, RtfTextAlign.Left) { }
        public RtfParagraphFormatting(float fontSize, RtfTextAlign align) { FontSize = fontSize; Align = align; }
        public float FontSize { get; set; }
        public RtfTextAlign Align { get; set; }
        public int FontIndex { get; set; }
        public int TextColorIndex { get; set; }
        public bool Bold { get; set; }
    }

    public abstract class RtfDocumentContentBase
    {
        internal abstract void Write(StringBuilder rtf);
    }

    public class RtfFormattedParagraph : RtfDocumentContentBase
    {
        private readonly StringBuilder text = new StringBuilder();
        public RtfFormattedParagraph(RtfParagraphFormatting formatting) { Formatting = formatting; }
        public RtfParagraphFormatting Formatting { get; }

        public void AppendText(string s)
        {
            foreach (char c in s ?? "")
            {
                if (c == '\\' || c == '{' || c == '}') text.Append('\\').Append(c);
                else if (c == '\n') text.Append("\\line ");
                else if (c > 127) text.Append("\\u").Append((int)(short)c).Append('?');
                else text.Append(c);
            }
        }

        internal override void Write(StringBuilder rtf)
        {
            string align = Formatting.Align == RtfTextAlign.Center ? "\\qc" : Formatting.Align == RtfTextAlign.Right ? "\\qr" : Formatting.Align == RtfTextAlign.Justified ? "\\qj" : "\\ql";
            rtf.Append("{\\pard").Append(align).Append("\\f").Append(Formatting.FontIndex).Append("\\fs").Append((int)(Formatting.FontSize * 2))
               .Append("\\cf").Append(Formatting.TextColorIndex).Append(Formatting.Bold ? "\\b " : " ").Append(text).Append("\\par}\r\n");
        }
    }

    public class RtfImage : RtfDocumentContentBase
    {
        private readonly Image image;
        public RtfImage(Image image) { this.image = image; }

        internal override void Write(StringBuilder rtf)
        {
            byte[] png;
            using (MemoryStream ms = new MemoryStream()) { image.Save(ms, ImageFormat.Png); png = ms.ToArray(); }
            rtf.Append("{\\pard\\qc{\\pict\\pngblip\\picw").Append(image.Width).Append("\\pich").Append(image.Height)
               .Append("\\picwgoal").Append(image.Width * 15).Append("\\pichgoal").Append(image.Height * 15).Append("\r\n");
            foreach (byte b in png) rtf.Append(b.ToString("x2"));
            rtf.Append("}\\par}\r\n");
        }
    }

    public class RtfDocument
    {
        public List<RtfFont> FontTable { get; } = new List<RtfFont>();
        public List<RtfColor> ColorTable { get; } = new List<RtfColor>();
        public List<RtfDocumentContentBase> Contents { get; } = new List<RtfDocumentContentBase>();
        /// <summary>Page size and margins, in twips.</summary>
        public int PageWidth { get; set; } = 11906;
        public int PageHeight { get; set; } = 16838;
        public int MarginLeft { get; set; } = 1134;
        public int MarginRight { get; set; } = 1134;
        public int MarginTop { get; set; } = 1134;
        public int MarginBottom { get; set; } = 1134;
        public bool Landscape { get; set; }
    }

    public class RtfWriter
    {
        public void Write(TextWriter writer, RtfDocument document)
        {
            StringBuilder rtf = new StringBuilder("{\\rtf1\\ansi\\deff0{\\fonttbl");
            for (int i = 0; i < document.FontTable.Count; i++)
                rtf.Append("{\\f").Append(i).Append(' ').Append(document.FontTable[i].Name).Append(";}");
            rtf.Append("}{\\colortbl;");
            foreach (RtfColor c in document.ColorTable)
                rtf.Append("\\red").Append(c.Color.R).Append("\\green").Append(c.Color.G).Append("\\blue").Append(c.Color.B).Append(';');
            rtf.Append("}\\paperw").Append(document.PageWidth).Append("\\paperh").Append(document.PageHeight)
               .Append("\\margl").Append(document.MarginLeft).Append("\\margr").Append(document.MarginRight)
               .Append("\\margt").Append(document.MarginTop).Append("\\margb").Append(document.MarginBottom)
               .Append(document.Landscape ? "\\landscape\r\n" : "\r\n");
            foreach (RtfDocumentContentBase content in document.Contents)
                content.Write(rtf);
            writer.Write(rtf.Append('}').ToString());
        }
    }
}
