/*
 * A tag of code 9 whose body is the colour as red, green and blue bytes, with no alpha.
 */
using Aspose.Flash.Basic;

namespace Aspose.Flash.Control
{
	/// <summary>
	/// The stage's colour.
	/// </summary>
	public class SetBackgroundColor : Tag
	{
		private RGB color;

		public SetBackgroundColor(RGB color) : base(9)
		{
			this.color = color;
		}

		internal override void WriteBody(SwfWriter writer)
		{
			color.Write(writer, false);
		}
	}
}
