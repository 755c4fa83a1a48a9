// Stand-in for SpreadsheetLight's SLStyle (border, solid fill, bold font, number format).
using Color = System.Drawing.Color;
using DocumentFormat.OpenXml.Spreadsheet;

namespace SpreadsheetLight
{
	public class SLBorderProperties
	{
		public BorderStyleValues BorderStyle = BorderStyleValues.None;
	}

	public class SLBorder
	{
		public SLBorderProperties LeftBorder = new SLBorderProperties(), RightBorder = new SLBorderProperties(),
			TopBorder = new SLBorderProperties(), BottomBorder = new SLBorderProperties();
	}

	public class SLFill
	{
		internal PatternValues Pattern = PatternValues.None;
		internal Color Foreground = Color.Empty;
		public void SetPatternType(PatternValues type) { Pattern = type; }
		public void SetPatternForegroundColor(Color color) { Foreground = color; }
	}

	public class SLFont
	{
		public bool Bold;
	}

	public class SLStyle
	{
		public SLBorder Border = new SLBorder();
		public SLFill Fill = new SLFill();
		public SLFont Font = new SLFont();
		public string FormatCode = "";

		public SLStyle Clone()
		{
			SLStyle s = new SLStyle { FormatCode = FormatCode };
			s.Font.Bold = Font.Bold;
			s.Fill.Pattern = Fill.Pattern;
			s.Fill.Foreground = Fill.Foreground;
			s.Border.LeftBorder.BorderStyle = Border.LeftBorder.BorderStyle;
			s.Border.RightBorder.BorderStyle = Border.RightBorder.BorderStyle;
			s.Border.TopBorder.BorderStyle = Border.TopBorder.BorderStyle;
			s.Border.BottomBorder.BorderStyle = Border.BottomBorder.BorderStyle;
			return s;
		}

		internal string FontKey => Font.Bold ? "b" : "";
		internal string FillKey => Fill.Pattern + "|" + Fill.Foreground.ToArgb();
		internal string BorderKey => Border.LeftBorder.BorderStyle + "|" + Border.RightBorder.BorderStyle + "|" + Border.TopBorder.BorderStyle + "|" + Border.BottomBorder.BorderStyle;
		internal string Key => FontKey + "#" + FillKey + "#" + BorderKey + "#" + FormatCode;
	}
}
