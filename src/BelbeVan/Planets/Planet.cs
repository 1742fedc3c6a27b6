/*
 * Draws spheres and flat rings with immediate-mode OpenGL and GLU. Each sphere overload translates
 * to its position inside a push/pop pair, so positions are measured in the caller's current frame.
 * The inclined overload nests a second pair for tilt and spin. Ring overloads build an annulus
 * from slices quads: either coloured in absolute coordinates, or textured around a translated
 * origin tilted about Y. Colour channels come in on a 0-255 scale and are scaled to 0-1.
 */
using System;
using Tao.OpenGl;
using System.Windows.Media.Media3D;

namespace SolarSystem.BelbeVan.Planets
{
	/// <summary>
	/// Static drawing helpers that delete each GLU quadric after its sphere and leave the matrix
	/// stack balanced.
	/// </summary>
	class Planet
	{
		/// <summary>
		/// Tessellation for every sphere: 25 slices around the axis and 25 stacks from pole to
		/// pole.
		/// </summary>
		const int PLANET_SLICES = 25,
					PLANET_STACKS = 25;

		/// <summary>
		/// Holds a live quadric only between gluNewQuadric and gluDeleteQuadric within one draw
		/// call.
		/// </summary>
		static Glu.GLUquadric q;

		public static void DrawPlanetGlu(double radius, Point3D position, int texture)
		{
			Gl.glPushMatrix();

			// A new quadric is created on every call and deleted once the sphere is drawn.
			q = Glu.gluNewQuadric();
			Gl.glTranslated(position.X, position.Y, position.Z);

			// Texturing stays enabled on return; the inclined sphere and the textured rings do not
			// enable it themselves.
			Gl.glEnable(Gl.GL_TEXTURE_2D);
			Gl.glColor3d(1.0, 1.0, 1.0);
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);
			// The texture id is passed as the flag, so any nonzero id turns on GLU texture
			// coordinates and id 0 leaves them off.
			Glu.gluQuadricTexture(q, texture);
			Glu.gluSphere(q, (float)radius, PLANET_SLICES, PLANET_STACKS);
			Glu.gluDeleteQuadric(q);

			Gl.glPopMatrix();
		}

		public static void DrawPlanetGlu(double radius, Point3D position, int texture, double incline, double spin)
		{
			Gl.glPushMatrix();

			q = Glu.gluNewQuadric();
			Gl.glTranslated(position.X, position.Y, position.Z);
			Gl.glPushMatrix();
			// These rotations act on the sphere in reverse order: it is spun about its own Z axis
			// first, then tilted incline degrees about Y.
			Gl.glRotated(incline, 0.0f, 1.0f, 0.0f);
			Gl.glRotated(spin, 0.0f, 0.0f, 1.0f);
			Gl.glColor3d(1.0, 1.0, 1.0);
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);
			Glu.gluQuadricTexture(q, texture);
			Glu.gluSphere(q, (float)radius, PLANET_SLICES, PLANET_STACKS);
			Glu.gluDeleteQuadric(q);
			Gl.glPopMatrix();

