/*
 * Builds a small animated Flash movie in memory and writes it to sample1.swf. Sample defines a red
 * square shape and wraps it in a one-frame sprite. It places that sprite at depth 1 of the main
 * timeline. Three loops then add 49 frames each, changing only the colour transform and rotation
 * of that depth-1 object.
 */
using System;
using System.Collections;
using Aspose.Flash;
using Aspose.Flash.Basic;
using Aspose.Flash.Control;
using Aspose.Flash.DisplayList;
using Aspose.Flash.Shapes;

namespace Aspose.Flash.Demos
{
	class Sample1 
	{
		[STAThread]
		static void Main(string[] args)
		{
			Sample1 mySample = new Sample1();
			// Sample builds the whole movie in memory, and nothing reaches disk until WriteToFile.
			FlashContainer fc = mySample.Sample();
			fc.WriteToFile("sample1.swf");
		}

	

        public Sample1 ()
		{

		}

		FlashContainer Sample()
		{
			FlashContainer fc = new FlashContainer();

			// white background
			fc.Add(new SetBackgroundColor(new RGB (255, 255, 255, 255)));


			// define shape
			ArrayList fillStyles = new ArrayList ();
			fillStyles.Add(new SolidFill(new RGB (255, 0, 0, 255)));
			ArrayList lineStyles = new ArrayList ();
			Shape shape = new Shape ();
			// use fill style #1
			StyleChangeRecord scr = new StyleChangeRecord(-1000, -1000);
			// Fill style indices are 1-based, so 1 picks the red SolidFill, the only fill entry.
			// The empty lineStyles gives no outline.
			scr.AltFillStyle = 1;
			shape.Add(scr);
			shape.Add(new StraightEdgeRecord (2000, 0));
			shape.Add(new StraightEdgeRecord (0, 2000));
			shape.Add(new StraightEdgeRecord (-2000, 0));
			shape.Add(new StraightEdgeRecord (0, -2000));

			DefineShape defineShape = new DefineShape (fc.NewIdentifier(), new Rect (-1000, -1000, 1000, 1000), fillStyles, lineStyles, shape);
			fc.Add(defineShape);

			//define sprite #2
			DefineSprite defineSprite = new DefineSprite (fc.NewIdentifier());

			PlaceObject2 objPlace = new PlaceObject2(defineShape.ShapeId, 1);
			objPlace.CharacterType = PlaceType.IsNew ;
			objPlace.TransformMatrix = new Matrix ();
			defineSprite.Add(objPlace);
			defineSprite.Add(new ShowFrame ());

			fc.Add(defineSprite);

			objPlace = new PlaceObject2(defineSprite.SpriteId, 1);
			objPlace.CharacterType = PlaceType.IsNew;
			Matrix m = new Matrix (2000, 2000);
			objPlace.TransformMatrix = m;
			fc.Add(objPlace);

			fc.Add(new ShowFrame ());

			// Colors
			for (int i = 2; i <= 50; i ++)
			{
				// Character id 0 with ReadyOnly targets the sprite already at depth 1 rather than
				// placing a new character.
				objPlace = new PlaceObject2(0, 1);
				objPlace.CharacterType = PlaceType.ReadyOnly;
				// At i=2 the two non-zero add terms are 244 and 10. By i=50 the first falls to 0
				// and the other nears 255.
				objPlace.ColorTransform = new CXForm (0.5f, 0.5f, 0.5f, 1.0f, (int)(255 - 5.1 * i), 0, (int) (i * 5.1f), 0);
				
				m = new Matrix (2000, 2000);
				// A fresh matrix is built each frame, so the angle is absolute: 14.4 at i=2,
				// rising to 360 at i=50.
				m.Rotate(7.2 * i);

				objPlace.TransformMatrix = m;
				fc.Add(objPlace);
				fc.Add(new ShowFrame ());
			}
			// Colors
			for (int i = 2; i <= 50; i ++)
			{
				objPlace = new PlaceObject2(0, 1);
				objPlace.CharacterType = PlaceType.ReadyOnly;
				// This is the same sweep as the first loop, with the falling and rising terms
				// moved to other channel slots.
				objPlace.ColorTransform = new CXForm (0.5f, 0.5f, 0.5f, 1.0f, 0, (int) (i * 5.1f), (int)(255 - 5.1 * i), 0);
				
				m = new Matrix (2000, 2000);
				m.Rotate(7.2 * i);

				objPlace.TransformMatrix = m;
				fc.Add(objPlace);
				fc.Add(new ShowFrame ());
			}
			// Colors
			for (int i = 2; i <= 50; i ++)
			{
				objPlace = new PlaceObject2(0, 1);
				objPlace.CharacterType = PlaceType.ReadyOnly;
				objPlace.ColorTransform = new CXForm (0.5f, 0.5f, 0.5f, 1.0f, (int) (i * 5.1f), (int)(255 - 5.1 * i),  0, 0);
				
				m = new Matrix (2000, 2000);
				m.Rotate(7.2 * i);

				objPlace.TransformMatrix = m;
				fc.Add(objPlace);
				fc.Add(new ShowFrame ());
			}
			// Header parameters
			fc.FrameRate = 12;
			fc.FrameSize = new Rect (0, 0, 4000, 4000);

			return fc;
		}

	}
}
