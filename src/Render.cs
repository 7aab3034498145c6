/*
 * Draws flowing text on a Graphics by keeping a pen position. Write advances that position by each
 * measured width, and NewLine returns it to the left margin one font height lower.
 */
using System;
using System.Drawing;

namespace Lormebex.Printing
{
	public class Render
	{
		public static readonly Font DefaultFont = new Font ("Arial", 10),
			DefaultBoldFont = new Font (DefaultFont, FontStyle.Bold),
			DefaultUnderlineFont = new Font (DefaultFont, FontStyle.Underline);

		private Graphics graphics;
		private Font font = DefaultFont;
		private StringFormat format = new StringFormat (StringFormatFlags.MeasureTrailingSpaces);
		private Single x, y, margin;

		public Render(Graphics graphics)
		{
			this.graphics = graphics;
		}

		public void Font(Font font)
		{
			this.font = font;
		}

		public void Write(String text)
		{
			graphics.DrawString (text, font, Brushes.Black, x, y, format);
			x += graphics.MeasureString (text, font, PointF.Empty, format).Width;
		}

		public void NewLine()
		{
			x = margin;
			y += font.GetHeight (graphics);
		}

		/// <summary>
		/// Makes the current x the left margin, so lines after this point line up under the text
		/// written next.
		/// </summary>
		public void SetMargin()
		{
			margin = x;
		}

		public void ResetMargin()
		{
			margin = 0;
		}
	}
}
