/*
 * Renders an animated, textured model of the sun, planets, moon, an asteroid belt and a skybox
 * with OpenGL through GLUT, and lets the user fly a camera around it. Run stores the user's
 * settings, creates the window, calls init to set GL state and load the fifteen textures, then
 * hands control to GLUT's main loop. That loop calls disp both to draw and when idle. All state is
 * static and shared: disp advances the orbit angles through CalculateOrbits using the previous
 * frame's duration, and the keyboard, special-key and mouse callbacks change what the next disp
 * reads (camera, skybox rotation, speed, zoom and the toggles).
 */
using System;
using System.IO;
using SolarSystem.BelbeVan.CameraControls;
using SolarSystem.BelbeVan.Planets;
using SolarSystem.BelbeVan.Effects;
using SolarSystem.Properties;
using Tao.OpenGl;
using Tao.FreeGlut;
using Point3D = System.Windows.Media.Media3D.Point3D;

namespace SolarSystem
{
    /// <summary>
    /// All members are static, so the GLUT callbacks registered in Run reach the shared state
    /// without an instance.
    /// </summary>
    internal class SolarSystem
    {
        //variables for solar system
        private const double SUN_RADIUS = 300.0;
        /// <summary>
        /// Radii of the drawn spheres in the same scene units as AU; they are not to scale with the
        /// distances, e.g. Earth at 20 sits 1800 units from a sun of radius 300.
        /// </summary>
        private const double EARTH_RADIUS = 20.0;
        private const double MERCURY_RADIUS = 7.6;
        private const double VENUS_RADIUS = 19;
        private const double MARS_RADIUS = 10.66;
        private const double JUPITER_RADIUS = 220;
        private const double SATURN_RADIUS = 188;
        private const double URANUS_RADIUS = 80;
        private const double NEPTUNE_RADIUS = 77.66;
        private const double PLUTO_RADIUS = 3.8;
        private const double MOON_RADIUS = 2.7;
        /// <summary>
        /// One astronomical unit in scene units; each planet position below is its orbit radius as
        /// a multiple of this, so Jupiter at 5.2 AU lies 9360 units out.
        /// </summary>
        private const double AU = 1800;
        /// <summary>
        /// Bounds for fovY in degrees, checked by the z and x keys; a smaller field of view zooms
        /// in.
        /// </summary>
        private const double MAX_ZOOM = 110;
        private const double MIN_ZOOM = 35;
        private static readonly Point3D SUN_POSITION = new Point3D(0, 0, 0);
        private static readonly Point3D EARTH_POSITION = new Point3D(AU, 0, 0);
        /// <summary>
        /// Each position lies on the positive X axis; disp turns the frame about Z by the planet's
        /// orbit angle before drawing, which carries the planet around the sun.
        /// </summary>
        private static Point3D MERCURY_POSITION = new Point3D(0.4 * AU, 0, 0);
        private static Point3D VENUS_POSITION = new Point3D(0.72 * AU, 0, 0);
        private static Point3D MARS_POSITION = new Point3D(1.5 * AU, 0, 0);
        private static Point3D JUPITER_POSITION = new Point3D(5.2 * AU, 0, 0);
        private static Point3D SATURN_POSITION = new Point3D(9.5 * AU, 0, 0);
        private static Point3D URANUS_POSITION = new Point3D(19.2 * AU, 0, 0);
        private static Point3D NEPTUNE_POSITION = new Point3D(30.1 * AU, 0, 0);
        private static Point3D PLUTO_POSITION = new Point3D(39.4 * AU, 0, 0);
        /// <summary>
        /// Offset from Earth, not from the sun: disp translates to Earth before using it.
        /// </summary>
        private static Point3D MOON_POSITION = new Point3D(27.56, 0, 0);
        private static readonly Point3D ZERO_POINT = new Point3D(0, 0, 0);

        private static Camera camera = new Camera();

        //variables for orbits
        private static double orbitEarth = 0;
        /// <summary>
        /// Orbit angles in degrees, advanced by CalculateOrbits and passed to glRotated about Z;
        /// disp also derives each body's spin from them.
        /// </summary>
        private static double orbitMoon = 0;
        private static double orbitMercury = 0;
        private static double orbitVenus = 0;
        private static double orbitMars = 0;
        private static double orbitJupiter = 0;
        private static double orbitSaturn = 0;
        private static double orbitUranus = 0;
        private static double orbitNeptune = 0;
        private static double orbitPluto = 0;

