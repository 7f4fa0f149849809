/*
 * Runs each sample program's Main in a fresh temporary directory, then reads back the movie it
 * wrote there and checks it tag by tag. Run holds the checks that every sample shares: the header,
 * the stated length against the file's real size, and a 4000-twip square stage. Each test then
 * checks the tag codes in order, the bodies of the defining tags, and the placements that build
 * each frame.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Each program's Main, run as the program runs, in a working directory of its own; then its
	/// movie read back.
	/// </summary>
	public class JobTests
	{
		static Movie Run(string program, string type, string file)
		{
			string directory = Directory.CreateTempSubdirectory().FullName;
			string working = Directory.GetCurrentDirectory();
			// The program's movie is then looked up under its file name in this directory.
			Directory.SetCurrentDirectory(directory);
			try
			{
				// Main is found whether it is public or not, and it gets one empty string array as
				// its arguments.
				MethodInfo main = Assembly.Load(program).GetType(type).GetMethod("Main", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				main.Invoke(null, new object[] { new string[0] });
			}
			finally
			{
				// This is restored in finally so that a Main that throws does not leave the
				// process in the temporary directory.
				Directory.SetCurrentDirectory(working);
			}
			Movie movie = new Movie(Path.Combine(directory, file));
			Assert.Equal("FWS", movie.Signature);
			Assert.Equal(6, movie.Version);
			// The header's length is 8 plus the body: 3 bytes of signature, 1 of version and 4 of
			// length.
			Assert.Equal(movie.FileLength, movie.Length);
			// Rect writes xMin, xMax, yMin, yMax, so this stage runs from 0 to 4000 twips each
			// way.
			Assert.Equal(new[] { 0, 4000, 0, 4000 }, movie.FrameSize);
			return movie;
		}

		[Fact]
		public void Sample2WritesASquareTravellingRoundTheFrame()
		{
			Movie movie = Run("001_AsposeFlashDemos", "Aspose.Flash.Demos.Sample2", "sample2.swf");
			// The frame rate is 8.8 fixed, so 12 frames a second is 12 × 256 = 3072.
			Assert.Equal(12 << 8, movie.FrameRate);
			Assert.Equal(101, movie.FrameCount);
			int[] placeAndShow = { 26, 1 };
			// The frame count of 101 is the number of ShowFrame tags, one in each place-and-show
			// pair.
			Assert.Equal(new[] { 9, 2, 39 }.Concat(Enumerable.Repeat(placeAndShow, 101).SelectMany(c => c)).Append(0), movie.Codes());
			Assert.Equal(new byte[] { 0, 255, 255 }, movie.Tags[0].Body);
			Assert.Equal("1 -500,500,-500,500 fill 0:FF0000 styles 0,1,0: 500,-500 500,500 -500,500 -500,-500 500,-500", Characters.Shape(movie.Tags[1]));

			// The sprite holds the square, unmoved, in its one frame.
			SwfReader sprite = movie.Tags[2].Reader();
			Assert.Equal(new[] { 2, 1 }, new[] { sprite.UI16(), sprite.UI16() });
			var inner = sprite.Tags();
			Assert.Equal(new[] { 26, 1, 0 }, inner.Select(t => t.Code));
			Placement square = new Placement(inner[0]);
			Assert.Equal(new[] { 1, 1 }, new[] { square.CharacterId.Value, square.Depth });
			Assert.Equal(new[] { 0x10000, 0x10000, 0, 0, 0, 0 }, square.Matrix);

			var placements = movie.Placements();
			Assert.Equal(2, placements[0].CharacterId);
			Assert.False(placements[0].Move);
			Assert.Null(placements[0].CXForm);
			for (int i = 1; i <= 100; i++)
			{
				// Each frame changes what stands at depth 1, 120 twips on along a side.
				Assert.True(placements[i].Move);
				// Character id 0 writes no id, so the sprite placed in the first frame stays at
				// depth 1.
				Assert.Null(placements[i].CharacterId);
				Assert.Equal(1, placements[i].Depth);
				Assert.Equal(120, Math.Abs(placements[i].Matrix[4] - placements[i - 1].Matrix[4]) + Math.Abs(placements[i].Matrix[5] - placements[i - 1].Matrix[5]));
			}
			Assert.Equal(new[] { 500, 500 }, placements[0].Matrix.Skip(4));
			Assert.Equal(new[] { 3500, 500 }, placements[25].Matrix.Skip(4));
			// 25 steps of 120 twips cover one 3000-twip side, from 500 to 3500, so 100 steps go
			// round all four sides.
			Assert.Equal(new[] { 500, 500 }, placements[100].Matrix.Skip(4));
			// Multipliers of 128 are 0.5 in 8.8 fixed, and 256 is 1.
			Assert.Equal(new[] { 128, 128, 128, 256, 255, 0, 255, 0 }, placements[25].CXForm);
			Assert.Equal(new[] { 128, 128, 128, 256, 255, 255, 0, 0 }, placements[75].CXForm);
		}

		[Fact]
		public void Sample1WritesASquareTurningInPlace()
		{
			Movie movie = Run("002_AsposeFlashDemos", "Aspose.Flash.Demos.Sample1", "sample1.swf");
			Assert.Equal(12 << 8, movie.FrameRate);
			Assert.Equal(148, movie.FrameCount);
			Assert.Equal(new byte[] { 255, 255, 255 }, movie.Tags[0].Body);
			Assert.Equal("1 -1000,1000,-1000,1000 fill 0:FF0000 styles 0,1,0: -1000,-1000 1000,-1000 1000,1000 -1000,1000 -1000,-1000", Characters.Shape(movie.Tags[1]));

			var placements = movie.Placements();
			Assert.Equal(148, placements.Count);
			// 2000, 2000 is the stage centre.
			Assert.Equal(new[] { 0x10000, 0x10000, 0, 0, 2000, 2000 }, placements[0].Matrix);
			Assert.Equal(2, placements[0].CharacterId);
			Assert.False(placements[0].Move);

			// The second frame turns 14.4 degrees clockwise about the stage centre.
			Placement turned = placements[1];
			Assert.True(turned.Move);
			Assert.Null(turned.CharacterId);
			int cos = (int)Math.Round(Math.Cos(14.4 * Math.PI / 180) * 0x10000), sin = (int)Math.Round(Math.Sin(14.4 * Math.PI / 180) * 0x10000);
			// Rotate from the identity makes ScaleX and ScaleY cos, RotateSkew0 sin and
			// RotateSkew1 -sin, each in 16.16 fixed.
			Assert.Equal(new[] { cos, cos, sin, -sin, 2000, 2000 }, turned.Matrix);
			Assert.Equal(new[] { 128, 128, 128, 256, 244, 0, 10, 0 }, turned.CXForm);

			// Each loop ends one whole turn on, unturned.
			Assert.Equal(new[] { 0x10000, 0x10000, 0, 0, 2000, 2000 }, placements[49].Matrix);
			Assert.Equal(new[] { 128, 128, 128, 256, 255, 0, 0, 0 }, placements[147].CXForm);
		}

		[Theory]
		[InlineData("003_VBSample3AsposeFlashDemos", "VBSample3.Aspose.Flash.Demos.Sample3", false)]
		[InlineData("004_AsposeFlashDemos", "Aspose.Flash.Demos.Sample3", true)]
		public void Sample3WritesAStartAndABackButton(string program, string type, bool html)
		{
			Movie movie = Run(program, type, "sample3.swf");
			Assert.Equal(24 << 8, movie.FrameRate);
			Assert.Equal(3, movie.FrameCount);
			// The three ShowFrame codes, 1, make the three frames.
			Assert.Equal(new[] { 9, 12, 1, 12, 48, 37, 2, 34, 26, 1, 28, 12, 37, 26, 34, 26, 1, 0 }, movie.Codes());

			// NewObject pops the name Sound and 0 arguments, and SetVariable stores the new object
			// in s.
			Assert.Equal(new[] { "Push s,0,Sound", "0x40", "0x1D" }, movie.Tags[1].Reader().Actions());
			// GetVariable replaces s with its value. CallMethod calls stop on it with 0 arguments,
			// Pop drops the result, and Stop halts the timeline.
			Assert.Equal(new[] { "Push 0,s", "0x1C", "Push stop", "0x52", "0x17", "0x07" }, movie.Tags[3].Reader().Actions());
			// CallMethod takes the arguments nearest the top first, so loadSound gets sound.mp3
			// and then True.
			Assert.Equal(new[] { "Push True,sound.mp3,2,s", "0x1C", "Push loadSound", "0x52", "0x17", "0x07" }, movie.Tags[11].Reader().Actions());

			// A device font, and black text fields in it, 20 px high with 2 px leading.
			Assert.Equal("2 04 1 Verdana 0", Characters.Font(movie.Tags[4]));
			// In DefineEditText's bit order, 0xAD sets HasText, Multiline, ReadOnly, HasTextColor
			// and HasFont. 0x20 sets HasLayout, and 0x22 adds HTML.
			string flags = html ? "AD22" : "AD20", style = " font 2 400 colour 000000FF layout 0,0,0,0,40 var '': ";
			string start = html ? "<P ALIGN=\"LEFT\"><FONT FACE=\"Verdana\" SIZE=\"20\" COLOR=\"#000000\">Start</FONT></P>" : "Start";
			Assert.Equal("3 -40,1179,-40,596 " + flags + style + start, Characters.EditText(movie.Tags[5]));
			Assert.Equal("5 -40,2840,-40,596 " + flags + style + start.Replace("Start", "Hello World!"), Characters.EditText(movie.Tags[12]));
			// The bounds reach 10 twips past the 1600 by 450 outline on each side, which is half
			// of the 20-twip line.
			Assert.Equal("1 -10,1610,-10,460 fill 0:CCCCCC line 20:000000 styles 0,1,1: 1600,450 0,450 0,0 1600,0 1600,450", Characters.Shape(movie.Tags[6]));

			// Both buttons show the grey shape and the label in every state, the label above.
			string shape = "15 1 1 65536,65536,0,0,0,0 256,256,256,256,0,0,0,0", label = "15 3 2 65536,65536,0,0,280,-42 256,256,256,256,0,0,0,0";
			// The states value 15 is Up, Over, Down and Active together. Condition 4 fires on a
			// press, and GotoFrame 2 is 0-based, so it goes to the third frame.
			Assert.Equal(new[] { "4 menu 0", shape, label, "on 4 GotoFrame 2" }, Characters.Button(movie.Tags[7]));
			Assert.Equal(new[] { "6 menu 0", shape, label, "on 8 GotoFrame 1" }, Characters.Button(movie.Tags[14]));

			var placements = movie.Placements();
			Assert.Equal(new[] { 4, 1, 1190, 2580, 2 }, new[] { placements[0].CharacterId.Value, placements[0].Depth, placements[0].Matrix[4], placements[0].Matrix[5], placements[0].Ratio.Value });
			// RemoveObject2's body is depth 1 as a little-endian UI16.
			Assert.Equal(new byte[] { 1, 0 }, movie.Tags[10].Body);
			Assert.Equal(new[] { 5, 1, 740, 548, 2 }, new[] { placements[1].CharacterId.Value, placements[1].Depth, placements[1].Matrix[4], placements[1].Matrix[5], placements[1].Ratio.Value });
			Assert.Equal(new[] { 6, 2, 1190, 2580 }, new[] { placements[2].CharacterId.Value, placements[2].Depth, placements[2].Matrix[4], placements[2].Matrix[5] });
			Assert.Null(placements[2].Ratio);
			// Every placement puts a new character, so none sets the move flag.
			Assert.DoesNotContain(placements, p => p.Move);
		}
	}
}
