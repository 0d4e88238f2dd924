using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The settings live in one registry key and the forms on one display: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MaskData.Tests
{
    /// <summary>
    /// Closes the message boxes that a call shows and keeps their text. The WinForms Timer is
    /// started before the call, and the message box's own modal loop pumps it.
    /// </summary>
    sealed class MessageBoxes : IDisposable
    {
        public readonly List<string> Shown = new List<string>();
        private readonly Timer timer = new Timer();

        public MessageBoxes()
        {
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        Shown.Add((string)text.GetValue(form));
                        form.Close();
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>
        /// The text of each message box that the call showed.
        /// </summary>
        public static List<string> During(Action call)
        {
            using (MessageBoxes boxes = new MessageBoxes())
            {
                call();
                return boxes.Shown;
            }
        }
    }

    static class Settings
    {
        public const string Key = @"HKEY_CURRENT_USER\Software\Mask Data\";

        /// <summary>
        /// Stores the values as Apply does: the names given "Checked", the rest "Unchecked".
        /// </summary>
        public static void Store(params string[] checkedNames)
        {
            foreach (string name in new[] { "ExcelEnableHash", "TextEnableHash", "WordEnableHash", "SSNHash", "CCHash", "WellsHash", "BAHash" })
                Registry.SetValue(Key, name, checkedNames.Contains(name) ? "Checked" : "Unchecked");
        }

        public static string TempFile(string extension, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// One number of each of the five shapes, between words.
        /// </summary>
        public const string AllFive = "a 123-45-6789 b 987654321 c 1234 5678 9012 3456 d 0123456789 e 12345-67890 f";
        public const string AllFiveMasked = @"^a (\S+) b (\S+) c (\S+) d (\S+) e (\S+) f$";

        /// <summary>
        /// The file matches the pattern, and each group of the pattern holds a mask.
        /// </summary>
        public static void AssertMasked(string path, string pattern)
        {
            Match masked = Regex.Match(File.ReadAllText(path), pattern);
            Assert.True(masked.Success, File.ReadAllText(path));
            foreach (Group hash in masked.Groups.Cast<Group>().Skip(1))
                AssertMask(hash.Value);
        }

        /// <summary>
        /// A mask is Base64 of a 32-byte SHA-256 hash followed by a 4 to 7 byte salt.
        /// </summary>
        public static void AssertMask(string text)
        {
            Assert.Contains(text.Length, new[] { 48, 52 });
            Assert.InRange(Convert.FromBase64String(text).Length, 36, 39);
        }
    }
}
