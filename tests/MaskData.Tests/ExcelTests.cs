/*
 * Runs Excel.ExcelOpenSpreadsheets end to end on a comma-separated file. Each row is a line, each
 * cell is split by commas, and Quit writes a changed workbook back to its path. The checks read
 * that file and the message boxes the run showed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace MaskData.Tests
{
    public class ExcelTests
    {
        static List<string> Mask(string path)
        {
            return MessageBoxes.During(() => new Excel().ExcelOpenSpreadsheets(path));
        }

        [Fact]
        public void MasksTheChosenKindsInCells()
        {
            Settings.Store("ExcelEnableHash", "SSNHash", "WellsHash");
            string path = Settings.TempFile(".xlsx", "name,number,card\nAnn,123-45-6789,1234 5678 9012 3456\nBob,SSN 987654321 or 123-45-6789,0123456789\n");

            Assert.Equal(new[] { "Mask Data has finished. Please review your file for any hashed fields." }, Mask(path));

            // Base64 holds no comma or space, so splitting the saved lines and the cell by them
            // keeps each mask whole.
            string[][] cells = File.ReadAllLines(path).Select(line => line.Split(',')).ToArray();
            Assert.Equal(new[] { "name", "number", "card" }, cells[0]);
            Assert.Equal(new[] { "Ann", "1234 5678 9012 3456" }, new[] { cells[1][0], cells[1][2] });
            Settings.AssertMask(cells[1][1]);
            Assert.Equal("Bob", cells[2][0]);
            string[] words = cells[2][1].Split(' ');
            Assert.Equal(new[] { "SSN", "or" }, new[] { words[0], words[2] });
            Settings.AssertMask(words[1]);
            Settings.AssertMask(words[3]);
            // Each match has a hash of its own.
            Assert.NotEqual(cells[1][1], words[3]);
            // The nine-digit shape needs a word boundary after nine digits, so this ten-digit cell
            // is masked by the account shape.
            Settings.AssertMask(cells[2][2]);
        }

        [Fact]
        public void AFileThatWontOpenIsShown()
        {
            Settings.Store("ExcelEnableHash");

            string shown = Mask(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx")).Single();
            Assert.StartsWith("Exception: System.IO.FileNotFoundException", shown);
        }
    }
}
