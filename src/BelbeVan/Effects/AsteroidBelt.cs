/*
 * Scatters a fixed number of asteroids at random positions in a ring around the Z axis, each with
 * a random size, and draws each one as a small wedge-shaped solid with immediate-mode OpenGL. The
 * constructor stores the ranges and generates every position and size once, so Draw renders the
 * same belt on each call. Colors passed to Draw are on a 0 to 255 scale.
 */
using System;
using System.Windows.Media.Media3D;
using Tao.OpenGl;

namespace SolarSystem.BelbeVan.Effects
{
    class AsteroidBelt
    {
        private int n;
        private readonly double _minRadius;
        private readonly double _minZ;
        private readonly double beltWidth;
        private readonly double beltThickness;
        /// <summary>
        /// Point3D is a struct, so assigning p[i].X changes the array element in place.
        /// </summary>
        private readonly Point3D[] p;
        private readonly double[] size;
        private readonly double _minSize;
        private readonly double _maxSize;
        private readonly Random random = new Random();

        public AsteroidBelt(int nAsteroids, double minRadius, double maxRadius,
            double minZ, double maxZ, double minSize, double maxSize)
        {
            n = nAsteroids;
            p = new Point3D[nAsteroids];
            size = new double[nAsteroids];
            _minRadius = minRadius;
            _minZ = minZ;
            // The stored width and thickness scale a random value in [0, 1): with minRadius 100
            // and maxRadius 150, the width is 50 and radii fall in [100, 150).
            beltWidth = maxRadius - minRadius;
            beltThickness = maxZ - minZ;
            _minSize = minSize;
            _maxSize = maxSize;

            GenerateAsteroidParameters();
        }

        private void GenerateAsteroidParameters()
        {
            double myRadius;
            double myRotation;

            for (int i = 0; i < n; i++)
            {
                // The angle is uniform in [0, 2π) and the radius is uniform across the width, so
                // asteroids are denser per unit area near the inner edge.
                myRotation = random.NextDouble() * 2.0 * Math.PI;
                myRadius = random.NextDouble() * beltWidth + _minRadius;

                p[i].X = myRadius * Math.Cos(myRotation);
                p[i].Y = myRadius * Math.Sin(myRotation);
                // The height is uniform in [minZ, maxZ).
                p[i].Z = random.NextDouble() * beltThickness + _minZ;

                // The size is uniform in [minSize, maxSize).
                size[i] = random.NextDouble() * (_maxSize - _minSize) + _minSize;
            }
        }

        public void Draw(double red, double green, double blue)
        {
            Gl.glPushMatrix();
            // A single color is set once for all asteroids.
            Gl.glColor3d(CalculateColor(red), CalculateColor(green), CalculateColor(blue));
            // Points a to d form a square of side size in the plane z = p.Z, with corner a at the
            // asteroid's position. Points e and f form a ridge raised by size above that square,
            // so each asteroid is three quads and two triangles.
            Point3D a, b, c, d, e, f;

            for (int i = 0; i < n; i++)
            {
                a = p[i];
                b = new Point3D(p[i].X, p[i].Y + size[i], p[i].Z);
                c = new Point3D(p[i].X + size[i], p[i].Y + size[i], p[i].Z);
                d = new Point3D(p[i].X + size[i], p[i].Y, p[i].Z);
                e = new Point3D(p[i].X + size[i] * 0.25, p[i].Y + size[i] * 0.5, p[i].Z + size[i]);
                f = new Point3D(p[i].X + size[i] * 0.75, p[i].Y + size[i] * 0.5, p[i].Z + size[i]);

                Gl.glPushMatrix();
                // Front Face
                Gl.glBegin(Gl.GL_QUADS);
                Gl.glNormal3d(0, 0, 1);
                Gl.glVertex3d(a.X, a.Y, a.Z);
                Gl.glVertex3d(b.X, b.Y, b.Z);
                Gl.glVertex3d(c.X, c.Y, c.Z);
                Gl.glVertex3d(d.X, d.Y, d.Z);
                Gl.glEnd();
                // Top Face
                Gl.glBegin(Gl.GL_QUADS);
                Gl.glNormal3d(0, 1, 0.5);
                Gl.glVertex3d(b.X, b.Y, b.Z);
                Gl.glVertex3d(e.X, e.Y, e.Z);
                Gl.glVertex3d(f.X, f.Y, f.Z);
                Gl.glVertex3d(c.X, c.Y, c.Z);
                Gl.glEnd();
                // Back Face
                Gl.glBegin(Gl.GL_QUADS);
                Gl.glNormal3d(0, -1, -0.5);
                Gl.glVertex3d(e.X, e.Y, e.Z);
                Gl.glVertex3d(f.X, f.Y, f.Z);
                Gl.glVertex3d(d.X, d.Y, d.Z);
                Gl.glVertex3d(a.X, a.Y, a.Z);
                Gl.glEnd();
                // Left Face
                Gl.glBegin(Gl.GL_TRIANGLES);
                Gl.glNormal3d(-1, 0, -0.25);
                Gl.glVertex3d(e.X, e.Y, e.Z);
                Gl.glVertex3d(a.X, a.Y, a.Z);
                Gl.glVertex3d(b.X, b.Y, b.Z);
                Gl.glEnd();
                // Right Face
                Gl.glBegin(Gl.GL_TRIANGLES);
                Gl.glNormal3d(1, 0, 0.25);
                Gl.glVertex3d(c.X, c.Y, c.Z);
                Gl.glVertex3d(f.X, f.Y, f.Z);
                Gl.glVertex3d(d.X, d.Y, d.Z);
                Gl.glEnd();

                Gl.glPopMatrix();
            }
            Gl.glPopMatrix();
        }

        private static double CalculateColor(double color)
        {
            // This maps 0 to 255 onto 0 to 1; for example, 255 gives 1.0 and 51 gives 0.2.
            return color / 255.0;
        }
    }
}
