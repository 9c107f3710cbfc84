/*
 * xUnit tests that drive the TestViewer form against the database that App.config names, and check
 * the entity model directly. The constructor empties the configuration, test and testtype tables.
 * It then saves seven labelled runs and writes the image files they name, and only then builds and
 * shows a fresh form, which Dispose releases. Tests find controls by name, set them as a user
 * would, and read the grid's Comentarios column to see which runs are listed. Parallel runs are
 * disabled for the assembly because every test rewrites the same tables.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TFG.Tests
{
    /// <summary>
    /// Drives the form on the MariaDB database that App.config names; every test first replaces its
    /// rows with the runs below, labelled by their comments.
    /// </summary>
    public class TestViewerTests : IDisposable
    {
        /// <summary>
        /// Each seeded run's time is an offset from this fixed day, so the date filters give the
        /// same result whenever the tests run.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 3, 10);
        private readonly TestViewer _viewer;

        public TestViewerTests()
        {
            // The image settings are relative folders: the test command runs in the test's own folder.
            Directory.CreateDirectory(ConfigurationManager.AppSettings["OriginalImages"]);
            Directory.CreateDirectory(ConfigurationManager.AppSettings["ResultImages"]);
            // Both files are named f.png but differ in width, 30 against 20, which lets the image
            // test tell the original column from the result column. Each setting is joined to the
            // name directly, so it must end with a folder separator.
            new Bitmap(30, 10).Save(ConfigurationManager.AppSettings["OriginalImages"] + "f.png");
            new Bitmap(20, 10).Save(ConfigurationManager.AppSettings["ResultImages"] + "f.png");

            using (testsEntities context = new testsEntities())
            {
                // Settings are deleted before runs, and runs before types, the reverse of the
                // order in which their rows refer to each other.
                context.ExecuteStoreCommand("DELETE FROM configuration; DELETE FROM test; DELETE FROM testtype");
                // Types get key 0 and are never added on their own; EF saves them through the runs
                // that reference them.
                testtype fracciones = testtype.Createtesttype(0, "Fracciones");
                testtype raices = testtype.Createtesttype(0, "Raíces");
                Store(context, "r1", fracciones, true, Day.AddHours(9), "Arial", null);
                Store(context, "r2", fracciones, true, Day.AddDays(1).AddHours(23.5), "Arial", "100");
                Store(context, "incorrecto", fracciones, false, Day, "Arial", null);
                Store(context, "otro tipo", raices, true, Day, "Arial", null);
                Store(context, "antes", fracciones, true, Day.AddMinutes(-1), "Arial", null);
                Store(context, "después", fracciones, true, Day.AddDays(2), "Arial", null);
                Store(context, "otra fuente", fracciones, true, Day, "Times", "150");
                context.SaveChanges();
            }
            // The form is built only after SaveChanges, so what it reads at start includes the
            // seeded rows. Showing it runs any loading tied to its first display.
            _viewer = new TestViewer();
            _viewer.Show();
        }

        public void Dispose()
        {
            _viewer.Dispose();
        }

        private static void Store(testsEntities context, string label, testtype type, bool correct, DateTime date, string font, string zoom)
        {
            test run = test.Createtest(0, 0, correct, date);
            run.testtype = type;
            run.Comments = label;
            run.ImageOriginal = "f.png";
            run.ImageResult = "f.png";
            run.configurations.Add(configuration.Createconfiguration(0, 0, "Fuente", font));
            if (zoom != null)
            {
                run.configurations.Add(configuration.Createconfiguration(0, 0, "Zoom", zoom));
            }
            context.AddTotests(run);
        }

        /// <summary>
        /// Searches nested containers too. Single fails the test when the name is missing or used
        /// twice.
        /// </summary>
        private T Find<T>(string name) where T : Control
        {
            return (T)_viewer.Controls.Find(name, true).Single();
        }

        private string[] Items(string comboBox)
        {
            ComboBox box = Find<ComboBox>(comboBox);
            // GetItemText gives each item's displayed text, so bound objects compare as the
            // strings the user sees.
            return box.Items.Cast<object>().Select(box.GetItemText).ToArray();
        }

        private string[] Runs()
        {
            // The labels are sorted so that the assertions do not depend on the grid's row order.
            return Find<DataGridView>("dg_test").Rows.Cast<DataGridViewRow>()
                .Select(r => (string)r.Cells["Comentarios"].Value).OrderBy(c => c).ToArray();
        }

        [Fact]
        public void OpeningListsEveryRunTheTypesAndTheSettingNames()
        {
            Assert.Equal(new[] { "antes", "después", "incorrecto", "otra fuente", "otro tipo", "r1", "r2" }, Runs());
            Assert.Equal(new[] { "Fracciones", "Raíces" }, Items("cb_tpe"));
            // The list starts with an empty entry and then holds each setting name once, though
            // Fuente is stored on all seven runs.
            Assert.Equal(new[] { "", "Fuente", "Zoom" }, Items("cb_config4"));
        }

        [Fact]
        public void ChoosingASettingListsItsValuesAndTheEmptyEntryDisablesThem()
        {
            ComboBox config = Find<ComboBox>("cb_config2");
            ComboBox result = Find<ComboBox>("cb_result2");
            config.SelectedItem = "Fuente";
            Assert.True(result.Enabled);
            Assert.Equal(new[] { "Arial", "Times" }, Items("cb_result2").OrderBy(v => v));

            config.SelectedIndex = 0;
            Assert.False(result.Enabled);
            Assert.Empty(Items("cb_result2"));
        }

        [Fact]
        public void BuscarFiltersOnTypeCorrectnessDaysAndSettings()
        {
            ComboBox type = Find<ComboBox>("cb_tpe");
            type.SelectedIndex = type.FindStringExact("Fracciones");
            Find<CheckBox>("cb_ok").Checked = true;
            Find<DateTimePicker>("dp_de").Value = Day.AddHours(12);
            Find<DateTimePicker>("dp_a").Value = Day.AddDays(1);
            Find<ComboBox>("cb_config3").SelectedItem = "Fuente";
            ComboBox value = Find<ComboBox>("cb_result3");
            value.SelectedIndex = value.FindStringExact("Arial");
            Button buscar = Find<Button>("btn_buscar");

            // Only r1 (day 10 at 09:00) and r2 (day 11 at 23:30) are Fracciones, correct, in Arial
            // and within days 10 to 11. r2 passes although it lies past the picker's midnight, so
            // the range is taken in whole days; antes falls one minute before it and después one
            // day after.
            buscar.PerformClick();
            Assert.Equal(new[] { "r1", "r2" }, Runs());

            // Unchecking keeps only incorrect runs rather than dropping the condition, so
            // incorrecto alone remains.
            Find<CheckBox>("cb_ok").Checked = false;
            buscar.PerformClick();
            Assert.Equal(new[] { "incorrecto" }, Runs());
        }

        [Fact]
        public void EachRowShowsTheImagesOfItsRun()
        {
            DataGridView grid = Find<DataGridView>("dg_test");
            Image original = (Image)grid["ImageOriginal", 0].FormattedValue;
            Image result = (Image)grid["ImageResult", 0].Value;
            Assert.Equal(30, original.Width);
            Assert.Equal(20, result.Width);
        }

        [Fact]
        public void EnteringARowShowsThatRunsSettings()
        {
            DataGridView grid = Find<DataGridView>("dg_test");
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Comentarios"].Value == "r2");
            // Moving the current cell enters r2's row, and the settings grid then lists r2's two
            // stored settings.
            grid.CurrentCell = row.Cells["Type"];

            DataGridView settings = Find<DataGridView>("dg_configs");
            Assert.Equal(new[] { "Fuente=Arial", "Zoom=100" }, settings.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["Nombre"].Value + "=" + r.Cells["Valor"].Value).OrderBy(s => s));
            Assert.All(settings.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(row.Cells["TestID"].Value, r.Cells["TestID"].Value));
        }

        [Fact]
        public void TheModelRecordsARunThatANewContextReadsBackByNavigation()
        {
            int testID;
            // Every key is given as 0. After SaveChanges the test reads the keys the database
            // generated, which the insert's returning SELECT supplies, and checks that they
            // reached the referencing rows.
            using (testsEntities context = new testsEntities())
            {
                testtype type = testtype.Createtesttype(0, "Matrices");
                context.AddTotesttypes(type);
                test run = test.Createtest(0, 0, true, Day);
                run.testtype = type;
                context.AddTotests(run);
                configuration font = configuration.Createconfiguration(0, 0, "Fuente", "Arial");
                font.test = run;
                context.AddToconfigurations(font);
                configuration zoom = configuration.Createconfiguration(0, 0, "Zoom", "150");
                zoom.test = run;
                context.AddToconfigurations(zoom);
                context.SaveChanges();
                testID = run.TestID;
                Assert.Equal(type.TestTypeID, run.TestTypeID);
                Assert.Equal(testID, zoom.TestID);
            }
            // A second context reads from the database instead of reusing the first context's
            // tracked objects.
            using (testsEntities context = new testsEntities())
            {
                test run = context.tests.Where(t => t.TestID == testID).First();
                Assert.Equal("Matrices", run.testtype.Type);
                Assert.Equal(new[] { "Fuente=Arial", "Zoom=150" }, run.configurations.Select(c => c.Name + "=" + c.Value).OrderBy(s => s));
                // Each setting's navigation leads back to the same run object that this context
                // already tracks.
                Assert.All(run.configurations, c => Assert.Same(run, c.test));
            }
        }
    }
}
