using System;

namespace Aspose.Flash.Basic
{
	/// <summary>
	/// A colour: red, green, blue and alpha, 0 to 255 each.
	/// </summary>
	public class RGB
	{
		private int red, green, blue, alpha;

		public RGB(int red, int green, int blue, int alpha)
		{
			this.red = red;
			this.green = green;
			this.blue = blue;
			this.alpha = alpha;
		}

		/// <summary>
		/// Writes RGB, or RGBA when the record holds alpha.
		/// </summary>
		internal void Write(SwfWriter writer, bool withAlpha)
		{
			writer.UI8(red);
			writer.UI8(green);
			writer.UI8(blue);
			if (withAlpha)
				writer.UI8(alpha);
		}
	}

	/// <summary>
	/// A rectangle in twips, 20 to a pixel.
	/// </summary>
	public class Rect
	{
		private int xMin, yMin, xMax, yMax;

		public Rect(int xMin, int yMin, int xMax, int yMax)
		{
			this.xMin = xMin;
			this.yMin = yMin;
			this.xMax = xMax;
			this.yMax = yMax;
		}

		internal void Write(SwfWriter writer)
		{
			writer.SignedFields(5, xMin, xMax, yMin, yMax);
			writer.Align();
		}
	}

	/// <summary>
	/// A transform: a point maps as x' = x * ScaleX + y * RotateSkew1 + TranslateX and
	/// y' = x * RotateSkew0 + y * ScaleY + TranslateY, the translation in twips.
	/// </summary>
	public class Matrix
	{
		private double scaleX = 1, scaleY = 1, rotateSkew0, rotateSkew1;
		private int translateX, translateY;

		public Matrix()
		{
		}

		public Matrix(int translateX, int translateY)
		{
			this.translateX = translateX;
			this.translateY = translateY;
		}

		/// <summary>
		/// Turns the scale and rotate terms by the angle in degrees, clockwise on the stage; the
		/// translation stays, so the character turns about its own origin.
		/// </summary>
		public void Rotate(double degrees)
		{
			double angle = degrees * Math.PI / 180;
			double cos = Math.Cos(angle), sin = Math.Sin(angle);
			double oldScaleX = scaleX, oldRotateSkew1 = rotateSkew1;
			scaleX = cos * oldScaleX - sin * rotateSkew0;
			rotateSkew0 = sin * oldScaleX + cos * rotateSkew0;
			rotateSkew1 = cos * oldRotateSkew1 - sin * scaleY;
			scaleY = sin * oldRotateSkew1 + cos * scaleY;
		}

		internal void Write(SwfWriter writer)
		{
			int[] scale = { Fixed(scaleX), Fixed(scaleY) };
			int[] rotate = { Fixed(rotateSkew0), Fixed(rotateSkew1) };
			bool hasScale = scale[0] != 0x10000 || scale[1] != 0x10000;
			writer.Bit(hasScale);
			if (hasScale)
				writer.SignedFields(5, scale);
			bool hasRotate = rotate[0] != 0 || rotate[1] != 0;
			writer.Bit(hasRotate);
			if (hasRotate)
				writer.SignedFields(5, rotate);
			writer.SignedFields(5, translateX, translateY);
			writer.Align();
		}

		/// <summary>
		/// 16.16 fixed.
		/// </summary>
		private static int Fixed(double value)
		{
			return (int)Math.Round(value * 0x10000);
		}
	}

	/// <summary>
	/// A colour transform: each channel becomes value * multiplier + addition, clamped to 0..255.
	/// A multiplier of 1 keeps the channel.
	/// </summary>
	public class CXForm
	{
		private int[] terms;

		public CXForm(float redMultiplier, float greenMultiplier, float blueMultiplier, float alphaMultiplier, int redAddition, int greenAddition, int blueAddition, int alphaAddition)
		{
			// Multipliers are written as 8.8 fixed.
			terms = new int[] { (int)Math.Round(redMultiplier * 256), (int)Math.Round(greenMultiplier * 256), (int)Math.Round(blueMultiplier * 256), (int)Math.Round(alphaMultiplier * 256), redAddition, greenAddition, blueAddition, alphaAddition };
		}

		/// <summary>
		/// A transform that leaves alpha as it is.
		/// </summary>
		public CXForm(float redMultiplier, float greenMultiplier, float blueMultiplier, int redAddition, int greenAddition, int blueAddition)
			: this(redMultiplier, greenMultiplier, blueMultiplier, 1, redAddition, greenAddition, blueAddition, 0)
		{
		}

		/// <summary>
		/// Writes CXFORMWITHALPHA with both the multipliers and the additions.
		/// </summary>
		internal void Write(SwfWriter writer)
		{
			writer.Bit(true); // HasAddTerms
			writer.Bit(true); // HasMultTerms
			writer.SignedFields(4, terms);
			writer.Align();
		}
	}
}
