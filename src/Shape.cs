/*
 * Draws a block structure with OpenGL fixed-function display lists and lets the arrow keys rotate
 * it. Initialize enables texturing, light 0, lighting and color-material, then builds three lists
 * from a one-element Item list: the item's block sides, a flat floor, and the block tops. Draw
 * runs each frame, placing the camera and calling those lists with separate colors. ProcessInput
 * changes the two rotation angles that Draw reads. The list ids and angles are static fields, so
 * BuildLists must run on a live GL context before Draw uses them.
 */
using System.Collections.Generic;
using CsGL.OpenGL;
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace JsdLoader
{
public sealed class Shape : Model
{
	public override void Initialize ()
	{
		base.Initialize ();
		
		GL.glEnable (GL.GL_TEXTURE_2D);
		GL.glEnable (GL.GL_LIGHT0);
		GL.glEnable (GL.GL_LIGHTING);
		GL.glEnable (GL.GL_COLOR_MATERIAL);
		
		List<Item> shapes = new List<Item>();
		shapes.Add(new Item());
		BuildLists(shapes);
	}
	
	public override void Draw ()
	{
		GL.glClear (GL.GL_COLOR_BUFFER_BIT | GL.GL_DEPTH_BUFFER_BIT);
		
		// The texture array is never filled here, so this binds name 0.
		GL.glBindTexture (GL.GL_TEXTURE_2D, texture [0]);
		
		GL.glLoadIdentity ();
		GL.glTranslatef (0, 0, -60);
		// The +10 offsets tilt the view slightly even while both angles are zero.
		GL.glRotatef (xrot + 10, 1, 0, 0);
		GL.glRotatef (yrot + 10, 0, 1, 0);
		// With GL_COLOR_MATERIAL enabled, each glColor call sets the lit material color for the
		// list that follows it.
		GL.glColor3fv (topcol [3]);
		GL.glCallList (box);
		GL.glColor3fv (boxcol [0]);
		GL.glCallList (bott);
		GL.glColor3fv (boxcol [3]);
		GL.glCallList (top);	
	}
	
	public override void ProcessInput ()
	{
		base.ProcessInput ();
		
		// Each held key changes its angle by 0.5 degrees per call, and the angles are never
		// wrapped or clamped.
		if (KeyState [(int) Keys.Up]) {
			xrot -= 0.5f;
		}
		if (KeyState [(int) Keys.Down]) {
			xrot += 0.5f;
		}
		if (KeyState [(int) Keys.Left]) {
			yrot -= 0.5f;
		}
		if (KeyState [(int) Keys.Right]) {
			yrot += 0.5f;
		}
	}
	
	[STAThread]
	public static void Main ()
	{
		App.Run (new Shape ());
	}

	private static uint box;
	private static uint bott;
	private static uint top;
	
	private static float xrot;
	private static float yrot;
	
	/// <summary>
	/// RGB triples; Draw reads only entries 0 and 3 of this table and entry 3 of topcol.
	/// </summary>
	private static float[][] boxcol  = {
		new float[]{1f, 0f, 0f},
		new float[]{1f, 0.5f, 0f},
		new float[]{1f, 1f, 0f},
		new float[]{0.2f, 0.9f, 0.2f},
		new float[]{0f, 1f, 1f}
	};
	
	private static float[][] topcol  = {
		new float[]{0.5f, 0f, 0f},
		new float[]{0.5f, 0.25f, 0f},
		new float[]{0.5f, 0.5f, 0f},
		new float[]{0.2f, 0.8f, 0.2f},
		new float[]{0f, 0.5f, 0.5f}
	};
	
	private static uint[] texture = new uint[1];
		
	/// <summary>
	/// Reads shape as a 5x5 grid indexed x+y*5, with at least 25 bytes. Each byte stacks up to
	/// eight layers, low bit first. For example, byte 5 (binary 101) fills layers 0 and 2. Each
	/// filled cell emits five quads: bottom, two z faces and two x faces. The cell spans x
	/// 2x..2x+2, z 2y-1..2y+1 and height l*2.5±1.24. It adds 10 per shift unit and 10 more in
	/// height when tileOnRoof is set. Layer 2 therefore runs from 3.76 to 6.24. Only vertices and
	/// normals are sent, so callers must wrap the call in glBegin(GL_QUADS)/glEnd.
	/// </summary>
	private void addTile(byte[] shape, int xShift, int yShift, bool tileOnRoof) {
		int shift = tileOnRoof?10:0;
		for (int x=0; x<5; x++) {
			for (int y=0; y<5; y++) {
				byte bitSet = shape[x+y*5];
				for (int l=0; l<8; l++) {
					if (bitSet%2 == 1) {
						//bot
						GL.glNormal3f(0, -1, 0);
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2-1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2-1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2+1f+yShift*(10));
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2+1f+yShift*(10));
					
						// right
						GL.glNormal3f(0, 0, 1);
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2+1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2+1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l +1.24f +shift, y*2+1f+yShift*(10));
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l +1.24f +shift, y*2+1f+yShift*(10));
						
						//left
						GL.glNormal3f(0, 0, -1);
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2-1f+yShift*(10));
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l +1.24f +shift, y*2-1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l +1.24f +shift, y*2-1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2-1f+yShift*(10));
						
						//front
						GL.glNormal3f(1, 0, 0);
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2-1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l +1.24f +shift, y*2-1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l +1.24f +shift, y*2+1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2+1f+yShift*(10));
						
						//back
						GL.glNormal3f(-1, 0, 0);
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2-1f+yShift*(10));
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l -1.24f +shift, y*2+1f+yShift*(10));
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l +1.24f +shift, y*2+1f+yShift*(10));
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l +1.24f +shift, y*2-1f+yShift*(10));
					}
					// Shifts the next layer's bit into the lowest position.
					bitSet/=2;
				}
			}
		}
	}
	
	/// <summary>
	/// Uses the same bit decoding as addTile but emits only the upward-facing cap at l*2.5+1.24, so
	/// Draw can color tops apart from sides.
	/// </summary>
	private void addTop(byte[] shape, int xShift, int yShift, bool tileOnRoof) {
		int shift = tileOnRoof?10:0;
		for (int x=0; x<5; x++) {
			for (int y=0; y<5; y++) {
				byte bitSet = shape[x+y*5];
				for (int l=0; l<8; l++) {
					if (bitSet%2 == 1) {
						GL.glNormal3f(0, 1, 0);
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l+1.24f +shift, y*2-1f+yShift*(10));
						GL.glVertex3f(x*2-0f+xShift*(10), l*2.5f-0f*l+1.24f +shift, y*2+1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l+1.24f +shift, y*2+1f+yShift*(10));
						GL.glVertex3f(x*2+2f+xShift*(10), l*2.5f-0f*l+1.24f +shift, y*2-1f+yShift*(10));
					}
					bitSet/=2;
				}
			}
		}
	}
	
	/// <summary>
	/// Builds nothing for a null or empty list, leaving box, bott and top at 0. Otherwise it
	/// reserves three consecutive list names, used as box, box+1 and box+2.
	/// </summary>
	public void BuildLists (List<Item> items)
	{
		if(items != null && items.Count > 0) {
			box = GL.glGenLists (3);
			GL.glNewList (box, GL.GL_COMPILE);
			GL.glBegin (GL.GL_QUADS);
				foreach(Item item in items) {
					// An odd Flags value raises the item's blocks by 10 units.
					bool tileOnRoof = item.Flags%2 == 1;
					// The Y position becomes the x-axis shift and the X position becomes the
					// z-axis shift.
					addTile(item.GetShape(), item.YPosRelToBase, item.XPosRelToBase, tileOnRoof);
				}
			GL.glEnd ();
			GL.glEndList ();
			// The floor sits at y=-1.25, just under layer 0's bottom at -1.24, and spans -20..30
			// in both x and z.
			bott = box + 1;
			GL.glNewList (bott, GL.GL_COMPILE);
			GL.glBegin (GL.GL_QUADS);
				GL.glNormal3f (0, -1, 0);
				GL.glVertex3f (-20, -1.25f, -20);
				GL.glVertex3f (-20, -1.25f, 30);
				GL.glVertex3f (30, -1.25f, 30);
				GL.glVertex3f (30, -1.25f, -20);
			GL.glEnd ();
			GL.glEndList ();
			top = box + 2;
			GL.glNewList (top, GL.GL_COMPILE);
			GL.glBegin (GL.GL_QUADS);
				foreach(Item item in items) {
					bool tileOnRoof = item.Flags%2 == 1;
					addTop(item.GetShape(), item.YPosRelToBase, item.XPosRelToBase, tileOnRoof);
				}
			GL.glEnd ();
			GL.glEndList ();
		}
	}
}
}
