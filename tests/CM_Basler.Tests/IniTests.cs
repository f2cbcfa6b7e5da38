/*
 * Checks the CameraPara.ini reader and writer used by the camera module. ReadInt must fall back to
 * its default for a missing file, section or key, and for a value that is not a number. WriteInt
 * must change or add only its own line and keep every other line in place. Two note classes are
 * checked at the end as well.
 */
using System;
using System.IO;
using CL_BasicMarkData;
using CL_CCDBasicDataType;
using Xunit;

// The tests share CameraPara.ini, PYLON_STUB_CAMERAS and the cameras: one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CM_Basler.Tests
{
    public class IniTests
    {
        /// <summary>
        /// The tests expect XProfIniFile_CameraPara to read and write this file in the
        /// application's base directory.
        /// </summary>
        public static readonly string IniFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CameraPara.ini");

        [Fact]
        public void ReadIntGivesTheDefaultAndWriteIntKeepsTheOtherLines()
        {
            XProfIniFile_CameraPara ini = XProfIniFile_CameraPara.Instance;
            File.Delete(IniFile);
            Assert.Equal(7, ini.ReadInt("Basler_System", "Open0", 7));

            // Open0 under [Other] must not count for [Basler_System], and RX0=on is not an
            // integer, so both reads below give the default 7.
            File.WriteAllLines(IniFile, new[] { "; cameras", "[Other]", "Open0=3", "[Basler_System]", "RX0=on", "", "[Note]", "AXIS=0" });
            Assert.Equal(7, ini.ReadInt("Basler_System", "Open0", 7));
            Assert.Equal(7, ini.ReadInt("Missing", "Open0", 7));
            Assert.Equal(7, ini.ReadInt("Basler_System", "RX0", 7));

            ini.WriteInt("Basler_System", "Open0", 1);
            ini.WriteInt("Basler_System", "RX0", 0);
            ini.WriteInt("New", "Key", 5);
            Assert.Equal(1, ini.ReadInt("Basler_System", "Open0", 7));
            Assert.Equal(5, ini.ReadInt("New", "Key", 7));
            // The existing RX0 is rewritten in place. The new Open0 follows the section's last
            // key, ahead of the blank line. The new [New] section is appended at the end of the
            // file.
            Assert.Equal(new[] { "; cameras", "[Other]", "Open0=3", "[Basler_System]", "RX0=0", "Open0=1", "", "[Note]", "AXIS=0", "[New]", "Key=5" }, File.ReadAllLines(IniFile));

            Assert.False(Class_CCDNote.Instance.CanWriteNote(CCDNoteType.AXIS));
            Assert.True(Class_GlassNote.Instance.CanWriteNote(NoteType.ALARM_INFO));
        }
    }
}
