/*
 * Checks the word game's letter cubes against a words file. Word points level 0 at a temp file
 * before its first frame, so each test picks the word the cubes spell. Cube positions, the face
 * that carries each letter, the log line and the GUI label are read back.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Tests.Play;

namespace Tests
{
    public class WordGameTests
    {
        [Fact]
        public void WordCubesShowTheLettersOfAWordFromTheFile()
        {
            Level(0, "");
            GenerateCubes cubes = Find("Controller").GetComponent<GenerateCubes>();
            // The chosen word is one whole line of the file.
            Assert.Contains(cubes.str, File.ReadAllLines(cubes.path));
            for (int i = 0; i < cubes.str.Length; i++)
            {
                GameObject cube = Find("Cube" + i);
                // Cubes line up along x in steps of 0.5; for i = 2, x = -1.5 + 1.0 = -0.5.
                Assert.Equal(new Vector3(-1.5f + 0.5f * i, 0.7f, -1.5f), cube.transform.position);
                // The letter's face takes the case's label; the other faces take their texture's name.
                Material face = Assert.Single(cube.renderer.materials, m => m.name != m.mainTexture.name);
                Assert.Equal(cubes.str[i].ToString(), face.mainTexture.name);
            }
            // The log shows the word in upper case.
            Assert.Contains("Слово: " + cubes.str.ToUpper(), Engine.Logged);
            // The label is drawn with the prompt text followed by the word.
            Assert.Contains(Engine.Drawn, d => d.StartsWith("label") && d.EndsWith("Нажми на кубик\n и составь слово: \n" + cubes.str));
        }

        [Fact]
        public void RandomFacesTakeLetterTexturesAndTheirNames()
        {
            Level(0, "");
            Assert.All(Find("RandomCube").renderer.materials, m =>
            {
                // Each random face's texture is one of the letter materials.
                Assert.Contains(m.mainTexture.name, Levels.Letters);
                Assert.Equal(m.mainTexture.name, m.name);
            });
        }

        [Fact]
        public void RepeatedLettersGetTheirFacesAndCaselessCharactersKeepThePrefabs()
        {
            // Both repeated letters, the first and third characters, get a face named "M" with
            // that letter's texture. The fifth character keeps the six prefab faces, which have no
            // texture.
            Word("мама!");
            Assert.Contains(Find("Cube0").renderer.materials, m => m.name == "M" && m.mainTexture.name == "м");
            Assert.Contains(Find("Cube2").renderer.materials, m => m.name == "M" && m.mainTexture.name == "м");
            Material[] kept = Find("Cube4").renderer.materials;
            Assert.Equal(new[] { "Face0", "Face1", "Face2", "Face3", "Face4", "Face5" }, kept.Select(m => m.name));
            Assert.All(kept, m => Assert.Null(m.mainTexture));
        }

        [Fact]
        public void AnEmptyWordsFileGivesNoCubesAndNoLabel()
        {
            Word("");
            // An empty file makes no cubes and draws no label.
            Assert.Null(Find("Cube0"));
            Assert.DoesNotContain(Engine.Drawn, d => d.StartsWith("label"));
        }

        /// <summary>Level 0 with a words file that holds only this text.</summary>
        static void Word(string text)
        {
            // No lines are given, so no frame runs and the path can still be changed before the
            // first frame reads it.
            Level(0);
            string path = Path.GetTempFileName();
            // The temp file holds only the given text.
            File.WriteAllText(path, text);
            Find("Controller").GetComponent<GenerateCubes>().path = path;
            Frame("");
        }
    }
}
