/*
 * Drives the real RLEViewerForm from tests: private controls are reached by field name through
 * reflection, buttons are clicked, and key and wheel handlers are called directly. A click that
 * opens a modal dialog blocks until that dialog closes. Meanwhile a 50 ms WinForms timer, ticking
 * inside the dialog's message loop, answers it with the next queued action or records and closes a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RLEViewer.Tests
{
    /// <summary>
    /// RLEViewerForm as Program builds it, shown and used through its buttons; the dialogs it opens
    /// are answered in turn and its message boxes are read and closed.
    /// </summary>
    public sealed class Viewer : IDisposable
    {
        public readonly RLEViewerForm Form = new RLEViewerForm();
        /// <summary>
        /// A fresh random folder under the temp path, deleted with its contents in Dispose.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Text of the last message box AnswerDialog closed; null until one appears.
        /// </summary>
        public string Message;

        private readonly Queue<Action<Form>> _Answers = new Queue<Action<Form>>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread's message loop, so it keeps firing while
        /// ShowDialog blocks PerformClick.
        /// </summary>
        private readonly Timer _Timer = new Timer { Interval = 50 };

        public Viewer()
        {
            Directory.CreateDirectory(Folder);
            _Timer.Tick += AnswerDialog;
            _Timer.Start();
            Form.Show();
        }

        public static T Field<T>(object owner, string name)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public string Label(string name)
        {
            return Field<Control>(Form, name).Text;
        }

        public Bitmap Shown
        {
            get { return (Bitmap)Field<PictureBox>(Form, "ViewBox").Image; }
        }

        public string File(string name)
        {
            return Path.Combine(Folder, name);
        }

        public void Click(string button, params Action<Form>[] answers)
        {
            foreach (Action<Form> answer in answers)
                _Answers.Enqueue(answer);
            // PerformClick returns once the dialogs it opened have closed; the next check then
            // proves each queued answer was used.
            Field<Button>(Form, button).PerformClick();
            Assert.Empty(_Answers);
        }

        /// <summary>
        /// Types a file name into a file dialog, picks its filter (1-based) and presses Open or Save.
        /// </summary>
        public static Action<Form> Pick(string path, int filter = 1)
        {
            return dialog =>
            {
                // The exact type match drops ComboBox subclasses. Of the rest, the drop-down list
                // holds the filters and the editable box takes the file name.
                ComboBox[] boxes = dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
                boxes.Single(c => c.DropDownStyle == ComboBoxStyle.DropDownList).SelectedIndex = filter - 1;
                boxes.Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                dialog.Controls.OfType<Button>().Single(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        public void Press(Keys key)
        {
            // Calls the form's protected OnKeyDown as if the window had received the key.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { new KeyEventArgs(key) });
        }

        public void Wheel(int delta)
        {
            typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta) });
        }

        /// <summary>
        /// A 3 x 2 sprite: red, fully transparent, half transparent / green, blue, white.
        /// </summary>
        public static Bitmap Sprite()
        {
            return Picture(3, Color.FromArgb(255, 200, 0, 0), Color.FromArgb(0, 9, 9, 9), Color.FromArgb(128, 10, 20, 30),
                Color.FromArgb(255, 0, 255, 0), Color.FromArgb(255, 0, 0, 255), Color.FromArgb(255, 255, 255, 255));
        }

        /// <summary>
        /// The sprite's team colour mask: 255, 0, 128 / 0, 64, 0.
        /// </summary>
        public static Bitmap SpriteMask()
        {
            return Picture(3, Color.FromArgb(255, 255, 255), Color.Black, Color.FromArgb(128, 128, 128),
                Color.Black, Color.FromArgb(64, 64, 64), Color.Black);
        }

        public static Bitmap Picture(int width, params Color[] pixels)
        {
            // Pixels fill rows left to right: with width 3, pixel 4 lands at (1, 1).
            Bitmap bitmap = new Bitmap(width, pixels.Length / width, PixelFormat.Format32bppArgb);
            for (int i = 0; i < pixels.Length; i++)
                bitmap.SetPixel(i % width, i / width, pixels[i]);
            return bitmap;
        }

        public string Png(string name, Bitmap bitmap)
        {
            // The bitmap is disposed after saving, so callers pass a fresh one they don't keep.
            using (bitmap)
                bitmap.Save(File(name), ImageFormat.Png);
            return File(name);
        }

        private void AnswerDialog(object sender, EventArgs e)
        {
            // The last visible modal form is the most recently opened dialog.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog == null)
                return;
            // A private msgbox_text field marks a message box; its text is kept in Message before
            // closing.
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
            {
                Message = (string)text.GetValue(dialog);
                dialog.Close();
            }
            else if (_Answers.Count > 0)
            {
                // Answers are used in queue order, one per tick.
                _Answers.Dequeue()(dialog);
            }
            else
            {
                // An unexpected dialog is closed so the click does not block forever.
                dialog.Close();
            }
        }

        public void Dispose()
        {
            _Timer.Dispose();
            Form.Dispose();
            Directory.Delete(Folder, true);
        }
    }
}