        private const double EARTH_ROTATIONS_PER_ORBIT = 360.0;
        private const double MOON_ROTATIONS_PER_ORBIT = 360.0;
        private const double MERCURY_ROTATIONS_PER_ORBIT = 360.0;
        private const double VENUS_ROTATIONS_PER_ORBIT = 360.0;
        private const double MARS_ROTATIONS_PER_ORBIT = 360.0;
        private const double JUPITER_ROTATIONS_PER_ORBIT = 360.0;
        private const double SATURN_ROTATIONS_PER_ORBIT = 360.0;
        private const double URANUS_ROTATIONS_PER_ORBIT = 360.0;
        private const double NEPTUNE_ROTATIONS_PER_ORBIT = 360.0;
        private const double PLUTO_ROTATIONS_PER_ORBIT = 360.0;
        private const double SUN_ROTATION = 360.0;

        /// <summary>
        /// Axial tilts in degrees, passed to Planet.DrawPlanetGlu; EARTH_INCLINE also tilts the
        /// moon's orbit plane.
        /// </summary>
        private const double EARTH_INCLINE = 23.5;
        private const double MOON_INCLINE = 18.29;
        private const double MERCURY_INCLINE = 3.38;
        private const double VENUS_INCLINE = 3.86;
        private const double MARS_INCLINE = 5.65;
        private const double JUPITER_INCLINE = 6.09;
        private const double SATURN_INCLINE = 5.51;
        private const double URANUS_INCLINE = 6.48;
        private const double NEPTUNE_INCLINE = 6.43;
        private const double PLUTO_INCLINE = 11.88;

        /// <summary>
        /// Degrees per second that Earth's orbit angle advances; the other bodies take this divided
        /// by their period in Earth years. Run sets it from orbitSpeed, and the + and - keys change
        /// it in steps of 0.1.
        /// </summary>
        private static double orbitalIncrementPerSecond = 0.5;

        /// <summary>
        /// Enter toggles _animation, which freezes the orbit angles, and space toggles _orbits,
        /// which hides the orbit circles.
        /// </summary>
        private static bool _orbits = true, _animation = true;
        private const int WINDOW_POSITION_X = 200;
        private const int WINDOW_POSITION_Y = 200;
        // ReSharper disable once InconsistentNaming
        private const int MAX_TEXTURES = 15;
        /// <summary>
        /// GLUT window id; it stays 0 when game mode was entered, since Run then creates no window.
        /// </summary>
        private static int win;

        private static int fragmentShader, vertexShader, shaderProgram;  

        /// <summary>
        /// Used for the projection aspect ratio and the mouse centre; Run overrides them in
        /// fullscreen and reshape on every resize.
        /// </summary>
        private static int windowSizeX = 500, windowSizeY = 500;

        private static double fovY = 45;

        /// <summary>
        /// Texture names from glGenTextures, indexed by fixed slot: 0 sun, 1 earth, 2 moon, 3 to 10
        /// Mercury through Pluto, 11 and 12 the Saturn and Uranus rings, 13 the sun bloom, 14 the
        /// stars.
        /// </summary>
        private static int[] textures = new int[MAX_TEXTURES];

        /// <summary>
        /// Built once when the class loads; disp draws it outside any orbit rotation.
        /// </summary>
        private static readonly AsteroidBelt asteroidBelt = new AsteroidBelt(3000, 2 * AU, 3.5 * AU, -40, 40, 5, 15);
        private static readonly SkyBox skyBox = new SkyBox();

        /// <summary>
        /// Amounts passed to the camera for the w, s, a, d and arrow keys; LEFT and RIGHT are also
        /// subtracted from the skybox rotation.
        /// </summary>
        private const double FORWARD = 250;
        private const double BACKWARD = -250;
        private const double UP = 5;
        private const double DOWN = -5;
        private const double LEFT = 1.8;
        private const double RIGHT = -1.8;
        private const double STRAFE_LEFT = -150;
        private const double STRAFE_RIGHT = 150;

        private static bool _mouseMove;
        private static bool _invertMouse;

        // Measuring the delta timer
        private static DateTime lastFrameTime = DateTime.Now;
        private static DateTime currentFrameTime;
        private static double frameTime = 0;

