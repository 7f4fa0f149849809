using System.Collections;
using System.Text;
using Aspose.Flash.Basic;

namespace Aspose.Flash.Text
{
	/// <summary>
	/// A font by name, written without glyphs: a device font, which the player draws from its own
	/// fonts. The glyph shape table gives only the glyph count, and no layout is written, so
	/// FontLeading has no place in the tag.
	/// </summary>
	public class DefineFont2 : Tag
	{
		private string name;

		public DefineFont2(int id, string name) : base(48)
		{
			FontID = id;
			this.name = name;
		}

		public int FontID { get; private set; }

		public bool FontFlagsSmallText { get; set; }

		public bool FontFlagsItalic { get; set; }

		public bool FontFlagsBold { get; set; }

		public int LanguageCode { get; set; }

		public int FontLeading { get; set; }

		public ArrayList CodeTable { get; set; }

		public ArrayList GlyphShapeTable { get; set; }

		internal override void WriteBody(SwfWriter writer)
		{
			writer.UI16(FontID);
			writer.Bit(false); // HasLayout
			writer.Bit(false); // ShiftJIS
			writer.Bit(FontFlagsSmallText);
			writer.Bit(false); // ANSI
			writer.Bit(false); // WideOffsets
			writer.Bit(true); // WideCodes, as from version 6 on
			writer.Bit(FontFlagsItalic);
			writer.Bit(FontFlagsBold);
			writer.UI8(LanguageCode);
			byte[] nameBytes = Encoding.UTF8.GetBytes(name);
			writer.UI8(nameBytes.Length);
			writer.Bytes(nameBytes);
			writer.UI16(GlyphShapeTable.Count);
		}
	}

	/// <summary>
	/// A text field: its bounds, its font, colour and layout, and its first text, plain or HTML.
	/// </summary>
	public class DefineEditText : Tag
	{
		private Rect bounds;

		public DefineEditText(int id, Rect bounds) : base(37)
		{
			CharacterID = id;
			this.bounds = bounds;
		}

		public int CharacterID { get; private set; }

		public int FontId { get; set; }

		/// <summary>
		/// In twips.
		/// </summary>
		public int FontHeight { get; set; }

		public RGB TextColor { get; set; }

		/// <summary>
		/// Twips between lines.
		/// </summary>
		public int Leading { get; set; }

		public string InitialText { get; set; }

		public bool WordWrap { get; set; }

		public bool Multiline { get; set; }

		public bool Password { get; set; }

		public bool ReadOnly { get; set; }

		public bool AutoSize { get; set; }

		public bool NoSelect { get; set; }

		public bool Bordered { get; set; }

		public bool HTML { get; set; }

		/// <summary>
		/// Draws with the font's own glyphs; without, the player's font of that name.
		/// </summary>
		public bool UseOutlines { get; set; }

		internal override void WriteBody(SwfWriter writer)
		{
			writer.UI16(CharacterID);
			bounds.Write(writer);
			writer.Bit(InitialText != null);
			writer.Bit(WordWrap);
			writer.Bit(Multiline);
			writer.Bit(Password);
			writer.Bit(ReadOnly);
			writer.Bit(TextColor != null);
			writer.Bit(false); // HasMaxLength
			writer.Bit(FontId != 0);
			writer.Bit(false); // HasFontClass
			writer.Bit(AutoSize);
			writer.Bit(true); // HasLayout, which holds the leading
			writer.Bit(NoSelect);
			writer.Bit(Bordered);
			writer.Bit(false); // WasStatic
			writer.Bit(HTML);
			writer.Bit(UseOutlines);
			if (FontId != 0)
			{
				writer.UI16(FontId);
				writer.UI16(FontHeight);
			}
			if (TextColor != null)
				TextColor.Write(writer, true);
			// Left aligned, no margins and no indent.
			writer.UI8(0);
			writer.UI16(0);
			writer.UI16(0);
			writer.UI16(0);
			writer.UI16(Leading);
			// No variable name.
			writer.String("");
			if (InitialText != null)
				writer.String(InitialText);
		}
	}
}
