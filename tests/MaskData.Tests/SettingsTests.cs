/*
 * Drives the settings window through its checkboxes and buttons, then checks what Apply writes to
 * the registry and what a new window's Load reads back. Each test stores known values first, since
 * all tests share one registry key.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace MaskData.Tests
{
    public class SettingsTests
    {
        static mdMain Open()
        {
            mdMain main = new mdMain();
            main.Show();
            return main;
        }

        /// <summary>
        /// Searches child controls too and clicks the first match; an unknown name throws, as the
        /// found array is empty.
        /// </summary>
        static void Click(Form form, string name)
        {
            ((Button)form.Controls.Find(name, true)[0]).PerformClick();
        }

        [Fact]
        public void ApplySavesTheBoxesAndANewWindowRestoresThem()
        {
            // With no names, all seven values are Unchecked, so only the boxes ticked below can
            // read Checked.
            Settings.Store();
            using (mdMain main = Open())
            {
                main.ChkbxWord.Checked = true;
                main.ChkbxSSN.Checked = true;
                main.ChkbxBA.Checked = true;
                Click(main, "btnMainApply");
            }

            // The window was disposed above, so these values come from Apply alone.
            Assert.Equal("Checked", Registry.GetValue(Settings.Key, "WordEnableHash", null));
            Assert.Equal("Unchecked", Registry.GetValue(Settings.Key, "ExcelEnableHash", null));
            Assert.Equal("Checked", Registry.GetValue(Settings.Key, "SSNHash", null));
            Assert.Equal("Unchecked", Registry.GetValue(Settings.Key, "CCHash", null));
            // A fresh window fills its boxes in Load, which the Show in Open raises, so only Word
            // and the two chosen kinds come back ticked.
            using (mdMain main = Open())
            {
                Assert.Equal(new[] { false, true, false }, new[] { main.ChkbxExcel.Checked, main.ChkbxWord.Checked, main.ChkbxText.Checked });
                Assert.Equal(new[] { true, false, false, true }, new[] { main.ChkbxSSN.Checked, main.ChkbxCC.Checked, main.ChkbxWellsFargo.Checked, main.ChkbxBA.Checked });
            }
        }

        [Fact]
        public void OneFileTypeAtATime()
        {
            // Stored all three, Load keeps the last one it sets: Word.
            Settings.Store("ExcelEnableHash", "TextEnableHash", "WordEnableHash");
            using (mdMain main = Open())
            {
                Assert.Equal(new[] { false, true, false }, new[] { main.ChkbxExcel.Checked, main.ChkbxWord.Checked, main.ChkbxText.Checked });

                // Ticking one file type box clears the other two.
                main.ChkbxExcel.Checked = true;
                Assert.Equal(new[] { true, false, false }, new[] { main.ChkbxExcel.Checked, main.ChkbxWord.Checked, main.ChkbxText.Checked });

                main.ChkbxText.Checked = true;
                Assert.Equal(new[] { false, false, true }, new[] { main.ChkbxExcel.Checked, main.ChkbxWord.Checked, main.ChkbxText.Checked });
            }
        }

        [Fact]
        public void SelectAllAndUnselectAll()
        {
            // One kind starts ticked, so the clear below is shown to untick a loaded box too.
            Settings.Store("CCHash");
            using (mdMain main = Open())
            {
                Click(main, "btnSelectAll");
                Assert.Equal(new[] { true, true, true, true }, new[] { main.ChkbxSSN.Checked, main.ChkbxCC.Checked, main.ChkbxWellsFargo.Checked, main.ChkbxBA.Checked });

                Click(main, "btnUnselectAll");
                Assert.Equal(new[] { false, false, false, false }, new[] { main.ChkbxSSN.Checked, main.ChkbxCC.Checked, main.ChkbxWellsFargo.Checked, main.ChkbxBA.Checked });
            }
        }
    }
}