        /// <summary>
        /// Stores the settings, creates the window and starts GLUT; init must come after the window
        /// exists, since its GL calls need a current context. In fullscreen the resolution is a
        /// game-mode string such as 1920x1080:32, from which width 1920 and height 1080 are parsed;
        /// a string without an x or with non-numeric parts makes the parse throw.
        /// </summary>
        [STAThread]
        public static void Run(bool fullscreen, string resolution, bool mouseMove, bool invertMouse, int sens, bool animation, bool orbits, int orbitSpeed)
        {
            Glut.glutInit();
            Glut.glutInitDisplayMode(Glut.GLUT_RGBA | Glut.GLUT_DOUBLE | Glut.GLUT_DEPTH);

            if (fullscreen)
            {
                Glut.glutGameModeString(resolution);
                // A zero return means game mode failed, so a normal window is created and made
                // fullscreen instead.
                if (Glut.glutEnterGameMode() == 0)
                {
                    win = Glut.glutCreateWindow("Solar System");
                    Glut.glutFullScreen();
                }
                // The cursor is hidden in fullscreen whichever path was taken.
                Glut.glutSetCursor(Glut.GLUT_CURSOR_NONE);
                windowSizeX = Convert.ToInt32(resolution.Split('x')[0]);
                windowSizeY = Convert.ToInt32(resolution.Split('x')[1].Split(':')[0]);
            }
            else
            {
                Glut.glutInitWindowSize(windowSizeX, windowSizeY);
                Glut.glutInitWindowPosition(WINDOW_POSITION_X, WINDOW_POSITION_Y);
                win = Glut.glutCreateWindow("Solar System");
            }
            _mouseMove = mouseMove;
            _invertMouse = invertMouse;
            // This turns the sensitivity setting around so that a higher setting gives a lower
            // divisor. A setting of 1 becomes 10 and a setting of 10 becomes 1. A setting of 11
            // gives 0, and mouse then divides by zero.
            _sens = -(sens - 11);
            _animation = animation;
            _orbits = orbits;
            // Example: orbitSpeed 5 gives 0.5 degrees per second, one Earth orbit every 720
            // seconds.
            orbitalIncrementPerSecond = orbitSpeed * 0.1;
            init();
            // disp is also the idle callback, so the scene redraws and the orbits advance
            // continuously, not only on events.
            Glut.glutDisplayFunc(disp);
            Glut.glutIdleFunc(disp);
            Glut.glutReshapeFunc(reshape);
            Glut.glutKeyboardFunc(keyb);
            Glut.glutSpecialFunc(specialKey);
            // Only passive motion is registered, so mouse look responds only while no button is
            // held.
            Glut.glutPassiveMotionFunc(mouse);
            Glut.glutMainLoop();
        }

        /// <summary>
        /// Sets fixed GL state, loads each texture into its slot and places the camera.
        /// GL_NORMALIZE renormalises normals after transforms, and GL_COLOR_MATERIAL with
        /// GL_MODULATE lets the current colour tint the textures.
        /// </summary>
        private static void init()
        {
            Gl.glEnable(Gl.GL_LIGHTING);
            Gl.glEnable(Gl.GL_LIGHT0);
            Gl.glClearDepth(1.0f);
            Gl.glEnable(Gl.GL_DEPTH_TEST);
            Gl.glDepthFunc(Gl.GL_LEQUAL);
            Gl.glEnable(Gl.GL_NORMALIZE);
            Gl.glEnable(Gl.GL_COLOR_MATERIAL);
            Gl.glShadeModel(Gl.GL_SMOOTH);
            Gl.glEnable(Gl.GL_TEXTURE_2D);

            Gl.glEnable(Gl.GL_BLEND);
            Gl.glHint(Gl.GL_PERSPECTIVE_CORRECTION_HINT, Gl.GL_NICEST);

            // Names are generated before loading because each loader fills the slot given by its
            // index.
            Gl.glGenTextures(MAX_TEXTURES, textures);
            // Load Textures
            Texture.LoadGLColorTexture(Textures.sun, ref textures, 0);
            Texture.LoadGLColorTexture(Textures.earth, ref textures, 1);
            Texture.LoadGLColorTexture(Textures.moon, ref textures, 2);
            Texture.LoadGLColorTexture(Textures.mercury, ref textures, 3);
            Texture.LoadGLColorTexture(Textures.venus, ref textures, 4);
            Texture.LoadGLColorTexture(Textures.mars, ref textures, 5);
            Texture.LoadGLColorTexture(Textures.jupiter, ref textures, 6);
            Texture.LoadGLColorTexture(Textures.saturn, ref textures, 7);
            Texture.LoadGLColorTexture(Textures.uranus, ref textures, 8);
            Texture.LoadGLColorTexture(Textures.neptune, ref textures, 9);
            Texture.LoadGLColorTexture(Textures.pluto, ref textures, 10);
            Texture.LoadGLTextureWithAlphaComponent(Textures.saturnring, Textures.saturnringalpha, ref textures, 11);
            Texture.LoadGLTextureWithAlphaComponent(Textures.uranusring, Textures.uranusringalpha, ref textures, 12);
            Texture.LoadGLTextureWithAlphaComponent(Textures.sunBloomColor, Textures.sunBloomAlpha, ref textures, 13);
            Texture.LoadGLColorTexture(Textures.stars, ref textures, 14);
            Gl.glTexEnvf(Gl.GL_TEXTURE_ENV, Gl.GL_TEXTURE_ENV_MODE, Gl.GL_MODULATE);

            // Camera at (2200, 100, 0) looking at (0, 100, 0) with Y up; the r key resets to the
            // same view.
            camera.SetCamera(2200, 100, 0, 0, 100, 0, 0, 1, 0);
        }

