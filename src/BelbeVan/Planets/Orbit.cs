/*
 * Draws circular orbit outlines in the XY plane and moves a point along such a circle. Draw
 * translates to the centre and emits a closed loop of 360 vertices, with a colour given in 0-255
 * units. Calculate2DOrbitalMovement recovers the point's current angle about the centre, advances
 * it by a number of degrees, and writes the new position back through the ref parameter, also
 * returning it.
 */
using System;
using System.Windows.Media.Media3D;
using Tao.OpenGl;

namespace SolarSystem.BelbeVan.Planets
{
    class Orbit
    {
        public static void Draw(Point3D center, double radius, double red, double green, double blue)
        {
            Gl.glPushMatrix();

            Gl.glTranslated(center.X, center.Y, center.Z);

            Gl.glColor3d(CalculateColor(red), CalculateColor(green), CalculateColor(blue));

            Gl.glPushMatrix();

            Gl.glBegin(Gl.GL_LINE_LOOP);

            // One vertex per degree; GL_LINE_LOOP joins the last vertex back to the first.
            for (int i = 0; i < 360; i++)
            {
                double angle = Deg2Rad(i);
                Gl.glVertex2d(Math.Cos(angle) * radius, Math.Sin(angle) * radius);
            }


            Gl.glEnd();

            Gl.glPopMatrix();

            Gl.glPopMatrix();
        }

        public static Point3D Calculate2DOrbitalMovement(ref Point3D p, Point3D centerOfOrbit, double radius, double degreesOfMovement)
        {
            double x = p.X - centerOfOrbit.X;
            double y = p.Y - centerOfOrbit.Y;

            double angle = 0;

            try
            {
                // Builds an angle in [0, 2π) from atan and the quadrant. For example, offset (-1,
                // 1) gives -0.7854 + 3.14159, about 2.356, or 135 degrees.
                if (x > 0 && y >= 0)
                {
                    angle = Math.Atan(y / x);
                }
                else if (x > 0 && y < 0)
                {
                    angle = Math.Atan(y / x) + 6.28318;
                }
                else if (x < 0)
                {
                    angle = Math.Atan(y / x) + 3.14159;
                }
                else if (x == 0 && y > 0)
                {
                    angle = 1.570795;
                }
                else if (x == 0 && y < 0)
                {
                    angle = 3 * 1.570795;
                }
            }
            catch
            {
                return p;
            }

            // The new point lies on the circle of the given radius, whatever p's distance from the
            // centre was. An offset of (0, 0) matches no branch, so it starts from angle 0.
            x = radius * Math.Cos(angle + Deg2Rad(degreesOfMovement));
            y = radius * Math.Sin(angle + Deg2Rad(degreesOfMovement));

            // Z is always reset to 0 here.
            p = new Point3D(x + centerOfOrbit.X, y + centerOfOrbit.Y, 0);

            return p;
        }

        private static double Deg2Rad(double degrees)
        {
            return degrees * 3.14159 / 180;
        }

        private static double CalculateColor(double color)
        {
            // For example, 128 becomes about 0.502.
            return color / 255;
        }
    }
}
