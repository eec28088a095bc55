/*
 * Drives the standard-mode control the way a user would, by typing a path into its private source
 * box and invoking its private handlers through reflection. Each test writes a two-coloured image
 * whose left half is red and right half is blue. It then checks the preview's size and which
 * colour lies where. Rotation, scaling and the switch between percentage and dimensions modes are
 * traced through to the preview and the size boxes. Other tests check that a bad path disables
 * saving and editing, and that loaded bitmaps are disposed on reload and on close.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;
using static Bradadex.PiXpert.Tests.TestSupport;

namespace Bradadex.PiXpert.Tests
{
    public class StandardModeTests
    {
        /// <summary>
        /// Setting the source text is all the tests do to load a file, so they depend on the
        /// text-change handling to load and preview the image.
        /// </summary>
        private static StandardModeUserControl LoadStandardMode(string path)
        {
            StandardModeUserControl control = new StandardModeUserControl();
            Field<TextBox>(control, "_sourceTextBox").Text = path;
            return control;
        }

        [Fact]
        public void ImageTypedAsSourceIsPreviewedAtTheDefaultScaleAndTurnedRight()
        {
            Preferences.StandardMode.UsePercentageByDefault = true;
            Preferences.StandardMode.DefaultPercentage = 50;
            // The image is 200×100, so 50% gives 100×50, and a quarter turn right makes it 50×100,
            // which is the size asserted.
            string path = Image(NewFolder(), "halves.png", 200, 100, Color.Red, Color.Blue, ImageFormat.Png);

            StandardModeUserControl control = LoadStandardMode(path);
            Click(Field<ImageSettingsEditor>(control, "_imageSettingsEditor"), "RotateRightButtonClick");

            Bitmap preview = Field<ImagePreviewUserControl>(control, "_imagePreviewUserControl").PreviewImage;
            Assert.Equal(new Size(50, 100), preview.Size);
            // A quarter turn right brings the left (red) half to the top.
            Assert.True(IsRed(preview.GetPixel(25, 30)));
            // The bottom half is blue because the right half of the image ends up at the bottom
            // after the turn.
            Assert.True(IsBlue(preview.GetPixel(25, 70)));
            Assert.True(Field<Button>(control, "_saveButton").Enabled);
        }

        [Fact]
        public void DimensionsModeSizesFromTheDefaultWidthKeepingTheAspectRatio()
        {
            // Dimensions mode with an 80×80 box and preserved aspect ratio scales 200×100 by the
            // width to 80×40, and the red and blue halves stay left and right.
            Preferences.StandardMode.UsePercentageByDefault = false;
            Preferences.StandardMode.DefaultWidth = 80;
            Preferences.StandardMode.DefaultHeight = 80;
            Preferences.StandardMode.PreserveAspectRatio = true;
            string path = Image(NewFolder(), "wide.png", 200, 100, Color.Red, Color.Blue, ImageFormat.Png);

            StandardModeUserControl control = LoadStandardMode(path);

            Bitmap preview = Field<ImagePreviewUserControl>(control, "_imagePreviewUserControl").PreviewImage;
            Assert.Equal(new Size(80, 40), preview.Size);
            Assert.True(IsRed(preview.GetPixel(10, 20)));
            Assert.True(IsBlue(preview.GetPixel(70, 20)));
        }

        [Fact]
        public void PathThatIsNoFileClearsThePreviewAndDisablesSave()
        {
            string path = Image(NewFolder(), "gone.png", 20, 20, Color.Red, Color.Blue, ImageFormat.Png);
            StandardModeUserControl control = LoadStandardMode(path);

            // Appending a suffix gives a path that was never written, so the load fails after an
            // image was already shown.
            Field<TextBox>(control, "_sourceTextBox").Text = path + ".missing";

            Assert.Null(Field<ImagePreviewUserControl>(control, "_imagePreviewUserControl").PreviewImage);
            Assert.False(Field<Button>(control, "_saveButton").Enabled);
            // The settings editor is disabled along with Save, so there is nothing to edit without
            // an image.
            Assert.False(Field<ImageSettingsEditor>(control, "_imageSettingsEditor").Enabled);
        }

        [Fact]
        public void LoadedImageIsReleasedWhenAnotherLoadsAndWhenTheControlCloses()
        {
            string folder = NewFolder();
            string first = Image(folder, "first.png", 20, 20, Color.Red, Color.Blue, ImageFormat.Png);
            string second = Image(folder, "second.png", 30, 20, Color.Red, Color.Blue, ImageFormat.Png);
            StandardModeUserControl control = LoadStandardMode(first);
            // The private bitmap is read before reloading so the test can check afterwards that
            // the old one was disposed.
            Bitmap firstImage = Field<Bitmap>(control, "_image");

            Field<TextBox>(control, "_sourceTextBox").Text = second;
            Bitmap secondImage = Field<Bitmap>(control, "_image");
            // A released bitmap has no size to read.
            Assert.Throws<System.ArgumentException>(() => firstImage.Width);
            Assert.Equal(30, secondImage.Width);

            // Disposing the control must release the bitmap it still holds.
            control.Dispose();
            Assert.Throws<System.ArgumentException>(() => secondImage.Width);
        }

        [Fact]
        public void TurnedImageRescaledShowsTheTurnedSizeInTheBoxesAndKeepsItInDimensionsMode()
        {
            Preferences.StandardMode.UsePercentageByDefault = true;
            Preferences.StandardMode.DefaultPercentage = 100;
            Preferences.StandardMode.PreserveAspectRatio = true;
            StandardModeUserControl control = LoadStandardMode(Image(NewFolder(), "wide.png", 200, 100, Color.Red, Color.Blue, ImageFormat.Png));
            ImageSettingsEditor editor = Field<ImageSettingsEditor>(control, "_imageSettingsEditor");
            TextBox width = Field<TextBox>(editor, "_xTextBox");
            TextBox height = Field<TextBox>(editor, "_yTextBox");
            // Turning 200×100 right gives 100×200 at 100%, so later scales apply to that turned
            // size.
            Click(editor, "RotateRightButtonClick");

            // Setting Value in code does not raise Scroll, so the handler is then called directly;
            // 50% of 100×200 gives 50 by 100.
            Field<TrackBar>(editor, "_scaleTrackBar").Value = 50;
            Click(editor, "ScaleTrackBarScroll");
            Assert.Equal(new[] { "50", "100" }, new[] { width.Text, height.Text });

            // The text keeps a percent sign, so the handler must accept "40%"; 40% of 100×200
            // gives 40 by 80.
            Field<TextBox>(editor, "_scaleTextBox").Text = "40%";
            Click(editor, "ScaleTextBoxLeave");
            Assert.Equal(new[] { "40", "80" }, new[] { width.Text, height.Text });

            // Checking dimensions mode must keep the turned 40×80 size shown in the boxes, not
            // fall back to the default width and height.
            Field<RadioButton>(editor, "_dimensionsRadioButton").Checked = true;
            Assert.Equal(new Size(40, 80), Field<ImagePreviewUserControl>(control, "_imagePreviewUserControl").PreviewImage.Size);
        }
    }
}
