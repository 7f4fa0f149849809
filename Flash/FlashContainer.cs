using System.Collections;
using System.IO;
using System.Text;
using Aspose.Flash.Basic;
using Aspose.Flash.DisplayList;

namespace Aspose.Flash
{
	/// <summary>
	/// A tag of a movie: its code, then a body after a header that holds the body's length.
	/// </summary>
	public abstract class Tag
	{
		private int code;

		internal Tag(int code)
		{
			this.code = code;
		}

		/// <summary>
		/// Writes the body; a tag with an empty body writes nothing.
		/// </summary>
		internal virtual void WriteBody(SwfWriter writer)
		{
		}

		internal void Write(SwfWriter writer)
		{
			SwfWriter body = new SwfWriter();
			WriteBody(body);
			byte[] bytes = body.ToArray();
			// A length of 63 or more goes in a UI32 after the short header.
			if (bytes.Length < 0x3F)
				writer.UI16(code << 6 | bytes.Length);
			else
			{
				writer.UI16(code << 6 | 0x3F);
				writer.UI32(bytes.Length);
			}
			writer.Bytes(bytes);
		}

		/// <summary>
		/// Writes the frame count, the tags and the End tag, as a movie and a sprite both end.
		/// </summary>
		internal static void WriteFrames(SwfWriter writer, ArrayList tags)
		{
			int frames = 0;
			foreach (Tag tag in tags)
				if (tag is ShowFrame)
					frames++;
			writer.UI16(frames);
			foreach (Tag tag in tags)
				tag.Write(writer);
			writer.UI16(0);
		}
	}

	/// <summary>
	/// A movie: the header values and the tags, written in the order they are added.
	/// </summary>
	public class FlashContainer
	{
		private ArrayList tags = new ArrayList();
		private int lastIdentifier;

		/// <summary>
		/// Frames a second.
		/// </summary>
		public float FrameRate { get; set; }

		/// <summary>
		/// The stage, in twips.
		/// </summary>
		public Rect FrameSize { get; set; }

		/// <summary>
		/// A new character id: 1, 2, 3 ...
		/// </summary>
		public int NewIdentifier()
		{
			return ++lastIdentifier;
		}

		public void Add(Tag tag)
		{
			tags.Add(tag);
		}

		/// <summary>
		/// Writes the movie as an uncompressed SWF of version 6.
		/// </summary>
		public void WriteToFile(string fileName)
		{
			SwfWriter body = new SwfWriter();
			FrameSize.Write(body);
			body.UI16((int)(FrameRate * 256));
			Tag.WriteFrames(body, tags);
			byte[] bytes = body.ToArray();

			SwfWriter file = new SwfWriter();
			file.Bytes(Encoding.ASCII.GetBytes("FWS"));
			file.UI8(6);
			file.UI32(8 + bytes.Length);
			file.Bytes(bytes);
			File.WriteAllBytes(fileName, file.ToArray());
		}
	}

	/// <summary>
	/// A movie clip: a timeline of its own, with its own frames.
	/// </summary>
	public class DefineSprite : Tag
	{
		private ArrayList tags = new ArrayList();

		public DefineSprite(int id) : base(39)
		{
			SpriteId = id;
		}

		public int SpriteId { get; private set; }

		public void Add(Tag tag)
		{
			tags.Add(tag);
		}

		internal override void WriteBody(SwfWriter writer)
		{
			writer.UI16(SpriteId);
			WriteFrames(writer, tags);
		}
	}
}
