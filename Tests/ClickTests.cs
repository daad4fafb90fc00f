/*
 * Drives the menu and the two click levels with typed lines. Each click is aimed at a GUI Rect's
 * centre or at where the main camera shows an object, and the test then reads back colours and the
 * loaded level.
 */
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class ClickTests
    {
        [Fact]
        public void MenuButtonsLoadTheNextLevelAndReloadThisOne()
        {
            Level(0, "");
            // Each click on Butt[1] loads the next level at the end of that frame: 0 to 1, 1 to 2,
            // and 2 back to 0.
            foreach (int next in new[] { 1, 2, 0 })
            {
                Frame(Click(Camera.main.GetComponent<Menu>().Butt[1]));
                Assert.Equal(next, Application.loadedLevel);
            }
            // A freshly loaded level 0 has no word cubes until a frame has run in it.
            Frame("");
            Assert.NotNull(Find("Cube0"));
            Frame(Click(Camera.main.GetComponent<Menu>().Butt[0]));
            Assert.Equal(0, Application.loadedLevel);
            // Reloading empties the scene, so Cube0 is gone again until the next frame.
            Assert.Null(Find("Cube0"));
        }

        [Fact]
        public void AClickOutsideBothMenuButtonsLoadsNothing()
        {
            Level(1, "");
            GameObject box = Find("Box");
            // x 600 is left of the buttons, which span x 660..790, so nothing loads; Assert.Same
            // shows the scene was not rebuilt.
            Frame("click 600 575");
            Assert.Same(box, Find("Box"));
        }

        [Fact]
        public void RayCastTestTurnsTheTaggedBoxGreen()
        {
            Level(1, "");
            Frame(Click(Find("Box")));
            Assert.Equal(Color.green, Colour("Box"));
        }

        [Fact]
        public void RayCastTestIgnoresOtherTagsAndEmptySpaceAndWGivesTheColourBack()
        {
            Level(1, "");
            Color box = Colour("Box"), other = Colour("Box2");
            Frame(Click(Find("Box2")));
            Assert.Equal(other, Colour("Box2"));
            Frame(Click(Find("Box")));
            // This point hits neither box, and the tagged box stays green.
            Frame("click 400 590");
            Assert.Equal(Color.green, Colour("Box"));
            Frame("key W");
            Assert.Equal(box, Colour("Box"));
            Assert.Contains("Upps", Engine.Logged);
        }

        [Fact]
        public void ClickPaintTurnsAnyBoxGreenAndARightClickGivesTheTaggedOneBack()
        {
            Level(2, "");
            Color box = Colour("Box");
            Frame(Click(Find("Box2")));
            Frame(Click(Find("Box")));
            Assert.Equal(Color.green, Colour("Box2"));
            Assert.Equal(Color.green, Colour("Box"));
            // A right click on the screen's centre point.
            Frame("rclick 400 300");
            Assert.Equal(box, Colour("Box"));
            Assert.Equal(Color.green, Colour("Box2"));
        }
    }
}
