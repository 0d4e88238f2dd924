/*
 * Runs Word.WordOpenDocuments on temporary .docx files that hold plain text. Find runs each
 * wildcard pattern as a Regex over the whole text, and Quit writes a changed file back. The last
 * test pins down SHA2Hash's mask format.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace MaskData.Tests
{
    public class WordTests
    {
        const string Finished = "Mask Data has finished. Please review your file for any hashed fields.";
        const string NothingDone = "Mask Data either didn't find anything to mask or you didn't select an option on the main screen.";

        static List<string> Mask(string path)
        {
            return MessageBoxes.During(() => new Word().WordOpenDocuments(path));
        }

        [Fact]
        public void MasksTheSSNsOfADocument()
        {
            Settings.Store("WordEnableHash", "SSNHash");
            // Only SSN is chosen, so both SSN shapes are masked. The card and the ten-digit
            // account stay put, since the nine-digit shape can't match across a word boundary.
            string path = Settings.TempFile(".docx", "SSN 123-45-6789 or 987654321, card 1234 5678 9012 3456, account 0123456789.");

            Assert.Equal(new[] { Finished }, Mask(path));

            Settings.AssertMasked(path, @"^SSN (\S+) or (\S+), card 1234 5678 9012 3456, account 0123456789\.$");
        }

        [Fact]
        public void NoKindChosenMasksAllFive()
        {
            Settings.Store("WordEnableHash");
            string path = Settings.TempFile(".docx", Settings.AllFive);

            Assert.Equal(new[] { Finished }, Mask(path));
            Settings.AssertMasked(path, Settings.AllFiveMasked);
        }

        [Fact]
        public void WordHashingOffLeavesTheFile()
        {
            // Kinds are chosen but the Word switch is off, so nothing changes and only the second
            // closing message shows.
            Settings.Store("SSNHash", "CCHash");
            string text = "SSN 123-45-6789, card 1234 5678 9012 3456";
            string path = Settings.TempFile(".docx", text);

            Assert.Equal(new[] { NothingDone }, Mask(path));
            Assert.Equal(text, File.ReadAllText(path));
        }

        [Fact]
        public void AFileThatWontOpenIsShown()
        {
            Settings.Store("WordEnableHash");

            // The test expects just one box, the exception's, with no closing message after it.
            string shown = Mask(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx")).Single();
            Assert.StartsWith("Exception: System.IO.FileNotFoundException", shown);
        }

        [Fact]
        public void TheMaskIsTheSaltedHashWithItsSalt()
        {
            // A fixed five-byte salt makes the mask reproducible: 32 hash bytes plus 5 salt bytes
            // make 37 bytes, which is 52 Base64 characters.
            byte[] salt = { 1, 2, 3, 4, 5 };
            byte[] hash = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("123-45-6789").Concat(salt).ToArray());

            Assert.Equal(Convert.ToBase64String(hash.Concat(salt).ToArray()), SHA2Hash.ComputeHash("123-45-6789", "sha256", salt));
            // The hex helper is salted too, so one number never gives the same hash twice.
            Assert.NotEqual(SHA2Hash.CalculateSHA256Hash("123-45-6789"), SHA2Hash.CalculateSHA256Hash("123-45-6789"));
        }
    }
}
