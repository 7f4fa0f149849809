using System;
using Aspose.Flash.Basic;

namespace Aspose.Flash.DisplayList
{
	/// <summary>
	/// How a PlaceObject2 treats its depth: IsNew, PlaceAfter, Place and Text put a new character
	/// there; Modify and ReadyOnly change what already stands there.
	/// </summary>
	public enum PlaceType
	{
		Place,
		IsNew,
		PlaceAfter,
		Text,
		Modify,
		ReadyOnly
	}

	/// <summary>
	/// Places a character at a depth, or changes the one there; only the values that are set are
	/// written.
	/// </summary>
	public class PlaceObject2 : Tag
	{
		private int characterId, depth;

		/// <summary>
		/// Character id 0 places none: with Modify or ReadyOnly, the one at the depth stays.
		/// </summary>
		public PlaceObject2(int characterId, int depth) : base(26)
		{
			this.characterId = characterId;
			this.depth = depth;
		}

		public PlaceType CharacterType { get; set; }

		public Matrix TransformMatrix { get; set; }

		public CXForm ColorTransform { get; set; }

		/// <summary>
		/// 0 to 1, written as 0 to 65535.
		/// </summary>
		public float? Ratio { get; set; }

		internal override void WriteBody(SwfWriter writer)
		{
			// No clip actions, clip depth or name.
			writer.Bits(3, 0);
			writer.Bit(Ratio != null);
			writer.Bit(ColorTransform != null);
			writer.Bit(TransformMatrix != null);
			writer.Bit(characterId != 0);
			writer.Bit(CharacterType == PlaceType.Modify || CharacterType == PlaceType.ReadyOnly);
			writer.UI16(depth);
			if (characterId != 0)
				writer.UI16(characterId);
			if (TransformMatrix != null)
				TransformMatrix.Write(writer);
			if (ColorTransform != null)
				ColorTransform.Write(writer);
			if (Ratio != null)
				writer.UI16((int)Math.Round(Ratio.Value * 65535));
		}
	}

	/// <summary>
	/// Ends a frame: the player shows what the frame's tags have built.
	/// </summary>
	public class ShowFrame : Tag
	{
		public ShowFrame() : base(1)
		{
		}
	}

	/// <summary>
	/// Takes the character at a depth off the stage.
	/// </summary>
	public class RemoveObject2 : Tag
	{
		private int depth;

		public RemoveObject2(int depth) : base(28)
		{
			this.depth = depth;
		}

		internal override void WriteBody(SwfWriter writer)
		{
			writer.UI16(depth);
		}
	}
}
