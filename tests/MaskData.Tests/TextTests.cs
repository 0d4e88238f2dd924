/*
 * Runs Text.OpenText on temporary .txt files with the registry set per test, then checks the
 * file's text and the message boxes shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace MaskData.Tests
{
    public class TextTests
    {
        static List<string> Mask(string path)
        {
            return MessageBoxes.During(() => new Text().OpenText(path));
        }

        [Fact]
        public void MasksTheChosenKinds()
        {
            Settings.Store("TextEnableHash", "CCHash", "BAHash");
            string path = Settings.TempFile(".txt", "card 1234 5678 9012 3456\naccount 12345-67890, SSN 123-45-6789\n");

            Assert.Equal(new[] { "Mask Data has finished. Please review your file for any hashed fields." }, Mask(path));

            // The anchored pattern keeps both line breaks, so WriteAllText changed only the two
            // matches, and the SSN kept its plain form because its kind is off.
            Settings.AssertMasked(path, @"^card (\S+)\naccount (\S+), SSN 123-45-6789\n$");
        }

        [Fact]
        public void NoKindChosenMasksAllFive()
        {
            Settings.Store("TextEnableHash");
            string path = Settings.TempFile(".txt", Settings.AllFive);

            Mask(path);
            Settings.AssertMasked(path, Settings.AllFiveMasked);
        }

        [Fact]
        public void TextHashingOffLeavesTheFile()
        {
            // The Text switch is off, so ChosenShapes returns null, the file is never read and the
            // second closing message shows.
            Settings.Store("WordEnableHash", "SSNHash");
            string path = Settings.TempFile(".txt", "SSN 123-45-6789");

            Assert.Equal(new[] { "Mask Data either didn't find anything to mask or you didn't select an option on the main screen." }, Mask(path));
            Assert.Equal("SSN 123-45-6789", File.ReadAllText(path));
        }

        [Fact]
        public void AnErrorIsLoggedAndShown()
        {
            Settings.Store("TextEnableHash");

            // The missing file throws inside OpenText's try, so LogError writes the log and shows
            // its box, and then the outcome box follows with no success.
            List<string> shown = Mask(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"));

            Assert.StartsWith("An error with the program has occurred", shown[0]);
            Assert.Contains("FileNotFoundException", File.ReadAllText(new mdMain().AppPath));
            Assert.Equal("Mask Data either didn't find anything to mask or you didn't select an option on the main screen.", shown[1]);
        }
    }
}
