/*
 * Edits a line-based key=value settings file held in memory. The constructor reads every line, the
 * config getters and SetConfigValue work on that line array, and Save writes it back to the same
 * path. Key bindings take a separate route: the public binding setters only queue lists per
 * command, and Save turns them into Bindings=(Name=...,Command=...) lines before writing.
 */
namespace PC_Launcher
{
    using System;
    using System.IO;
    using System.Collections;
    using System.Collections.Generic;
	using System.Linq;


    class ConfigFile
    {
        /// <summary>
        /// Whole file as read by the constructor; config lookups, SetConfigValue and Save all use
        /// this array.
        /// </summary>
        string[] FileLines=null;
        /// <summary>
        /// Pending binding lists keyed by command, emptied by Save; keys here are case-sensitive,
        /// although line matching ignores case.
        /// </summary>
        Hashtable				Bindings		= new Hashtable( );
		private string			Filename		= "";


        public ConfigFile(string filename)
        {
            this.Filename = filename;
            FileLines = System.IO.File.ReadAllLines(filename);
        }
        /// <summary>
        /// Returns the first matching line's value, skipping matches whose value is empty so a
        /// later duplicate can supply it; null means no usable value.
        /// </summary>
        public string GetConfigValue(string key)
        {
            foreach (var Line in FileLines)
            {
                string Val = GetConfigValue(Line, key);
                if (!string.IsNullOrEmpty(Val))
                    return Val;
            }

            return null;
        }
        public int GetConfigValueInt(string key, int defaultValue)
        {
            int Val;

            // A missing key gives null, which TryParse rejects, so absent and malformed values
            // both yield the default.
            if (int.TryParse(GetConfigValue(key), out Val))
                return Val;

            return defaultValue;
        }
        public int GetConfigValueInt(string key)
        {
            return GetConfigValueInt(key, 0);
        }

        public bool GetConfigValueBool(string key, bool defaultValue)
        {
            bool Val;

            if (bool.TryParse(GetConfigValue(key), out Val))
                return Val;

            return defaultValue;

        }

        public bool GetConfigValueBool(string key)
        {
            return GetConfigValueBool(key, false);
        }

        /// <summary>
        /// Overwrites the first line whose key matches, even one with an empty value; otherwise it
        /// appends key=value as a new last line.
        /// </summary>
        public void SetConfigValue(string key, string value)
        {

            for(int i = 0; i<FileLines.Length; i++)
            {
                var Line = FileLines[i];

                if(Line.Contains('='))
                {
                    var TextValues = Line.Split('=');

                    if (TextValues[0].ToLower() == key.ToLower())
                    {
                        FileLines[i] = FormatConfigLine(key, value);
                        return;
                    }
                }
            }

            string[] copylines = new string[FileLines.Length + 1];
            FileLines.CopyTo(copylines, 0);
            copylines[FileLines.Length] = FormatConfigLine(key, value);

            FileLines = copylines;

        }

        public void SetConfigValue(string key, bool value)
        {
            SetConfigValue(key, value.ToString());
        }

        public void SetConfigValue(string key, int value)
        {
            SetConfigValue(key, value.ToString());
        }

        /// <summary>
        /// Compares the text before the first '=' to the key, ignoring case but not trimming, so
        /// 'Volume =5' does not match 'Volume'; for 'Volume=5' it returns '5'.
        /// </summary>
        private string GetConfigValue(string line, string key)
        {
            if (line.Contains('='))
            {
                var TextValues = line.Split('=');

                if (TextValues[0].ToLower() == key.ToLower())
                {
                    return TextValues[1];
                }

            }

            return null;
        }

        /// <summary>
        /// For a line naming the command in Command="..." (any case), it returns the text between
        /// the first pair of quotes after Name=; Bindings=(Name="E",Command="Use") with command use
        /// gives E.
        /// </summary>
        private string GetBindingValue(string line, string command)
        {
            if (line.ToLower().Contains("command=\"" + command.ToLower() + "\""))
            {
                int begin = line.IndexOf("Name=");
                if (begin >= 0)
                {
                    string value = "";
                    int end = line.IndexOf('"', begin);

                    for (int i = end + 1; i < line.Length; i++)
                    {
                        if (line[i] == '"')
                        {
                            return value;
                        }
                        else
                        {
                            value = value + line[i];
                        }
                    }
                }

            }

            return null;
        }


        /// <summary>
        /// Adds one binding to any already queued for the command; the lines change only at Save.
        /// </summary>
        public void SetBindingValue(string command, string binding)
        {

            if (Bindings.ContainsKey(command))
            {
                List<string> list = Bindings[command] as List<string>;
                list.Add(binding);
                Bindings[command] = list;
            }
            else
            {
                var list = new List<string>();
                list.Add(binding);
                Bindings.Add(command, list);
            }
        }

        private void SetBindingValue(string command, List<string> bindings)
        {

            int j = 0;
            int placementIndex = -1;

            for (int i = 0; i < FileLines.Length; i++)
            {
                string line = FileLines[i];
                if (line.Contains("[Engine.PlayerInput]"))
                {
                    placementIndex = i;
                }
                if (j < bindings.Count && line.ToLower().Contains("command=\"" + command.ToLower() + "\""))
                {
                    if (bindings[j] == "")
                    {
                        FileLines[i] = "";
                    }
                    else
                    {
                        FileLines[i] = FormatBindingLine(command, bindings[j]);
                    }
                    placementIndex = i;
                    j++;
                    if (j >= bindings.Count)
                        return;
                }
            }

            List<string> copylines = new List<string>();
            copylines.AddRange(FileLines);
            
            // Leftover bindings go, in order, after the command's last line, or after the
            // [Engine.PlayerInput] line when it has none. With neither they are appended at the end.
            for (int k = j; k < bindings.Count; k++)
            { 
                if (placementIndex == -1)
                {
                    copylines.Add(FormatBindingLine(command, bindings[k]));
                }
                else
                {
                    copylines.Insert(++placementIndex, FormatBindingLine(command, bindings[k]));
                }
             }

            FileLines = copylines.ToArray();
        }

        /// <summary>
        /// Replaces any queued list, discarding bindings added by SetBindingValue; the list is kept
        /// by reference until Save.
        /// </summary>
        public void SetBindingValues(string command, List<string> bindings)
        {

            if (Bindings.ContainsKey(command))
            {
                Bindings[command] = bindings;
            }
            else
            {
                Bindings.Add(command, bindings);
            }
        }

        /// <summary>
        /// Reads only the current lines, so queued bindings appear only after Save.
        /// </summary>
        public string[] GetBindingValue(string command)
        {
            List<string> bindings = new List<string>();

            foreach (var Line in FileLines)
            {
                var Bindstring = GetBindingValue(Line,command);
                if (!string.IsNullOrEmpty(Bindstring))
                    bindings.Add(Bindstring);
            }

            return bindings.ToArray();
        }


        private string FormatConfigLine(string key, string value)
        {
            return key + "=" + value;
        }
        private string FormatBindingLine(string command, string value)
        {
            return "Bindings=(Name=\"" + value + "\""+ ",Command=\"" + command +"\")";
        }
        
        /// <summary>
        /// Clearing the queue after applying it stops a later Save from applying the same lists
        /// again.
        /// </summary>
        public void Save()
        {

            foreach (DictionaryEntry pair in Bindings)
            {
                SetBindingValue(pair.Key.ToString(), (List<string>)pair.Value);
            }

            Bindings.Clear();

            System.IO.File.WriteAllLines(Filename, FileLines);
        }



	}
}
