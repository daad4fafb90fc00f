/*
 * Builds each level's scene in code. Every level starts with a camera tagged "MainCamera" that
 * carries the menu. Level 0 then adds the word game and stops. Levels 1 and 2 add two tagged boxes
 * and a controller, and level 2 also adds a shooter and a stepping hero. Add is what puts an
 * object into Engine.Scene, and Box and Faces give it a collider and a renderer. "Shot" and "Inst"
 * are made with new GameObject and never added, so they stay out of the scene: their Rigidbodies
 * are handed to scripts, and the tests find the copies in the scene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each level from the scripts on objects, as a scene would: 0 is the word game, 1 the
/// tagged click, 2 the click paint with the shooter and the stepping hero. Every level has the menu.
/// </summary>
public static class Levels
{
    /// <summary>
    /// Used as the modulus of levelMenu, so the last level's "next" wraps back to 0.
    /// </summary>
    public const int Count = 3;
    /// <summary>The letters in the order of GenerateCubes' switch.</summary>
    public const string Letters = "абвгдеёжзийклмнопрстуфхцчшщъыьэюя";

    public static void Build(int level)
    {
        // The "MainCamera" tag set below is what Camera.main searches for, so clicks and
        // Program.Describe's screen points depend on this object.
        GameObject camera = Add("Main Camera", new Vector3(0, 2, -5));
        camera.tag = "MainCamera";
        camera.transform.rotation = Quaternion.Euler(20, 0, 0);
        camera.AddComponent<Camera>();
        Menu menu = camera.AddComponent<Menu>();
        menu.currentLevel = level;
        // The level the menu's second button loads, which the tests confirm: for level 2, (2 + 1)
        // % 3 = 0.
        menu.levelMenu = (level + 1) % Count;
        // GUI Rects measure y from the top; Engine.Draw flips them, so the first Rect covers
        // screen y 560..590 from the bottom. Butt[0] reloads the level and Butt[1] loads the next.
        menu.Butt = new[] { new Rect(660, 10, 130, 30), new Rect(660, 50, 130, 30) };
        menu.sButt = new[] { "Заново", "Дальше" };
        if (level == 0)
        {
            WordGame();
            return;
        }
        // Each box has a single material, so renderer.material is its one colour. Box is tagged
        // "Box" and Box2 is tagged "Other", which the click tests tell apart.
        Box(Add("Box", new Vector3(-1, 0.5f, 0)), 1, Faces(1, new Color(0.5f, 0.5f, 0.5f))).tag = "Box";
        Box(Add("Box2", new Vector3(1, 0.5f, 0)), 1, Faces(1, new Color(0.2f, 0.4f, 1))).tag = "Other";
        GameObject controller = Add("Controller", new Vector3());
        if (level == 1)
        {
            // The tests show this script turns only the "Box"-tagged box green and W gives its
            // colour back.
            controller.AddComponent<RayCastTest>()._Tag = "Box";
            return;
        }
        // The tests show this script greens any box it clicks, while a right click restores only
        // the tagged one.
        controller.AddComponent<TestScript>().Tag = "Box";

        // Shot stays out of the scene; Fire1 makes "Shot(Clone)" at the shooter's place and turn,
        // and Instantiate adds that copy to the scene.
        GameObject shot = Box(new GameObject("Shot"), 0.2f, Faces(1, new Color(1, 0.3f, 0.2f)));
        GameObject shooter = Add("Shooter", new Vector3(0, 0.5f, -2));
        shooter.transform.rotation = Quaternion.Euler(0, 45, 0);
        shooter.AddComponent<MoveTo>().Shot = shot.AddComponent<Rigidbody>();

        Animation animation = Add("Hero", new Vector3(2.5f, 0.5f, 0)).AddComponent<Animation>();
        // The lengths are in seconds; at 0.02 s a frame, each step plays for 25 frames.
        animation.clips.AddRange(new[] { ("Step1", 0.5f), ("Step2", 0.5f), ("Stay", 1f) }
            .Select(c => new AnimationClip { name = c.Item1, length = c.Item2 }));
        // Index 2 is "Stay", the default clip.
        animation.clip = animation.clips[2];
        PlayAnim steps = animation.gameObject.AddComponent<PlayAnim>();
        // These strings must match the clip names above, since Animation.Play returns false for a
        // name it can't find.
        steps.Animation_1Step = "Step1";
        steps.Animation_2Step = "Step2";
        steps.Animation_Stay = "Stay";
    }

    static void WordGame()
    {
        // One material per letter, named after its letter and holding a texture of the same name;
        // GenerateCubes and RandomMat share this array.
        Material[] letters = Letters.Select(c => new Material { name = c.ToString(), mainTexture = new Texture2D { name = c.ToString() } }).ToArray();

        GameObject inst = Box(new GameObject("Inst"), 0.45f, Faces(6, new Color(1, 0.8f, 0.4f)));
        Test test = inst.AddComponent<Test>();
        // The four speeds and directions pair with the first four Rects and the labels in
        // sButtonsToMove. The last two Rects have no label, and the tests show each one turns the
        // cube by a quarter turn.
        test.speed = new[] { 0.5f, 0.5f, 0.5f, 0.5f };
        test.direction = new[] { new Vector3(0, 0, 1), new Vector3(0, 0, -1), new Vector3(-1, 0, 0), new Vector3(1, 0, 0) };
        test.ButtonsToMove = new[] { new Rect(110, 470, 90, 30), new Rect(110, 550, 90, 30), new Rect(10, 510, 90, 30),
            new Rect(210, 510, 90, 30), new Rect(320, 505, 40, 40), new Rect(370, 505, 40, 40) };
        test.sButtonsToMove = new[] { "Вперёд", "Назад", "Влево", "Вправо" };
        test.tex = new[] { new Texture2D { name = "поворот Z" }, new Texture2D { name = "поворот X" } };

        GameObject controller = Add("Controller", new Vector3());
        GenerateCubes cubes = controller.AddComponent<GenerateCubes>();
        // The word tests swap this path after the level is built but before any frame runs, so the
        // file is read no earlier than the first frame.
        cubes.path = Path.Combine(AppContext.BaseDirectory, "words.txt");
        cubes.RB = inst.AddComponent<Rigidbody>();
        cubes.mat = letters;
        cubes.GUIword = new Rect(10, 10, 400, 100);
        controller.AddComponent<RandomMat>().mat = letters;

        Box(Add("RandomCube", new Vector3(1.5f, 0.7f, 0.5f)), 0.45f, Faces(6, new Color(0.6f, 0.9f, 0.6f))).AddComponent<SwitchMaterials>();

        // The slot is a 0.5 trigger box. Cube0 starts at z -1.5, so the z gap of 1.5 is well over
        // (0.5 + 0.45) / 2 = 0.475 and they don't overlap.
        GameObject slot = Add("Slot", new Vector3(-1.5f, 0.7f, 0));
        Collider box = slot.AddComponent<Collider>();
        box.isTrigger = true;
        box.size = new Vector3(0.5f, 0.5f, 0.5f);
        Trigger trigger = slot.AddComponent<Trigger>();
        // The tests show Cube0 and Cube1 set Have, while RandomCube leaves it as it is.
        trigger.GOName = "Cube0";
        trigger.GOName2 = "Cube1";
        trigger.GOName3 = "Cube2";
    }

    /// <summary>
    /// Frames, Find and Camera.main see only objects in Engine.Scene, so scene objects must be made
    /// through this method.
    /// </summary>
    static GameObject Add(string name, Vector3 position)
    {
        var go = new GameObject(name);
        go.transform.position = position;
        Engine.Scene.Add(go);
        return go;
    }

    /// <summary>Gives the object a box collider of that size and a renderer with those materials.</summary>
    static GameObject Box(GameObject go, float size, Material[] materials)
    {
        // The collider is added after the Transform that every GameObject gets first, so
        // GetComponent<Collider> finds it.
        go.AddComponent<Collider>().size = new Vector3(size, size, size);
        go.AddComponent<Renderer>().materials = materials;
        return go;
    }

    /// <summary>
    /// Gives the materials the names "Face0" to "Face{count-1}"; the word tests look for these
    /// names on cubes whose character keeps the prefab's faces.
    /// </summary>
    static Material[] Faces(int count, Color color) =>
        Enumerable.Range(0, count).Select(i => new Material { name = "Face" + i, color = color }).ToArray();
}
