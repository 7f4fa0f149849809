using System.Collections;
using Aspose.Flash.Actions;
using Aspose.Flash.Basic;

namespace Aspose.Flash.Button
{
	/// <summary>
	/// The states in which a button record shows; Active is the area that takes the mouse.
	/// </summary>
	public class ButtonState
	{
		public const int Up = 1;
		public const int Over = 2;
		public const int Down = 4;
		public const int Active = 8;
	}

	/// <summary>
	/// A character that a button shows in the given states, at a depth of its own.
	/// </summary>
	public class ButtonRecord
	{
		private int states, characterId, depth;
		private Matrix matrix;
		private CXForm colorTransform;

		public ButtonRecord(int states, int characterId, int depth, Matrix matrix, CXForm colorTransform)
		{
			this.states = states;
			this.characterId = characterId;
			this.depth = depth;
			this.matrix = matrix;
			this.colorTransform = colorTransform;
		}

		internal void Write(SwfWriter writer)
		{
			writer.UI8(states);
			writer.UI16(characterId);
			writer.UI16(depth);
			matrix.Write(writer);
			colorTransform.Write(writer);
		}
	}

	/// <summary>
	/// Actions that run on the mouse transitions whose condition bits are set: 4 on a press
	/// over the button, 8 on a release over it.
	/// </summary>
	public class ButtonAction
	{
		private int conditions;
		private ArrayList actions;

		public ButtonAction(int conditions, ArrayList actions)
		{
			this.conditions = conditions;
			this.actions = actions;
		}

		/// <summary>
		/// Writes the record with its size, which the last one gives as 0.
		/// </summary>
		internal void Write(SwfWriter writer, bool last)
		{
			SwfWriter body = new SwfWriter();
			body.UI16(conditions);
			ActionRecord.WriteAll(body, actions);
			byte[] bytes = body.ToArray();
			writer.UI16(last ? 0 : 2 + bytes.Length);
			writer.Bytes(bytes);
		}
	}

	/// <summary>
	/// A button: the characters it shows, and the actions its mouse transitions run.
	/// </summary>
	public class DefineButton2 : Tag
	{
		private int trackAsMenu;
		private ArrayList records, actions;

		public DefineButton2(int id, int trackAsMenu, ArrayList records, ArrayList actions) : base(34)
		{
			ButtonId = id;
			this.trackAsMenu = trackAsMenu;
			this.records = records;
			this.actions = actions;
		}

		public int ButtonId { get; private set; }

		internal override void WriteBody(SwfWriter writer)
		{
			writer.UI16(ButtonId);
			writer.UI8(trackAsMenu);
			SwfWriter recordBytes = new SwfWriter();
			foreach (ButtonRecord record in records)
				record.Write(recordBytes);
			recordBytes.UI8(0);
			byte[] bytes = recordBytes.ToArray();
			// The offset counts from its own field to the first condition record.
			writer.UI16(actions.Count == 0 ? 0 : 2 + bytes.Length);
			writer.Bytes(bytes);
			for (int i = 0; i < actions.Count; i++)
				((ButtonAction)actions[i]).Write(writer, i == actions.Count - 1);
		}
	}
}