        static void setShaders()
        {
            vertexShader = Gl.glCreateShader(Gl.GL_VERTEX_SHADER);
            fragmentShader = Gl.glCreateShader(Gl.GL_FRAGMENT_SHADER);

            String[] vs = readFile("BelbeVan\\\\Planets2\\\\Shaders\\\\phong.vert");
            String[] fs = readFile("BelbeVan\\\\Planets2\\\\Shaders\\\\phong.frag");

            Gl.glShaderSource(vertexShader, 1, vs, null);
            Gl.glShaderSource(fragmentShader, 1, fs, null);

            Gl.glCompileShader(vertexShader);
            Gl.glCompileShader(fragmentShader);

            shaderProgram = Gl.glCreateProgram();
            Gl.glAttachShader(shaderProgram, vertexShader);
            Gl.glAttachShader(shaderProgram, fragmentShader);

            Gl.glLinkProgram(shaderProgram);
            Gl.glUseProgram(shaderProgram);
        }

        /// <summary>
        /// Draws one frame in this order: orbit update, skybox, projection and camera, lights, sun,
        /// asteroid belt, each planet in its own pushed matrix, sun bloom, buffer swap, then
        /// timing. The frame time measured at the end feeds the next call's CalculateOrbits, and it
        /// is measured even while paused, so resuming does not jump.
        /// </summary>
        private static void disp()
        {
            Gl.glClearColor(0, 0, 0, 0);
            Gl.glClear(Gl.GL_COLOR_BUFFER_BIT | Gl.GL_DEPTH_BUFFER_BIT);
            Gl.glBlendFunc(Gl.GL_SRC_ALPHA, Gl.GL_ONE_MINUS_SRC_ALPHA);

            if (_animation) CalculateOrbits();

            // Depth writes are off while the skybox draws, so it never hides the planets drawn
            // after it; LIGHT2 gives it a strong ambient light only for this pass.
            Gl.glDepthMask(false);
            Gl.glEnable(Gl.GL_LIGHT2);
            float[] lightAmbient = { 0.9f, 0.9f, 0.9f, 1.0f };
            Gl.glLightfv(Gl.GL_LIGHT2, Gl.GL_AMBIENT, lightAmbient);
            // The skybox is 2.2 times Pluto's orbit radius, and the far plane set below is 3.2
            // times that radius. The far plane has to stay beyond the box, or the box gets
            // clipped.
            skyBox.RenderSkybox(camera.Position, new System.Windows.Media.Media3D.Vector3D(PLUTO_POSITION.X*2.2, PLUTO_POSITION.X * 2.2, PLUTO_POSITION.X * 2.2),
                textures[14]);
            Gl.glDisable(Gl.GL_LIGHT2);
            Gl.glDepthMask(true);

            Gl.glPushMatrix();
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();
            // The projection is rebuilt every frame from fovY and the window size, so zoom and
            // resize take effect at once; reshape keeps the height at least 1 for this division.
            Glu.gluPerspective(fovY, (double)windowSizeX / windowSizeY, 1, PLUTO_POSITION.X * 3.2);
            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glLoadIdentity();
            Glu.gluLookAt(camera.Position.X, camera.Position.Y, camera.Position.Z,
                          camera.View.X, camera.View.Y, camera.View.Z,
                          camera.Up.X, camera.Up.Y, camera.Up.Z);

            Gl.glRotated(90, 1, 0, 0);  // z is up

            {
                // w = 1 makes LIGHT0 a point light; it is set after the camera transform, so it
                // stays at the sun's centre in world space.
                float[] lightPos = { 0f, 0.0f, 0f, 1.0f };
                float[] lightDiffuse = { 0.5f,0.5f, 0.5f, 1.0f };

                Gl.glLightfv(Gl.GL_LIGHT0, Gl.GL_DIFFUSE, lightDiffuse);
                Gl.glLightfv(Gl.GL_LIGHT0, Gl.GL_POSITION, lightPos);
                Gl.glEnable(Gl.GL_LIGHT1);
            }
            {
                // Y and Z are swapped and Y is negated to undo the 90 degree rotation above.
                // This places LIGHT1 at the camera's position in world space.
                float[] lightPosCamera = {(float) camera.Position.X, (float) camera.Position.Z, -(float) camera.Position.Y,
                    1.0f };
                float[] lightDiffuse = { 0.9f, 0.9f, 0.9f, 1.0f };
                Gl.glLightfv(Gl.GL_LIGHT1, Gl.GL_POSITION, lightPosCamera);
                Gl.glLightfv(Gl.GL_LIGHT1, Gl.GL_DIFFUSE, lightDiffuse);
            }
            // LIGHT1 is on only while the sun is drawn, lighting it from the viewer's side. The
            // sun's spin reuses Jupiter's angle times 360.
            Planet.DrawPlanetGlu(SUN_RADIUS, SUN_POSITION, textures[0], 0, ((orbitJupiter * 360) % 360));

            //draw object
            //draw any stuffs you want to draw starts here

            Gl.glDisable(Gl.GL_LIGHT1);

            asteroidBelt.Draw(176, 150, 165);

            Gl.glPushMatrix();
                // Rotating about Z before drawing at (AU, 0, 0) moves Earth along its orbit. Its
                // spin is (orbitEarth * 360) % 360, so orbitEarth 1.5 gives 180 degrees.
                Gl.glRotated(orbitEarth, 0.0, 0.0, 1.0); 
                if (_orbits) Orbit.Draw(SUN_POSITION, AU, 0, 32, 255);
                Planet.DrawPlanetGlu(EARTH_RADIUS, EARTH_POSITION, textures[1], EARTH_INCLINE, ((orbitEarth*360)%360));

                Gl.glPushMatrix();
                    Gl.glTranslated(AU, 0.0, 0.0);  // Translate to position of Earth
				    Gl.glPushMatrix();
                    // Tilting by Earth's axial tilt about Y inclines the moon's orbit; the moon
                    // then turns about this tilted Z, ten times as fast as Earth's orbit.
                    Gl.glRotated(EARTH_INCLINE, 0, 1, 0);
                    if (_orbits) Orbit.Draw(ZERO_POINT, MOON_POSITION.X, 255, 255, 255);
                        Gl.glRotated(orbitMoon, 0.0, 0.0, 1.0);
                        Planet.DrawPlanetGlu(MOON_RADIUS, MOON_POSITION, textures[2], MOON_INCLINE, ((orbitMoon * 360)%360));
				    Gl.glPopMatrix();
                Gl.glPopMatrix();
            Gl.glPopMatrix();

			// The remaining planets repeat Earth's pattern: push, turn by the orbit angle, draw at
			// the X distance with the orbit circle, then pop so the next planet starts from the
			// sun's frame.
			Gl.glPushMatrix();
				Gl.glRotated(orbitMercury, 0.0, 0.0, 1.0); 
				Planet.DrawPlanetGlu(MERCURY_RADIUS, MERCURY_POSITION, textures[3], MERCURY_INCLINE, ((orbitMercury * 360) % 360));
            if (_orbits) Orbit.Draw(SUN_POSITION, MERCURY_POSITION.X, 128, 128, 128);
            Gl.glPopMatrix();

			Gl.glPushMatrix();
				Gl.glRotated(orbitVenus, 0.0, 0.0, 1.0); 
				Planet.DrawPlanetGlu(VENUS_RADIUS, VENUS_POSITION, textures[4], VENUS_INCLINE, ((orbitVenus * 360) % 360));
            if (_orbits) Orbit.Draw(SUN_POSITION, VENUS_POSITION.X, 0, 255, 32);
            Gl.glPopMatrix();

			Gl.glPushMatrix();
				Gl.glRotated(orbitMars, 0.0, 0.0, 1.0);    
				Planet.DrawPlanetGlu(MARS_RADIUS, MARS_POSITION, textures[5], MARS_INCLINE, ((orbitMars * 360) % 360));
            if (_orbits) Orbit.Draw(SUN_POSITION, MARS_POSITION.X, 255, 32, 0);
            Gl.glPopMatrix();

			Gl.glPushMatrix();
				Gl.glRotated(orbitJupiter, 0.0, 0.0, 1.0);  
				Planet.DrawPlanetGlu(JUPITER_RADIUS, JUPITER_POSITION, textures[6], JUPITER_INCLINE, ((orbitJupiter * 360) % 360));
            if (_orbits) Orbit.Draw(SUN_POSITION, JUPITER_POSITION.X, 0, 32, 255);
            Gl.glPopMatrix();

			Gl.glPushMatrix();
				Gl.glRotated(orbitSaturn, 0.0, 0.0, 1.0); 
				Planet.DrawPlanetGlu(SATURN_RADIUS, SATURN_POSITION, textures[7], SATURN_INCLINE, ((orbitSaturn * 360) % 360));
            if (_orbits) Orbit.Draw(SUN_POSITION, SATURN_POSITION.X, 176, 176, 176);
            // The rings are drawn inside Saturn's rotated frame at SATURN_POSITION, so they follow
            // the planet and share its tilt.
            Planet.DrawPlanetaryRings(SATURN_POSITION, 282, 470, textures[11], 25, SATURN_INCLINE);
            Gl.glPopMatrix();

			Gl.glPushMatrix();
				Gl.glRotated(orbitUranus, 0.0, 0.0, 1.0);
				Planet.DrawPlanetGlu(URANUS_RADIUS, URANUS_POSITION, textures[8], URANUS_INCLINE, ((orbitUranus * 360) % 360));
            if (_orbits) Orbit.Draw(SUN_POSITION, URANUS_POSITION.X, 0, 255, 32);
            // Uranus's rings use texture 12, the Uranus ring texture. The rings are turned an
            // extra 90 degrees on top of Uranus's tilt.
            Planet.DrawPlanetaryRings(URANUS_POSITION, 120, 216, textures[12], 25, URANUS_INCLINE + 90);
            Gl.glPopMatrix();

			Gl.glPushMatrix();
				Gl.glRotated(orbitNeptune, 0.0, 0.0, 1.0); 
				Planet.DrawPlanetGlu(NEPTUNE_RADIUS, NEPTUNE_POSITION, textures[9], NEPTUNE_INCLINE, ((orbitNeptune * 360) % 360));
            if (_orbits) Orbit.Draw(SUN_POSITION, NEPTUNE_POSITION.X, 0, 0, 180);
            Gl.glPopMatrix();

			Gl.glPushMatrix();
                // This extra 3 degree turn about X applies to both Pluto and its circle, setting
                // Pluto's orbit plane apart from the others; the inner push keeps the orbit turn
                // within it.
                Gl.glRotated(3, 1, 0, 0);
                Gl.glPushMatrix();
				Gl.glRotated(orbitPluto, 0.0, 0.0, 1.0);
				Planet.DrawPlanetGlu(PLUTO_RADIUS, PLUTO_POSITION, textures[10], PLUTO_INCLINE, ((orbitPluto * 360) % 360));
            if (_orbits) Orbit.Draw(SUN_POSITION, PLUTO_POSITION.X, 128, 128, 128);
            Gl.glPopMatrix();
            Gl.glPopMatrix();

            // The sun bloom is drawn after every planet, so the blend function set at the top
            // mixes its alpha over them.
            Sprite.DrawSquare(ZERO_POINT, camera.Position, 4800, 1800, textures[13]);

            // Pops the push made before the projection setup.
            Gl.glPopMatrix();

            Glut.glutSwapBuffers();

            //Timing
            currentFrameTime = DateTime.Now;
            // Elapsed seconds of the frame, whole seconds included; a 16 ms frame gives 0.016.
            frameTime = (currentFrameTime - lastFrameTime).TotalSeconds;
            lastFrameTime = currentFrameTime;
        }

