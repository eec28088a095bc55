/*
 * Holds an image's flip, rotation and size state, and turns the rotation and flip flags into the
 * single RotateFlipType that GDI+ applies in one call. The properties are plain stored fields with
 * no checks. GetRotateFlip reads only Rotation, FlipX and FlipY, so those must be set before
 * asking for the combined type.
 */
using System.Drawing;

namespace Bradadex.PiXpert
{
	public class ImageSettings
	{
		private bool _flipX;
		public bool FlipX
		{
			get{return _flipX;}
			set{_flipX = value;}
		}

		private bool _flipY;
		public bool FlipY
		{
			get{return _flipY;}
			set{_flipY = value;}
		}

		/// <summary>
		/// Measured in degrees. GetRotateFlip matches only 0, 90, 180 and 270, so any other value,
		/// such as 45 or -90, yields no transform.
		/// </summary>
		private int _rotation;
		public int Rotation
		{
			get{return _rotation;}
			set{_rotation = value;}
		}

		private Size _size;
		public Size Size
		{
			get {return _size;}
			set{_size = value;}
		}

		private Size _originalSize;
		public Size OriginalSize
		{
			get {return _originalSize;}
			set{_originalSize = value;}
		}


		public ImageSettings()
		{			
		}

		/// <summary>
		/// Returns the rotateflip setting, to be applied to our image to reflect the state
		/// defined by the various settings.
		/// </summary>
		public RotateFlipType GetRotateFlip()
		{
			// This default stays for any Rotation outside the four matched angles, since no branch
			// assigns in that case.
			RotateFlipType rotateFlip = RotateFlipType.RotateNoneFlipNone;

			// Each branch covers one of the sixteen combinations of angle and flags. A vertical
			// flip is written as a half turn plus a horizontal flip, and both flips together as a
			// half turn. For example, Rotation 90 with FlipY gives Rotate270FlipX, and Rotation
			// 180 with both flags cancels to RotateNoneFlipNone.
			if (Rotation == 0 && FlipX == false && FlipY == false)
				rotateFlip = RotateFlipType.RotateNoneFlipNone;

			else if (Rotation == 0 && FlipX == true && FlipY == false)
				rotateFlip = RotateFlipType.RotateNoneFlipX;

			else if (Rotation == 0 && FlipX == false && FlipY == true)
				rotateFlip = RotateFlipType.Rotate180FlipX;

			else if (Rotation == 0 && FlipX == true && FlipY == true)
				rotateFlip = RotateFlipType.Rotate180FlipNone;


			else if (Rotation == 90 && FlipX == false && FlipY == false)
				rotateFlip = RotateFlipType.Rotate90FlipNone;

			else if (Rotation == 90 && FlipX == true && FlipY == false)
				rotateFlip = RotateFlipType.Rotate90FlipX;

			else if (Rotation == 90 && FlipX == false && FlipY == true)
				rotateFlip = RotateFlipType.Rotate270FlipX;

			else if (Rotation == 90 && FlipX == true && FlipY == true)
				rotateFlip = RotateFlipType.Rotate270FlipNone;


			else if (Rotation == 180 && FlipX == false && FlipY == false)
				rotateFlip = RotateFlipType.Rotate180FlipNone;

			else if (Rotation == 180 && FlipX == true && FlipY == false)
				rotateFlip = RotateFlipType.Rotate180FlipX;

			else if (Rotation == 180 && FlipX == false && FlipY == true)
				rotateFlip = RotateFlipType.RotateNoneFlipX;

			else if (Rotation == 180 && FlipX == true && FlipY == true)
				rotateFlip = RotateFlipType.RotateNoneFlipNone;


			else if (Rotation == 270 && FlipX == false && FlipY == false)
				rotateFlip = RotateFlipType.Rotate270FlipNone;

			else if (Rotation == 270 && FlipX == true && FlipY == false)
				rotateFlip = RotateFlipType.Rotate270FlipX;

			else if (Rotation == 270 && FlipX == false && FlipY == true)
				rotateFlip = RotateFlipType.Rotate90FlipX;

			else if (Rotation == 270 && FlipX == true && FlipY == true)
				rotateFlip = RotateFlipType.Rotate90FlipNone;

			return rotateFlip;
		}
	}
}
