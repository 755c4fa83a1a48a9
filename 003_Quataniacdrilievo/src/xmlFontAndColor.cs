/*
 * Serializable holder of a font description and of foreground and background colours, each stored
 * as separate integer components. Defaults are an empty font name, size 10, no style and 255 for
 * every colour channel, that is white on white.
 */
using System;

namespace Quatania.cdrilievo
{
	[Serializable]
	public class XmlFontAndColor
	{
		public XmlFontAndColor()
		{
		}

		private string _fontName = "";
		public string FontName
		{
			set	{ _fontName = value; }
			get { return _fontName;  }
		}

		private float _fontSize = 10.0F;
		public float FontSize
		{
			set	{ _fontSize = value; 	 }
			get { return _fontSize;		 }
		}


		private int _bold = 0;
		public int Bold
		{
			set	{ _bold = value; }
			get { return _bold;  }
		}
		/// <summary>
		/// Bold, italic and underline store 1, 2 and 4, matching FontStyle.Bold, Italic and
		/// Underline, so the three can be added into one style mask: all three set gives 7.
		/// </summary>
		public void SetBold(bool val)
		{
			if (val)
				_bold = 1;
			else
				_bold = 0;
		}

		private int _italic = 0;
		public int Italic
		{
			set	{ _italic = value; }
			get { return _italic;  }
		}
		public void SetItalic(bool val)
		{
			if (val)
				_italic = 2;
			else
				_italic = 0;
		}

		private int _underline = 0;
		public int Underline
		{
			set	{ _underline = value; }
			get { return _underline;  }
		}
		public void SetUnderline(bool val)
		{
			if (val)
				_underline = 4;
			else
				_underline = 0;
		}


		/// <summary>
		/// The colour setters do not clamp, so values outside 0 to 255 are kept as given.
		/// </summary>
		private int foreColor_R = 255;
		public int ForeColor_R
		{
			set	{ foreColor_R = value; }
			get { return foreColor_R;  }
		}

		private int foreColor_G = 255;
		public int ForeColor_G
		{
			set	{ foreColor_G = value; }
			get { return foreColor_G;  }
		}

		private int foreColor_B = 255;
		public int ForeColor_B
		{
			set	{ foreColor_B = value; }
			get { return foreColor_B;  }
		}


		private int backColor_R = 255;
		public int BackColor_R
		{
			set	{ backColor_R = value; }
			get { return backColor_R;  }
		}

		private int backColor_G = 255;
		public int BackColor_G
		{
			set	{ backColor_G = value; }
			get { return backColor_G;  }
		}

		private int backColor_B = 255;
		public int BackColor_B
		{
			set	{ backColor_B = value; 	 }
			get { return backColor_B;  }
		}
	}
}