        /// <summary>
        /// Adds increment times frame seconds divided by the period in Earth years, e.g. Mars with
        /// 0.5 and a 0.016 s frame gains 0.5 × 0.016 / 1.88 ≈ 0.0043 degrees. The test against 360
        /// runs before adding, so an angle can pass 360 by one step before wrapping. Taking 360 off
        /// changes the spin term angle × 360 by 129600, a multiple of 360, so the spin stays
        /// continuous.
        /// </summary>
        private static void CalculateOrbits()
        {
            orbitEarth = orbitEarth > 360 ? orbitEarth + orbitalIncrementPerSecond * frameTime - 360 : orbitEarth + orbitalIncrementPerSecond * frameTime;
            orbitMoon = orbitMoon > 360 ? orbitMoon + orbitalIncrementPerSecond * frameTime /0.1 - 360 : orbitMoon + orbitalIncrementPerSecond * frameTime /0.1;
            orbitMercury = orbitMercury > 360 ? orbitMercury + orbitalIncrementPerSecond * frameTime / 0.25 - 360 : orbitMercury + orbitalIncrementPerSecond * frameTime / 0.25;
            orbitVenus = orbitVenus > 360 ? orbitVenus + orbitalIncrementPerSecond * frameTime / 0.61 - 360 : orbitVenus + orbitalIncrementPerSecond * frameTime / 0.61;
            orbitMars = orbitMars > 360 ? orbitMars + orbitalIncrementPerSecond * frameTime / 1.88 - 360 : orbitMars + orbitalIncrementPerSecond * frameTime / 1.88;
            orbitJupiter = orbitJupiter > 360 ? orbitJupiter + orbitalIncrementPerSecond * frameTime / 11.8 - 360 : orbitJupiter + orbitalIncrementPerSecond * frameTime / 11.8;
            orbitSaturn = orbitSaturn > 360 ? orbitSaturn + orbitalIncrementPerSecond * frameTime / 29.7 - 360 : orbitSaturn + orbitalIncrementPerSecond * frameTime / 29.7;
            orbitUranus = orbitUranus > 360 ? orbitUranus + orbitalIncrementPerSecond * frameTime / 84.3 - 360 : orbitUranus + orbitalIncrementPerSecond * frameTime / 84.3;
            orbitNeptune = orbitNeptune > 360 ? orbitNeptune + orbitalIncrementPerSecond * frameTime / 164.79 - 360 : orbitNeptune + orbitalIncrementPerSecond * frameTime / 164.79;
            orbitPluto = orbitPluto > 360 ? orbitPluto + orbitalIncrementPerSecond * frameTime / 248.09 - 360 : orbitPluto + orbitalIncrementPerSecond * frameTime / 248.09;
        }

