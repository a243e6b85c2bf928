using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace JsdLoader.Tests
{
public class ViewerTests
{
	/// <summary>
	/// Runs the viewer and, every second, captures the window's client area, then does the next
	/// step; after the last step's capture it closes the window. Captures are ARGB pixel arrays.
	/// </summary>
	private static List<int[]> Show (Shape shape, params Action[] steps)
	{
		List<int[]> shots = new List<int[]> ();
		Timer timer = new Timer ();
		timer.Interval = 1000;
		timer.Tick += delegate {
			Form form = Application.OpenForms [0];
			Rectangle area = form.RectangleToScreen (form.ClientRectangle);
			using (Bitmap bitmap = new Bitmap (area.Width, area.Height)) {
				using (Graphics g = Graphics.FromImage (bitmap))
					g.CopyFromScreen (area.Location, Point.Empty, area.Size);
				int[] pixels = new int [area.Width * area.Height];
				for (int i = 0; i < pixels.Length; i++)
					pixels [i] = bitmap.GetPixel (i % area.Width, i / area.Width).ToArgb ();
				shots.Add (pixels);
			}
			if (shots.Count > steps.Length) {
				timer.Stop ();
				form.Close ();
			} else
				steps [shots.Count - 1] ();
		};
		timer.Start ();
		App.Run (shape);
		timer.Dispose ();
		return shots;
	}
	
	private static bool Red (int argb)
	{
		Color c = Color.FromArgb (argb);
		return c.R > 20 && c.G == 0 && c.B == 0;
	}
	
	private static bool Green (int argb)
	{
		Color c = Color.FromArgb (argb);
		return c.G > 100 && c.G > 2 * c.R && c.G > 2 * c.B;
	}
	
	[Fact]
	public void TheGroundShows ()
	{
		Assert.Contains (Show (new Shape ()) [0], Red);
	}
	
	[Fact]
	public void BuiltItemsShowTheirBoxes ()
	{
		Shape shape = new Shape ();
		byte[] grid = new byte [25];
		grid [12] = 5;
		List<Item> items = new List<Item> ();
		items.Add (new Item (0, 0, 0, grid, 0, 0, 0));
		List<int[]> shots = Show (shape, delegate { shape.BuildLists (items); });
		Assert.DoesNotContain (shots [0], Green);
		// The front faces of both stacked boxes, about 200 pixels each, show only where the depth
		// test keeps the ground, drawn after them, behind the lower one.
		Assert.True (Array.FindAll (shots [1], Green).Length > 300);
	}
	
	[Fact]
	public void AnArrowKeyTurnsTheViewWhileItIsHeld ()
	{
		Shape shape = new Shape ();
		List<int[]> shots = Show (shape,
			delegate { shape.KeyState [(int) Keys.Right] = true; },
			delegate { },
			delegate { shape.KeyState [(int) Keys.Right] = false; },
			delegate { });
		Assert.NotEqual (shots [1], shots [2]);
		Assert.Equal (shots [3], shots [4]);
	}
}
}
