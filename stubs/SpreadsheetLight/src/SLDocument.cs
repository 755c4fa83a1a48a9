// Stand-in for SpreadsheetLight's SLDocument: sheets of cells kept in memory, written as .xlsx
// with DocumentFormat.OpenXml on SaveAs. Row and column indices are 1-based, as in the library.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using SpreadsheetLight.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using Pic = DocumentFormat.OpenXml.Drawing.Pictures;

namespace SpreadsheetLight
{
	public class SLDocument
	{
		public const string DefaultFirstSheetName = "Sheet1";

		class SLCell { public string Text; public bool Numeric; public SLStyle Style; }

		class SLSheet
		{
			public string Name;
			public SortedDictionary<int, SortedDictionary<int, SLCell>> Rows = new SortedDictionary<int, SortedDictionary<int, SLCell>>();
			public SortedDictionary<int, double> Widths = new SortedDictionary<int, double>();
			public List<SLPicture> Pictures = new List<SLPicture>();
			public SLCell Cell(int row, int col)
			{
				if (!Rows.TryGetValue(row, out var r)) Rows[row] = r = new SortedDictionary<int, SLCell>();
				if (!r.TryGetValue(col, out var c)) r[col] = c = new SLCell();
				return c;
			}
		}

		readonly List<SLSheet> sheets = new List<SLSheet> { new SLSheet { Name = DefaultFirstSheetName } };
		SLSheet current;
		readonly List<SLStyle> styles = new List<SLStyle> { new SLStyle() };

		public SLDocument() { current = sheets[0]; }

