// Stands in for CsGL's GL class, which no registry serves: each call goes to Mesa's libGL.
using System.Runtime.InteropServices;

namespace CsGL.OpenGL
{
public static class GL
{
	public const uint GL_QUADS = 0x0007;
	public const uint GL_DEPTH_BUFFER_BIT = 0x0100;
	public const uint GL_LIGHTING = 0x0B50;
	public const uint GL_COLOR_MATERIAL = 0x0B57;
	public const uint GL_DEPTH_TEST = 0x0B71;
	public const uint GL_TEXTURE_2D = 0x0DE1;
	public const uint GL_COMPILE = 0x1300;
	public const uint GL_MODELVIEW = 0x1700;
	public const uint GL_PROJECTION = 0x1701;
	public const uint GL_LIGHT0 = 0x4000;
	public const uint GL_COLOR_BUFFER_BIT = 0x4000;

	[DllImport ("libGL.so.1")] public static extern void glEnable (uint cap);
	[DllImport ("libGL.so.1")] public static extern void glClear (uint mask);
	[DllImport ("libGL.so.1")] public static extern void glBindTexture (uint target, uint texture);
	[DllImport ("libGL.so.1")] public static extern void glLoadIdentity ();
	[DllImport ("libGL.so.1")] public static extern void glTranslatef (float x, float y, float z);
	[DllImport ("libGL.so.1")] public static extern void glRotatef (float angle, float x, float y, float z);
	[DllImport ("libGL.so.1")] public static extern void glColor3fv (float[] v);
	[DllImport ("libGL.so.1")] public static extern void glCallList (uint list);
	[DllImport ("libGL.so.1")] public static extern void glNormal3f (float x, float y, float z);
	[DllImport ("libGL.so.1")] public static extern void glVertex3f (float x, float y, float z);
	[DllImport ("libGL.so.1")] public static extern uint glGenLists (int range);
	[DllImport ("libGL.so.1")] public static extern void glNewList (uint list, uint mode);
	[DllImport ("libGL.so.1")] public static extern void glBegin (uint mode);
	[DllImport ("libGL.so.1")] public static extern void glEnd ();
	[DllImport ("libGL.so.1")] public static extern void glEndList ();
	[DllImport ("libGL.so.1")] public static extern void glViewport (int x, int y, int width, int height);
	[DllImport ("libGL.so.1")] public static extern void glMatrixMode (uint mode);
	[DllImport ("libGL.so.1")] public static extern void glFrustum (double left, double right, double bottom, double top, double near, double far);
}
}
