using Aspose.Flash.Actions;
using Aspose.Flash.Basic;
using Aspose.Flash.Button;
using Aspose.Flash.Control;
using Aspose.Flash.DisplayList;
using Aspose.Flash.Shapes;
using Aspose.Flash.Text;
using System;
using System.Collections;
namespace Aspose.Flash.Demos
{
	class Sample3
	{
		[STAThread]
		static void Main(string[] args)
		{
			// Main writes sample3.swf to the working directory; Sample builds the whole movie in
			// memory first, so nothing is written if construction throws.
			Sample3 Sample = new Sample3();

			// Generate the movie
			FlashContainer Container = Sample.Sample();

			// Write the movie to a file
			Container.WriteToFile("sample3.swf");
		}

		#region Demo code

		/// <summary>
		/// Builds three frames in tag order; every ShowFrame closes one frame, so tags before it
		/// belong to that frame and moving a tag across a ShowFrame moves it to another frame.
		/// </summary>
		private FlashContainer Sample()
		{
		#region Frame 1
			
			// Create main movie
			FlashContainer MainMovie = new FlashContainer();

			// Add set background color tag
			SetBackgroundColor SetBackgroundColor1 = new SetBackgroundColor(new RGB(255, 255, 255, 255));
			MainMovie.Add(SetBackgroundColor1);


			// Build actions for creating sound object
			ArrayList DoAction1Actions = new ArrayList();
			{
				// Add push action for string "s", argument count 0 and string "Sound"
				ArrayList PushValues = new ArrayList();
				// The action stack is last-in first-out, so "s" is pushed first and consumed last
				// by SetVariable, while "Sound" and the argument count 0 are taken first by
				// NewObject.
				PushValues.Add("s");
				PushValues.Add(0);
				PushValues.Add("Sound");
				Push PushAction = new Push(PushValues);

				DoAction1Actions.Add(PushAction);

				// Add instruction for creating sound object
				DoAction1Actions.Add(new ActionRecord(ActionType.NewObject));

				// Add instruction for storing it in variable 's'
				DoAction1Actions.Add(new ActionRecord(ActionType.SetVariable));
			}

			// Add action tag with these actions
			DoAction DoAction1 = new DoAction(DoAction1Actions);
			MainMovie.Add(DoAction1);



			// Add show frame tag
			ShowFrame ShowFrame1 = new ShowFrame();
			MainMovie.Add(ShowFrame1);


		#endregion

		#region Frame 2

			
			// Build actions for stopping sound and movie
			ArrayList DoAction2Actions = new ArrayList();
			{
				// Add push action for argument count 0 and variable name 's'
				ArrayList PushValues = new ArrayList();
				// The argument count 0 is pushed beneath the object so CallMethod finds method
				// name, then object, then count in that order.
				PushValues.Add(0);
				PushValues.Add("s");
				Push PushAction = new Push(PushValues);
				DoAction2Actions.Add(PushAction);
				DoAction2Actions.Add(new ActionRecord(ActionType.GetVariable));

				// Push method name
				PushValues = new ArrayList();
				PushValues.Add("stop");
				PushAction = new Push(PushValues);
				DoAction2Actions.Add(PushAction);

				// Add instruction to call the method and discard its result
				DoAction2Actions.Add(new ActionRecord(ActionType.CallMethod));
				// CallMethod always leaves a result; Pop discards it so the stack stays balanced.
				DoAction2Actions.Add(new ActionRecord(ActionType.Pop));

				// Add instruction to stop the movie
				DoAction2Actions.Add(new ActionRecord(ActionType.Stop));
			}

			DoAction DoAction2 = new DoAction(DoAction2Actions);
			MainMovie.Add(DoAction2);
		#endregion

		#region 1 element

		#region Define Shape

			// Create solid fill
			ArrayList Fills = new ArrayList();
			Fills.Add(new SolidFill(new RGB(204, 204, 204, 255)));

			// Create solid line
			ArrayList Lines = new ArrayList();
			// Widths and coordinates are in twips, 20 per pixel, so 1 * 20 is a one-pixel line.
			Lines.Add(new SolidLine(1 * 20, new RGB(0, 0, 0, 255)));

			// Build paths
			Shape Paths = new Shape();
			// The vertical values use 45 * 10 = 450 twips, so the button is 80 px wide by 22.5 px
			// high, not 45 px.
			StyleChangeRecord StyleChange1 = new StyleChangeRecord(80 * 20, 45 * 10);
			// The four edges return to the start point, closing the rectangle so fill style 1 can
			// fill it.
			StyleChange1.AltFillStyle = 1;
			StyleChange1.LineStyle = 1;
			Paths.Add(StyleChange1);
			Paths.Add(new StraightEdgeRecord(-80 * 20, 0 * 20));
			Paths.Add(new StraightEdgeRecord(0 * 20, -45 * 10));
			Paths.Add(new StraightEdgeRecord(80 * 20, 0 * 20));
			Paths.Add(new StraightEdgeRecord(0 * 20, 45 * 10));
		

			// Define button state shape tag
			DefineShape DefineShape = new DefineShape(MainMovie.NewIdentifier(), new Rect(-10, -10, 80 * 20 + 10, 45 * 10 + 10), Fills, Lines, Paths);

		#endregion

		#region DefineFont2

			// Add define font tag
			DefineFont2 DefineFont2 = new DefineFont2(MainMovie.NewIdentifier(), "Verdana");
			DefineFont2.FontFlagsSmallText = false;
			DefineFont2.FontFlagsItalic = false;
			DefineFont2.FontFlagsBold = false;
			DefineFont2.LanguageCode = 0x1;
			DefineFont2.FontLeading = 0;
			// Empty code and glyph tables define a font with no embedded glyphs, matching
			// UseOutlines false on the text fields that use it.
			DefineFont2.CodeTable = new ArrayList();
			DefineFont2.GlyphShapeTable = new ArrayList();
			MainMovie.Add(DefineFont2);



			// Create bounds for button text field
			Rect Bounds = new Rect(-40, -40, 1179, 596);


			// Add define button text tag
			DefineEditText DefineEditText = new DefineEditText(MainMovie.NewIdentifier(), Bounds);
			DefineEditText.FontId = DefineFont2.FontID;
			DefineEditText.WordWrap = false;
			DefineEditText.Multiline = true;
			DefineEditText.ReadOnly = true;
			DefineEditText.AutoSize = false;
			DefineEditText.NoSelect = false;
			DefineEditText.Bordered = false;
			DefineEditText.HTML = true;
			DefineEditText.UseOutlines = false;
			DefineEditText.FontHeight = 20 * 20;
			DefineEditText.TextColor = new RGB(0, 0, 0, 255);
			DefineEditText.Leading = 2 * 20;
			// The HTML font size of 20 matches FontHeight 20 * 20 = 400 twips.
			DefineEditText.InitialText = "<P ALIGN=\"LEFT\"><FONT FACE=\"" + "Verdana" + "\" SIZE=\"" + "20" + "\" COLOR=\"#" + "000000" + "\">" + "Start" + "</FONT></P>";
			MainMovie.Add(DefineEditText);

			// Add define shape tag in to the main movie
			MainMovie.Add(DefineShape);


			// One combined mask shows the shape and label in every button state, so the button
			// does not change appearance on hover or press.
			int AllStates = ButtonState.Down | ButtonState.Up | ButtonState.Over | ButtonState.Active;
			// Create button records
			ButtonRecord Record1 = new ButtonRecord(AllStates, DefineShape.ShapeId, 1, new Matrix(), new CXForm(1f, 1f, 1f, 0, 0, 0));
			// The label gets depth 2 so it draws above the shape at depth 1 inside the button.
			ButtonRecord Record2 = new ButtonRecord(AllStates, DefineEditText.CharacterID, 2, new Matrix(7 * 20 * 2, -21 * 2), new CXForm(1f, 1f, 1f, 0, 0, 0));

			ArrayList ButtonRecords1 = new ArrayList();
			ButtonRecords1.Add(Record1);
			ButtonRecords1.Add(Record2);

			// Create button action: goto frame 2
			ArrayList Actions = new ArrayList();
			// Frame numbers here are 0-based indexes: 2 jumps to the hello frame and 1 to the
			// frame that shows the Start button.
			Actions.Add(new GotoFrame(2));
			// Condition flag 4 and the flag 8 used for the second button select different mouse
			// events, so the two buttons react to different transitions.
			ButtonAction ButtonAction1 = new ButtonAction(4, Actions);

			// Add button action to collection
			ArrayList ButtonActions = new ArrayList();
			ButtonActions.Add(ButtonAction1);

			// Create define button 2 tag
			DefineButton2 DefineButton2_1 = new DefineButton2(MainMovie.NewIdentifier(), 0, ButtonRecords1, ButtonActions);

			// Add button definition to the main movie
			MainMovie.Add(DefineButton2_1);
		#endregion

		#region Place button on stage
			// Add place button tag
			PlaceObject2 PlaceObject2 = new PlaceObject2(DefineButton2_1.ButtonId, 1);
			PlaceObject2.CharacterType = PlaceType.Text;
			PlaceObject2.TransformMatrix = new Matrix(1190, 2580);
			PlaceObject2.Ratio = 2 / (float)65535;
			MainMovie.Add(PlaceObject2);

			// Add show frame tag
			MainMovie.Add(new ShowFrame());

			// Add remove object tag
			RemoveObject2 RemoveObject2_1 = new RemoveObject2(1);
			// Removing depth 1 after the frame shows clears the Start button before the third
			// frame places text at the same depth.
			MainMovie.Add(RemoveObject2_1);
		#endregion
		#endregion

		#region Frame 3


			// Build actions for loading sound
			ArrayList DoAction3Actions = new ArrayList();
			{
				// Add push action for streaming flag, file name, argument count and variable name 's'
				ArrayList PushValues = new ArrayList();
				PushValues.Add(true);
				PushValues.Add("sound.mp3");
				// Pushed beneath "s" and the method name, the count 2 makes loadSound take
				// "sound.mp3" and the streaming flag true as its two arguments.
				PushValues.Add(2);
				PushValues.Add("s");
				Push PushAction = new Push(PushValues);
				DoAction3Actions.Add(PushAction);
				DoAction3Actions.Add(new ActionRecord(ActionType.GetVariable));

				// Push function name
				PushValues = new ArrayList();
				PushValues.Add("loadSound");
				PushAction = new Push(PushValues);
				DoAction3Actions.Add(PushAction);

				DoAction3Actions.Add(new ActionRecord(ActionType.CallMethod));
				DoAction3Actions.Add(new ActionRecord(ActionType.Pop));
				// Stop keeps the movie on this frame; without it playback would wrap back to the
				// first frame and recreate the sound object.
				DoAction3Actions.Add(new ActionRecord(ActionType.Stop));
			}

			// Add action tag with these actions
			DoAction DoAction3 = new DoAction(DoAction3Actions);
			MainMovie.Add(DoAction3);


			// Create bounds for HTML text
			Bounds = new Rect(-40, -40, 2840, 596);


			// Add define html text tag
			DefineEditText = new DefineEditText(MainMovie.NewIdentifier(), Bounds);
			DefineEditText.WordWrap = false;
			DefineEditText.Multiline = true;
			DefineEditText.Password = false;
			DefineEditText.HTML = true;
			DefineEditText.NoSelect = false;
			DefineEditText.ReadOnly = true;
			DefineEditText.FontId = DefineFont2.FontID;
			DefineEditText.FontHeight = 20 * 20;
			DefineEditText.TextColor = new RGB(0, 0, 0, 255);
			DefineEditText.Leading = 2 * 20;
			DefineEditText.InitialText = "<P ALIGN=\"LEFT\"><FONT FACE=\"" + "Verdana" + "\" SIZE=\"" + "20" + "\" COLOR=\"#" + "000000" + "\">" + "Hello World!" + "</FONT></P>";
			MainMovie.Add(DefineEditText);


			// Add place define edit text tag
			PlaceObject2 = new PlaceObject2(DefineEditText.CharacterID, 1);
			PlaceObject2.CharacterType = PlaceType.Text;
			PlaceObject2.TransformMatrix = new Matrix(37 * 20, 548);
			PlaceObject2.Ratio = 2 / (float)65535;
			MainMovie.Add(PlaceObject2);


			// Create button action: goto frame 1
			Actions = new ArrayList();
			Actions.Add(new GotoFrame(1));
			ButtonAction1 = new ButtonAction(8, Actions);

			// Add button action to collection
			ButtonActions = new ArrayList();
			ButtonActions.Add(ButtonAction1);

			// Create define button 2 tag
			DefineButton2_1 = new DefineButton2(MainMovie.NewIdentifier(), 0, ButtonRecords1, ButtonActions);

			// Add button definition to the main movie
			MainMovie.Add(DefineButton2_1);
			
			// Add place button tag
			PlaceObject2 = new PlaceObject2(DefineButton2_1.ButtonId, 0x2);
			PlaceObject2.CharacterType = PlaceType.Text;
			PlaceObject2.TransformMatrix = new Matrix(1190, 2580);
			MainMovie.Add(PlaceObject2);

			// Add show frame tag
			MainMovie.Add(new ShowFrame());
		#endregion

			// Set frame rate 24 fps
			MainMovie.FrameRate = 24;


			// Set movie frame size to 200 * 200 * 20 twips 
			MainMovie.FrameSize = new Rect(0, 0, (200 * 20), (200 * 20));

			// return Movie
			return MainMovie;
		}

		#endregion
	}
}
