using System.Collections;
using System.IO;
using System.Linq;
using Aspose.Flash;
using Aspose.Flash.Actions;
using Aspose.Flash.Basic;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The format's rules at the edges that the samples' own values do not reach.
	/// </summary>
	public class FormatRuleTests
	{
		static Movie Write(FlashContainer container)
		{
			string file = Path.Combine(Directory.CreateTempSubdirectory().FullName, "rules.swf");
			container.WriteToFile(file);
			return new Movie(file);
		}

		[Fact]
		public void SignedFieldsHoldTheEndsOfTheirRange()
		{
			// SB[10] holds -512 to 511; -513 and 512 need SB[11].
			FlashContainer container = new FlashContainer();
			container.FrameSize = new Rect(-512, -513, 511, 512);
			Assert.Equal(new[] { -512, 511, -513, 512 }, Write(container).FrameSize);
		}

		[Fact]
		public void BodiesFrom63BytesOnTakeTheLongHeader()
		{
			FlashContainer container = new FlashContainer();
			container.FrameSize = new Rect(0, 0, 4000, 4000);
			// A pushed string of n characters makes a DoAction body of n + 6 bytes.
			foreach (int length in new[] { 56, 57 })
			{
				ArrayList values = new ArrayList();
				values.Add(new string('a', length));
				ArrayList actions = new ArrayList();
				actions.Add(new Push(values));
				container.Add(new DoAction(actions));
			}
			Assert.Equal(new[] { 62, 63, 0 }, Write(container).Tags.Select(t => t.Body.Length));
		}
	}
}
