using System.Linq;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    public class ComponentsTests : System.IDisposable
    {
        public void Dispose() => CaptureTests.ForgetStaticEvents();

#pragma warning disable CS0649 // FieldSetter sets them
        class Tuning
        {
            [Range(0, 1)] internal float volume;
            [Range(1, 10)] internal int level;
            [FloatValue(2.5f)] internal float speed;
            [FloatValue(3)] internal int lives;
        }

        [Fact]
        public void FieldSetterClampsToTheRangeAndRaisesToTheFloor()
        {
            var tuning = new Tuning();
            var setter = new FieldSetter<Tuning>(tuning);
            setter.SetClamped(t => t.volume, 1.5f);
            setter.SetClamped(t => t.level, -4);
            setter.SetAtLeast(t => t.speed, 1f);
            setter.SetAtLeast(t => t.lives, 7);
            Assert.Equal((1f, 1, 2.5f, 7), (tuning.volume, tuning.level, tuning.speed, tuning.lives));
            setter.SetClamped(t => t.volume, 0.25f);
            Assert.Equal(0.25f, tuning.volume);
        }

        static GameObject[] Cubes() => Engine.SceneObjects().Where(g => g.name == "Cube(Clone)").ToArray();

        [Fact]
        public void TheSpawnerDropsACubeEveryIntervalAndTheKillerRemovesThoseThatReachIt()
        {
            using var s = new Session("share-example");
            s.Run("wait 1.1");
            var cubes = Cubes();
            Assert.Equal(2, cubes.Length);
            Assert.InRange(cubes[1].transform.position.y - cubes[0].transform.position.y, 190f, 215f);

            s.Run("wait 8");
            cubes = Cubes();
            Assert.InRange(cubes.Length, 6, 8);
            Assert.All(cubes, c => Assert.True(c.transform.position.y > 360f));
        }
    }
}
