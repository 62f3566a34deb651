/*
 * Opens the shutdown and speech-rate dialogs in a fresh station folder and presses the save
 * button, found by its text. It closes the confirmation box by its title, then reads back the text
 * file written in the current folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Multimedia_Win.Tests
{
    public class SettingsDialogTests : Station
    {
        /// <summary>
        /// Looks only at the form's direct child controls, and First throws when none of type T
        /// matches.
        /// </summary>
        static T Control<T>(Form form, Func<T, bool> match) where T : Control
        {
            return form.Controls.OfType<T>().First(match);
        }

        [Fact]
        public void ShutdownSettingsSaveWhatTheyLoadAndKeepDefaultsForAnotherFieldCount()
        {
            var dialog = Shown(new FShutdownSettings());
            // The fresh folder has no ShutdownConfig.txt, so saving writes the defaults, four
            // fields joined by '|'.
            Closing("提示", () => Control<Button>(dialog, b => b.Text == "完成/儲存").PerformClick());
            Assert.Equal("18:00|12:00|13:30|False", File.ReadAllText("ShutdownConfig.txt"));

            File.WriteAllText("ShutdownConfig.txt", "21:15|11:00|12:45|True");
            dialog = Shown(new FShutdownSettings());
            Assert.True(Control<CheckBox>(dialog, c => true).Checked);
            Closing("提示", () => Control<Button>(dialog, b => b.Text == "完成/儲存").PerformClick());
            Assert.Equal("21:15|11:00|12:45|True", File.ReadAllText("ShutdownConfig.txt"));

            // A file with three fields instead of four is not taken: the checkbox stays off and
            // the picker at Y 16 keeps 18:00.
            File.WriteAllText("ShutdownConfig.txt", "21:15|11:00|True");
            dialog = Shown(new FShutdownSettings());
            Assert.False(Control<CheckBox>(dialog, c => true).Checked);
            Assert.Equal("18:00", Control<DateTimePicker>(dialog, p => p.Location.Y == 16).Value.ToString("HH:mm"));
        }

        [Fact]
        public void SpeechRateIsSavedAndAnOutOfRangeFileKeepsTheDefault()
        {
            File.WriteAllText("SpeechRate.txt", "5");
            var dialog = Shown(new FSpeechRateSet());
            Assert.Equal(5, Control<TrackBar>(dialog, t => true).Value);
            // A negative value is saved as its plain text, "-4".
            Control<TrackBar>(dialog, t => true).Value = -4;
            Closing("提示", () => Control<Button>(dialog, b => b.Text == "完成/儲存").PerformClick());
            Assert.Equal("-4", File.ReadAllText("SpeechRate.txt"));

            // 11 is out of range, so the trackbar keeps its default of -2.
            File.WriteAllText("SpeechRate.txt", "11");
            dialog = Shown(new FSpeechRateSet());
            Assert.Equal(-2, Control<TrackBar>(dialog, t => true).Value);
        }
    }
}