			Gl.glPopMatrix();
		}

		public static void DrawPlanetGlu(double radius, Point3D position, double red, double green, double blue)
		{
			Gl.glPushMatrix();

			q = Glu.gluNewQuadric();
			Gl.glTranslated(position.X, position.Y, position.Z);
			Gl.glColor3d(CalculateColor(red), CalculateColor(green), CalculateColor(blue));
			Glu.gluSphere(q, (float)radius, PLANET_SLICES, PLANET_STACKS);
			Glu.gluDeleteQuadric(q);

			Gl.glPopMatrix();
		}

		public static void DrawPlanetaryRings(Point3D planetPosition, double innerRadius, double outerRadius, double red, double green, double blue, int slices)
		{
			
			// Set outside the push/pop, so this colour stays current for later draws.
			Gl.glColor3d(CalculateColor(red), CalculateColor(green), CalculateColor(blue));

			double angle;
			Point3D point1_inner = new Point3D(planetPosition.X, planetPosition.Y + innerRadius, planetPosition.Z), 
					point1_outer = new Point3D(planetPosition.X, planetPosition.Y + outerRadius, planetPosition.Z),
					point2_inner, point2_outer;

			Gl.glPushMatrix();
			Gl.glBegin(Gl.GL_QUADS);
			for (int i = 0; i <= slices; i++)
			{
				// The angle is i times 360/slices degrees, divided by degrees per radian. With
				// slices 4 and i 1 this gives 90 degrees, about 1.571 radians. Looping to slices
				// inclusive closes the ring at 360 degrees, and i 0 yields a zero-width quad.
				angle = ((360.0 / slices)) * (i / 57.29577957795135);

				point2_inner = new Point3D(planetPosition.X + (innerRadius * Math.Sin(angle)), planetPosition.Y + (innerRadius * Math.Cos(angle)), planetPosition.Z);
				point2_outer = new Point3D(planetPosition.X + (outerRadius * Math.Sin(angle)), planetPosition.Y + (outerRadius * Math.Cos(angle)), planetPosition.Z);

				Gl.glVertex3d(point1_inner.X, point1_inner.Y, point1_inner.Z);
				Gl.glVertex3d(point1_outer.X, point1_outer.Y, point1_outer.Z);
				Gl.glVertex3d(point2_outer.X, point2_outer.Y, point2_outer.Z);
				Gl.glVertex3d(point2_inner.X, point2_inner.Y, point2_inner.Z);

				// The far edge becomes the near edge of the next wedge, so wedges meet without
				// gaps.
				point1_outer = point2_outer;
				point1_inner = point2_inner;
			}
			Gl.glEnd();
			Gl.glPopMatrix();
		}

		public static void DrawPlanetaryRings(Point3D planetPosition, double innerRadius, double outerRadius, int texture, int slices)
		{
			DrawPlanetaryRings(planetPosition, innerRadius, outerRadius, texture, slices, 0.0);
		}

		public static void DrawPlanetaryRings(Point3D planetPosition, double innerRadius, double outerRadius, int texture, int slices, double incline)
		{
			double angle;
			Point3D point1_inner = new Point3D(0.0, innerRadius, 0.0),
					point1_outer = new Point3D(0.0, outerRadius, 0.0),
					point2_inner, point2_outer;

			Gl.glPushMatrix();
			// Vertices below are relative to this origin, whereas the coloured overload adds
			// planetPosition to each vertex.
			Gl.glTranslated(planetPosition.X, planetPosition.Y, planetPosition.Z);

			Gl.glPushMatrix();
			Gl.glRotated(incline, 0.0f, 1.0f, 0.0f);
			
			Gl.glColor3d(1.0, 1.0, 1.0);
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
			Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);

			Gl.glBegin(Gl.GL_QUADS);
			for (int i = 0; i <= slices; i++)
			{
				angle = ((360.0 / slices)) * (i / 57.29577957795135);

				point2_inner = new Point3D((innerRadius * Math.Sin(angle)), (innerRadius * Math.Cos(angle)), 0.0);
				point2_outer = new Point3D((outerRadius * Math.Sin(angle)), (outerRadius * Math.Cos(angle)), 0.0);
				
				// Each wedge maps the whole texture, with u running from inner to outer radius and
				// v along the arc.
				Gl.glTexCoord2f(0.0f, 0.0f);
				Gl.glVertex3d(point1_inner.X, point1_inner.Y, point1_inner.Z);
				Gl.glTexCoord2f(1.0f, 0.0f);
				Gl.glVertex3d(point1_outer.X, point1_outer.Y, point1_outer.Z);
				Gl.glTexCoord2f(1.0f, 1.0f);
				Gl.glVertex3d(point2_outer.X, point2_outer.Y, point2_outer.Z);
				Gl.glTexCoord2f(0.0f, 1.0f);
				Gl.glVertex3d(point2_inner.X, point2_inner.Y, point2_inner.Z);

				point1_outer = point2_outer;
				point1_inner = point2_inner;
			}
			Gl.glEnd();
			Gl.glPopMatrix();

			Gl.glPopMatrix();
		}

		private static double CalculateColor(double color)
		{
			// Maps 0-255 to 0-1; for example, 255 gives 1.0 and 128 gives about 0.502. Values are
			// not clamped.
			return color / 255.0;
		}
	}
}