        // Called when a key is pressed on the keyboard (standard keys)
        private static void keyb(byte key, int x, int y)
        {
            // Keys arrive as ASCII codes: 13 Enter, 32 space, 43 '+', 45 '-', 97 'a', 100 'd', 105
            // 'i', 109 'm', 115 's', 119 'w'.
            switch (key)
            {
                case 13:
                    _animation = !_animation;
                    break;
                case 27: //escape
                    // The textures are deleted while the context is still current. Leaving game
                    // mode closes its window; a plain window is destroyed, so the main loop ends
                    // either way.
                    Gl.glDeleteTextures(MAX_TEXTURES, textures);
                    Glut.glutLeaveGameMode();
                    if (win != 0) Glut.glutDestroyWindow(win);
                    break;
                case 32:
                    _orbits = !_orbits;
                    break;
                case 43:
                    // The bound is tested before each 0.1 step, so + stops at about 5.0 and - at
                    // about 0.
                    if (orbitalIncrementPerSecond < 5.0) orbitalIncrementPerSecond += 0.1;
                    break;
                case 44:
                    break;
                case 45:
                    if (orbitalIncrementPerSecond > 0.0) orbitalIncrementPerSecond -= 0.1;
                    break;
                
                case 97:
                    camera.StrafeCam(STRAFE_LEFT);
                    break;
                case 100:
                    camera.StrafeCam(STRAFE_RIGHT);
                    break;
                case 105:
                    _invertMouse = !_invertMouse;
                    break;
                case 109:
                    _mouseMove = !_mouseMove;
                    break;
                case 114: // <r>
                    camera.SetCamera(2200, 100, 0, 0, 100, 0, 0, 1, 0);
                    break;
                case 115:
                    camera.MoveCamera(BACKWARD);
                    break;
                case 119:
                    camera.MoveCamera(FORWARD);
                    break;
                
                case 99: // <c>
                    fovY = 45;
                    break;
                case 120: // <x>
                    // The bound is tested before each 0.4 step, so fovY can end up to 0.4 past
                    // MIN_ZOOM or MAX_ZOOM.
                    if(fovY > MIN_ZOOM)fovY -= 0.4;
                    break;
                case 122: // <z>
                    if (fovY < MAX_ZOOM) fovY += 0.4;
                    break;
            }
        }

