using System;
using System.Windows.Media.Media3D;
using Tao.OpenGl;

namespace SolarSystem.BelbeVan.Effects
{
    /// <summary>
    /// A burst of particles that fly outward from the origin, each in a fixed random direction, and
    /// jump back to the origin once its lifetime runs out.
    /// </summary>
    class RadialParticles
    {
        private const double scaleVector = 10.0;

        private readonly int n;
        private Vector3D[] particleVector;
        private Point3D[] particle;
        private readonly int _minLife;
        private readonly int _maxLife;
        private int[] lifeLeft;
        private int[] lifeTime;
        private readonly double _fadeFactor;
        private readonly Random random = new Random();
        private readonly double[] color = new double[3];
        
        /// <summary>
        /// The color arguments come in the order red, blue, green and are stored in the order
        /// red, green, blue that glColor3d takes. Values are on a 0 to 255 scale. fadeFactor is
        /// stored and startFade is taken as a parameter, but the shown drawing uses neither.
        /// </summary>
        public RadialParticles(int nParticles, int minLife, int maxLife,
            double red, double blue, double green, double fadeFactor, double startFade)
        {
            n = nParticles;
            _minLife = minLife;
            _maxLife = maxLife;
            particleVector = new Vector3D[nParticles];
            particle = new Point3D[nParticles];
            lifeTime = new int[nParticles];
            lifeLeft = new int[nParticles];
            _fadeFactor = fadeFactor;

            color[0] = CalculateColor(red);
            color[1] = CalculateColor(green);
            color[2] = CalculateColor(blue);

            GenerateRadialParticles();
        }

        private void GenerateRadialParticles()
        {
            GenerateVectors();
            for (int i = 0; i < n; i++)
            {
                // Random.Next has an exclusive upper bound, so lifetimes fall between minLife and
                // maxLife - 1. It throws if minLife is greater than maxLife.
                lifeTime[i] = random.Next(_minLife, _maxLife);
                // A particle's lifetime is drawn only once; every reset reuses that same lifetime.
                lifeLeft[i] = lifeTime[i];
            }
        }

        private void GenerateVectors()
        {
            int sign;
            double mag;
            for (int i = 0; i < n; i++)
            {
                // Each component gets a random sign and a magnitude in [0,1), so directions cover
                // all octants, but they are not spread uniformly over the sphere.
                sign = random.Next(2);
                if (sign == 0)
                {
                    particleVector[i].X = random.NextDouble();
                }
                else
                {
                    particleVector[i].X = -1.0 * random.NextDouble();
                }

                sign = random.Next(2);
                if (sign == 0)
                {
                    particleVector[i].Y = random.NextDouble();
                }
                else
                {
                    particleVector[i].Y = -1.0 * random.NextDouble();
                }

                sign = random.Next(2);
                if (sign == 0)
                {
                    particleVector[i].Z = random.NextDouble();
                }
                else
                {
                    particleVector[i].Z = -1.0 * random.NextDouble();
                }

                // Normalize to get a unit vector, then multiply by scaleVector, so
                // greater values means particles move greater distances per frame
                mag = Math.Sqrt(particleVector[i].X * particleVector[i].X +
                    particleVector[i].Y * particleVector[i].Y +
                    particleVector[i].Z * particleVector[i].Z);

                // If all three components happen to come out as 0, mag is 0 and the vector becomes
                // NaN.
                particleVector[i] /= mag;
                // Every particle moves exactly scaleVector = 10 units per frame, so a lifetime of
                // 50 frames carries it 500 units out.
                particleVector[i] *= scaleVector;

            }
        }

        private void CalculatePoints()
        {
            for (int i = 0; i < n; i++)
            {
                // If we are at the end of our lifetime, reset the lifetime and move the
                // particle back to the origin
                if (lifeLeft[i] <= 0)
                {
                    particle[i].X = 0;
                    particle[i].Y = 0;
                    particle[i].Z = 0;
                    // Reset the lifetime
                    lifeLeft[i] = lifeTime[i];
                }
                // Else, update the position appropriately, and decrement the life left
                else
                {
                    particle[i].X += particleVector[i].X;
                    particle[i].Y += particleVector[i].Y;
                    particle[i].Z += particleVector[i].Z;
                    lifeLeft[i]--;
                }
            }
        }

        private static double CalculateColor(double color)
        {
            return color / 255.0;
        }

        /// <summary>
        /// Positions advance on every call, so particle speed depends on the frame rate.
        /// </summary>
        public void Draw()
        {
            CalculatePoints();
            Gl.glColor3d(color[0], color[1], color[2]);

            for (int i = 0; i < n; i++)
            {
                Gl.glPushMatrix();
                // The particle shape is sent as seven vertices inside a single GL_QUADS block;
                // GL_QUADS uses vertices in groups of four, so only one quad is drawn per
                // particle.
                Gl.glBegin(Gl.GL_QUADS);
                Gl.glVertex3d(particle[i].X, particle[i].Y, particle[i].Z);
                Gl.glVertex3d(particle[i].X, particle[i].Y + 5, particle[i].Z - 5);
                Gl.glVertex3d(particle[i].X - 5, particle[i].Y + 5, particle[i].Z);
                Gl.glVertex3d(particle[i].X - 5, particle[i].Y, particle[i].Z + 5);
                Gl.glVertex3d(particle[i].X + 2, particle[i].Y, particle[i].Z - 5);
                Gl.glVertex3d(particle[i].X - 2, particle[i].Y + 2, particle[i].Z - 5);
                Gl.glVertex3d(particle[i].X - 1, particle[i].Y, particle[i].Z + 2);
                Gl.glEnd();
                Gl.glPopMatrix();
            }
        }
    }
}
