using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Tests
{
	/// <summary>
	/// Reads a written movie back by the format's own rules: whole-byte integers little-endian,
	/// bit fields most significant bit first.
	/// </summary>
	class SwfReader
	{
		private byte[] data;
		private int bit;

		public SwfReader(byte[] data)
		{
			this.data = data;
		}

		public int Position
		{
			get { return bit / 8; }
		}

		public int UB(int n)
		{
			int value = 0;
			for (int i = 0; i < n; i++, bit++)
				value = value << 1 | data[bit / 8] >> (7 - bit % 8) & 1;
			return value;
		}

		public int SB(int n)
		{
			int value = UB(n);
			return n > 0 && value >> (n - 1) == 1 ? value - (1 << n) : value;
		}

		public bool Bit()
		{
			return UB(1) == 1;
		}

		/// <summary>
		/// Skips the padding to a byte boundary, where each whole-byte value and record starts.
		/// </summary>
		public void Align()
		{
			bit = (bit + 7) / 8 * 8;
		}

		public int UI8()
		{
			Align();
			return UB(8);
		}

		public int UI16()
		{
			return UI8() | UI8() << 8;
		}

		public int UI32()
		{
			return UI16() | UI16() << 16;
		}

		public byte[] Bytes(int count)
		{
			byte[] bytes = data.Skip(Position).Take(count).ToArray();
			bit += count * 8;
			return bytes;
		}

		public string String()
		{
			int end = System.Array.IndexOf(data, (byte)0, Position);
			string value = Encoding.UTF8.GetString(Bytes(end - Position));
			UI8();
			return value;
		}

		/// <summary>
		/// RECT: x min, x max, y min, y max.
		/// </summary>
		public int[] Rect()
		{
			Align();
			int n = UB(5);
			return new int[] { SB(n), SB(n), SB(n), SB(n) };
		}

		/// <summary>
		/// MATRIX: scale x, scale y, rotate skew 0 and 1 as 16.16 fixed, then translate x and y.
		/// </summary>
		public int[] Matrix()
		{
			Align();
			int[] m = { 0x10000, 0x10000, 0, 0, 0, 0 };
			for (int i = 0; i < 4; i += 2)
				if (Bit())
				{
					int n = UB(5);
					m[i] = SB(n);
					m[i + 1] = SB(n);
				}
			int bits = UB(5);
			m[4] = SB(bits);
			m[5] = SB(bits);
			return m;
		}

		/// <summary>
		/// CXFORMWITHALPHA: multipliers r, g, b, a as 8.8 fixed, then additions r, g, b, a.
		/// </summary>
		public int[] CXForm()
		{
			Align();
			int[] c = { 256, 256, 256, 256, 0, 0, 0, 0 };
			bool add = Bit(), mult = Bit();
			int n = UB(4);
			for (int i = mult ? 0 : 4; i < (add ? 8 : 4); i++)
				c[i] = SB(n);
			return c;
		}

		/// <summary>
		/// The tags up to and with End.
		/// </summary>
		public List<Tag> Tags()
		{
			List<Tag> tags = new List<Tag>();
			int code;
			do
			{
				int header = UI16();
				int length = header & 0x3F;
				if (length == 0x3F)
					length = UI32();
				code = header >> 6;
				tags.Add(new Tag(code, Bytes(length)));
			}
			while (code != 0);
			return tags;
		}

		/// <summary>
		/// Action records up to the 0 that ends them, each as "0x07", "GotoFrame 2" or
		/// "Push s,0,Sound".
		/// </summary>
		public List<string> Actions()
		{
			List<string> actions = new List<string>();
			for (int code = UI8(); code != 0; code = UI8())
			{
				SwfReader body = new SwfReader(code < 0x80 ? new byte[0] : Bytes(UI16()));
				if (code == 0x81)
					actions.Add("GotoFrame " + body.UI16());
				else if (code == 0x96)
				{
					List<object> values = new List<object>();
					while (body.Position < body.data.Length)
					{
						int type = body.UI8();
						values.Add(type == 0 ? body.String() : type == 5 ? body.UI8() == 1 : (object)body.UI32());
					}
					actions.Add("Push " + string.Join(",", values));
				}
				else
					actions.Add("0x" + code.ToString("X2"));
			}
			return actions;
		}
	}

	/// <summary>
	/// A tag read back: its code and body.
	/// </summary>
	record Tag(int Code, byte[] Body)
	{
		public SwfReader Reader()
		{
			return new SwfReader(Body);
		}
	}

	/// <summary>
	/// A movie read back: the header and the top-level tags.
	/// </summary>
	class Movie
	{
		public string Signature;
		public int Version, Length, FileLength, FrameRate, FrameCount;
		public int[] FrameSize;
		public List<Tag> Tags;

		public Movie(string path)
		{
			byte[] data = File.ReadAllBytes(path);
			SwfReader reader = new SwfReader(data);
			Signature = Encoding.ASCII.GetString(reader.Bytes(3));
			Version = reader.UI8();
			Length = reader.UI32();
			FileLength = data.Length;
			FrameSize = reader.Rect();
			FrameRate = reader.UI16();
			FrameCount = reader.UI16();
			Tags = reader.Tags();
		}

		public int[] Codes()
		{
			return Tags.Select(t => t.Code).ToArray();
		}

		public List<Placement> Placements()
		{
			return Tags.Where(t => t.Code == 26).Select(t => new Placement(t)).ToList();
		}
	}

	/// <summary>
	/// A PlaceObject2 read back; what it does not hold is null.
	/// </summary>
	class Placement
	{
		public bool Move;
		public int Depth;
		public int? CharacterId, Ratio;
		public int[] Matrix, CXForm;

		public Placement(Tag tag)
		{
			SwfReader r = tag.Reader();
			r.UB(3);
			bool hasRatio = r.Bit(), hasCXForm = r.Bit(), hasMatrix = r.Bit(), hasCharacter = r.Bit();
			Move = r.Bit();
			Depth = r.UI16();
			if (hasCharacter)
				CharacterId = r.UI16();
			if (hasMatrix)
				Matrix = r.Matrix();
			if (hasCXForm)
				CXForm = r.CXForm();
			if (hasRatio)
				Ratio = r.UI16();
		}
	}
}

