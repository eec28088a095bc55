using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Preferences and License are static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bradadex.PiXpert.Tests
{
    /// <summary>
    /// Makes test images and reaches the forms' private parts the way their event handlers do.
    /// </summary>
    static class TestSupport
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pixpert-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Writes an image whose left half is one colour and right half another.
        /// </summary>
        public static string Image(string folder, string name, int width, int height, Color left, Color right, ImageFormat format)
        {
            string path = Path.Combine(folder, name);
            using (Bitmap image = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(right);
                    using (Brush brush = new SolidBrush(left))
                    {
                        g.FillRectangle(brush, 0, 0, width / 2, height);
                    }
                }
                image.Save(path, format);
            }
            return path;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Calls a private event handler as its control's event would.
        /// </summary>
        public static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs a batch as a user does: the batch control, set up from the current preferences, on
        /// a shown window; the files added as the Add button adds them after its dialog (AddFiles
        /// in a ProgressForm with the paths in its Tag); then Create Images. Returns how many items
        /// the list keeps.
        /// </summary>
        public static int CreateImages(Action<BatchModeUserControl> beforeCreate, params string[] paths)
        {
            using (Form host = new Form())
            {
                BatchModeUserControl control = new BatchModeUserControl();
                host.Controls.Add(control);
                host.Show();

                MethodInfo addFiles = typeof(BatchModeUserControl).GetMethod("AddFiles", BindingFlags.NonPublic | BindingFlags.Instance);
                ProgressForm progressForm = new ProgressForm(
                    (ProgressForm.BeginProcessing)Delegate.CreateDelegate(typeof(ProgressForm.BeginProcessing), control, addFiles));
                progressForm.Tag = new List<string>(paths);
                progressForm.ShowDialog(control);

                if (beforeCreate != null)
                {
                    beforeCreate(control);
                }
                Click(control, "CreateButtonClick");
                return Field<ListBox>(control, "_fileListListBox").Items.Count;
            }
        }

        /// <summary>
        /// Answers each message box that opens while the returned timer runs, as a click on the
        /// button for answer would. Under Mono a message box is a form named MessageBoxForm.
        /// </summary>
        public static Timer AnswerMessageBoxes(DialogResult answer)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        form.DialogResult = answer;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        public static bool IsRed(Color c)
        {
            return c.R > 200 && c.G < 60 && c.B < 60;
        }

        public static bool IsBlue(Color c)
        {
            return c.B > 200 && c.R < 60 && c.G < 60;
        }

        /// <summary>
        /// Counts the pixels of a one-coloured image that are not that colour.
        /// </summary>
        public static int CountOtherThan(Bitmap image, Color colour)
        {
            int count = 0;
            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    Color c = image.GetPixel(x, y);
                    if (Math.Abs(c.R - colour.R) + Math.Abs(c.G - colour.G) + Math.Abs(c.B - colour.B) > 60)
                    {
                        count++;
                    }
                }
            }
            return count;
        }
    }
}
