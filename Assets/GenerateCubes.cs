/*
 * Picks one random line from a UTF-8 text file and builds a row of cubes, one per character,
 * spaced half a unit apart along x. For each of the 33 lowercase Cyrillic letters it handles, one
 * randomly drawn material slot of the cube gets that letter's texture from mat and a fixed name,
 * and the other slots get random textures from the same array. Start does all of this once and
 * sets str and successful, which OnGUI then reads on each GUI pass to show the word. The rr table
 * records, per letter, which slot received the letter's texture.
 */
using UnityEngine;
using System.IO;
using System;

public class GenerateCubes : MonoBehaviour {
    /// <summary>
    /// Screen rectangle where OnGUI draws the prompt and the word.
    /// </summary>
    public Rect GUIword;
    /// <summary>
    /// Characters of the chosen line; each ReadLine in Start overwrites it, so it ends up holding
    /// the last line read.
    /// </summary>
    public char[] word;
    /// <summary>
    /// Path of the word list, one word per line; it is opened as UTF-8 so that Cyrillic letters
    /// compare equal to the switch cases.
    /// </summary>
    public string path;
    public string Tag;
    /// <summary>
    /// The chosen word as a string, used by the log and the label.
    /// </summary>
    public string str;
    /// <summary>
    /// One entry per character of the word, in order, each holding the cube built for that
    /// position.
    /// </summary>
    public GameObject[] GO;  
    /// <summary>
    /// Template cloned once per character; Unity names a clone after its source plus "(Clone)", so
    /// the source object has to be named "Inst" for the lookup in Start to find it.
    /// </summary>
    public Rigidbody RB;
    /// <summary>
    /// Stays false until the word has been read, so OnGUI draws nothing if Start fails before that
    /// point.
    /// </summary>
    [NonSerialized]
    public bool successful;
    [NonSerialized]
    public string ins = "(Instance)";
    /// <summary>
    /// Start of the row: cube i sits at CP.x + 0.5 * i, height 0.7, depth CP.z; the y of CP is not
    /// used for placement.
    /// </summary>
    public Vector3 CP = new Vector3(-1.5f,0.5f,-1.5f);
	/// <summary>
	/// Thirty-three materials in the same order as the letter cases, index 0 for 'а' up to 32 for
	/// 'я'; every entry needs a mainTexture, because the random slots read its name.
	/// </summary>
	public Material[] mat = new Material[33]; 
	/// <summary>
	/// Per-letter slot index: after Start, rr[k] is the slot that last received mat[k] for letter
	/// k, or k itself if the word lacks that letter.
	/// </summary>
	public int[] rr = new int[33];