namespace Tests
{
	/// <summary>
	/// The character tags that the samples define, read back as text that a test can compare.
	/// </summary>
	static class Characters
	{
		static string Hex(byte[] bytes)
		{
			return System.Convert.ToHexString(bytes);
		}

		/// <summary>
		/// DefineShape: "id bounds fills lines, fill style 1 and line style, the points the pen
		/// visits".
		/// </summary>
		public static string Shape(Tag tag)
		{
			SwfReader r = tag.Reader();
			string text = r.UI16() + " " + string.Join(",", r.Rect());
			for (int i = 0, count = r.UI8(); i < count; i++)
				text += " fill " + r.UI8() + ":" + Hex(r.Bytes(3));
			for (int i = 0, count = r.UI8(); i < count; i++)
				text += " line " + r.UI16() + ":" + Hex(r.Bytes(3));
			int fillBits = r.UB(4), lineBits = r.UB(4), x = 0, y = 0;
			while (true)
			{
				if (r.Bit())
				{
					// Only straight edges: general, vertical or horizontal.
					text += r.Bit() ? "" : " curve";
					int n = r.UB(4) + 2;
					if (r.Bit())
					{
						x += r.SB(n);
						y += r.SB(n);
					}
					else if (r.Bit())
						y += r.SB(n);
					else
						x += r.SB(n);
				}
				else
				{
					int flags = r.UB(5);
					if (flags == 0)
						return text;
					if ((flags & 1) != 0)
					{
						int n = r.UB(5);
						x = r.SB(n);
						y = r.SB(n);
					}
					text += " styles " + ((flags & 2) != 0 ? r.UB(fillBits) : 0) + "," + ((flags & 4) != 0 ? r.UB(fillBits) : 0) + "," + ((flags & 8) != 0 ? r.UB(lineBits) : 0) + ":";
				}
				text += " " + x + "," + y;
			}
		}

		/// <summary>
		/// DefineButton2: its records, then each condition record with its actions. Checks the
		/// action offset and the condition records' sizes on the way.
		/// </summary>
		public static List<string> Button(Tag tag)
		{
			SwfReader r = tag.Reader();
			List<string> parts = new List<string> { r.UI16() + " menu " + r.UI8() };
			int offset = r.UI16();
			for (int states = r.UI8(); states != 0; states = r.UI8())
				parts.Add(states + " " + r.UI16() + " " + r.UI16() + " " + string.Join(",", r.Matrix()) + " " + string.Join(",", r.CXForm()));
			Xunit.Assert.Equal(3 + offset, r.Position);
			int size;
			do
			{
				int start = r.Position;
				size = r.UI16();
				parts.Add("on " + r.UI16() + " " + string.Join(";", r.Actions()));
				Xunit.Assert.True(size == 0 || start + size == r.Position);
			}
			while (size != 0);
			return parts;
		}

		/// <summary>
		/// DefineFont2 with no glyphs: "id flags language name glyph count".
		/// </summary>
		public static string Font(Tag tag)
		{
			SwfReader r = tag.Reader();
			return r.UI16() + " " + r.UI8().ToString("X2") + " " + r.UI8() + " " + Encoding.UTF8.GetString(r.Bytes(r.UI8())) + " " + r.UI16();
		}

		/// <summary>
		/// DefineEditText: "id bounds flags, font and height, colour, layout, variable: text".
		/// </summary>
		public static string EditText(Tag tag)
		{
			SwfReader r = tag.Reader();
			string text = r.UI16() + " " + string.Join(",", r.Rect());
			r.Align();
			int flags = r.UB(16);
			text += " " + flags.ToString("X4");
			if ((flags & 0x100) != 0)
				text += " font " + r.UI16() + " " + r.UI16();
			if ((flags & 0x400) != 0)
				text += " colour " + Hex(r.Bytes(4));
			if ((flags & 0x20) != 0)
				text += " layout " + r.UI8() + "," + r.UI16() + "," + r.UI16() + "," + r.UI16() + "," + (short)r.UI16();
			text += " var '" + r.String() + "'";
			return (flags & 0x8000) != 0 ? text + ": " + r.String() : text;
		}
	}
}
