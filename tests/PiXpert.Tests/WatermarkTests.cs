/*
 * Checks that without a valid license a watermark is drawn both on the standard-mode preview and
 * on an image written by a batch run. It uses an all-white image, so any pixel far from white is
 * counted as watermark.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static Bradadex.PiXpert.Tests.TestSupport;

namespace Bradadex.PiXpert.Tests
{
    public class WatermarkTests
    {
        [Fact]
        public void UnlicensedPreviewAndBatchOutputCarryTheWatermark()
        {
            // The test depends on no valid license being present, because the watermark is
            // expected only when it is missing.
            Assert.False(License.Validate());
            string folder = NewFolder();
            string white = Image(folder, "white.png", 300, 100, Color.White, Color.White, ImageFormat.Png);
            string output = Path.Combine(folder, "out");
            Directory.CreateDirectory(output);

            Preferences.StandardMode.UsePercentageByDefault = true;
            Preferences.StandardMode.DefaultPercentage = 100;
            StandardModeUserControl standardMode = new StandardModeUserControl();
            Field<TextBox>(standardMode, "_sourceTextBox").Text = white;
            Bitmap preview = Field<ImagePreviewUserControl>(standardMode, "_imagePreviewUserControl").PreviewImage;
            // More than 100 pixels that are clearly not white count as a watermark on the 300×100
            // image at 100%.
            Assert.True(CountOtherThan(preview, Color.White) > 100);

            Preferences.DefaultOutputDirectory = output;
            Preferences.BatchMode.UseScaleByDefault = true;
            Preferences.BatchMode.DefaultScale = 100;
            // Keeping the file name means the batch writes white.png into the output folder, which
            // is then opened and checked.
            Preferences.BatchMode.PreserveFileNameByDefault = true;
            CreateImages(null, white);
            using (Bitmap written = new Bitmap(Path.Combine(output, "white.png")))
            {
                Assert.True(CountOtherThan(written, Color.White) > 100);
            }
        }
    }
}
