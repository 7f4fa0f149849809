using System;
using System.Collections;
using Aspose.Flash.Basic;

namespace Aspose.Flash.Shapes
{
	/// <summary>
	/// A fill of one colour.
	/// </summary>
	public class SolidFill
	{
		private RGB color;

		public SolidFill(RGB color)
		{
			this.color = color;
		}

		internal void Write(SwfWriter writer)
		{
			writer.UI8(0);
			color.Write(writer, false);
		}
	}

	/// <summary>
	/// A line of one colour; the width is in twips.
	/// </summary>
	public class SolidLine
	{
		private int width;
		private RGB color;

		public SolidLine(int width, RGB color)
		{
			this.width = width;
			this.color = color;
		}

		internal void Write(SwfWriter writer)
		{
			writer.UI16(width);
			color.Write(writer, false);
		}
	}

	/// <summary>
	/// One record of a shape's outline.
	/// </summary>
	public abstract class ShapeRecord
	{
		internal abstract void Write(SwfWriter writer, int fillBits, int lineBits);
	}

	/// <summary>
	/// Moves the pen to a point, measured from the shape's origin, and picks the styles of the
	/// edges that follow. Style indices are 1-based; 0 leaves the style as it is.
	/// </summary>
	public class StyleChangeRecord : ShapeRecord
	{
		private int x, y;

		public StyleChangeRecord(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		/// <summary>
		/// The fill style on the edges' right side (FillStyle1).
		/// </summary>
		public int AltFillStyle { get; set; }

		public int LineStyle { get; set; }

		internal override void Write(SwfWriter writer, int fillBits, int lineBits)
		{
			// Not an edge, and no new styles.
			writer.Bits(2, 0);
			writer.Bit(LineStyle != 0);
			writer.Bit(AltFillStyle != 0);
			writer.Bit(false); // FillStyle0
			writer.Bit(true); // MoveTo
			writer.SignedFields(5, x, y);
			if (AltFillStyle != 0)
				writer.Bits(fillBits, AltFillStyle);
			if (LineStyle != 0)
				writer.Bits(lineBits, LineStyle);
		}
	}

	/// <summary>
	/// A straight edge from the pen, by dx and dy twips.
	/// </summary>
	public class StraightEdgeRecord : ShapeRecord
	{
		private int dx, dy;

		public StraightEdgeRecord(int dx, int dy)
		{
			this.dx = dx;
			this.dy = dy;
		}

		internal override void Write(SwfWriter writer, int fillBits, int lineBits)
		{
			int n = Math.Max(2, SwfWriter.SignedBits(dx, dy));
			// An edge, and straight.
			writer.Bits(2, 3);
			writer.Bits(4, n - 2);
			bool general = dx != 0 && dy != 0;
			writer.Bit(general);
			if (general)
			{
				writer.Bits(n, dx);
				writer.Bits(n, dy);
			}
			else
			{
				// A vertical or a horizontal line holds one delta.
				writer.Bit(dx == 0);
				writer.Bits(n, dx == 0 ? dy : dx);
			}
		}
	}

	/// <summary>
	/// The records of an outline, in drawing order.
	/// </summary>
	public class Shape
	{
		private ArrayList records = new ArrayList();

		public void Add(ShapeRecord record)
		{
			records.Add(record);
		}

		internal void Write(SwfWriter writer, int fillBits, int lineBits)
		{
			foreach (ShapeRecord record in records)
				record.Write(writer, fillBits, lineBits);
			// The end record.
			writer.Bits(6, 0);
			writer.Align();
		}
	}

	/// <summary>
	/// A shape character: its bounds, its fill and line styles, and its outline.
	/// </summary>
	public class DefineShape : Tag
	{
		private Rect bounds;
		private ArrayList fillStyles, lineStyles;
		private Shape shape;

		public DefineShape(int id, Rect bounds, ArrayList fillStyles, ArrayList lineStyles, Shape shape) : base(2)
		{
			ShapeId = id;
			this.bounds = bounds;
			this.fillStyles = fillStyles;
			this.lineStyles = lineStyles;
			this.shape = shape;
		}

		public int ShapeId { get; private set; }

		internal override void WriteBody(SwfWriter writer)
		{
			writer.UI16(ShapeId);
			bounds.Write(writer);
			writer.UI8(fillStyles.Count);
			foreach (SolidFill fill in fillStyles)
				fill.Write(writer);
			writer.UI8(lineStyles.Count);
			foreach (SolidLine line in lineStyles)
				line.Write(writer);
			int fillBits = SwfWriter.UnsignedBits(fillStyles.Count);
			int lineBits = SwfWriter.UnsignedBits(lineStyles.Count);
			writer.Bits(4, fillBits);
			writer.Bits(4, lineBits);
			shape.Write(writer, fillBits, lineBits);
		}
	}
}