		SLSheet Find(string name) => sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));

		public bool RenameWorksheet(string oldName, string newName)
		{
			SLSheet s = Find(oldName);
			if (s == null || Find(newName) != null) return false;
			s.Name = newName;
			return true;
		}

		public bool AddWorksheet(string name)
		{
			if (Find(name) != null) return false;
			sheets.Add(current = new SLSheet { Name = name });
			return true;
		}

		public bool SelectWorksheet(string name)
		{
			SLSheet s = Find(name);
			if (s == null) return false;
			current = s;
			return true;
		}

		public bool DeleteWorksheet(string name)
		{
			SLSheet s = Find(name);
			if (s == null || s == current || sheets.Count == 1) return false;
			return sheets.Remove(s);
		}

		public List<string> GetWorksheetNames() => sheets.Select(s => s.Name).ToList();

		public SLStyle CreateStyle() => new SLStyle();

		public List<SLStyle> GetStyles() => styles.ToList();

		public bool SetCellValue(int row, int col, string data)
		{
			if (row < 1 || col < 1) return false;
			SLCell c = current.Cell(row, col);
			c.Text = data; c.Numeric = false;
			return true;
		}

		public bool SetCellValue(int row, int col, double data) => SetCellValueNumeric(row, col, data.ToString("R", System.Globalization.CultureInfo.InvariantCulture));

		public bool SetCellValueNumeric(int row, int col, string data)
		{
			if (row < 1 || col < 1) return false;
			SLCell c = current.Cell(row, col);
			c.Text = data; c.Numeric = true;
			return true;
		}

		public bool SetCellStyle(int row, int col, SLStyle style)
		{
			if (row < 1 || col < 1) return false;
			SLStyle s = styles.FirstOrDefault(x => x.Key == style.Key);
			if (s == null) styles.Add(s = style.Clone());
			current.Cell(row, col).Style = s;
			return true;
		}

		// Widths from the longest text in each column (about one unit a character).
		public void AutoFitColumn(int startColumnIndex, int endColumnIndex)
		{
			for (int col = Math.Max(1, startColumnIndex); col <= endColumnIndex; col++)
			{
				int len = current.Rows.Values.Select(r => r.TryGetValue(col, out var c) && c.Text != null ? c.Text.Length : 0).DefaultIfEmpty(0).Max();
				if (len > 0) current.Widths[col] = Math.Min(255, len * 1.1 + 2);
			}
		}

		public bool InsertPicture(SLPicture picture)
		{
			current.Pictures.Add(picture);
			return true;
		}

		public void SaveAs(string fileName)
		{
			using (SpreadsheetDocument doc = SpreadsheetDocument.Create(fileName, SpreadsheetDocumentType.Workbook))
			{
				WorkbookPart wb = doc.AddWorkbookPart();
				wb.Workbook = new Workbook();
				List<string> xfKeys = new List<string>();
				Sheets xs = wb.Workbook.AppendChild(new Sheets());
				uint id = 1;
				foreach (SLSheet s in sheets)
				{
					WorksheetPart wp = wb.AddNewPart<WorksheetPart>();
					Worksheet ws = new Worksheet();
					if (s.Widths.Count > 0)
						ws.Append(new Columns(s.Widths.Select(w => new Column { Min = (uint)w.Key, Max = (uint)w.Key, Width = w.Value, CustomWidth = true })));
					SheetData data = ws.AppendChild(new SheetData());
					foreach (var r in s.Rows)
					{
						Row row = data.AppendChild(new Row { RowIndex = (uint)r.Key });
						foreach (var c in r.Value)
						{
							Cell cell = new Cell { CellReference = ColumnName(c.Key) + r.Key };
							if (c.Value.Style != null) cell.StyleIndex = StyleIndex(xfKeys, c.Value.Style);
							if (c.Value.Text != null && c.Value.Numeric) cell.CellValue = new CellValue(c.Value.Text);
							else if (c.Value.Text != null) { cell.DataType = CellValues.InlineString; cell.InlineString = new InlineString(new Text(c.Value.Text) { Space = SpaceProcessingModeValues.Preserve }); }
							row.Append(cell);
						}
					}
					if (s.Pictures.Count > 0) WritePictures(wp, ws, s.Pictures);
					wp.Worksheet = ws;
					xs.Append(new Sheet { Name = s.Name, SheetId = id++, Id = wb.GetIdOfPart(wp) });
				}
				if (current != sheets[0])
					wb.Workbook.InsertAt(new BookViews(new WorkbookView { ActiveTab = (uint)sheets.IndexOf(current) }), 0);
				wb.AddNewPart<WorkbookStylesPart>().Stylesheet = BuildStylesheet(xfKeys);
			}
		}

		uint StyleIndex(List<string> xfKeys, SLStyle style)
		{
			int i = xfKeys.IndexOf(style.Key);
			if (i < 0) { xfKeys.Add(style.Key); i = xfKeys.Count - 1; }
			return (uint)i + 1;
		}

		Stylesheet BuildStylesheet(List<string> xfKeys)
		{
			List<SLStyle> used = xfKeys.Select(k => styles.First(s => s.Key == k)).ToList();
			List<string> fmts = used.Select(s => s.FormatCode).Where(f => f != "").Distinct().ToList();
			List<string> fonts = new List<string> { "" }, fills = new List<string> { "none", "gray125" }, borders = new List<string> { new SLStyle().BorderKey };
			Fonts xFonts = new Fonts(Font(false));
			Fills xFills = new Fills(new Fill(new PatternFill { PatternType = PatternValues.None }), new Fill(new PatternFill { PatternType = PatternValues.Gray125 }));
			Borders xBorders = new Borders(new Border(new LeftBorder(), new RightBorder(), new TopBorder(), new BottomBorder(), new DiagonalBorder()));
			CellFormats xfs = new CellFormats(new CellFormat());
			foreach (SLStyle s in used)
			{
				if (!fonts.Contains(s.FontKey)) { fonts.Add(s.FontKey); xFonts.Append(Font(s.Font.Bold)); }
				if (!fills.Contains(s.FillKey))
				{
					fills.Add(s.FillKey);
					PatternFill pf = new PatternFill { PatternType = s.Fill.Pattern };
					if (!s.Fill.Foreground.IsEmpty) pf.ForegroundColor = new ForegroundColor { Rgb = s.Fill.Foreground.ToArgb().ToString("X8") };
					xFills.Append(new Fill(pf));
				}
				if (!borders.Contains(s.BorderKey))
				{
					borders.Add(s.BorderKey);
					xBorders.Append(new Border(new LeftBorder { Style = s.Border.LeftBorder.BorderStyle }, new RightBorder { Style = s.Border.RightBorder.BorderStyle },
						new TopBorder { Style = s.Border.TopBorder.BorderStyle }, new BottomBorder { Style = s.Border.BottomBorder.BorderStyle }, new DiagonalBorder()));
				}
				CellFormat xf = new CellFormat
				{
					FontId = (uint)fonts.IndexOf(s.FontKey), FillId = (uint)fills.IndexOf(s.FillKey), BorderId = (uint)borders.IndexOf(s.BorderKey),
					NumberFormatId = s.FormatCode == "" ? 0u : (uint)(164 + fmts.IndexOf(s.FormatCode)),
					ApplyFont = true, ApplyFill = true, ApplyBorder = true, ApplyNumberFormat = s.FormatCode != ""
				};
				xfs.Append(xf);
			}
			Stylesheet st = new Stylesheet();
			if (fmts.Count > 0) st.Append(new NumberingFormats(fmts.Select((f, i) => new NumberingFormat { NumberFormatId = (uint)(164 + i), FormatCode = f })));
			st.Append(xFonts, xFills, xBorders, new CellStyleFormats(new CellFormat()), xfs);
			return st;
		}

		static Font Font(bool bold)
		{
			Font f = new Font();
			if (bold) f.Append(new Bold());
			f.Append(new FontSize { Val = 11 }, new FontName { Val = "Calibri" });
			return f;
		}

		static string ColumnName(int col)
		{
			string s = "";
			for (; col > 0; col = (col - 1) / 26) s = (char)('A' + (col - 1) % 26) + s;
			return s;
		}

		// Each picture is anchored at its cell (default cell 64x20 px) with its size in EMU (9525 a pixel).
		static void WritePictures(WorksheetPart wp, Worksheet ws, List<SLPicture> pictures)
		{
			DrawingsPart dp = wp.AddNewPart<DrawingsPart>();
			Xdr.WorksheetDrawing wd = new Xdr.WorksheetDrawing();
			uint n = 1;
			foreach (SLPicture p in pictures)
			{
				string ext = Path.GetExtension(p.FileName).ToLowerInvariant();
				ImagePart ip = dp.AddImagePart(ext == ".png" ? ImagePartType.Png : ext == ".gif" ? ImagePartType.Gif : ext == ".bmp" ? ImagePartType.Bmp : ImagePartType.Jpeg);
				using (FileStream fs = File.OpenRead(p.FileName)) ip.FeedData(fs);
				int row = (int)p.Top, col = (int)p.Left;
				wd.Append(new Xdr.OneCellAnchor(
					new Xdr.FromMarker(new Xdr.ColumnId(col.ToString()), new Xdr.ColumnOffset(((long)((p.Left - col) * 64 * 9525)).ToString()),
						new Xdr.RowId(row.ToString()), new Xdr.RowOffset(((long)((p.Top - row) * 20 * 9525)).ToString())),
					new Xdr.Extent { Cx = p.WidthPx * 9525L, Cy = p.HeightPx * 9525L },
					new Xdr.Picture(
						new Xdr.NonVisualPictureProperties(new Xdr.NonVisualDrawingProperties { Id = n, Name = "Picture " + n }, new Xdr.NonVisualPictureDrawingProperties()),
						new Xdr.BlipFill(new A.Blip { Embed = dp.GetIdOfPart(ip) }, new A.Stretch(new A.FillRectangle())),
						new Xdr.ShapeProperties(new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = p.WidthPx * 9525L, Cy = p.HeightPx * 9525L }),
							new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })),
					new Xdr.ClientData()));
				n++;
			}
			dp.WorksheetDrawing = wd;
			ws.Append(new DocumentFormat.OpenXml.Spreadsheet.Drawing { Id = wp.GetIdOfPart(dp) });
		}
	}
}
