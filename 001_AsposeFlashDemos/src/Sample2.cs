/*
 * Builds an animated SWF in memory and writes it to sample2.swf: Main calls Sample, which returns
 * a filled FlashContainer. Sample defines a red square shape and wraps it in a one-frame sprite.
 * It places that sprite at depth 1 of the main timeline, then adds 100 frames that each move it
 * and change its color transform. Each definition is added before any placement that uses its
 * identifier.
 */
using System;
using System.Collections;
using Aspose.Flash;
using Aspose.Flash.Basic;
using Aspose.Flash.Shapes;
using Aspose.Flash.Control;
using Aspose.Flash.DisplayList;

namespace Aspose.Flash.Demos
{
	/// <summary>
	/// This sample generates a swf with one sprite holding a square that moves
	/// around the frame while its color transform changes.
	/// </summary>
	class Sample2
	{
		[STAThread]
		static void Main(string[] args)
		{
			Sample2 app = new Sample2();
			Aspose.Flash.FlashContainer container = app.Sample();
			// The relative path puts the file in the process's current directory.
			container.WriteToFile("sample2.swf");
		}

		private FlashContainer Sample()
		{
			FlashContainer container = new FlashContainer();

			Aspose.Flash.Control.SetBackgroundColor backgroundColor = new Aspose.Flash.Control.SetBackgroundColor(new RGB(0,255,255,255));
			container.Add(backgroundColor);

			ArrayList fillStyles = new ArrayList();
			fillStyles.Add(new Aspose.Flash.Shapes.SolidFill(new RGB(255, 0, 0, 255)));
			ArrayList lineStyles = new ArrayList();
			Aspose.Flash.Shapes.Shape shape = new Aspose.Flash.Shapes.Shape();

			// The outline starts at (500, -500), and the four edges then close a 1000-by-1000
			// square centred on the origin, matching the Rect given to DefineShape.
			Aspose.Flash.Shapes.StyleChangeRecord styleChangeRecord = new Aspose.Flash.Shapes.StyleChangeRecord(500, -500); // move
			// SWF fill-style indices are 1-based, so 1 selects the single SolidFill in fillStyles.
			styleChangeRecord.AltFillStyle = 1;
			shape.Add(styleChangeRecord);
			shape.Add(new Aspose.Flash.Shapes.StraightEdgeRecord(0, 1000));
			shape.Add(new Aspose.Flash.Shapes.StraightEdgeRecord(-1000, 0)); // left
			shape.Add(new Aspose.Flash.Shapes.StraightEdgeRecord(0, -1000));
			shape.Add(new Aspose.Flash.Shapes.StraightEdgeRecord(1000, 0)); // right

			Aspose.Flash.Shapes.DefineShape defineShape = new Aspose.Flash.Shapes.DefineShape(container.NewIdentifier(), new Rect(-500,-500,500,500), fillStyles, lineStyles, shape);
			container.Add(defineShape);

			DefineSprite defineSprite1 = new DefineSprite(container.NewIdentifier());
			// Depth 1 here is in the sprite's own display list, separate from depth 1 on the main
			// timeline.
			Aspose.Flash.DisplayList.PlaceObject2 placeObject2 = new Aspose.Flash.DisplayList.PlaceObject2(defineShape.ShapeId, 1);
			placeObject2.CharacterType = Aspose.Flash.DisplayList.PlaceType.PlaceAfter;
			placeObject2.TransformMatrix = new Matrix();
			defineSprite1.Add(placeObject2);
			defineSprite1.Add(new Aspose.Flash.DisplayList.ShowFrame());
			container.Add(defineSprite1);

			placeObject2 = new Aspose.Flash.DisplayList.PlaceObject2(defineSprite1.SpriteId, 1);
			placeObject2.CharacterType = Aspose.Flash.DisplayList.PlaceType.PlaceAfter;
			Matrix matrix = new Aspose.Flash.Basic.Matrix(500,500);
			placeObject2.TransformMatrix = matrix;
			container.Add(placeObject2);
			// Frame 1 shows the sprite at (500, 500), where the loops start and end.
			container.Add(new Aspose.Flash.DisplayList.ShowFrame());


			// Each loop makes 25 steps of 120, covering 3000 units, so the four loops trace the
			// square path from 500 to 3500 and back, and each loop ends where the next starts.
			for (int i = 1; i <= 25; i++)
			{
				// Character id 0 with Modify changes the object already at depth 1, the sprite
				// placed above, instead of placing a new one.
				placeObject2 = new Aspose.Flash.DisplayList.PlaceObject2(0, 1);
				placeObject2.CharacterType = Aspose.Flash.DisplayList.PlaceType.Modify;
				matrix = new Aspose.Flash.Basic.Matrix(500+i*120, 500);
				placeObject2.TransformMatrix = matrix;
				// i * 51 / 5, 10.2 * i in whole numbers, ramps from 10 at i = 1 to 255 at i = 25, so
				// each side ends on a full channel value.
				placeObject2.ColorTransform = new CXForm(0.5f, 0.5f, 0.5f, 1.0f, 255, 0, i * 51 / 5, 0);
				container.Add(placeObject2);
				container.Add(new Aspose.Flash.DisplayList.ShowFrame());
			}

			for (int i = 1; i <= 25; i++)
			{
				placeObject2 = new Aspose.Flash.DisplayList.PlaceObject2(0, 1);
				placeObject2.CharacterType = Aspose.Flash.DisplayList.PlaceType.Modify;
				matrix = new Aspose.Flash.Basic.Matrix(3500, 500+i*120);
				placeObject2.TransformMatrix = matrix;
				placeObject2.ColorTransform = new CXForm(0.5f, 0.5f, 0.5f, 1.0f, 255, i * 51 / 5, 255, 0);
				container.Add(placeObject2);
				container.Add(new Aspose.Flash.DisplayList.ShowFrame());
			}

			for (int i = 1; i <= 25; i++)
			{
				placeObject2 = new Aspose.Flash.DisplayList.PlaceObject2(0, 1);
				placeObject2.CharacterType = Aspose.Flash.DisplayList.PlaceType.Modify;
				matrix = new Aspose.Flash.Basic.Matrix(3500-i*120, 3500);
				placeObject2.TransformMatrix = matrix;
				placeObject2.ColorTransform = new CXForm(0.5f, 0.5f, 0.5f, 1.0f, 255, 255, 255-i*51/5, 0);
				container.Add(placeObject2);
				container.Add(new Aspose.Flash.DisplayList.ShowFrame());
			}

			for (int i = 1; i <= 25; i++)
			{
				placeObject2 = new Aspose.Flash.DisplayList.PlaceObject2(0, 1);
				placeObject2.CharacterType = Aspose.Flash.DisplayList.PlaceType.Modify;
				matrix = new Aspose.Flash.Basic.Matrix(500, 3500-i*120);
				placeObject2.TransformMatrix = matrix;
				// At i = 25 both ramped channels reach 0, matching the first loop's values with
				// its ramp at 0, so the color cycle closes along with the path.
				placeObject2.ColorTransform = new CXForm(0.5f, 0.5f, 0.5f, 1.0f, 255, 255-i*51/5, 0, 0);
				container.Add(placeObject2);
				container.Add(new Aspose.Flash.DisplayList.ShowFrame());
			}

			// With 101 frames at 12 per second, one lap lasts just over eight seconds.
			container.FrameRate = 12;
			container.FrameSize = new Rect(0,0, 4000,4000);
			return container;
		}
	}
}
