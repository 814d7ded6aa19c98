/*
 * Tests two smaller components. FieldSetter writes fields of an object within the limits their
 * attributes declare. The cube spawner in the share-example scene makes clones that fall and are
 * removed, so their number levels off. Dispose clears static events as CaptureTests does, because
 * these sessions start the same app.
 */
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
            // Worked values: volume 1.5 clamps to 1 and level -4 to 1 under their Range bounds.
            // SetAtLeast raises speed 1 to its FloatValue floor of 2.5 but keeps lives at 7, which
            // is already above 3.
            setter.SetClamped(t => t.volume, 1.5f);
            setter.SetClamped(t => t.level, -4);
            setter.SetAtLeast(t => t.speed, 1f);
            setter.SetAtLeast(t => t.lives, 7);
            Assert.Equal((1f, 1, 2.5f, 7), (tuning.volume, tuning.level, tuning.speed, tuning.lives));
        }

        /// <summary>
        /// Spawned cubes are found by the "(Clone)" suffix Unity adds to instantiated copies.
        /// </summary>
        static GameObject[] Cubes() => Engine.SceneObjects().Where(g => g.name == "Cube(Clone)").ToArray();

        [Fact]
        public void TheSpawnerMakesACubeEveryIntervalThatFallsOntoTheKillerSoTheirCountStaysBounded()
        {
            using var s = new Session("share-example");
            // After 1.1 seconds two cubes exist, and the first is already below the spawner. A
            // count taken eight seconds later changes by at most one over the next four seconds,
            // so cubes are removed about as fast as they are made.
            s.Run("wait 1.1");
            Assert.Equal(2, Cubes().Length);
            Assert.True(Cubes()[0].transform.position.y < Session.Find("CubeSpawner").transform.position.y);
            s.Run("wait 8");
            int cubes = Cubes().Length;
            s.Run("wait 4");
            Assert.InRange(Cubes().Length, cubes - 1, cubes + 1);
        }
    }
}
