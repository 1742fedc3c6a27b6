/*
 * Draws a textured square billboard turned toward the camera. The square is built in the local x=0
 * plane and then turned by two angles taken from the camera position. DrawSquare is the entry
 * point, and CalculateRotation with Rad2Deg turns a coordinate pair into an angle in degrees.
 */
using System;
using System.Windows.Media.Media3D;
using Tao.OpenGl;

namespace SolarSystem.BelbeVan.Effects
{
    class Sprite
    {
        public static void DrawSquare( Point3D spritePosition, Point3D cameraPosition, double length, double height, int texture )
        {
            Gl.glPushMatrix();

            // White colour, so a modulating texture environment leaves the texel colours
            // unchanged.
            Gl.glColor3d( 1, 1, 1 );
            Gl.glBindTexture( Gl.GL_TEXTURE_2D, texture );
            Gl.glTranslated( spritePosition.X, spritePosition.Y, spritePosition.Z );

            Gl.glPushMatrix();

            // Turns the quad about Z by atan2(camera Z, camera X). For example, a camera at (1, 0,
            // 1) gives atan2(1, 1), about 45 degrees.
            Gl.glRotated( Sprite.CalculateRotation( cameraPosition.X, cameraPosition.Z ), 0, 0, 1 );

            Gl.glPushMatrix();

            // Then tilts the quad about Y by the camera's elevation, measured against its distance
            // in the XZ coordinates.
            Gl.glRotated( Sprite.CalculateRotation( Math.Sqrt( cameraPosition.X * cameraPosition.X + cameraPosition.Z * cameraPosition.Z ), cameraPosition.Y ), 0, 1, 0 );

            Gl.glBegin( Gl.GL_QUADS );

            Gl.glTexCoord2f( 1, 1 );
            // Length spans local Y and height spans local Z, centred on the translated sprite
            // position.
            Gl.glVertex3d( 0, length/2, height/2 );

            Gl.glTexCoord2f( 1, 0 );
            Gl.glVertex3d( 0, length/2, -height/2 );

            Gl.glTexCoord2f( 0, 0 );
            Gl.glVertex3d( 0, -length/2, -height/2 );

            Gl.glTexCoord2f( 0, 1 );
            Gl.glVertex3d( 0, -length/2, height/2 );

            Gl.glEnd();

            Gl.glPopMatrix();

            Gl.glPopMatrix();

            Gl.glPopMatrix();
        }

        private static double CalculateRotation( double x, double y )
        {
            return Rad2Deg( Math.Atan2( y, x ) );
        }

        private static double Rad2Deg( double radians )
        {
            // Divides by 3.14159 rather than Math.PI, so 0.7854 radians gives about 45.0 degrees.
            return radians * 180 / 3.14159;
        }
    }
}