        /// <summary>
        /// Arrow keys turn the camera about Y or change its altitude; the skybox rotation changes
        /// with the opposite sign of the camera turn.
        /// </summary>
        private static void specialKey(int key, int x, int y)
        {
            switch (key)
            {
                case Glut.GLUT_KEY_LEFT:
                    skyBox.Rotation -= LEFT;
                    camera.RotateCamera(LEFT, 0, 1, 0);
                    break;
                case Glut.GLUT_KEY_RIGHT:
                    skyBox.Rotation -= RIGHT;
                    camera.RotateCamera(RIGHT, 0, 1, 0);
                    break;
                case Glut.GLUT_KEY_UP:
                    camera.ChangeCamAltitude(UP);
                    break;
                case Glut.GLUT_KEY_DOWN:
                    camera.ChangeCamAltitude(DOWN);
                    break;
            }
            Glut.glutPostRedisplay();
        }
        /// <summary>
        /// Set by Run; divides the X offset in the skybox turn below and is handed to
        /// RotateByMouse.
        /// </summary>
        static int _sens;
        /// <summary>
        /// Handles passive motion for mouse look; the camera is left alone while _mouseMove is off.
        /// </summary>
        private static void mouse(int x, int y)
        {
            if (_mouseMove && _invertMouse)
            {
                // Inverted look mirrors y about the centre: with height 500, y = 260 becomes 240.
                camera.RotateByMouse(x, windowSizeY / 2 - (y - windowSizeY/2), windowSizeX / 2, windowSizeY / 2, _sens);
            }

            else if (_mouseMove)
            {
                camera.RotateByMouse(x, y, windowSizeX / 2, windowSizeY / 2, _sens);
                // The skybox turns by the X offset divided by 10 times the sensitivity: centre
                // 250, x = 270 and _sens 5 give -20 / 50, so Rotation grows by 0.4.
                skyBox.Rotation -= (windowSizeX / 2 - x) / (10.0*_sens);
            }

            // While mouse look is on, the pointer is moved back to the window centre after every
            // movement, so each passive-motion event is an offset from the centre. The check
            // stops an event from firing again when the pointer is already at the centre.
            if (_mouseMove && (x != windowSizeX / 2 || y != windowSizeY / 2))
                Glut.glutWarpPointer(windowSizeX / 2, windowSizeY / 2);
        }

