/*
 * Builds an RTF report for one of four calculation objects, saves it in the temporary folder and
 * tries to open it. The caller first sets the calculation object, the translator and an optional
 * image through properties. It then calls the matching Write...Report method, which picks the
 * named values to show and passes them to the shared Write routine. Write rebuilds the document
 * from scratch each time, reusing the page, font and color settings held in fields, so changes to
 * those properties apply from the next report on.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Quatania.CDTranslatorMgd;
using ESCommon.Rtf;

namespace Lamina;

/// <summary>
/// Holds the report settings and the current calculation objects, and keeps the most recently built
/// document in a field.
/// </summary>
public class ReportRtf
{
    /// <summary>
    /// Optional picture added after the values; null leaves the report with text only.
    /// </summary>
    private Bitmap img;

    /// <summary>
    /// Used for the title and every value name, so it must be set before any report is written, or
    /// Write throws a NullReferenceException.
    /// </summary>
    private IDizionarioMgd translator;

    private RtfDocument document;

    private Laminazione laminazione;

    private InvasoCalc invaso;

    private CinematicoCalc cinematico;

    private SolePioggeCalc solePiogge;

    private string primaryUnit;

    private string secondaryUnit;

    private string tertiaryUnit;

    /// <summary>
    /// Page size and margins are kept in millimetres and converted to twips only inside Write.
    /// </summary>
    private float pageWidth;

    private float pageHeight;

    private float marginLeft;

    private float marginRight;

    private float marginTop;

    private float marginBottom;

    private bool isLandscape;

    private Font titleFont;

    private Color titleColor;

    private Font bodyFont;

    private Color bodyColor;

    private RtfParagraphFormatting titleFormatting;

    private RtfParagraphFormatting headingFormatting;

    private RtfParagraphFormatting bodyFormatting;

    private int decimals;

    public Bitmap Img
    {
        get
        {
            return img;
        }
        set
        {
            img = value;
        }
    }

    public IDizionarioMgd Translator
    {
        get
        {
            return translator;
        }
        set
        {
            translator = value;
        }
    }

    public Laminazione Laminazione
    {
        get
        {
            return laminazione;
        }
        set
        {
            laminazione = value;
        }
    }

    public InvasoCalc Invaso
    {
        get
        {
            return invaso;
        }
        set
        {
            invaso = value;
        }
    }

    public CinematicoCalc Cinematico
    {
        get
        {
            return cinematico;
        }
        set
        {
            cinematico = value;
        }
    }

    public SolePioggeCalc Solepiogge
    {
        get
        {
            return solePiogge;
        }
        set
        {
            solePiogge = value;
        }
    }

    public float PageWidth
    {
        get
        {
            return pageWidth;
        }
        set
        {
            pageWidth = value;
        }
    }

    public float PageHeight
    {
        get
        {
            return pageHeight;
        }
        set
        {
            pageHeight = value;
        }
    }

    public float MarginLeft
    {
        get
        {
            return marginLeft;
        }
        set
        {
            marginLeft = value;
        }
    }

    public float MarginRight
    {
        get
        {
            return marginRight;
        }
        set
        {
            marginRight = value;
        }
    }

    public float MarginTop
    {
        get
        {
            return marginTop;
        }
        set
        {
            marginTop = value;
        }
    }

    public float MarginBottom
    {
        get
        {
            return marginBottom;
        }
        set
        {
            marginBottom = value;
        }
    }

    public bool IsLandscape
    {
        get
        {
            return isLandscape;
        }
        set
        {
            isLandscape = value;
        }
    }

    public Font Titolo
    {
        get
        {
            return titleFont;
        }
        set
        {
            titleFont = value;
        }
    }

    public Color Titolo_color
    {
        get
        {
            return titleColor;
        }
        set
        {
            titleColor = value;
        }
    }

    public Font Corpo
    {
        get
        {
            return bodyFont;
        }
        set
        {
            bodyFont = value;
        }
    }

    public Color Corpo_color
    {
        get
        {
            return bodyColor;
        }
        set
        {
            bodyColor = value;
        }
    }

    public ReportRtf()
    {
        // The default texts, page size, margins and font settings all come from Module1 lookups;
        // marginBottom uses the same call and argument as marginLeft.
        primaryUnit = Module1.oq<string>(1606353652);
        secondaryUnit = Module1.ou<string>(-907250459);
        tertiaryUnit = Module1.os<string>(-419329303);
        pageWidth = Module1.ou<float>(1122056472);
        pageHeight = Module1.os<float>(70713383);
        marginLeft = Module1.op<float>(-636454444);
        marginRight = Module1.oq<float>(1045844761);
        marginTop = Module1.ot<float>(466096278);
        marginBottom = Module1.op<float>(-636454444);
        titleFont = new Font(Module1.oq<string>(411042520), Module1.op<float>(-297805190), (FontStyle)Module1.ou<int>(-1833624479));
        // Both colors start from the same shared black color.
        titleColor = App.Singletons.BlackColor.Get.Invoke();
        bodyFont = new Font(Module1.os<string>(-1920308259), Module1.os<float>(-1291017457), (FontStyle)Module1.ou<int>(906525532));
        bodyColor = App.Singletons.BlackColor.Get.Invoke();
        // These formatting objects are created once and changed by every Write call, so each
        // report picks up the current font sizes and boldness.
        titleFormatting = new RtfParagraphFormatting();
        headingFormatting = new RtfParagraphFormatting();
        bodyFormatting = new RtfParagraphFormatting();
    }

    public void WriteLaminazioneReport()
    {
        // Only the Y component of each peak is reported, and laminazione must be set first or this
        // line throws.
        Write(nameof(Laminazione), ("Superficie", laminazione.Superficie), ("TimeStep", laminazione.TimeStep), ("QINmax", laminazione.QINmax.Y),
            ("QOUTmax", laminazione.QOUTmax.Y), ("Hmax", laminazione.Hmax.Y), ("Wmax", laminazione.Wmax.Y));
    }

    public void WriteInvasoReport()
    {
        // The names are message keys passed through the translator; the value shown under the
        // TimeStep key is read from K.
        Write("Invaso", ("A", invaso.A), ("N", invaso.N), ("Fi", invaso.Fi), ("Superficie", invaso.Superficie), ("Qumax", invaso.Qumax),
            ("TimeStep", invaso.K), ("Qc", invaso.Qc), ("ThetaC", invaso.ThetaC), ("Thetaw", invaso.Thetaw), ("W0", invaso.W0));
    }

    public void WriteCinematicoReport()
    {
        Write("Cinematico", ("A", cinematico.A), ("N", cinematico.N), ("Fi", cinematico.Fi), ("Superficie", cinematico.Superficie), ("Qumax", cinematico.Qumax),
            ("Tc", cinematico.Tc), ("Qc", cinematico.Qc), ("M", cinematico.M), ("Wp", cinematico.Wp), ("Wmarone", cinematico.Wmarone),
            ("Thetaw", cinematico.Thetaw), ("W0", cinematico.W0));
    }

    public void WriteSolePioggeReport()
    {
        Write("SolePiogge", ("A", solePiogge.A), ("N", solePiogge.N), ("Fi", solePiogge.Fi), ("Superficie", solePiogge.Superficie),
            ("Qumax", solePiogge.Qumax), ("Thetaw", solePiogge.Thetaw), ("W0", solePiogge.W0));
    }

    /// <summary>
    /// Writes the title, one line per value and the chart into an RTF file in the temporary
    /// folder, then opens it with the program the system associates with RTF.
    /// </summary>
    private void Write(string title, params (string Name, double Value)[] values)
    {
        // A new document replaces the previous one on each call, so content never carries over
        // from one report to the next.
        document = new RtfDocument();
        document.FontTable.Add(new RtfFont(titleFont.Name));
        document.FontTable.Add(new RtfFont(bodyFont.Name));
        // Fonts and colors are added in title-then-body order, and the indices set below rely on
        // that order; reordering these calls swaps the styles.
        document.ColorTable.Add(new RtfColor(titleColor));
        document.ColorTable.Add(new RtfColor(bodyColor));
        // page sizes and margins are in millimetres
        document.PageWidth = (int)(pageWidth * 1440 / 25.4f);
        // Twips are 1440 per inch: a 210 mm width gives 210 * 1440 / 25.4 = 11905.5, which the
        // cast truncates to 11905.
        document.PageHeight = (int)(pageHeight * 1440 / 25.4f);
        document.MarginLeft = (int)(marginLeft * 1440 / 25.4f);
        document.MarginRight = (int)(marginRight * 1440 / 25.4f);
        document.MarginTop = (int)(marginTop * 1440 / 25.4f);
        document.MarginBottom = (int)(marginBottom * 1440 / 25.4f);
        document.Landscape = isLandscape;
        // Title paragraphs are centred and bold only when the title font is bold; the title sets
        // no font index, so it keeps the formatting's default.
        titleFormatting.FontSize = titleFont.Size;
        titleFormatting.Align = RtfTextAlign.Center;
        titleFormatting.Bold = titleFont.Bold;
        titleFormatting.TextColorIndex = 1;
        bodyFormatting.FontSize = bodyFont.Size;
        bodyFormatting.FontIndex = 1;
        bodyFormatting.TextColorIndex = 2;
        RtfFormattedParagraph paragraph = new RtfFormattedParagraph(titleFormatting);
        paragraph.AppendText(translator.TrMsg(title));
        document.Contents.Add(paragraph);
        foreach (var value in values)
        {
            paragraph = new RtfFormattedParagraph(bodyFormatting);
            // Each value gets its own paragraph with the translated name, an equals sign and the
            // number formatted by ToString in the current culture, with no rounding to a set
            // number of decimals.
            paragraph.AppendText(translator.TrMsg(value.Name) + " = " + value.Value.ToString());
            document.Contents.Add(paragraph);
        }
        if (img != null)
            document.Contents.Add(new RtfImage(img));
        // The file name uses the untranslated title, so a second report of the same kind, such as
        // Invaso.rtf, overwrites the first.
        string file = Path.Combine(Path.GetTempPath(), title + ".rtf");
        // StreamWriter creates or truncates the file, and disposing it flushes the RTF before the
        // file is opened below.
        using (StreamWriter writer = new StreamWriter(file))
            new RtfWriter().Write(writer, document);
        try
        {
            Process.Start(file);
        }
        catch (Exception)
        {
            // no program opens RTF files here: the report stays in the file
        }
    }
}
