/*
 * Tests the static scene class by reaching its private static fields and methods through
 * reflection, calling the keyboard handler keyb and the mouse handler directly instead of sending
 * real input. The static constructor opens one GLUT window before any test runs, so an OpenGL
 * context exists for texture uploads and window calls. All tests share the scene's static state,
 * so each one first sets the fields it depends on, or presses r to reset the camera.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Drawing.Imaging;
using SolarSystem.BelbeVan.CameraControls;
using SolarSystem.BelbeVan.Effects;
using Tao.FreeGlut;
using Tao.OpenGl;
using Xunit;

namespace SolarSystem.Tests
{
    public class SceneTests
    {
        /// <summary>
        /// Only non-public statics match; for a public member GetField returns null and the helpers
        /// throw.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static;
        private static readonly Type Scene = typeof(global::SolarSystem.SolarSystem);

        /// <summary>
        /// The unboxing cast needs the exact field type, so Get&lt;double&gt; on an int field
        /// throws InvalidCastException.
        /// </summary>
        private static T Get<T>(string name) { return (T)Scene.GetField(name, Hidden).GetValue(null); }
        private static void Set(string name, object value) { Scene.GetField(name, Hidden).SetValue(null, value); }
        private static void Call(string name, params object[] args) { Scene.GetMethod(name, Hidden).Invoke(null, args); }
        /// <summary>
        /// keyb takes the key as a byte plus pointer coordinates, which are passed as 0, 0.
        /// </summary>
        private static void Key(char key) { Call("keyb", (byte)key, 0, 0); }
        private static Camera Camera { get { return Get<Camera>("camera"); } }

        /// <summary>
        /// freeglut requires a window to have a display callback before events are processed. The
        /// static field keeps the delegate reachable while native code holds it.
        /// </summary>
        private static readonly Glut.DisplayCallback Display = () => { };

        // A 500x500 window at (200, 200), as Run opens when full screen is off.
        static SceneTests()
        {
            Glut.glutInit();
            Glut.glutInitDisplayMode(Glut.GLUT_RGBA | Glut.GLUT_DOUBLE | Glut.GLUT_DEPTH);
            Glut.glutInitWindowSize(500, 500);
            Glut.glutInitWindowPosition(200, 200);
            Glut.glutCreateWindow("Solar System");
            Glut.glutDisplayFunc(Display);
            // Handles pending events once and returns, which glutMainLoop would not do.
            Glut.glutMainLoopEvent();
        }

        [Fact]
        public void TexturesLoadAsBitmapsWithAlphaMapsAsLargeAsTheirColourMaps()
        {
            // Every non-public static Bitmap property on Textures must load.
            foreach (var property in typeof(Textures).GetProperties(Hidden).Where(p => p.PropertyType == typeof(Bitmap)))
                Assert.NotNull(property.GetValue(null));

            // Each alpha map must cover its colour map, because the loader reads alpha at the
            // colour map's pixel positions.
            var pairs = new[]
            {
                Tuple.Create(Textures.saturnring, Textures.saturnringalpha),
                Tuple.Create(Textures.uranusring, Textures.uranusringalpha),
                Tuple.Create(Textures.sunBloomColor, Textures.sunBloomAlpha),
            };
            foreach (var pair in pairs)
            {
                Assert.True(pair.Item2.Width >= pair.Item1.Width);
                Assert.True(pair.Item2.Height >= pair.Item1.Height);
            }
        }

        [Fact]
        public void AlphaTextureSkipsRowPaddingAndReadsOnlyTheColourMapsRows()
        {
            // At 24 bits per pixel, a 5-pixel row is 15 bytes padded to a 16-byte stride. The
            // alpha map's third row lies beyond the colour map and must be ignored.
            var color = new Bitmap(5, 2, PixelFormat.Format24bppRgb);
            var alpha = new Bitmap(5, 3, PixelFormat.Format24bppRgb);
            for (int x = 0; x < 5; x++)
                for (int y = 0; y < 3; y++)
                {
                    if (y < 2) color.SetPixel(x, y, Color.FromArgb(10 * x, 100 + y, 200));
                    alpha.SetPixel(x, y, Color.FromArgb(0, 0, 40 * x + y));
                }
            var textures = new int[1];
            Gl.glGenTextures(1, textures);

            Texture.LoadGLTextureWithAlphaComponent(color, alpha, ref textures, 0);

            // Rows of 5 BGRA texels are 20 bytes, a multiple of 4, so glGetTexImage adds no
            // padding.
            var pixels = new byte[5 * 2 * 4];
            // Reads whatever texture is bound, so the loader must leave textures[0] bound.
            Gl.glGetTexImage(Gl.GL_TEXTURE_2D, 0, Gl.GL_BGRA, Gl.GL_UNSIGNED_BYTE, pixels);
            for (int x = 0; x < 5; x++)
                for (int y = 0; y < 2; y++)
                    Assert.Equal(new byte[] { 200, (byte)(100 + y), (byte)(10 * (4 - x)), (byte)(40 * (4 - x) + y) },
                        pixels.Skip((y * 5 + x) * 4).Take(4).ToArray());
            Gl.glDeleteTextures(1, textures);
        }

        [Fact]
        public void CalculateOrbitsAdvancesEachBodyOverItsPeriodAndWrapsPast360()
        {
            var periods = new[]
            {
                Tuple.Create("orbitEarth", 1.0), Tuple.Create("orbitMoon", 0.1), Tuple.Create("orbitMercury", 0.25),
                Tuple.Create("orbitVenus", 0.61), Tuple.Create("orbitMars", 1.88), Tuple.Create("orbitJupiter", 11.8),
                Tuple.Create("orbitSaturn", 29.7), Tuple.Create("orbitUranus", 84.3), Tuple.Create("orbitNeptune", 164.79),
                Tuple.Create("orbitPluto", 248.09),
            };
            // One call advances by 0.5 × 0.02 = 0.01 divided by the period. For the Moon this
            // gives 10 + 0.1 = 10.1.
            Set("orbitalIncrementPerSecond", 0.5);
            Set("frameTime", 0.02);
            foreach (var body in periods) Set(body.Item1, 10.0);
            // Mars goes to 361 + 0.0053 and wraps past 360 to about 1.0053, which is why its
            // expected start is 1.0.
            Set("orbitMars", 361.0);

            Call("CalculateOrbits");

            foreach (var body in periods)
            {
                double start = body.Item1 == "orbitMars" ? 1.0 : 10.0;
                Assert.Equal(start + 0.01 / body.Item2, Get<double>(body.Item1), 9);
            }
        }

        [Fact]
        public void ZoomKeysStayWithinTheLimitsAndCResets()
        {
            double min = Get<double>("MIN_ZOOM"), max = Get<double>("MAX_ZOOM");
            Set("fovY", 45.0);
            for (int i = 0; i < 100; i++) Key('x');
            // The range accepts ending up to 0.4 beyond MIN_ZOOM.
            Assert.InRange(Get<double>("fovY"), min - 0.4, min);
            for (int i = 0; i < 200; i++) Key('z');
            Assert.InRange(Get<double>("fovY"), max, max + 0.4);
            Key('c');
            Assert.Equal(45.0, Get<double>("fovY"));
        }

        [Fact]
        public void PlusAndMinusStepTheOrbitSpeedUpToFiveAndDownToZero()
        {
            Set("orbitalIncrementPerSecond", 1.0);
            Key('+');
            // 1.0 + 0.1 is not exactly 1.1 in binary, so the comparison uses 9 decimal places.
            Assert.Equal(1.1, Get<double>("orbitalIncrementPerSecond"), 9);
            Key('-');
            Assert.Equal(1.0, Get<double>("orbitalIncrementPerSecond"), 9);

            Set("orbitalIncrementPerSecond", 5.0);
            Key('+');
            // The speed stays at the 5.0 and 0.0 limits instead of stepping past them.
            Assert.Equal(5.0, Get<double>("orbitalIncrementPerSecond"));
            Set("orbitalIncrementPerSecond", 0.0);
            Key('-');
            Assert.Equal(0.0, Get<double>("orbitalIncrementPerSecond"));
        }

        [Fact]
        public void MovementKeysMoveTheCameraAndRRestoresTheStartPose()
        {
            Key('r');
            Key('w');
            // From the start pose, w moves both position and view 250 units along the view
            // direction, toward -X: 2200 becomes 1950, and 0 becomes -250.
            Assert.Equal(1950, Camera.Position.X, 9);
            Assert.Equal(-250, Camera.View.X, 9);
            Key('s');
            Assert.Equal(2200, Camera.Position.X, 9);
            Key('a');
            // a and d strafe 150 units along Z per press, so a then two d presses end at -150.
            Assert.Equal(150, Camera.Position.Z, 9);
            Key('d');
            Key('d');
            Assert.Equal(-150, Camera.Position.Z, 9);

            Key('r');
            Assert.Equal(new[] { 2200.0, 100, 0, 0, 100, 0, 0, 1, 0 }, new[]
            {
                Camera.Position.X, Camera.Position.Y, Camera.Position.Z,
                Camera.View.X, Camera.View.Y, Camera.View.Z, Camera.Up.X, Camera.Up.Y, Camera.Up.Z,
            });
        }

        [Fact]
        public void EscDestroysTheSceneWindow()
        {
            int testWindow = Glut.glutGetWindow();
            // The scene's win is pointed at a second window so that Esc destroys that one, not the
            // test window.
            Set("win", Glut.glutCreateWindow("Solar System"));
            Glut.glutDisplayFunc(Display);
            Key((char)27);
            Glut.glutMainLoopEvent();
            // Once the current window has been destroyed, glutGetWindow reports 0.
            Assert.Equal(0, Glut.glutGetWindow());
            Set("win", 0);
            // Clearing win and reselecting the test window lets later GL calls keep a valid
            // context.
            Glut.glutSetWindow(testWindow);
        }

        [Fact]
        public void EnterSpaceIAndMToggleTheirSettings()
        {
            var toggles = new[] { Tuple.Create('\r', "_animation"), Tuple.Create(' ', "_orbits"), Tuple.Create('i', "_invertMouse"), Tuple.Create('m', "_mouseMove") };
            foreach (var toggle in toggles)
            {
                // Each field starts true, so the first press must turn it off and the second back
                // on.
                Set(toggle.Item2, true);
                Key(toggle.Item1);
                Assert.False(Get<bool>(toggle.Item2));
                Key(toggle.Item1);
                Assert.True(Get<bool>(toggle.Item2));
            }
        }

        [Fact]
        public void MouseLookTurnsByTheOffsetFromTheCentreAndInvertsY()
        {
            Set("windowSizeX", 1024);
            Set("windowSizeY", 768);
            Set("_sens", 6);
            Set("_mouseMove", true);
            Set("_invertMouse", false);
            Key('r');

            // (512, 384) is the centre of a 1024x768 window, so there is no offset and the view
            // stays at the start pose (0, 100, 0).
            Call("mouse", 512, 384);
            Assert.Equal(0, Camera.View.X);
            Assert.Equal(100, Camera.View.Y);
            Assert.Equal(0, Camera.View.Z);

            // 60 pixels left of and 60 above the centre, the view turns up and toward +Z.
            Call("mouse", 452, 324);
            Assert.True(Camera.View.Y > 100);
            Assert.True(Camera.View.Z > 0);

            Key('r');
            Set("_invertMouse", true);
            // With inversion on, the same upward offset lowers the view.
            Call("mouse", 512, 324);
            Assert.True(Camera.View.Y < 100);

            Set("windowSizeX", 500);
            Set("windowSizeY", 500);
            Call("mouse", 100, 100);
            Glut.glutMainLoopEvent();
            // With _mouseMove on, the pointer is warped to the centre of the 500x500 window at
            // (200, 200): 200 + 250 = 450 on each axis. The event pass lets the warp happen.
            Assert.Equal(new Point(450, 450), System.Windows.Forms.Cursor.Position);

            Set("_mouseMove", false);
            System.Windows.Forms.Cursor.Position = new Point(300, 300);
            Call("mouse", 100, 100);
            Glut.glutMainLoopEvent();
            // With _mouseMove off, no warp happens and the pointer stays where it was set.
            Assert.Equal(new Point(300, 300), System.Windows.Forms.Cursor.Position);
        }
    }
}