        /// <summary>
        /// Sets the viewport to the new size and records it for disp and mouse; disp rebuilds the
        /// projection every frame, so only identity is loaded here.
        /// </summary>
        static private void reshape(int width, int height)
        {
            Gl.glViewport(0, 0, width, height);
            Gl.glMatrixMode(Gl.GL_PROJECTION);
            Gl.glLoadIdentity();

            //Mos fan kapars pasarinte
            if (height == 0)
            {
                height = 1;
            }
            windowSizeX = width;
            windowSizeY = height;
            Gl.glMatrixMode(Gl.GL_MODELVIEW);
            Gl.glLoadIdentity();
        }

        /// <summary>
        /// Reads a text file into one string per line. The array grows by one per line and is
        /// copied into a new array each time, so the work grows with the square of the line count.
        /// An empty file returns a one-element array whose only entry is null.
        /// </summary>
        private static string[] readFile(string path)
        {
            var sr = new StreamReader(path);
            var i = 0;
            var output = new String[1];
            
            while (!sr.EndOfStream)
            {
                i++;

                var temp = new String[i];
                for(int j = 0;j < i - 1;j++)
                {
                    temp[j] = output[j];
                }
                output = new String[i];
                for(int j = 0;j < i - 1;j++)
                {
                    output[j] = temp[j];
                }
                output[i - 1] = sr.ReadLine();
            }
            
            sr.Close();
            return output;
        }
    }
}
