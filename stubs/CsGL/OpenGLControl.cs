// Stands in for CsGL's OpenGLControl, which no registry serves: a UserControl whose own X window
// gets a GLX context from Mesa.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CsGL.OpenGL
{
public class OpenGLControl : UserControl
{
	private IntPtr display;
	private IntPtr context;

	public OpenGLControl ()
	{
		SetStyle (ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Opaque, true);
	}

	protected virtual void InitGLContext ()
	{
	}

	public virtual void glDraw ()
	{
	}

	protected override void OnHandleCreated (EventArgs e)
	{
		base.OnHandleCreated (e);
		display = XOpenDisplay (IntPtr.Zero);
		// XWindowAttributes starts with six ints, then the window's Visual pointer.
		IntPtr attributes = Marshal.AllocHGlobal (256);
		XGetWindowAttributes (display, Handle, attributes);
		VisualInfo template = new VisualInfo ();
		template.visualid = XVisualIDFromVisual (Marshal.ReadIntPtr (attributes, 24));
		Marshal.FreeHGlobal (attributes);
		int count;
		IntPtr visual = XGetVisualInfo (display, (IntPtr) 1, ref template, out count);
		context = glXCreateContext (display, visual, IntPtr.Zero, true);
		glXMakeCurrent (display, Handle, context);
		InitGLContext ();
	}

	protected override void OnPaint (PaintEventArgs e)
	{
		glXMakeCurrent (display, Handle, context);
		glDraw ();
		glXSwapBuffers (display, Handle);
	}

	protected override void OnHandleDestroyed (EventArgs e)
	{
		glXMakeCurrent (display, IntPtr.Zero, IntPtr.Zero);
		glXDestroyContext (display, context);
		XCloseDisplay (display);
		base.OnHandleDestroyed (e);
	}

	[StructLayout (LayoutKind.Sequential)]
	private struct VisualInfo
	{
		public IntPtr visual, visualid;
		public int screen, depth, visualClass;
		public IntPtr redMask, greenMask, blueMask;
		public int colormapSize, bitsPerRgb;
	}

	[DllImport ("libX11.so.6")] private static extern IntPtr XOpenDisplay (IntPtr name);
	[DllImport ("libX11.so.6")] private static extern int XCloseDisplay (IntPtr display);
	[DllImport ("libX11.so.6")] private static extern int XGetWindowAttributes (IntPtr display, IntPtr window, IntPtr attributes);
	[DllImport ("libX11.so.6")] private static extern IntPtr XVisualIDFromVisual (IntPtr visual);
	[DllImport ("libX11.so.6")] private static extern IntPtr XGetVisualInfo (IntPtr display, IntPtr mask, ref VisualInfo template, out int count);
	[DllImport ("libGL.so.1")] private static extern IntPtr glXCreateContext (IntPtr display, IntPtr visual, IntPtr share, bool direct);
	[DllImport ("libGL.so.1")] private static extern bool glXMakeCurrent (IntPtr display, IntPtr drawable, IntPtr context);
	[DllImport ("libGL.so.1")] private static extern void glXSwapBuffers (IntPtr display, IntPtr drawable);
	[DllImport ("libGL.so.1")] private static extern void glXDestroyContext (IntPtr display, IntPtr context);
}
}
