using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class ShootTests
    {
        [Fact]
        public void Fire1ShootsACopyOfShotAlongTheShootersFacing()
        {
            Level(2, "", "");
            Assert.Null(Find("Shot(Clone)"));
            Frame("button Fire1");
            Transform shooter = Find("Shooter").transform, shot = Find("Shot(Clone)").transform;
            Assert.Equal(shooter.position, shot.position);
            Assert.Equal(shooter.rotation, shot.rotation);
            // The shooter is turned 45 degrees about y, so its shots fly between x and z.
            Assert.Equal("(14.14, 0.00, 14.14)", shot.GetComponent<Rigidbody>().velocity.ToString());
            Frame("");
            Assert.Equal("(0.28, 0.50, -1.72)", shot.position.ToString());
        }

        [Fact]
        public void WPlaysStep1ThenStep2EachForItsClipsLength()
        {
            Level(2, "");
            Animation hero = Find("Hero").GetComponent<Animation>();
            Assert.Null(hero.playing);
            var shown = new List<string>();
            // A frame is 0.02 s; each step's clip lasts 0.5 s, the hero's default clip 1 s.
            for (Frame("key W"); shown.Count < 60; Frame(""))
                shown.Add(hero.playing ?? "nothing");
            Assert.Equal(Enumerable.Repeat("Step1", 25).Concat(Enumerable.Repeat("Step2", 25)), shown.Take(50));
            Assert.Equal("nothing", shown[50]);
        }
    }
}
