/*
 * Plays level 0's word cubes through clicks, keys and the move buttons. It checks that clicking
 * toggles a cube green, that only a green cube moves or turns, and that a cube which falls too low
 * is put back. It also checks when the slot's Have flag is set and cleared.
 */
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class CubeTests
    {
        [Fact]
        public void AClickedCubeTurnsGreenMovesTurnsAndSpaceMakesItWhite()
        {
            Level(0, "");
            GameObject cube = Find("Cube0");
            Test test = cube.GetComponent<Test>();
            Frame(Click(cube));
            // Every face turns green, not just materials[0].
            Assert.All(cube.renderer.materials, m => Assert.Equal(Color.green, m.color));
            Frame("key UpArrow");
            Frame(Click(test.ButtonsToMove[3]));
            // Cube0 starts at (-1.5, 0.7, -1.5). UpArrow adds 0.5 to z and button 3 adds 0.5 to x,
            // giving (-1, 0.7, -1).
            Assert.Equal(new Vector3(-1, 0.7f, -1), cube.transform.position);
            Frame(Click(test.ButtonsToMove[4]));
            // The rotation is compared as its printed Euler form, which avoids float equality on
            // quaternions.
            Assert.Equal("(0.00, 0.00, 90.00)", cube.transform.rotation.ToString());
            Frame(Click(test.ButtonsToMove[5]));
            Assert.Equal("(0.00, 90.00, 90.00)", cube.transform.rotation.ToString());
            Frame("key Space");
            Assert.Equal(Color.white, cube.renderer.material.color);
        }

        [Fact]
        public void OnlyAGreenCubeMovesAndASecondClickGivesItsColourBack()
        {
            Level(0, "");
            GameObject cube = Find("Cube0");
            Vector3 start = cube.transform.position;
            Color colour = cube.renderer.material.color;
            Frame("key UpArrow");
            Frame(Click(cube.GetComponent<Test>().ButtonsToMove[0]));
            // An UpArrow and a button click move the cube only once it is green, so here it stays
            // where it started.
            Assert.Equal(start, cube.transform.position);
            Frame(Click(cube));
            Frame(Click(cube));
            // A second click restores each face's colour from before the first click.
            Assert.All(cube.renderer.materials, m => Assert.Equal(colour, m.color));
            Frame("key UpArrow");
            Assert.Equal(start, cube.transform.position);
        }

        [Fact]
        public void FourQuarterTurnsBringACubeBackAndALowCubeIsPutBack()
        {
            Level(0, "");
            GameObject cube = Find("Cube0");
            Frame(Click(cube));
            for (int i = 0; i < 4; i++)
                Frame(Click(cube.GetComponent<Test>().ButtonsToMove[5]));
            // Four quarter turns about one axis give the identity, compared as strings.
            Assert.Equal(Quaternion.identity.ToString(), cube.transform.rotation.ToString());
            cube.transform.position = new Vector3(0, 0.2f, 0);
            Frame("");
            // The cube dropped to y 0.2 is put back at Cube0's start point.
            Assert.Equal(new Vector3(-1.5f, 0.7f, -1.5f), cube.transform.position);
        }

        [Fact]
        public void TheSlotHasCube0OneStepAfterItIsMovedIn()
        {
            Level(0, "");
            Frame(Click(Find("Cube0")));
            Trigger slot = Find("Slot").GetComponent<Trigger>();
            Frame("key UpArrow");
            Frame("key UpArrow");
            Frame("key UpArrow");
            // The third UpArrow brings z from -1.5 to 0, the slot's z. The first empty frame still
            // leaves Have false, and the second sets it.
            Frame("");
            Assert.False(slot.Have);
            Frame("");
            Assert.True(slot.Have);
        }

        [Fact]
        public void OtherObjectsLeaveHaveAsItIsAndLeavingClearsIt()
        {
            Level(0, "");
            Trigger slot = Find("Slot").GetComponent<Trigger>();
            Vector3 inside = slot.transform.position, outside = new Vector3(3, 0.7f, 3);
            Find("Cube1").transform.position = inside;
            Frame("");
            // Two frames, so Cube1 is inside long enough for Have to become true.
            Frame("");
            Assert.True(slot.Have);
            Find("RandomCube").transform.position = inside;
            Frame("");
            // RandomCube entering and leaving the slot leaves Have true.
            Find("RandomCube").transform.position = outside;
            Frame("");
            Assert.True(slot.Have);
            Find("Cube1").transform.position = outside;
            Frame("");
            // Cube1 leaving clears Have.
            Assert.False(slot.Have);
        }
    }
}
