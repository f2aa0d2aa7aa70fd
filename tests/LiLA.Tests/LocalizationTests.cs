/*
 * Checks the app's localization: keys are translated per language while plain text passes through,
 * SetCulture and NextLanguage store the chosen language in AlterVerwalterDatabase, and
 * ApplyLocalization walks nested controls and list columns. It also checks that every resource
 * string exists in both the invariant and German sets, and that each has the placeholders and
 * filter shape its callers rely on. Tests that change the language run inside KeepingLanguage, so
 * the stored language code comes back even when an assertion throws. The last test shows that
 * setting BarcodeMode opens the about dialog and leaves the mode off.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LiLA.Tests
{
    public class LocalizationTests : LiLATest
    {
        /// <summary>
        /// Runs test and sets the language back to the one stored before.
        /// </summary>
        private static void KeepingLanguage(Action test)
        {
            // Read before the test runs so the finally block can restore both the active culture
            // and the stored code.
            var stored = AlterVerwalterDatabase.LanguageCode;
            try
            {
                test();
            }
            finally
            {
                // Both steps are needed: SetCulture changes the active translation, and the
                // assignment restores the stored code even where SetCulture stores another one, as
                // it does for an unsupported code (see the "fr" case below).
                Localization.SetCulture(stored);
                AlterVerwalterDatabase.LanguageCode = stored;
            }
        }

        [Fact]
        public void TranslatesKeysInEachLanguageAndLeavesOtherTextAsItIs()
        {
            KeepingLanguage(() =>
            {
                // One key gives a different text under each culture.
                Localization.SetCulture("en");
                Assert.Equal("Save", Localization.Translation("_SAVE"));
                Localization.SetCulture("de");
                Assert.Equal("Speichern", Localization.Translation("_SAVE"));
                // A string that is no key comes back unchanged.
                Assert.Equal("Books could not be saved: disk full", Localization.Translation("Books could not be saved: disk full"));
            });
        }

        [Fact]
        public void SetCultureStoresTheLanguageAndNextLanguageSwitches()
        {
            KeepingLanguage(() =>
            {
                // Kept so the test can show that switching the interface language leaves the
                // thread's CurrentCulture untouched.
                var dateCulture = Thread.CurrentThread.CurrentCulture;
                Localization.SetCulture("de");
                Assert.Equal("de", AlterVerwalterDatabase.LanguageCode);
                // NextLanguage switches between the two supported codes: "de" goes to "en", and
                // the next call goes back to "de".
                Localization.NextLanguage();
                Assert.Equal("en", AlterVerwalterDatabase.LanguageCode);
                Assert.Equal("Title", Localization.Translation("_TITLE"));
                Localization.NextLanguage();
                Assert.Equal("de", AlterVerwalterDatabase.LanguageCode);
                Assert.Equal("Titel", Localization.Translation("_TITLE"));
                // An unsupported code falls back to English and stores "en".
                Localization.SetCulture("fr");
                Assert.Equal("en", AlterVerwalterDatabase.LanguageCode);
                Assert.Equal("Title", Localization.Translation("_TITLE"));
                // Stored dates are written and parsed with the thread's culture.
                Assert.Same(dateCulture, Thread.CurrentThread.CurrentCulture);

                // A new start reads the stored language.
                AlterVerwalterDatabase.LanguageCode = "de";
                // Clears the private static cached culture by reflection, so the next Translation
                // has to rebuild it from the stored LanguageCode as on a fresh start; with the
                // cache left in place the English culture would still answer.
                typeof(Localization).GetField("_Culture", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
                Assert.Equal("Titel", Localization.Translation("_TITLE"));
            });
        }

        [Fact]
        public void ApplyLocalizationReachesNestedControlsAndListColumns()
        {
            KeepingLanguage(() =>
            {
                Localization.SetCulture("en");
                // Builds a form containing a plain Panel, which holds a keyed group box (a keyed
                // label and a keyless button inside it) and a ListView with one plain and one
                // keyed column, so the walk must pass through containers that are not localized.
                using (var form = new LocalizationForm { LanguageKey = "F_DATAVIEW" })
                {
                    var label = new LocalizationLabel { LanguageKey = "_TITLE_COLON" };
                    var keyless = new LocalizationButton { Text = "keep" };
                    var group = new LocalizationGroupBox { LanguageKey = "G_GENERAL_SETTINGS" };
                    group.Controls.Add(label);
                    group.Controls.Add(keyless);
                    var panel = new Panel();
                    panel.Controls.Add(group);
                    var column = new LocalizationColumnHeader("_AUTHOR");
                    var list = new ListView();
                    list.Columns.Add("#");
                    list.Columns.Add(column);
                    panel.Controls.Add(list);
                    form.Controls.Add(panel);
                    // Counters showing that each LanguageChanged event fires exactly once per
                    // ApplyLocalization call.
                    int formChanged = 0, columnChanged = 0;
                    form.LanguageChanged += (s, e) => formChanged++;
                    column.LanguageChanged += (s, e) => columnChanged++;
                    // The column header takes its text from its key at construction, under the
                    // English culture set above.
                    Assert.Equal("Author", column.Text);

                    Localization.SetCulture("de");
                    // The null element in the array must be skipped without an exception.
                    Localization.ApplyLocalization(new Control[] { form, null });

                    Assert.Equal("Daten | LiLA!", form.Text);
                    Assert.Equal("Allgemeine Einstellungen", group.Text);
                    Assert.Equal("Titel:", label.Text);
                    // A localized control without a LanguageKey keeps its text, and the plain "#"
                    // column is left alone too.
                    Assert.Equal("keep", keyless.Text);
                    Assert.Equal("Autor", column.Text);
                    Assert.Equal("#", list.Columns[0].Text);
                    Assert.Equal(1, formChanged);
                    Assert.Equal(1, columnChanged);
                }
            });
        }

        [Fact]
        public void EveryStringKeyHasATextInBothLanguages()
        {
            // Collects the names of all string properties on the generated Resources class; each
            // name is a resource key.
            var keys = typeof(Properties.Resources).GetProperties(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(p => p.PropertyType == typeof(string)).Select(p => p.Name).ToList();
            // Makes sure reflection found the keys, since an empty list would let the loop below
            // pass without checking anything.
            Assert.True(keys.Count > 200);
            foreach (var culture in new[] { CultureInfo.InvariantCulture, new CultureInfo("de") })
            {
                // tryParents is false, so only the culture's own set is searched and a key missing
                // in German is not filled from the invariant fallback.
                var set = Properties.Resources.ResourceManager.GetResourceSet(culture, true, false);
                Assert.NotNull(set);
                // Null, empty or whitespace texts count as missing; the failure message names the
                // culture and every missing key.
                var missing = keys.Where(k => string.IsNullOrWhiteSpace(set.GetString(k))).ToList();
                Assert.True(missing.Count == 0, culture.Name + ": " + string.Join(", ", missing));
            }
        }

        /// <summary>
        /// The format strings with the number of arguments their callers pass.
        /// </summary>
        [Theory]
        [InlineData("L_RENT_LOG", 5)]
        [InlineData("L_RETURN_LOG", 6)]
        [InlineData("L_EXTEND_LOG", 6)]
        [InlineData("L_RENTED_BY", 3)]
        [InlineData("MSG_COULDNT_SAVE_TRY_AGAIN", 2)]
        [InlineData("L_IMPORT_STATISTIC", 3)]
        [InlineData("L_RECORDS", 1)]
        [InlineData("MSG_BOOKS_HAVE_BEEN_IMPORTED", 1)]
        [InlineData("L_STATISTICS", 3)]
        [InlineData("L_BARCODE_RENTED", 1)]
        [InlineData("L_BARCODE_RETURNED", 1)]
        [InlineData("L_BARCODE_NOT_FOUND", 1)]
        [InlineData("L_NEW_VERSION", 2)]
        public void FormatStringsTakeTheirCallersArguments(string key, int count)
        {
            // Builds distinct markers "<arg0>" up to "<argN-1>". Each must appear in the formatted
            // text, so a string that omits a placeholder fails, and an index beyond count makes
            // string.Format throw.
            var args = Enumerable.Range(0, count).Select(i => (object)("<arg" + i + ">")).ToArray();
            foreach (var culture in new[] { CultureInfo.InvariantCulture, new CultureInfo("de") })
            {
                // The format text comes from the given culture; the format provider only affects
                // how numbers would be formatted.
                var text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.ResourceManager.GetString(key, culture), args);
                foreach (string arg in args)
                    Assert.Contains(arg, text);
            }
        }

        [Fact]
        public void DataLocationTextAndSaveFiltersFitTheirCallers()
        {
            foreach (var culture in new[] { CultureInfo.InvariantCulture, new CultureInfo("de") })
            {
                // Both tokens must appear in every language's text.
                var moved = Properties.Resources.ResourceManager.GetString("_DATA_LOCATION_CHANGED", culture);
                Assert.Contains("#OLDLOC#", moved);
                Assert.Contains("#NEWLOC#", moved);
                using (var dlg = new SaveFileDialog())
                {
                    // Assigning Filter to a real dialog throws ArgumentException unless the text
                    // is valid description|pattern pairs, so the assignment checks the shape and
                    // the suffix checks the extension.
                    dlg.Filter = Properties.Resources.ResourceManager.GetString("SAVE_CSV", culture);
                    Assert.EndsWith("|*.csv", dlg.Filter);
                    dlg.Filter = Properties.Resources.ResourceManager.GetString("SAVE_HTML", culture);
                    Assert.EndsWith("|*.html", dlg.Filter);
                }
            }
        }

        [Fact]
        public void LockedFeatureShowsTheAboutDialog()
        {
            // Filled in by the handler, which runs while the about dialog is shown.
            string title = null, licence = null;
            // Registered before the trigger. The handler reads the title and the single licence
            // label, then clicks the single button so the dialog closes.
            Ui.WhenShown<AboutDialog>(about =>
            {
                title = about.Text;
                var controls = about.Controls.Cast<Control>().ToList();
                licence = controls.OfType<LocalizationLabel>().Single().Text;
                controls.OfType<LocalizationButton>().Single().PerformClick();
            });
            // Setting BarcodeMode is what opens the about dialog, as the assertions that follow
            // show.
            AlterVerwalterDatabase.BarcodeMode = true;
            Assert.Equal(Localization.Translation("F_ABOUT"), title);
            Assert.Equal(Localization.Translation("L_NO_LICENSE"), licence);
            // Makes sure the label shows a translation and not the raw key.
            Assert.NotEqual("L_NO_LICENSE", licence);
            // The locked mode stays off.
            Assert.False(AlterVerwalterDatabase.BarcodeMode);
        }
    }
}
