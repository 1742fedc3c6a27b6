using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using SolarSystem.BelbeVan.CameraControls;
using Xunit;

namespace SolarSystem.Tests
{
    public class SceneTests
    {
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Static;
        private static readonly Type Scene = typeof(global::SolarSystem.SolarSystem);

        private static T Get<T>(string name) { return (T)Scene.GetField(name, Hidden).GetValue(null); }
        private static void Set(string name, object value) { Scene.GetField(name, Hidden).SetValue(null, value); }
        private static void Call(string name, params object[] args) { Scene.GetMethod(name, Hidden).Invoke(null, args); }
        private static void Key(char key) { Call("keyb", (byte)key, 0, 0); }
        private static Camera Camera { get { return Get<Camera>("camera"); } }

        [Fact]
        public void TexturesLoadAsBitmapsWithAlphaMapsAsLargeAsTheirColourMaps()
        {
            foreach (var property in typeof(Textures).GetProperties(Hidden).Where(p => p.PropertyType == typeof(Bitmap)))
                Assert.NotNull(property.GetValue(null));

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
        public void CalculateOrbitsAdvancesEachBodyOverItsPeriodAndWrapsPast360()
        {
            var periods = new[]
            {
                Tuple.Create("orbitEarth", 1.0), Tuple.Create("orbitMoon", 0.1), Tuple.Create("orbitMercury", 0.25),
                Tuple.Create("orbitVenus", 0.61), Tuple.Create("orbitMars", 1.88), Tuple.Create("orbitJupiter", 11.8),
                Tuple.Create("orbitSaturn", 29.7), Tuple.Create("orbitUranus", 84.3), Tuple.Create("orbitNeptune", 164.79),
                Tuple.Create("orbitPluto", 248.09),
            };
            Set("orbitalIncrementPerSecond", 0.5);
            Set("frameTime", 0.02);
            foreach (var body in periods) Set(body.Item1, 10.0);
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
            Assert.Equal(1.1, Get<double>("orbitalIncrementPerSecond"), 9);
            Key('-');
            Assert.Equal(1.0, Get<double>("orbitalIncrementPerSecond"), 9);

            Set("orbitalIncrementPerSecond", 5.0);
            Key('+');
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
            Assert.Equal(1950, Camera.Position.X, 9);
            Assert.Equal(-250, Camera.View.X, 9);
            Key('s');
            Assert.Equal(2200, Camera.Position.X, 9);
            Key('a');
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
        public void EnterSpaceIAndMToggleTheirSettings()
        {
            var toggles = new[] { Tuple.Create('\r', "_animation"), Tuple.Create(' ', "_orbits"), Tuple.Create('i', "_invertMouse"), Tuple.Create('m', "_mouseMove") };
            foreach (var toggle in toggles)
            {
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

            Call("mouse", 512, 384);
            Assert.Equal(0, Camera.View.X);
            Assert.Equal(100, Camera.View.Y);
            Assert.Equal(0, Camera.View.Z);

            Call("mouse", 452, 324);
            Assert.True(Camera.View.Y > 100);
            Assert.True(Camera.View.Z > 0);

            Key('r');
            Set("_invertMouse", true);
            Call("mouse", 512, 324);
            Assert.True(Camera.View.Y < 100);
        }
    }
}
