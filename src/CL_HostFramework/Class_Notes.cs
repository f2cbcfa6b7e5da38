/*
 * Note switches and logging. Each switch is read from the [Note] section of CameraPara.ini under
 * the enum value's name. CCD notes and general notes append timestamped lines to a per-day file in
 * Log, and ShowNote also echoes the line to the console.
 */
using System;
using System.IO;
using CL_CCDBasicDataType;

namespace CL_CCDBasicDataType
{
    public enum CCDNoteType
    {
        AXIS
    }

    /// <summary>The camera notes: each type is on unless [Note] of CameraPara.ini sets it to 0.</summary>
    public class Class_CCDNote
    {
        public static readonly Class_CCDNote Instance = new Class_CCDNote();

        public bool CanWriteNote(CCDNoteType type)
        {
            // A missing key or a value that is not a number gives 1, so a note type is on unless
            // its key is exactly 0, as in AXIS=0.
            return XProfIniFile_CameraPara.Instance.ReadInt("Note", type.ToString(), 1) != 0;
        }

        public void WriteNote(CCDNoteType type, string text)
        {
            // Writes regardless of the switch; CanWriteNote is the separate test.
            CL_LogNote.Class_Note.AppendLog("CCDNote", DateTime.Now.ToString("HH:mm:ss.fff") + " " + type + " " + text);
        }
    }
}

namespace CL_BasicMarkData
{
    public enum NoteType
    {
        ALARM_INFO
    }

    public class Class_GlassNote
    {
        public static readonly Class_GlassNote Instance = new Class_GlassNote();

        public bool CanWriteNote(NoteType type)
        {
            // This reads the same [Note] section as the CCD notes, so a NoteType and a CCDNoteType
            // with the same name share one key.
            return XProfIniFile_CameraPara.Instance.ReadInt("Note", type.ToString(), 1) != 0;
        }
    }
}

namespace CL_LogNote
{
    /// <summary>The program's log: the day's file in Log/ of the program's folder, and the console.</summary>
    public class Class_Note
    {
        public static readonly Class_Note Instance = new Class_Note();

        public void ShowNote(string text)
        {
            string line = DateTime.Now.ToString("HH:mm:ss.fff") + " " + text;
            AppendLog("Note", line);
            Console.WriteLine(line);
        }

        internal static void AppendLog(string name, string line)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            // Locking the shared Instance keeps appends from ShowNote and WriteNote on different
            // threads of this process from interleaving.
            lock (Instance)
            {
                Directory.CreateDirectory(folder);
                // There is one file per name and day, such as Note_<yyyy-MM-dd>.log. The date is
                // taken at each write, so lines after midnight go to the next day's file.
                File.AppendAllText(Path.Combine(folder, name + "_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log"), line + Environment.NewLine);
            }
        }
    }
}
