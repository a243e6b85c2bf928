/*
 * Base for the scenes the viewer draws: it tracks held keys and turns on depth testing.
 */
using CsGL.OpenGL;
namespace JsdLoader
{
public abstract class Model
{
	public bool[] KeyState = new bool [256];
	
	public virtual void Initialize ()
	{
		GL.glEnable (GL.GL_DEPTH_TEST);
	}
	
	public abstract void Draw ();
	
	public virtual void ProcessInput ()
	{
	}
}
}
