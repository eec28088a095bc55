/*
 * Checks how ImageSettings.GetRotateFlip folds Rotation, FlipX and FlipY into one RotateFlipType,
 * through a helper that builds settings from the three values.
 */
using System.Drawing;
using Xunit;

namespace Bradadex.PiXpert.Tests
{
    public class ImageSettingsTests
    {
        private static RotateFlipType RotateFlip(int rotation, bool flipX, bool flipY)
        {
            ImageSettings settings = new ImageSettings();
            settings.Rotation = rotation;
            settings.FlipX = flipX;
            settings.FlipY = flipY;
            return settings.GetRotateFlip();
        }

        [Fact]
        public void RotationAndFlipsCombineIntoOneRotateFlip()
        {
            Assert.Equal(RotateFlipType.RotateNoneFlipNone, RotateFlip(0, false, false));
            Assert.Equal(RotateFlipType.RotateNoneFlipX, RotateFlip(0, true, false));
            // Rotate180FlipX and RotateNoneFlipY are the same enum value, so this is a plain
            // vertical flip.
            Assert.Equal(RotateFlipType.Rotate180FlipX, RotateFlip(0, false, true));
            Assert.Equal(RotateFlipType.Rotate90FlipNone, RotateFlip(90, false, false));
            Assert.Equal(RotateFlipType.Rotate270FlipX, RotateFlip(90, false, true));
            // Flipping both ways equals a half turn, which cancels the 180 rotation; with 270 the
            // sum is 450, that is 90.
            Assert.Equal(RotateFlipType.RotateNoneFlipNone, RotateFlip(180, true, true));
            Assert.Equal(RotateFlipType.Rotate90FlipNone, RotateFlip(270, true, true));
        }

        [Fact]
        public void RotationBetweenQuarterTurnsIsIgnored()
        {
            // The X flip is dropped along with the 45, so the result is no change at all.
            Assert.Equal(RotateFlipType.RotateNoneFlipNone, RotateFlip(45, true, false));
        }
    }
}
