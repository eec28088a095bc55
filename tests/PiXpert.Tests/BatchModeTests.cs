/*
 * Runs batch mode end to end: each test fixes the batch defaults in Preferences through
 * SetBatchPreferences, writes source images into a fresh folder and has CreateImages from
 * TestSupport run the batch over them, with an optional callback that adjusts the control first.
 * The tests then read the written files back to check their names, pixel sizes and formats, and in
 * one case that the source file is left unchanged.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Bradadex.PiXpert.Tests.TestSupport;

namespace Bradadex.PiXpert.Tests
{
    public class BatchModeTests
    {
        /// <summary>
        /// Sets the batch defaults and returns the output folder they name, which exists.
        /// </summary>
        private static string SetBatchPreferences(string folder, bool useScale, bool preserveFileName)
        {
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);
            Preferences.DefaultOutputDirectory = output;
            Preferences.BatchMode.UseScaleByDefault = useScale;
            Preferences.BatchMode.PreserveFileNameByDefault = preserveFileName;
            Preferences.BatchMode.DefaultMaxWidth = 150;
            Preferences.BatchMode.DefaultMaxHeight = 100;
            Preferences.BatchMode.DefaultScale = 25;
            Preferences.BatchMode.DefaultPrefix = "sm_";
            Preferences.BatchMode.DefaultSuffix = "_1";
            Preferences.BatchMode.DefaultImageFormat = PreferencesImageFormat.Png;
            Preferences.BatchMode.DefaultExtension = "png";
            Preferences.BatchMode.ClearListAfterBatchOperation = true;
            return output;
        }

        [Fact]
        public void AddedFilesAreWrittenIntoTheOutputFolderNamedAndSizedByTheMaxBounds()
        {
            string folder = NewFolder();
            string cat = Image(folder, "cat.jpg", 400, 200, Color.Red, Color.Blue, ImageFormat.Jpeg);
            string dog = Image(folder, "dog.bmp", 100, 300, Color.Red, Color.Blue, ImageFormat.Bmp);
            string output = SetBatchPreferences(folder, false, false);

            Assert.Equal(0, CreateImages(null, cat, dog));

            // Directory.GetFiles gives no set order, so the names are sorted before comparing.
            // Each expected name is prefix, source name without extension, suffix and
            // DefaultExtension, as "sm_" + "cat" + "_1" + ".png".
            Assert.Equal(new[] { "sm_cat_1.png", "sm_dog_1.png" },
                Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(n => n));
            using (Image catOut = System.Drawing.Image.FromFile(Path.Combine(output, "sm_cat_1.png")))
            using (Image dogOut = System.Drawing.Image.FromFile(Path.Combine(output, "sm_dog_1.png")))
            {
                // 400x200 is limited by width: 150/400 = 0.375 gives 150x75. The dog below is
                // limited by height: 100/300 of its width of 100 gives 33x100.
                Assert.Equal(new Size(150, 75), catOut.Size);
                Assert.Equal(new Size(33, 100), dogOut.Size);
                // RawFormat comes from the decoded data, so this checks the content is PNG and not
                // only the extension.
                Assert.Equal(ImageFormat.Png.Guid, catOut.RawFormat.Guid);
            }
        }

        [Fact]
        public void ScaleModeWithPreservedNamesKeepsEachSourceNameAndFormat()
        {
            string folder = NewFolder();
            string cat = Image(folder, "cat.bmp", 400, 200, Color.Red, Color.Blue, ImageFormat.Bmp);
            string output = SetBatchPreferences(folder, true, true);

            CreateImages(null, cat);

            // With names preserved the output keeps the source's name and BMP format over the PNG
            // default. Scale mode takes 25% of 400x200, giving 100x50, and ignores the 150x100
            // bounds.
            using (Image catOut = System.Drawing.Image.FromFile(Path.Combine(output, "cat.bmp")))
            {
                Assert.Equal(new Size(100, 50), catOut.Size);
                Assert.Equal(ImageFormat.Bmp.Guid, catOut.RawFormat.Guid);
            }
        }

        [Fact]
        public void TurnedItemFitsTheBoundsAfterTurning()
        {
            string folder = NewFolder();
            string cat = Image(folder, "cat.png", 400, 200, Color.Red, Color.Blue, ImageFormat.Png);
            string output = SetBatchPreferences(folder, false, false);

            CreateImages(control =>
            {
                // The first item is selected before the rotate handler is called by name, and both
                // happen before the batch runs.
                Field<ListBox>(control, "_fileListListBox").SelectedIndex = 0;
                Click(control, "RotateRightButtonClick");
            }, cat);

            using (Bitmap catOut = new Bitmap(Path.Combine(output, "sm_cat_1.png")))
            {
                // 400x200 turned is 200x400; within 150x100 that is 50x100.
                Assert.Equal(new Size(50, 100), catOut.Size);
                // A quarter turn either way gives the same size, so the colours sampled at two
                // heights are what check the direction.
                Assert.True(IsRed(catOut.GetPixel(25, 30)));
                Assert.True(IsBlue(catOut.GetPixel(25, 70)));
            }
        }

        [Fact]
        public void PreservedNamesIntoTheSourceFolderTypedAnotherWayLeaveTheOriginal()
        {
            string folder = NewFolder();
            string cat = Image(folder, "cat.bmp", 400, 200, Color.Red, Color.Blue, ImageFormat.Bmp);
            SetBatchPreferences(folder, true, true);

            // Message boxes during the run are answered Yes; the original must still be unscaled
            // afterwards.
            using (AnswerMessageBoxes(DialogResult.Yes))
            {
                // The trailing "//" still names the source folder, so with the preserved name
                // cat.bmp the output path differs from the source path as text but points to the
                // same file.
                CreateImages(control => Field<TextBox>(control, "_outputDirectoryTextBox").Text = folder + "//", cat);
            }

            using (Image original = System.Drawing.Image.FromFile(cat))
            {
                // 400x200 is the source size; a 25% copy written over it would be 100x50.
                Assert.Equal(new Size(400, 200), original.Size);
            }
        }
    }
}
