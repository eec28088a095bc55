/*
 * Stamps an evaluation notice onto images while no licence has been validated, and keeps the
 * validation result in static state. Validate sets the flag that AddWaterMark checks, so images
 * handled before a successful call, or after a failed one, get two text lines.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Bradadex.Licensing;

namespace Bradadex.PiXpert
{
	class License
	{
		private static bool _validated = false;
		public static bool Validated
		{
			get { return License._validated; }
		}

		private static Byte[] _licenseKey;

		public static void AddWaterMark(Image image)
		{
			if (!_validated)
			{
				Graphics g = Graphics.FromImage(image);
				float emSize = 200f;
				Font font = null;
				string s = "PiXpert - Evaluation Copy";
				string s2 = "http://www.bradadex.example";
				SizeF size = new SizeF();
				// Shrinks the font one point at a time from 199 until the line fits the image
				// width. It stops at 1 point even if the text still overflows, and disposes each
				// font it discards.
				do
				{
					emSize--;
					if (font != null) font.Dispose();
					font = new Font("Tahoma", emSize, FontStyle.Bold);
					size = g.MeasureString(s2, font);
				} while (size.Width > image.Width && emSize > 1);

				float textX = (float)(image.Width - size.Width) / 2;
				// The lower line sits flush against the bottom edge, centred horizontally; textX
				// goes negative if the text still overflows at 1 point.
				RectangleF rect = new RectangleF(textX, ((float)image.Height - size.Height), size.Width, size.Height);
				Brush b = new LinearGradientBrush(rect, Color.Red, Color.LightYellow, LinearGradientMode.Vertical);

				g.DrawString(s2, font, b, rect);
				b.Dispose();

				emSize = 200f;
				do
				{
					emSize--;
					if (font != null) font.Dispose();
					font = new Font("Tahoma", emSize, FontStyle.Bold);
					size = g.MeasureString(s, font);
				} while (size.Width > image.Width && emSize > 1);

				textX = (float)(image.Width - size.Width) / 2;
				// The upper line is placed against the top edge, sized and centred the same way.
				rect = new RectangleF(textX, 0f, size.Width, size.Height);
				b = new LinearGradientBrush(rect, Color.Red, Color.DarkGray, LinearGradientMode.Vertical);

				g.DrawString(s, font, b, rect);
				b.Dispose();

				g.Dispose();
			}
		}

		public static bool Validate()
		{
			// A result other than Success clears any earlier validation, so calling this again can
			// revoke the licence.
			LicenseAdminResult res = LicenseAdmin.ValidateLicenseKey(typeof(Program).GUID, out _licenseKey);

			if (res == LicenseAdminResult.Success)
				_validated = true;
			else
				_validated = false;

			return _validated;
		}
	}
}
