/*
 * Opens a form filled by an OpenGL view of a Model and has a 15 ms timer invalidate the view, so
 * it keeps redrawing until the form closes. Each draw sets a perspective projection, lets the
 * model handle input, then has it draw, while key events write into the model's KeyState.
 */
using System;
using System.Windows.Forms;
using CsGL.OpenGL;
namespace JsdLoader
{
public static class App
{
	public static void Run (Model model)
	{
		Form form = new Form ();
		form.Text = "JsdLoader";
		View view = new View (model);
		form.Controls.Add (view);
		using (Timer timer = new Timer ()) {
			timer.Interval = 15;
			timer.Tick += delegate { view.Invalidate (); };
			timer.Start ();
			Application.Run (form);
		}
	}
	
	private sealed class View : OpenGLControl
	{
		private Model model;
		
		public View (Model model)
		{
			this.model = model;
			Dock = DockStyle.Fill;
		}
		
		protected override void InitGLContext ()
		{
			model.Initialize ();
		}
		
		public override void glDraw ()
		{
			GL.glViewport (0, 0, Width, Height);
			GL.glMatrixMode (GL.GL_PROJECTION);
			GL.glLoadIdentity ();
			// A 45 degree field of view from 0.1 to 100 units ahead.
			double top = 0.1 * Math.Tan (Math.PI / 8);
			// Width over height gives the aspect ratio, and Math.Max stops a zero-height window
			// from dividing by zero.
			double right = top * Width / Math.Max (Height, 1);
			GL.glFrustum (-right, right, -top, top, 0.1, 100);
			GL.glMatrixMode (GL.GL_MODELVIEW);
			model.ProcessInput ();
			model.Draw ();
		}
		
		protected override bool IsInputKey (Keys key)
		{
			// Without this, arrow keys move focus and never reach OnKeyDown.
			return key == Keys.Left || key == Keys.Up || key == Keys.Right || key == Keys.Down || base.IsInputKey (key);
		}
		
		protected override void OnKeyDown (KeyEventArgs e)
		{
			model.KeyState [(int) e.KeyCode] = true;
		}
		
		protected override void OnKeyUp (KeyEventArgs e)
		{
			model.KeyState [(int) e.KeyCode] = false;
		}
	}
}
}
