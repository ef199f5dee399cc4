/*
 * Checks by reflection that the program's embedded resources load under the names the code asks
 * for. One test walks the string tables in the string-resource namespace. It requires every static
 * string property to be non-empty, or equal to its own name in SRDoNotTranslate, and calls each
 * Format helper with its parameter names as arguments. The other test calls the image helper's
 * parameterless getters and loads focus and no-focus 24-pixel menu bitmaps. It also reads
 * MainForm's icon and the theme file's root Name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Lanrotia.NoiseSafe;
using Xunit;

namespace NoiseSafe.Tests
{
    /// <summary>
    /// Every embedded resource the program names must be found under the name it asks for.
    /// </summary>
    public class ResourceTests
    {
        /// <summary>
        /// The program assembly is reached through MainForm, so no assembly name is hard-coded.
        /// </summary>
        private static readonly Assembly App = typeof(MainForm).Assembly;

        [Fact]
        public void StringTables_AnswerEveryKeyAndFillEveryFormat()
        {
            var tables = App.GetTypes().Where(t => t.Namespace == "Lanrotia.NoiseSafe.String_Resources" && t.Name.StartsWith("SR")).ToList();
            // Pins the table count, so a table that is added or loses the SR prefix fails here
            // until the number is changed.
            Assert.Equal(14, tables.Count);
            foreach (var table in tables)
            {
                // NonPublic is included so that internal resource properties are checked too.
                foreach (var p in table.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(p => p.PropertyType == typeof(string)))
                {
                    var text = (string)p.GetValue(null);
                    Assert.False(string.IsNullOrEmpty(text), table.Name + "." + p.Name);
                    // These values are used as property names through reflection.
                    if (table.Name == "SRDoNotTranslate")
                        Assert.Equal(p.Name, text);
                }
                // A placeholder beyond the helper's arguments throws FormatException.
                foreach (var m in table.GetMethods(BindingFlags.Static | BindingFlags.Public).Where(m => m.Name.EndsWith("Format")))
                    m.Invoke(null, m.GetParameters().Select(a => (object)a.Name).ToArray());
            }
        }

        [Fact]
        public void EmbeddedArt_LoadsEveryImageCursorIconAndTheme()
        {
            var helper = App.GetType("Lanrotia.NoiseSafe.Image_Resources.ImageResourceHelper");
            // Only parameterless methods can be called blind; GetBitmap needs a name and is tried
            // below.
            foreach (var getter in helper.GetMethods(BindingFlags.Static | BindingFlags.Public).Where(m => m.GetParameters().Length == 0))
                Assert.True(getter.Invoke(null, null) != null, getter.Name);

            var getBitmap = helper.GetMethod("GetBitmap");
            foreach (var stem in new[] { "search", "download", "archive", "instrument_config", "save", "result", "report", "options", "help", "about", "exit" })
                foreach (var state in new[] { "_focus", "_no_focus" })
                {
                    // For example, "search" and "_focus" give "search_focus_24x24.png".
                    var bitmap = (Bitmap)getBitmap.Invoke(null, new object[] { stem + state + "_24x24.png" });
                    Assert.True(bitmap != null && bitmap.Width == 24, stem + state);
                }

            // The icon is read from MainForm's resources under the designer key "$this.Icon".
            Assert.NotNull(new ComponentResourceManager(typeof(MainForm)).GetObject("$this.Icon") as Icon);

            using (var theme = App.GetManifestResourceStream("Lanrotia.NoiseSafe.Lanrotia_Theme.LanrotiaMetro.tssp"))
                Assert.Equal("LanrotiaMetro", (string)XDocument.Load(theme).Root.Attribute("Name"));
        }
    }
}
