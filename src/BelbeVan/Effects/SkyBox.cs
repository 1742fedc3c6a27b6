using System.Windows.Media.Media3D;

using Tao.OpenGl;

namespace SolarSystem.BelbeVan.Effects
{
    /// <summary>
    /// Draws a textured box around the scene as a backdrop, using one texture on all six faces.
    /// </summary>
    class SkyBox
    {
        /// <summary>
        /// The field is static, so every SkyBox instance shares a single rotation and setting it on
        /// one instance turns them all.
        /// </summary>
        private static double _rotation = 0;

        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        /// <summary>
        /// Renders a skybox, with the center of the skybox at position, with size size. Uses a 2D texture
        /// mapped on each face of the box.
        /// </summary>
        /// <param name="position">point to be used as the center of the skybox</param>
        /// <param name="size">3 vector where x is the distance to left/right, y is the distance to up/down and z is the distance to front/back</param>
        /// <param name="texture">texture containing the skybox image</param>

        public void RenderSkybox(Point3D position, Vector3D size, int texture)
        {
            // Variable names aside, top = 0 and bottom = 1 are simply the two ends of the texture
            // coordinate range, so each face maps the whole image once.
            float top = 0.0f;
            float bottom = 1.0f;
            // The unit cube spans -1 to 1 on each axis, so size gives the half-extent along each
            // axis. For example, size (500, 500, 500) yields a box 1000 units wide.
            float dist = 1.0f;

            // White with full alpha keeps the modulated texture colors unchanged; any color left
            // by earlier drawing would otherwise tint the sky.
            Gl.glColor4d(1, 1, 1, 1);
            Gl.glPushMatrix();
            // The rotation comes before the translation, so the box turns about the world origin
            // and its centre orbits the origin unless position is zero.
            Gl.glRotated(_rotation, 0, 1, 0);
            Gl.glTranslated(position.X, position.Y, position.Z);
            Gl.glScaled(size.X, size.Y, size.Z);

            /*    building skybox by creating 6 planes with textures mapped on to them     */

            //Top Face
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
            Gl.glBegin(Gl.GL_QUADS);
            Gl.glTexCoord2f(bottom, top); Gl.glVertex3f(-dist, dist, -dist);
            Gl.glTexCoord2f(bottom, bottom); Gl.glVertex3f(-dist, dist, dist);
            Gl.glTexCoord2f(top, bottom); Gl.glVertex3f(dist, dist, dist);
            Gl.glTexCoord2f(top, top); Gl.glVertex3f(dist, dist, -dist);
            Gl.glEnd();

            //Bottom Face
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
            Gl.glBegin(Gl.GL_QUADS);
            Gl.glTexCoord2f(bottom, top); Gl.glVertex3f(-dist, -dist, -dist);
            Gl.glTexCoord2f(bottom, bottom); Gl.glVertex3f(-dist, -dist, dist);
            Gl.glTexCoord2f(top, bottom); Gl.glVertex3f(dist, -dist, dist);
            Gl.glTexCoord2f(top, top); Gl.glVertex3f(dist, -dist, -dist);
            Gl.glEnd();

            //Left Face
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
            Gl.glBegin(Gl.GL_QUADS);
            Gl.glTexCoord2f(bottom, bottom); Gl.glVertex3f(-dist, -dist, dist);
            Gl.glTexCoord2f(top, bottom); Gl.glVertex3f(-dist, dist, dist);
            Gl.glTexCoord2f(top, top); Gl.glVertex3f(-dist, dist, -dist);
            Gl.glTexCoord2f(bottom, top); Gl.glVertex3f(-dist, -dist, -dist);
            Gl.glEnd();

            //Right Face
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
            Gl.glBegin(Gl.GL_QUADS);
            Gl.glTexCoord2f(bottom, bottom); Gl.glVertex3f(dist, -dist, dist);
            Gl.glTexCoord2f(top, bottom); Gl.glVertex3f(dist, dist, dist);
            Gl.glTexCoord2f(top, top); Gl.glVertex3f(dist, dist, -dist);
            Gl.glTexCoord2f(bottom, top); Gl.glVertex3f(dist, -dist, -dist);
            Gl.glEnd();

            //Forward Face
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
            Gl.glBegin(Gl.GL_QUADS);
            Gl.glTexCoord2f(top, top); Gl.glVertex3f(dist, -dist, dist);
            Gl.glTexCoord2f(bottom, top); Gl.glVertex3f(dist, dist, dist);
            Gl.glTexCoord2f(bottom, bottom); Gl.glVertex3f(-dist, dist, dist);
            Gl.glTexCoord2f(top, bottom); Gl.glVertex3f(-dist, -dist, dist);
            Gl.glEnd();

            //Back Face
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, texture);
            Gl.glBegin(Gl.GL_QUADS);
            Gl.glTexCoord2f(top, top); Gl.glVertex3f(dist, -dist, -dist);
            Gl.glTexCoord2f(bottom, top); Gl.glVertex3f(dist, dist, -dist);
            Gl.glTexCoord2f(bottom, bottom); Gl.glVertex3f(-dist, dist, -dist);
            Gl.glTexCoord2f(top, bottom); Gl.glVertex3f(-dist, -dist, -dist);
            Gl.glEnd();

            // Restores the matrix pushed above so the rotate, translate and scale do not leak into
            // later drawing.
            Gl.glPopMatrix();
        }
    }
}
