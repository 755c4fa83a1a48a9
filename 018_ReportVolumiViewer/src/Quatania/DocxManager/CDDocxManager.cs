/*
 * Opens a Word package through the Open XML SDK and keeps the package, its main document and its
 * body in fields that every other method reads. The template-filling methods first collect
 * matching paragraphs from the body and from the cells of its top-level tables. They then rewrite
 * those paragraphs' text nodes, either with a value or with nothing followed by an embedded
 * picture. The appending methods build new content on a current paragraph that AppendParagraph
 * sets. OpenDocx must succeed before anything else, and CloseDocx saves and releases the package.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace Quatania.DocxManager
{
    public class CDDocxManager
    {
        /// <summary>
        /// Set only by OpenDocx; findParagraphs and AppendParagraph return early or do nothing
        /// while body is still null.
        /// </summary>
        WordprocessingDocument wordprocessingDocument;
        Document document;
        Body body;
        /// <summary>
        /// Current paragraph for AddRun and AddPageBreak; the loop variables named p in other
        /// methods shadow it and never change it.
        /// </summary>
        Paragraph p;
        /// <summary>
        /// Returns 1 on success and 0 on failure, after showing the exception message in a dialog
        /// instead of throwing. With editMode false, later edits cannot be saved.
        /// </summary>
        public int OpenDocx(string fileName, bool editMode)
        {
            try
            {
                // true = permette di editare
                wordprocessingDocument = WordprocessingDocument.Open(fileName, editMode);
                document = wordprocessingDocument.MainDocumentPart.Document;
                body = document.Body;
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CIVIL Design");
                return 0;
            }
        }
        /// <summary>
        /// Returns 0 when no package was ever opened. Only the main document part is saved
        /// explicitly before the package is closed.
        /// </summary>
        public int CloseDocx(bool save = true)
        {
            if (wordprocessingDocument == null) return 0;
            if (save)
                wordprocessingDocument.MainDocumentPart.Document.Save();
            wordprocessingDocument.Close();
            return 1;
        }

        /// <summary>
        /// The image is appended at the end of each matching paragraph, not where the tag stood.
        /// The method returns 1 even when nothing matched.
        /// </summary>
        public int ReplaceTextWithImage(string containedText, string imgFile)
        {
            var paragraphs = findParagraphs(containedText);
            foreach (var p in paragraphs)
            {
                replaceWithImg(p, containedText, imgFile);
            }
            return 1;
        }
        public int ReplaceText(string toReplace, string txt)
        {
            var paragraphs = findParagraphs(toReplace);
            foreach (var p in paragraphs)
            {
                replaceTxt(p, toReplace, txt);
            }
            return 1;
        }

        /// <summary>
        /// Finds each occurrence of the tag in the joined text of the paragraph's runs and removes
        /// its characters from the text nodes it covers, writing the value where the tag ended.
        /// Working on the joined text lets a tag that Word split across several runs still be
        /// consumed piece by piece, while the text around it stays as it is.
        /// </summary>
        private int replaceTxt(Paragraph p, string from, string to)
        {
            if (p == null) return 0;
            // Returns 0 only when the tag neither starts with "<#" nor ends with "#>".
            if (!from.StartsWith("<#") && !from.EndsWith("#>")) return 0;// deve avere gli start e gli end di controllo
            var texts = p.Elements<Run>().SelectMany(r => r.Elements<Text>()).ToList();
            string all = string.Concat(texts.Select(t => t.Text));
            // The next search starts after the inserted value, so a value that itself contains the
            // tag is not matched again.
            for (int start = all.IndexOf(from); start >= 0; start = all.IndexOf(from, start + to.Length))
            {
                // Example: nodes "Ab<#" and "X#>cd" with tag "<#X#>" and value "42" give start 2
                // and end 7. The first node loses "<#" and becomes "Ab". The second node loses
                // "X#>" and gets "42", becoming "42cd".
                int pos = 0, end = start + from.Length;
                foreach (var t in texts)
                {
                    var txt = t.Text;
                    // a and b clip the tag's span to this node's own offsets; a < b only when the
                    // node overlaps the tag.
                    int a = Math.Max(start - pos, 0), b = Math.Min(end - pos, txt.Length);
                    // pos is advanced before the test, so pos >= end is true only for the node in
                    // which the tag ends, and the value is written once.
                    pos += txt.Length;
                    if (a < b) t.Text = txt.Remove(a, b - a).Insert(a, pos >= end ? to : "");
                }
                // Keeps the joined string in step with the edited nodes so that the offsets of
                // later matches still line up with them.
                all = all.Remove(start, from.Length).Insert(start, to);
            }
            return 1;
        }

        private int replaceWithImg(Paragraph p, string from, string imgFile)
        {
            // If the tag lacks the "<#" / "#>" markers, the text stays and no image is added.
            if (replaceTxt(p, from, "") == 0) return 0;
            insertImage(p, imgFile);
            return 1;
        }
        /// <summary>
        /// Matching uses InnerText, which joins all runs, so a tag split across runs is still
        /// found. Only direct body paragraphs and paragraphs directly inside cells of top-level
        /// tables are searched.
        /// </summary>
        private List<Paragraph> findParagraphs(string containedText)
        {
            var paragraphs = new List<Paragraph>();
            if (body == null) return paragraphs;
            foreach (var p in body.Elements<Paragraph>())
            {
                if (p.InnerText.Contains(containedText))
                {
                    paragraphs.Add(p);
                }
            }
            foreach (var t in body.Elements<Table>())// se e' in una tabella bisogna andare un livello indietro
            {
                foreach (var row in t.Elements<TableRow>())
                {
                    foreach (var c in row.Elements<TableCell>())
                    {
                        foreach (var p in c.Elements<Paragraph>())
                        {
                            if (p.InnerText.Contains(containedText))
                            {
                                paragraphs.Add(p);
                            }
                        }
                    }
                }
            }
            return paragraphs;
        }

        private void insertImage(Paragraph p, string imgFile)
        {
            MainDocumentPart mainPart = wordprocessingDocument.MainDocumentPart;
            // The part is always registered as JPEG, whatever the file's extension.
            ImagePart imagePart = mainPart.AddImagePart(ImagePartType.Jpeg);
            FileStream stream = new FileStream(imgFile, FileMode.Open);
            // The bitmap is decoded only for its pixel size. The file is then opened a second time
            // to copy its raw bytes into the part.
            Bitmap image = new Bitmap(stream);
            int width = image.Width;
            int height = image.Height;
            stream.Close();
            using (FileStream fileStream = new FileStream(imgFile, FileMode.Open))
            {
                imagePart.FeedData(fileStream);
            }
            addImageToBody(p, mainPart.GetIdOfPart(imagePart), width, height, imgFile);
        }

        private void addImageToBody(Paragraph p, string relationshipId, int w, int h, string file)
        {
            // 9525 EMU per pixel is 914400 EMU per inch divided by 96 DPI; for example, 200 px
            // becomes 1,905,000 EMU.
            var emuWidth = (w * 9525);
            var emuHeigth = (h * 9525);
            var iName = Path.GetFileNameWithoutExtension(file);
            var iExt = Path.GetExtension(file);

            // Define the reference of the image.
            var element =
                 new Drawing(
                     new DW.Inline(
                         new DW.Extent() { Cx = (long)emuWidth, Cy = (long)emuHeigth },
                         new DW.EffectExtent()
                         {
                             LeftEdge = 0L,
                             TopEdge = 0L,
                             RightEdge = 0L,
                             BottomEdge = 0L
                         },
                         new DW.DocProperties()
                         {
                             Id = (UInt32Value)(body.Descendants<DW.DocProperties>().Select(d => d.Id?.Value ?? 0U).DefaultIfEmpty(0U).Max() + 1U),
                             Name = iName
                         },
                         new DW.NonVisualGraphicFrameDrawingProperties(
                             new A.GraphicFrameLocks() { NoChangeAspect = true }),
                         new A.Graphic(
                             new A.GraphicData(
                                 new PIC.Picture(
                                     new PIC.NonVisualPictureProperties(
                                         new PIC.NonVisualDrawingProperties()
                                         {
                                             Id = (UInt32Value)0U,
                                             Name = iName + iExt
                                         },
                                         new PIC.NonVisualPictureDrawingProperties()),
                                     new PIC.BlipFill(
                                         new A.Blip(
                                             new A.BlipExtensionList(
                                                     new A.BlipExtension()
                                                     {
                                                         Uri = "{28A0092B-C50C-407E-A947-70E740481C1C}"
                                                     }))
                                         {
                                             // Links the picture to the image part through the
                                             // relationship id created in insertImage.
                                             Embed = relationshipId,
                                             CompressionState = A.BlipCompressionValues.Print
                                         },
                                         new A.Stretch(
                                             new A.FillRectangle())),
                                     new PIC.ShapeProperties(
                                         new A.Transform2D(
                                             new A.Offset() { X = 0L, Y = 0L },
                                             new A.Extents()
                                             {
                                                 Cx = (long)emuWidth,
                                                 Cy = (long)emuHeigth
                                             }),
                                         new A.PresetGeometry(
                                             new A.AdjustValueList()
                                         )
                                         { Preset = A.ShapeTypeValues.Rectangle }
                                     )
                                )
                             )
                             {
                                 Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"
                             }
                         )
                     )
                     {
                         DistanceFromTop = (UInt32Value)0U,
                         DistanceFromBottom = (UInt32Value)0U,
                         DistanceFromLeft = (UInt32Value)0U,
                         DistanceFromRight = (UInt32Value)0U,
                         EditId = "50D07946"
                     }
                     );

            // Append the reference to the paragraph, the element should be in a Run.
            p.AppendChild(new Run(element));
        }

        public void AppendParagraph()
        {
            // Leaves p null when no document is open, so later AddRun and AddPageBreak calls add
            // nothing.
            p = body?.AppendChild(new Paragraph());
        }
        public void AddRun(string text, bool addCarriageReturn = true)
        {
            var run = new Run();
            run.AppendChild(new Text(text));
            // The carriage return goes inside the same run, after the text.
            if (addCarriageReturn)
                run.AppendChild(new CarriageReturn());
            // Without a current paragraph, the run is built but dropped.
            if (p != null)
            {
                p.AppendChild(run);
            }
        }

        public void AddPageBreak()
        {
            var run = new Run();
            BreakValues bv = BreakValues.Page;
            // A page break in a run of the current paragraph moves the content that follows onto a
            // new page.
            run.AppendChild(new Break() { Type = bv });
            if (p != null)
            {
                p.AppendChild(run);
            }
        }
    }
}