	/// <summary>
	/// Reads the word, then builds, places and textures one cube per character in a single pass.
	/// </summary>
	public void Start () 
	{
        successful = false;
		// UTF-8 decoding matters here: read with another encoding, the Cyrillic characters would
		// not equal the case labels and no cube would get a letter face.
		StreamReader sr =new StreamReader(path, System.Text.Encoding.UTF8);
		// The file is read a second time only to count its lines; the reader opened above is still
		// positioned at the start.
		int FL = File.ReadAllLines(path).Length;
        // The integer Range excludes its upper bound, so j runs from 0 to FL - 1 and every line
        // can be picked; with five lines j is one of 0 to 4.
        int j = UnityEngine.Random.Range(0, FL);
        for (int i = 0; i <= j; i++)
        {
            word = sr.ReadLine().ToCharArray();
        }
        // The reader is released before any cube is made; word already holds its own array of the
        // characters.
        sr.Close();
		sr.Dispose();
        // Resets rr to 0..32; the switch below then overwrites only the entries of letters that
        // occur in the word.
        for (int i = 0; i < 33; i++)
        {
            rr[i] = i;
        }
        // Sized to the whole line, so characters with no case (spaces, capitals, Latin letters)
        // still get a cube and a slot.
        GO = new GameObject[word.Length];
        str = new string(word);
        // Set before the cubes are built, so the label appears on the next GUI pass even if
        // building a later cube throws.
        successful = true;
        // Create cube with mmaterial
        for (int i = 0; i < word.Length; i++)
        {
            // The return value of Instantiate is not kept; the clone is fetched back by name on
            // the next line.
            Instantiate(RB);
            // GameObject.Find returns an active object with exactly this name; only the newest
            // clone still carries it, because every earlier one was renamed.
            GO[i] = GameObject.Find("Inst(Clone)");
            // Renaming right after the lookup keeps the next iteration's Find from returning this
            // cube again, and gives the cubes the names Cube0, Cube1 and so on.
            GO[i].name = "Cube" + i;
            if (i == 0) { GO[i].transform.position = CP; }
            // With the default CP of (-1.5, 0.5, -1.5), cube 0 lands at (-1.5, 0.7, -1.5) and cube
            // 3 at (0, 0.7, -1.5); this line sets the position for every index, 0 included.
            GO[i].transform.position = new Vector3(CP.x + (i * 0.5f), 0.7f, CP.z);
            // Logged once per character, so a five-letter word prints the same line five times.
            Debug.Log("Слово: " + str.ToUpper());

            // Matching is exact and case-sensitive; a character with no case leaves the cube with
            // the template's materials. Each case k, in alphabet order from 'а' = 0 to 'я' = 32,
            // repeats one pattern with rr[k] and mat[k].
            switch (word[i])
            {
                // вариант поведения для разных кейсов !ВСЯК!
                case 'а':
                    // Integer Range(0, 6) draws a slot from 0 to 5, one per face of a six-material
                    // cube; the letter texture lands only if the renderer has more materials than
                    // the drawn slot.
                    rr[0] = UnityEngine.Random.Range(0, 6);
                    // Renderer.materials gives this renderer its own material instances, so the
                    // textures and names set here change only this cube and not the assets held in
                    // mat.
                    for (int j1 = 0; j1 < GO[i].renderer.materials.Length; j1++)
                    {
                        if (j1 == rr[0])                                                                   //  текущее значение рандома               статичные пару "значение рандома-название"
                        {
                            // The drawn slot gets the letter's own texture and the fixed name "A";
                            // the random slots are instead named after their textures.
                            GO[i].renderer.materials[j1].mainTexture = mat[0].mainTexture;
                            GO[i].renderer.materials[j1].name = "A";
                        }
                        else
                        {
                            // Any of the 33 materials can be drawn here, mat[0] included, so the
                            // letter's texture may show on more than one face, while only the
                            // drawn slot gets the fixed name.
                            Material MR = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j1].mainTexture = MR.mainTexture;
                            GO[i].renderer.materials[j1].name = MR.mainTexture.name;
                        }
                    }
                    break;
                
                // 'б' uses rr[1] and mat[1] and names its letter face "b". A word with the same
                // letter twice draws a new slot each time, and rr[1] keeps only the last one.
                case 'б': 
                    rr[1] = UnityEngine.Random.Range(0, 6);
                    for (int j2 = 0; j2 < GO[i].renderer.materials.Length; j2++)
                    {
                        if (j2 == rr[1])                                          
                        {
                            GO[i].renderer.materials[j2].mainTexture = mat[1].mainTexture;
                            GO[i].renderer.materials[j2].name = "b";
                        }
                        else
                        {
                            Material MR2 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j2].mainTexture = MR2.mainTexture;
                            GO[i].renderer.materials[j2].name = MR2.mainTexture.name;
                        }
                    }
                    break;
                
                // 'в' uses rr[2] and mat[2]; its letter face is named "B1".
                case 'в':
                    rr[2] = UnityEngine.Random.Range(0, 6);
                    for (int j3 = 0; j3 < GO[i].renderer.materials.Length; j3++)
                    {
                        if (j3 == rr[2])
                        {
                            GO[i].renderer.materials[j3].mainTexture = mat[2].mainTexture;
                            GO[i].renderer.materials[j3].name = "B1";
                        }
                        else
                        {
                            Material MR3 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j3].mainTexture = MR3.mainTexture;
                            GO[i].renderer.materials[j3].name = MR3.mainTexture.name;
                        }
                    }
                    break;

