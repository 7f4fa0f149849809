using System;
using System.Collections;

using Aspose.Flash;
using Aspose.Flash.Actions;
using Aspose.Flash.Button;
using Aspose.Flash.Shapes;
using Aspose.Flash.Control;
using Aspose.Flash.DisplayList;
using Aspose.Flash.Basic;
using Aspose.Flash.Text;

namespace VBSample3.Aspose.Flash.Demos {
		/// <summary>
		/// Builds a three-frame movie, frames counted from 0: frame 1 shows a Start button at depth 1;
		/// frame 2 swaps it for a greeting, a sound load and a Back button.
		/// </summary>
		class Sample3 {

			/// <summary>
			/// Creates SWF file with a button that loads and plays a sound
			/// </summary>
			[STAThread]
			public static void Main(string[] args) {
				FlashContainer file = new Sample3().Sample();
				file.WriteToFile("sample3.swf");
			}
			/// <summary>
			/// Tags are written in the order they are added, so each character must be added before
			/// the PlaceObject2 or button that refers to it.
			/// </summary>
			private FlashContainer Sample() {
				DoAction a;
				ArrayList actions = new ArrayList();
				FlashContainer file = new FlashContainer();

				//Set background color
				SetBackgroundColor bgColor = new SetBackgroundColor( new RGB(255, 255, 255, 255));
          file.Add(bgColor);
				//Create Sound object in variable "s"
				ArrayList value = new ArrayList();
				// Pushed in reverse call order: the argument count 0 must sit under the class name
				// "Sound", and "s" at the bottom is the target of the SetVariable.
				Push push;			//Push parameters to stack
				value.Add("s");
				value.Add(0);
				value.Add("Sound");
				push = new Push(value);
				actions.Add(push);
				// Pops the class name and the argument count, then pushes the new Sound object for
				// SetVariable to store in "s".
				actions.Add(new ActionRecord(ActionType.ActionNewObject));
				actions.Add(new ActionRecord(ActionType.ActionSetVariable));
				a = new DoAction(actions);
				file.Add(a);
				file.Add(new ShowFrame());

				//Stop the sound and the movie
				actions = new ArrayList();
				// Stack before the call is 0 arguments, the object held in "s", then the method
				// name "stop".
				value = new ArrayList();
				value.Add(0);
				value.Add("s");
				push = new Push(value);
				actions.Add(push);
	
				actions.Add(new ActionRecord(ActionType.ActionGetVariable));
	
				value = new ArrayList();
				value.Add("stop");
				push = new Push(value);
				actions.Add(push);

				actions.Add(new ActionRecord(ActionType.ActionCallMethod));
				// Discards the method's return value so the action stack stays empty.
				actions.Add(new ActionRecord(ActionType.ActionPop));
				actions.Add(new ActionRecord(ActionType.ActionStop));
				a = new DoAction(actions);

				file.Add(a);

      //Define the Field shape
        ArrayList fillStylesList = new ArrayList();
        fillStylesList.Add(new SolidFill(new RGB(204, 204, 204, 255)));
        ArrayList lineStylesList = new ArrayList();
        lineStylesList.Add(new SolidLine(20, new RGB(0, 0, 0, 255)));
        Shape s = new Shape();

        StyleChangeRecord styleRecord = new StyleChangeRecord(1600, 450);
        styleRecord.AltFillStyle = 1;
        styleRecord.LineStyle = 1;
        s.Add(styleRecord);

        s.Add(new StraightEdgeRecord(-1600, 0));
        s.Add(new StraightEdgeRecord(0, -450));
        s.Add(new StraightEdgeRecord(1600, 0));
        s.Add(new StraightEdgeRecord(0, 450));
        // Bounds extend 10 twips past the 1600 by 450 outline, half of the 20-twip line width on
        // each side.
        DefineShape ds = new DefineShape(file.NewIdentifier(), new Rect( -10, -10, 1610, 460), fillStylesList, lineStylesList, s);

				DefineFont2 font = new DefineFont2(file.NewIdentifier(), "Verdana");
				font.FontFlagsSmallText = false;
				font.FontFlagsItalic = false;
				font.FontFlagsBold = false;
				font.LanguageCode = 1;
				font.FontLeading = 0;
				font.CodeTable = new ArrayList();
				font.GlyphShapeTable = new ArrayList();

				file.Add(font);

				//Define button text field
				Rect texRect = new Rect(-40, -40, 1179, 596);
				DefineEditText txt = new DefineEditText(file.NewIdentifier(), texRect);
				txt.FontId = font.FontID;
				txt.WordWrap = false;
				txt.Multiline = true;
				txt.ReadOnly = true;
				txt.AutoSize = false;
				txt.NoSelect = false;
				txt.Bordered = false;
				txt.HTML = false;
				txt.UseOutlines = false;
				// Heights are in twips, 20 to a pixel, so this is 20 pixels.
				txt.FontHeight = 20 * 20;
				txt.TextColor = new RGB(0, 0, 0, 255);
				txt.Leading = 40;
				txt.InitialText = "Start";
				file.Add(txt);

				file.Add(ds);

				//Define Button
				ButtonRecord record1 = new ButtonRecord(15, ds.ShapeId, 1, new Matrix(), new CXForm(1, 1, 1, 0, 0, 0));
        // Layer 2 draws the label above the layer-1 background shape.
        ButtonRecord record2 = new ButtonRecord(15, txt.CharacterID, 2, new Matrix(280, -42), new CXForm(1, 1, 1, 0, 0, 0));

				ArrayList buttonRecordsList = new ArrayList();
				buttonRecordsList.Add(record1);
				buttonRecordsList.Add(record2);

				actions = new ArrayList();
				actions.Add(new GotoFrame(2));
				// Condition 4 fires on a press over the button; GotoFrame(2) jumps to frame 2,
				// which holds the sound load and greeting.
				ButtonAction bact = new ButtonAction(4, actions);
				ArrayList buttonActionsList = new ArrayList();
				buttonActionsList.Add(bact);
				DefineButton2 button = new DefineButton2(file.NewIdentifier(), 0, buttonRecordsList, buttonActionsList);

				file.Add(button);

				//Place button on Stage at Frame 1
				PlaceObject2 PlButton = new PlaceObject2(button.ButtonId, 1);
				PlButton.CharacterType = PlaceType.Place;
				PlButton.TransformMatrix = new Matrix(1190, 2580);
				PlButton.Ratio = 3.051804e-05f;
				file.Add(PlButton);

				file.Add(new ShowFrame());
				// Frees depth 1 so the greeting text can be placed there in frame 2.
				RemoveObject2 removeObject = new RemoveObject2(1);
				file.Add(removeObject);

				//Load sound file
				value = new ArrayList();
				// Arguments go in reverse: true then "sound.mp3" become loadSound(url,
				// isStreaming), followed by the argument count 2 and the object in "s".
				value.Add(true);
				value.Add("sound.mp3");
				value.Add(2);
				value.Add("s");
				push = new Push(value);
				actions = new ArrayList();
				actions.Add(push);
				actions.Add(new ActionRecord(ActionType.ActionGetVariable));

				value = new ArrayList();
				value.Add("loadSound");
				push = new Push(value);
				actions.Add(push);

				actions.Add(new ActionRecord(ActionType.ActionCallMethod));
				actions.Add(new ActionRecord(ActionType.ActionPop));
				// Stops playback on frame 2 so the movie does not loop back to frame 0 by itself.
				actions.Add(new ActionRecord(ActionType.ActionStop));
				a = new DoAction(actions);

				file.Add(a);


				//Define text field
				Rect texRect1 = new Rect(-40, -40, 2840, 596);
				DefineEditText txt1 = new DefineEditText(file.NewIdentifier(), texRect1);
				txt1.WordWrap = false;
				txt1.Multiline = true;
				txt1.Password = false;
				txt1.HTML = false;
				txt1.NoSelect = false;
				txt1.ReadOnly = true;
				txt1.FontId = font.FontID;
				txt1.FontHeight = 20 * 20;
				txt1.TextColor = new RGB(0, 0, 0, 255);
				txt1.Leading = 40;
				txt1.InitialText = "Hello World!";
				file.Add(txt1);

				//Place text on Stage at Frame 2
				PlaceObject2 Pltext = new PlaceObject2(txt1.CharacterID, 1);
				Pltext.CharacterType = PlaceType.Place;
				Pltext.TransformMatrix = new Matrix(740, 548);
				Pltext.Ratio = 3.051804e-05f;
				file.Add(Pltext);

				actions = new ArrayList();
				actions.Add(new GotoFrame(1));
				// Condition 8 fires on release; reuses the same shape and label records as the Start
				// button.
				ButtonAction backBact = new ButtonAction(8, actions);
				buttonActionsList = new ArrayList();
				buttonActionsList.Add(backBact);
				DefineButton2 backButton = new DefineButton2(file.NewIdentifier(), 0, buttonRecordsList, buttonActionsList);

				file.Add(backButton);

				//Place button on Stage at Frame 2
				PlaceObject2 PlbackButton = new PlaceObject2(backButton.ButtonId, 2);
				PlbackButton.CharacterType = PlaceType.Place;
				PlbackButton.TransformMatrix = new Matrix(1190, 2580);
				file.Add(PlbackButton);

				file.Add(new ShowFrame());

				file.FrameRate = 24;
				// 4000 twips square is a 200 by 200 pixel stage.
				file.FrameSize = new Rect(0, 0, 4000, 4000);

				return file;
			}
		}
}
