using System.Collections;

namespace Aspose.Flash.Actions
{
	/// <summary>
	/// The actions without a body, by their codes. The Action... names stand for the same codes.
	/// </summary>
	public enum ActionType
	{
		Stop = 0x07,
		Pop = 0x17,
		GetVariable = 0x1C,
		SetVariable = 0x1D,
		NewObject = 0x40,
		CallMethod = 0x52,
		ActionStop = Stop,
		ActionPop = Pop,
		ActionGetVariable = GetVariable,
		ActionSetVariable = SetVariable,
		ActionNewObject = NewObject,
		ActionCallMethod = CallMethod
	}

	/// <summary>
	/// One action: its code, and for codes from 0x80 on a body after its length.
	/// </summary>
	public class ActionRecord
	{
		private int code;

		public ActionRecord(ActionType type) : this((int)type)
		{
		}

		internal ActionRecord(int code)
		{
			this.code = code;
		}

		internal virtual void WriteBody(SwfWriter writer)
		{
		}

		internal void Write(SwfWriter writer)
		{
			writer.UI8(code);
			if (code < 0x80)
				return;
			SwfWriter body = new SwfWriter();
			WriteBody(body);
			byte[] bytes = body.ToArray();
			writer.UI16(bytes.Length);
			writer.Bytes(bytes);
		}

		/// <summary>
		/// Writes the actions and the 0 that ends them.
		/// </summary>
		internal static void WriteAll(SwfWriter writer, ArrayList actions)
		{
			foreach (ActionRecord action in actions)
				action.Write(writer);
			writer.UI8(0);
		}
	}

	/// <summary>
	/// Pushes strings, integers and booleans onto the stack, in list order.
	/// </summary>
	public class Push : ActionRecord
	{
		private ArrayList values;

		public Push(ArrayList values) : base(0x96)
		{
			this.values = values;
		}

		internal override void WriteBody(SwfWriter writer)
		{
			foreach (object value in values)
			{
				if (value is string)
				{
					writer.UI8(0);
					writer.String((string)value);
				}
				else if (value is bool)
				{
					writer.UI8(5);
					writer.UI8((bool)value ? 1 : 0);
				}
				else
				{
					writer.UI8(7);
					writer.UI32((int)value);
				}
			}
		}
	}

	/// <summary>
	/// Goes to a frame: the number is the format's 0-based frame index.
	/// </summary>
	public class GotoFrame : ActionRecord
	{
		private int frame;

		public GotoFrame(int frame) : base(0x81)
		{
			this.frame = frame;
		}

		internal override void WriteBody(SwfWriter writer)
		{
			writer.UI16(frame);
		}
	}

	/// <summary>
	/// Actions that run when the frame that holds them is shown.
	/// </summary>
	public class DoAction : Tag
	{
		private ArrayList actions;

		public DoAction(ArrayList actions) : base(12)
		{
			this.actions = actions;
		}

		internal override void WriteBody(SwfWriter writer)
		{
			ActionRecord.WriteAll(writer, actions);
		}
	}
}