                // 'г' uses rr[3] and mat[3]; its letter face is named "G".
                case 'г':
                    rr[3] = UnityEngine.Random.Range(0, 6);
                    for (int j4= 0; j4 < GO[i].renderer.materials.Length; j4++)
                    {
                        if (j4 == rr[3])
                        {
                            GO[i].renderer.materials[j4].mainTexture = mat[3].mainTexture;
                            GO[i].renderer.materials[j4].name = "G";
                        }
                        else
                        {
                            Material MR4 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j4].mainTexture = MR4.mainTexture;
                            GO[i].renderer.materials[j4].name = MR4.mainTexture.name;
                        }
                    }
                    break;
                
                // 'д' uses rr[4] and mat[4]; its letter face is named "D".
                case 'д':
                    rr[4] = UnityEngine.Random.Range(0, 6);
                    for (int j5 = 0; j5 < GO[i].renderer.materials.Length; j5++)
                    {
                        if (j5 == rr[4])
                        {
                            GO[i].renderer.materials[j5].mainTexture = mat[4].mainTexture;
                            GO[i].renderer.materials[j5].name = "D";
                        }
                        else
                        {
                            Material MR5 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j5].mainTexture = MR5.mainTexture;
                            GO[i].renderer.materials[j5].name = MR5.mainTexture.name;
                        }
                    }
                    break;

                // 'е' uses rr[5] and mat[5] with the name "E"; the case label is the Cyrillic
                // letter, so a Latin 'e' in the file matches nothing.
                case 'е':
                    rr[5] = UnityEngine.Random.Range(0, 6);
                    for (int j6 = 0; j6 < GO[i].renderer.materials.Length; j6++)
                    {
                        if (j6 == rr[5])
                        {
                            GO[i].renderer.materials[j6].mainTexture = mat[5].mainTexture;
                            GO[i].renderer.materials[j6].name = "E";
                        }
                        else
                        {
                            Material MR6 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j6].mainTexture = MR6.mainTexture;
                            GO[i].renderer.materials[j6].name = MR6.mainTexture.name;
                        }
                    }
                    break;

                // 'ё' is a separate character from 'е' and has its own slot rr[6], texture mat[6]
                // and name "Io"; a word written with 'е' in its place goes to case 5 instead.
                case 'ё':
                    rr[6] = UnityEngine.Random.Range(0, 6);
                    for (int j7 = 0; j7 < GO[i].renderer.materials.Length; j7++)
                    {
                        if (j7 == rr[6])
                        {
                            GO[i].renderer.materials[j7].mainTexture = mat[6].mainTexture;
                            GO[i].renderer.materials[j7].name = "Io";
                        }
                        else
                        {
                            Material MR7 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j7].mainTexture = MR7.mainTexture;
                            GO[i].renderer.materials[j7].name = MR7.mainTexture.name;
                        }
                    }
                    break;

                // 'ж' uses rr[7] and mat[7]; its letter face is named "ZJ".
                case 'ж':
                    rr[7] = UnityEngine.Random.Range(0, 6);
                    for (int j8 = 0; j8 < GO[i].renderer.materials.Length; j8++)
                    {
                        if (j8 == rr[7])
                        {
                            GO[i].renderer.materials[j8].mainTexture = mat[7].mainTexture;
                            GO[i].renderer.materials[j8].name = "ZJ";
                        }
                        else
                        {
                            Material MR8 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j8].mainTexture = MR8.mainTexture;
                            GO[i].renderer.materials[j8].name = MR8.mainTexture.name;
                        }
                    }
                    break;

                // 'з' uses rr[8] and mat[8]; its letter face is named "Z".
                case 'з':
                    rr[8] = UnityEngine.Random.Range(0, 6);
                    for (int j9 = 0; j9 < GO[i].renderer.materials.Length; j9++)
                    {
                        if (j9 == rr[8])
                        {
                            GO[i].renderer.materials[j9].mainTexture = mat[8].mainTexture;
                            GO[i].renderer.materials[j9].name = "Z";
                        }
                        else
                        {
                            Material MR9 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j9].mainTexture = MR9.mainTexture;
                            GO[i].renderer.materials[j9].name = MR9.mainTexture.name;
                        }
                    }
                    break;

                // 'и' uses rr[9] and mat[9]; its letter face is named "I".
                case 'и':
                    rr[9] = UnityEngine.Random.Range(0, 6);
                    for (int j10 = 0; j10 < GO[i].renderer.materials.Length; j10++)
                    {
                        if (j10 == rr[9])
                        {
                            GO[i].renderer.materials[j10].mainTexture = mat[9].mainTexture;
                            GO[i].renderer.materials[j10].name = "I";
                        }
                        else
                        {
                            Material MR10 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j10].mainTexture = MR10.mainTexture;
                            GO[i].renderer.materials[j10].name = MR10.mainTexture.name;
                        }
                    }
                    break;

                // 'й' is its own character, separate from 'и', and uses rr[10], mat[10] and the
                // name "Ij".
                case 'й':
                    rr[10] = UnityEngine.Random.Range(0, 6);
                    for (int j11 = 0; j11 < GO[i].renderer.materials.Length; j11++)
                    {
                        if (j11 == rr[10])
                        {
                            GO[i].renderer.materials[j11].mainTexture = mat[10].mainTexture;
                            GO[i].renderer.materials[j11].name = "Ij";
                        }
                        else
                        {
                            Material MR11 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j11].mainTexture = MR11.mainTexture;
                            GO[i].renderer.materials[j11].name = MR11.mainTexture.name;
                        }
                    }
                    break;

                // 'к' uses rr[11] and mat[11] with the name "K". For the word "кот", cube 0 uses
                // slot 11, cube 1 slot 15 and cube 2 slot 19 of both rr and mat.
                case 'к':
                    rr[11] = UnityEngine.Random.Range(0, 6);
                    for (int j12 = 0; j12 < GO[i].renderer.materials.Length; j12++)
                    {
                        if (j12 == rr[11])
                        {
                            GO[i].renderer.materials[j12].mainTexture = mat[11].mainTexture;
                            GO[i].renderer.materials[j12].name = "K";
                        }
                        else
                        {
                            Material MR12 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j12].mainTexture = MR12.mainTexture;
                            GO[i].renderer.materials[j12].name = MR12.mainTexture.name;
                        }
                    }
                    break;

                // 'л' uses rr[12] and mat[12]; its letter face is named "L".
                case 'л':
                    rr[12] = UnityEngine.Random.Range(0, 6);
                    for (int j13 = 0; j13 < GO[i].renderer.materials.Length; j13++)
                    {
                        if (j13 == rr[12])
                        {
                            GO[i].renderer.materials[j13].mainTexture = mat[12].mainTexture;
                            GO[i].renderer.materials[j13].name = "L";
                        }
                        else
                        {
                            Material MR13 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j13].mainTexture = MR13.mainTexture;
                            GO[i].renderer.materials[j13].name = MR13.mainTexture.name;
                        }
                    }
                    break;

                // 'м' uses rr[13] and mat[13]; its letter face is named "M".
                case 'м':
                    rr[13] = UnityEngine.Random.Range(0, 6);
                    for (int j14 = 0; j14 < GO[i].renderer.materials.Length; j14++)
                    {
                        if (j14 == rr[13])
                        {
                            GO[i].renderer.materials[j14].mainTexture = mat[13].mainTexture;
                            GO[i].renderer.materials[j14].name = "M";
                        }
                        else
                        {
                            Material MR14 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j14].mainTexture = MR14.mainTexture;
                            GO[i].renderer.materials[j14].name = MR14.mainTexture.name;
                        }
                    }
                    break;

                // 'н' uses rr[14] and mat[14]; its letter face is named "N".
                case 'н':
                    rr[14] = UnityEngine.Random.Range(0, 6);
                    for (int j15 = 0; j15 < GO[i].renderer.materials.Length; j15++)
                    {
                        if (j15 == rr[14])
                        {
                            GO[i].renderer.materials[j15].mainTexture = mat[14].mainTexture;
                            GO[i].renderer.materials[j15].name = "N";
                        }
                        else
                        {
                            Material MR15 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j15].mainTexture = MR15.mainTexture;
                            GO[i].renderer.materials[j15].name = MR15.mainTexture.name;
                        }
                    }
                    break;

                // 'о' uses rr[15] and mat[15] with the name "O"; a Latin 'o' that looks the same
                // in the file does not match this case.
                case 'о':
                    rr[15] = UnityEngine.Random.Range(0, 6);
                    for (int j16 = 0; j16 < GO[i].renderer.materials.Length; j16++)
                    {
                        if (j16 == rr[15])
                        {
                            GO[i].renderer.materials[j16].mainTexture = mat[15].mainTexture;
                            GO[i].renderer.materials[j16].name = "O";
                        }
                        else
                        {
                            Material MR16 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j16].mainTexture = MR16.mainTexture;
                            GO[i].renderer.materials[j16].name = MR16.mainTexture.name;
                        }
                    }
                    break;

                // 'п' uses rr[16] and mat[16]; its letter face is named "P".
                case 'п':
                    rr[16] = UnityEngine.Random.Range(0, 6);
                    for (int j17 = 0; j17 < GO[i].renderer.materials.Length; j17++)
                    {
                        if (j17 == rr[16])
                        {
                            GO[i].renderer.materials[j17].mainTexture = mat[16].mainTexture;
                            GO[i].renderer.materials[j17].name = "P";
                        }
                        else
                        {
                            Material MR17 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j17].mainTexture = MR17.mainTexture;
                            GO[i].renderer.materials[j17].name = MR17.mainTexture.name;
                        }
                    }
                    break;

                // 'р' uses rr[17] and mat[17] with the name "R"; the label is the Cyrillic letter,
                // not the Latin 'p' it resembles.
                case 'р':
                    rr[17] = UnityEngine.Random.Range(0, 6);
                    for (int j18 = 0; j18 < GO[i].renderer.materials.Length; j18++)
                    {
                        if (j18 == rr[17])
                        {
                            GO[i].renderer.materials[j18].mainTexture = mat[17].mainTexture;
                            GO[i].renderer.materials[j18].name = "R";
                        }
                        else
                        {
                            Material MR18 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j18].mainTexture = MR18.mainTexture;
                            GO[i].renderer.materials[j18].name = MR18.mainTexture.name;
                        }
                    }
                    break;

                // 'с' uses rr[18] and mat[18] with the name "C"; a Latin 'c' in the file falls
                // through to no case.
                case 'с':
                    rr[18] = UnityEngine.Random.Range(0, 6);
                    for (int j19 = 0; j19 < GO[i].renderer.materials.Length; j19++)
                    {
                        if (j19 == rr[18])
                        {
                            GO[i].renderer.materials[j19].mainTexture = mat[18].mainTexture;
                            GO[i].renderer.materials[j19].name = "C";
                        }
                        else
                        {
                            Material MR19 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j19].mainTexture = MR19.mainTexture;
                            GO[i].renderer.materials[j19].name = MR19.mainTexture.name;
                        }
                    }
                    break;

                // 'т' uses rr[19] and mat[19]; its letter face is named "T".
                case 'т':
                    rr[19] = UnityEngine.Random.Range(0, 6);
                    for (int j20 = 0; j20 < GO[i].renderer.materials.Length; j20++)
                    {
                        if (j20 == rr[19])
                        {
                            GO[i].renderer.materials[j20].mainTexture = mat[19].mainTexture;
                            GO[i].renderer.materials[j20].name = "T";
                        }
                        else
                        {
                            Material MR20 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j20].mainTexture = MR20.mainTexture;
                            GO[i].renderer.materials[j20].name = MR20.mainTexture.name;
                        }
                    }
                    break;

                // 'у' uses rr[20] and mat[20] with the name "Y"; only the Cyrillic character
                // matches.
                case 'у':
                    rr[20] = UnityEngine.Random.Range(0, 6);
                    for (int j21 = 0; j21 < GO[i].renderer.materials.Length; j21++)
                    {
                        if (j21 == rr[20])
                        {
                            GO[i].renderer.materials[j21].mainTexture = mat[20].mainTexture;
                            GO[i].renderer.materials[j21].name = "Y";
                        }
                        else
                        {
                            Material MR21 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j21].mainTexture = MR21.mainTexture;
                            GO[i].renderer.materials[j21].name = MR21.mainTexture.name;
                        }
                    }
                    break;

                // 'ф' uses rr[21] and mat[21]; its letter face is named "F".
                case 'ф':
                    rr[21] = UnityEngine.Random.Range(0, 6);
                    for (int j22 = 0; j22 < GO[i].renderer.materials.Length; j22++)
                    {
                        if (j22 == rr[21])
                        {
                            GO[i].renderer.materials[j22].mainTexture = mat[21].mainTexture;
                            GO[i].renderer.materials[j22].name = "F";
                        }
                        else
                        {
                            Material MR22 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j22].mainTexture = MR22.mainTexture;
                            GO[i].renderer.materials[j22].name = MR22.mainTexture.name;
                        }
                    }
                    break;

                // 'х' uses rr[22] and mat[22] with the name "H"; a Latin 'x' does not reach this
                // case.
                case 'х':
                    rr[22] = UnityEngine.Random.Range(0, 6);
                    for (int j23 = 0; j23 < GO[i].renderer.materials.Length; j23++)
                    {
                        if (j23 == rr[22])
                        {
                            GO[i].renderer.materials[j23].mainTexture = mat[22].mainTexture;
                            GO[i].renderer.materials[j23].name = "H";
                        }
                        else
                        {
                            Material MR23 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j23].mainTexture = MR23.mainTexture;
                            GO[i].renderer.materials[j23].name = MR23.mainTexture.name;
                        }
                    }
                    break;

                // 'ц' uses rr[23] and mat[23]; its letter face is named "Ce".
                case 'ц':
                    rr[23] = UnityEngine.Random.Range(0, 6);
                    for (int j24 = 0; j24 < GO[i].renderer.materials.Length; j24++)
                    {
                        if (j24 == rr[23])
                        {
                            GO[i].renderer.materials[j24].mainTexture = mat[23].mainTexture;
                            GO[i].renderer.materials[j24].name = "Ce";
                        }
                        else
                        {
                            Material MR24 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j24].mainTexture = MR24.mainTexture;
                            GO[i].renderer.materials[j24].name = MR24.mainTexture.name;
                        }
                    }
                    break;

                // 'ч' uses rr[24] and mat[24]; its letter face is named "Ch".
                case 'ч':
                    rr[24] = UnityEngine.Random.Range(0, 6);
                    for (int j25 = 0; j25 < GO[i].renderer.materials.Length; j25++)
                    {
                        if (j25 == rr[24])
                        {
                            GO[i].renderer.materials[j25].mainTexture = mat[24].mainTexture;
                            GO[i].renderer.materials[j25].name = "Ch";
                        }
                        else
                        {
                            Material MR25 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j25].mainTexture = MR25.mainTexture;
                            GO[i].renderer.materials[j25].name = MR25.mainTexture.name;
                        }
                    }
                    break;

                // 'ш' uses rr[25] and mat[25]; its letter face is named "Sh".
                case 'ш':
                    rr[25] = UnityEngine.Random.Range(0, 6);
                    for (int j26 = 0; j26 < GO[i].renderer.materials.Length; j26++)
                    {
                        if (j26 == rr[25])
                        {
                            GO[i].renderer.materials[j26].mainTexture = mat[25].mainTexture;
                            GO[i].renderer.materials[j26].name = "Sh";
                        }
                        else
                        {
                            Material MR26 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j26].mainTexture = MR26.mainTexture;
                            GO[i].renderer.materials[j26].name = MR26.mainTexture.name;
                        }
                    }
                    break;

                // 'щ' uses rr[26] and mat[26]; its letter face is named "Sch".
                case 'щ':
                    rr[26] = UnityEngine.Random.Range(0, 6);
                    for (int j27 = 0; j27 < GO[i].renderer.materials.Length; j27++)
                    {
                        if (j27 == rr[26])
                        {
                            GO[i].renderer.materials[j27].mainTexture = mat[26].mainTexture;
                            GO[i].renderer.materials[j27].name = "Sch";
                        }
                        else
                        {
                            Material MR27 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j27].mainTexture = MR27.mainTexture;
                            GO[i].renderer.materials[j27].name = MR27.mainTexture.name;
                        }
                    }
                    break;

                // 'ъ' uses rr[27] and mat[27]; its letter face is named "TZ".
                case 'ъ':
                    rr[27] = UnityEngine.Random.Range(0, 6);
                    for (int j28 = 0; j28 < GO[i].renderer.materials.Length; j28++)
                    {
                        if (j28 == rr[27])
                        {
                            GO[i].renderer.materials[j28].mainTexture = mat[27].mainTexture;
                            GO[i].renderer.materials[j28].name = "TZ";
                        }
                        else
                        {
                            Material MR28 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j28].mainTexture = MR28.mainTexture;
                            GO[i].renderer.materials[j28].name = MR28.mainTexture.name;
                        }
                    }
                    break;

                // 'ы' uses rr[28] and mat[28]; its letter face is named "bI".
                case 'ы':
                    rr[28] = UnityEngine.Random.Range(0, 6);
                    for (int j29 = 0; j29 < GO[i].renderer.materials.Length; j29++)
                    {
                        if (j29 == rr[28])
                        {
                            GO[i].renderer.materials[j29].mainTexture = mat[28].mainTexture;
                            GO[i].renderer.materials[j29].name = "bI";
                        }
                        else
                        {
                            Material MR29 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j29].mainTexture = MR29.mainTexture;
                            GO[i].renderer.materials[j29].name = MR29.mainTexture.name;
                        }
                    }
                    break;

                // 'ь' uses rr[29] and mat[29]; its letter face is named "MZ".
                case 'ь':
                    rr[29] = UnityEngine.Random.Range(0, 6);
                    for (int j30 = 0; j30 < GO[i].renderer.materials.Length; j30++)
                    {
                        if (j30 == rr[29])
                        {
                            GO[i].renderer.materials[j30].mainTexture = mat[29].mainTexture;
                            GO[i].renderer.materials[j30].name = "MZ";
                        }
                        else
                        {
                            Material MR30 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j30].mainTexture = MR30.mainTexture;
                            GO[i].renderer.materials[j30].name = MR30.mainTexture.name;
                        }
                    }
                    break;

                // 'э' uses rr[30] and mat[30]; its letter face is named "_E".
                case 'э':
                    rr[30] = UnityEngine.Random.Range(0, 6);
                    for (int j31 = 0; j31 < GO[i].renderer.materials.Length; j31++)
                    {
                        if (j31 == rr[30])
                        {
                            GO[i].renderer.materials[j31].mainTexture = mat[30].mainTexture;
                            GO[i].renderer.materials[j31].name = "_E";
                        }
                        else
                        {
                            Material MR31 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j31].mainTexture = MR31.mainTexture;
                            GO[i].renderer.materials[j31].name = MR31.mainTexture.name;
                        }
                    }
                    break;

                // 'ю' uses rr[31] and mat[31]; its letter face is named "Iu".
                case 'ю':
                    rr[31] = UnityEngine.Random.Range(0, 6);
                    for (int j32 = 0; j32 < GO[i].renderer.materials.Length; j32++)
                    {
                        if (j32 == rr[31])
                        {
                            GO[i].renderer.materials[j32].mainTexture = mat[31].mainTexture;
                            GO[i].renderer.materials[j32].name = "Iu";
                        }
                        else
                        {
                            Material MR32 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j32].mainTexture = MR32.mainTexture;
                            GO[i].renderer.materials[j32].name = MR32.mainTexture.name;
                        }
                    }
                    break;

                // 'я' is the last case and uses index 32, the top index of the 33-entry mat and rr
                // arrays; its letter face is named "Ja".
                case 'я':
                    rr[32] = UnityEngine.Random.Range(0, 6);
                    for (int j33 = 0; j33 < GO[i].renderer.materials.Length; j33++)
                    {
                        if (j33 == rr[32])
                        {
                            GO[i].renderer.materials[j33].mainTexture = mat[32].mainTexture;
                            GO[i].renderer.materials[j33].name = "Ja";
                        }
                        else
                        {
                            // As in every case, the drawn material must have a mainTexture,
                            // because its name is read two lines below.
                            Material MR33 = mat[UnityEngine.Random.Range(0, 33)];
                            GO[i].renderer.materials[j33].mainTexture = MR33.mainTexture;
                            GO[i].renderer.materials[j33].name = MR33.mainTexture.name;
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Unity calls this for each GUI event, which can be several times per frame; the word is drawn
    /// only once Start has set successful.
    /// </summary>
    void OnGUI()
    {
        // These two lines change the label style of the active GUI skin, so every label drawn with
        // that skin afterwards is also bold at size 20.
        GUI.skin.label.fontStyle = FontStyle.Bold;
        GUI.skin.label.fontSize = 20;
        // str is shown as read from the file, in its original case, below the fixed prompt text,
        // inside the GUIword rectangle.
        if (successful) { GUI.Label(GUIword, "Нажми на кубик\n и составь слово: \n" + str); }
    }
}
