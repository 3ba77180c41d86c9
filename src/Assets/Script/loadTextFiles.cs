/*
 * Reads UTF-16 text files from the Text folder under Application.dataPath and copies their lines
 * into string arrays on the textScript component of the same GameObject. Each Load method follows
 * the same steps: resolve components through LoadScripts, read the whole file, split it on '\n',
 * size the target array to the piece count, and copy the lines in order. Most of them also turn
 * "<br>" into a real newline. The name methods return one random line, and the male and female
 * lists are cached in textScript after their first load.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
[Serializable]
public class loadTextFiles : MonoBehaviour
{
    
    private mainScript mS_;
    
    /// <summary>
    /// Every loaded array is written into this component, and the male and female name lists are
    /// read back from it as a cache.
    /// </summary>
    private textScript tS_;
    
    public virtual void Start()
    {
        // GetComponent only searches this GameObject, so textScript must be attached next to this
        // script for any loader to work.
        mS_ = ((mainScript)(GetComponent(typeof(mainScript))));
        tS_ = ((textScript)(GetComponent(typeof(textScript))));
    }
    
    public virtual void LoadScripts()
    {
        // Re-fetches only when the cached reference is null, so a loader called before Start still
        // finds the components; Unity's overloaded null check also treats a destroyed component as
        // null.
        if (!(mS_ != null)) mS_ = ((mainScript)(GetComponent(typeof(mainScript))));
        if (!(tS_ != null)) tS_ = ((textScript)(GetComponent(typeof(textScript))));
    }
    
    public virtual void LoadTexts(string filename)
    {
        LoadScripts();
        int cnt = 0;
        // For filename "Rooms.txt" the path is dataPath + "/Text/Rooms.txt". A byte-order mark in
        // the file takes precedence; otherwise the bytes are decoded as UTF-16 little-endian.
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        // The separator is the char '\n', so any '\r' stays at the end of its line, and a trailing
        // newline adds one empty entry: "A\r\nB\r\n" gives ["A\r", "B\r", ""], length 3.
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        // A new array of exactly the split count replaces whatever the field held before.
        tS_.text = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            // Lets one file line carry multi-line text: "Hello<br>World" is stored as "Hello", a
            // newline and then "World".
            line = line.Replace("<br>", "\n");
            // cnt rises in step with i, so entry k of the array is line k of the file, counting
            // from 0.
            tS_.text[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadTutorial(string filename)
    {
        LoadScripts();
        int cnt = 0;
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        // Same steps as LoadTexts, filling the tutorial array instead.
        tS_.tutorial = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            line = line.Replace("<br>", "\n");
            tS_.tutorial[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadFloor(string filename)
    {
        LoadScripts();
        int cnt = 0;
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        // Same steps as LoadTexts, filling the floor array.
        tS_.floor = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            line = line.Replace("<br>", "\n");
            tS_.floor[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadKeys(string filename)
    {
        LoadScripts();
        int cnt = 0;
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        // Same steps as LoadTexts, filling the keys array.
        tS_.keys = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            line = line.Replace("<br>", "\n");
            tS_.keys[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadSkillVal(string filename)
    {
        LoadScripts();
        int cnt = 0;
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        // Same steps as LoadTexts, filling the skillVal array.
        tS_.skillVal = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            line = line.Replace("<br>", "\n");
            tS_.skillVal[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadSkills(string filename)
    {
        LoadScripts();
        int cnt = 0;
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        // Same steps as LoadTexts, filling the skills array.
        tS_.skills = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            line = line.Replace("<br>", "\n");
            tS_.skills[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadBackgrounds(string filename)
    {
        LoadScripts();
        int cnt = 0;
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        // Same steps as LoadTexts, filling the backgrounds array.
        tS_.backgrounds = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            line = line.Replace("<br>", "\n");
            tS_.backgrounds[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadRooms(string filename)
    {
        LoadScripts();
        int cnt = 0;
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        // Same steps as LoadTexts, filling the rooms array.
        tS_.rooms = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            line = line.Replace("<br>", "\n");
            tS_.rooms[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadScenario(string filename)
    {
        LoadScripts();
        int cnt = 0;
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        tS_.scenario = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            // Unlike the loaders above, scenario lines are stored verbatim: "<br>" stays literal
            // and any trailing '\r' is kept.
            tS_.scenario[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadAmbience(string filename)
    {
        LoadScripts();
        int cnt = 0;
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        tS_.ambience = new string[splitDataAsLines.Length];
        int i = 0;
        string[] lines = splitDataAsLines;
        int lineCount = lines.Length;
        for (; i < lineCount; i++)
        {
            string line = lines[i];
            // Also stored verbatim, with no "<br>" replacement.
            tS_.ambience[cnt] = line;
            cnt++;
        }
    }
    
    public virtual void LoadCredits(string filename)
    {
        LoadScripts();
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        // Credits are not split: the whole file, newlines included, becomes the single entry at
        // index 0.
        tS_.credits = new string[1];
        tS_.credits[0] = dataAsJson;
    }
    
    public virtual string GetRandomName()
    {
        LoadScripts();
        string filename = "RandomNames.txt";
        // The file is read again on every call; nothing is cached here, unlike the male and female
        // name lists.
        StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
        string dataAsJson = mydata.ReadToEnd();
        mydata.Close();
        string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
        // The int overload of Random.Range excludes its upper bound, so the index always lies
        // between 0 and Length - 1.
        string result = splitDataAsLines[UnityEngine.Random.Range(0, splitDataAsLines.Length)];
        // Drops one trailing character, which with CRLF endings is the '\r': "Anna\r" becomes
        // "Anna". An empty entry, such as the one after a final newline, stays empty and can be
        // returned.
        if (result.Length > 0) result = result.Substring(0, result.Length - 1);
        return result;
    }
    
    public virtual string GetRandomMaleName()
    {
        string t;
        // tS_ and maleNames are read before LoadScripts runs, so tS_ must already be resolved and
        // maleNames must be a non-null array. An empty array is what triggers the load from disk.
        if (tS_.maleNames.Length > 0) t = tS_.maleNames[UnityEngine.Random.Range(0, tS_.maleNames.Length)]; else
        {
            Debug.Log("Load: NamesMale.txt");
            LoadScripts();
            string filename = "NamesMale.txt";
            StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
            string dataAsJson = mydata.ReadToEnd();
            mydata.Close();
            string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
            tS_.maleNames = new string[splitDataAsLines.Length];
            int cnt = 0;
            int i = 0;
            string[] lines = splitDataAsLines;
            int lineCount = lines.Length;
            for (; i < lineCount; i++)
            {
                string line = lines[i];
                // Names are trimmed once at load time by the same one-character rule used in
                // GetRandomName, so cached entries need no further trimming.
                if (line.Length > 0) line = line.Substring(0, line.Length - 1);
                tS_.maleNames[cnt] = line;
                cnt++;
            }
            // The first call both fills the cache and returns a pick from it, so later calls take
            // the cheap branch above.
            t = tS_.maleNames[UnityEngine.Random.Range(0, tS_.maleNames.Length)];
        }
        return t;
    }
    
    public virtual string GetRandomFemaleName()
    {
        string t;
        // Mirrors GetRandomMaleName with NamesFemale.txt and the femaleNames cache, and has the
        // same precondition that tS_ and the array exist.
        if (tS_.femaleNames.Length > 0) t = tS_.femaleNames[UnityEngine.Random.Range(0, tS_.femaleNames.Length)]; else
        {
            Debug.Log("Load: NamesFemale.txt");
            LoadScripts();
            string filename = "NamesFemale.txt";
            StreamReader mydata = new StreamReader(Application.dataPath + "/Text/" + filename, Encoding.Unicode);
            string dataAsJson = mydata.ReadToEnd();
            mydata.Close();
            string[] splitDataAsLines = dataAsJson.Split("\n"[0]);
            tS_.femaleNames = new string[splitDataAsLines.Length];
            int cnt = 0;
            int i = 0;
            string[] lines = splitDataAsLines;
            int lineCount = lines.Length;
            for (; i < lineCount; i++)
            {
                string line = lines[i];
                // Removes the line's last character, the '\r' under CRLF endings.
                if (line.Length > 0) line = line.Substring(0, line.Length - 1);
                tS_.femaleNames[cnt] = line;
                cnt++;
            }
            t = tS_.femaleNames[UnityEngine.Random.Range(0, tS_.femaleNames.Length)];
        }
        return t;
    }
    
    public virtual void Main()
    {
    }
}
