/*
 * UI tests that drive Form1 through its menus and check its private picture, zoom and undo fields
 * by reflection. Each test gets its own temporary folder, writes pictures there and answers the
 * open, save, threshold and matrix dialogs as they appear. Click starts a timer whose ticks run
 * inside the modal loop that PerformClick enters, and the answers are handed to the dialogs in the
 * order they open. Parallel runs are switched off because the form, Application.OpenForms and the
 * environment variable belong to the whole process.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static EdgeDetectionMethods.Tests.EdgeDetectionMethodsTests;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EdgeDetectionMethods.Tests
{
    /// <summary>
    /// Drives Form1 through its menus as a user would, answering each dialog it opens
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test writes into a fresh random
        /// folder and files of the same name never collide between tests.
        /// </summary>
        readonly string strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly Form1 form = new Form1();

        public Form1Tests()
        {
            Directory.CreateDirectory(strFolder);
            // The file dialogs start in the pictures folder. An empty one keeps Mono's dialog from
            // making thumbnails, whose thread can hang a dialog that is answered at once.
            Environment.SetEnvironmentVariable("XDG_PICTURES_DIR", Directory.CreateDirectory(Path.Combine(strFolder, "Pictures")).FullName);
            // Showing and pumping once lets the form paint before any test reads the enabled state
            // of a menu.
            form.Show();
            Pump();
        }

        public void Dispose()
        {
            form.Dispose();
            // Deleting recursively also removes every written picture and the Pictures folder.
            Directory.Delete(strFolder, true);
        }

        object Field(string strName)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException.
            return typeof(Form1).GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        Bitmap Shown
        {
            // This is the reference Form1 holds, so the play test can tell a newly shown frame
            // from the original by reference alone.
            get { return (Bitmap) Field("bitmapImage"); }
        }

        /// <summary>
        /// Writes a picture as a 24-bit BMP in the test's folder and gives its path
        /// </summary>
        string Write(string strName, Bitmap bitmap)
        {
            // A repeated name overwrites the earlier file; Open always writes picture.bmp, which
            // the save test then expects Save to overwrite.
            string strPath = Path.Combine(strFolder, strName);
            bitmap.Save(strPath, ImageFormat.Bmp);
            return strPath;
        }

        /// <summary>
        /// Reads a picture's pixels without keeping its file open
        /// </summary>
        static int[] PixelsOf(string strPath)
        {
            // Copying the bytes first leaves the file free for a later Save to the same path and
            // for the folder delete in Dispose.
            using (Bitmap bitmap = new Bitmap(new MemoryStream(File.ReadAllBytes(strPath))))
                return Pixels(bitmap);
        }

        /// <summary>
        /// Lets the form paint, which is where it enables Undo, Window and the play menu
        /// </summary>
        void Pump()
        {
            // Exit disposes the form, and Refresh on a disposed form would throw, so only the
            // message pump runs then.
            if (!form.IsDisposed)
                form.Refresh();
            Application.DoEvents();
        }

        ToolStripMenuItem Item(params string[] strTexts)
        {
            // Each text picks a child by its exact text, ampersand included, and the next text
            // searches that child's drop-down; for example "&Edit", "&Zoom", "&50%" goes three
            // levels deep. Single throws when a level has no match or more than one.
            ToolStripItemCollection items = form.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string strText in strTexts)
            {
                item = items.OfType<ToolStripMenuItem>().Single(i => i.Text == strText);
                items = item.DropDownItems;
            }
            return item;
        }

        /// <summary>
        /// Clicks the item and answers each modal dialog that it opens, in order
        /// </summary>
        void Click(ToolStripMenuItem item, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            Form answered = null;
            // This is the Windows Forms timer, so its ticks run on the UI thread, including inside
            // the nested message loop of a modal dialog.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Visible);
                // Only the last answered form is remembered: after Type("300") a message box
                // opens, and once Press("OK") closes it the threshold dialog is on top again and
                // differs from the answered box, so Cancel reaches it.
                if (top != null && top != answered && queue.Count > 0)
                {
                    answered = top;
                    // Answered from the message loop, so that a message box the answer opens
                    // is answered at a later tick
                    top.BeginInvoke(queue.Dequeue(), top);
                }
            };
            timer.Start();
            try
            {
                // PerformClick returns only after every dialog the item opened has closed; if an
                // item opens more dialogs than answers were given, the last one stays open and
                // this call does not return.
                item.PerformClick();
            }
            finally
            {
                // Disposing in finally stops the ticks even when the click throws, so no answer
                // reaches a later Click.
                timer.Dispose();
            }
            // A leftover answer means the item opened fewer dialogs than the test expected.
            Assert.Empty(queue);
            Pump();
        }

        static IEnumerable<Control> All(Control control)
        {
            // Descendants come depth first at every level, so buttons and boxes nested in panels
            // are found as well.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        static Action<Form> Press(string strButton)
        {
            // Matching is on the exact text, so the message box button is "OK" while the matrix
            // dialog's button is "&OK".
            return f => All(f).OfType<Button>().First(b => b.Text == strButton).PerformClick();
        }

        /// <summary>
        /// Answers an open or save dialog with these files
        /// </summary>
        static Action<Form> Choose(params string[] strPaths)
        {
            return f =>
            {
                // The file name box is the dialog's only editable combo box; several paths are
                // quoted and joined with spaces, so a and b become "a" "b".
                All(f).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text =
                    strPaths.Length == 1 ? strPaths[0] : string.Join(" ", strPaths.Select(p => "\"" + p + "\""));
                ((Button) f.AcceptButton).PerformClick();
            };
        }

        /// <summary>
        /// Answers a GetThreshold dialog with this text
        /// </summary>
        static Action<Form> Type(string strText)
        {
            return f =>
            {
                ((GetThreshold) f).txtBoxThreshold.Text = strText;
                ((Button) f.AcceptButton).PerformClick();
            };
        }

        static readonly Action<Form> Cancel = f => ((Button) f.CancelButton).PerformClick();

        string Open(Bitmap bitmap)
        {
            // The path is returned so the save test can read back what Save wrote to the opened
            // file.
            string strPath = Write("picture.bmp", bitmap);
            Click(Item("&File", "&Open Single File"), Choose(strPath));
            return strPath;
        }

        void OpenSequence(params Bitmap[] frames)
        {
            // All frames go into one dialog answer, frame0.bmp first, so the Window menu lists
            // them in that order.
            Click(Item("&File", "Open Se&quence"), Choose(frames.Select((b, i) => Write("frame" + i + ".bmp", b)).ToArray()));
        }

        static Bitmap[] Frames()
        {
            // Three different colours make each frame's pixels differ, so a shown frame can be
            // told apart by its pixels.
            return new[] { Square(Color.Navy), Square(Color.Green), Square(Color.Maroon) };
        }

        [Fact]
        public void OpenSingleFileShowsThePicture()
        {
            string strPath = Open(Square(Color.Navy));

            Assert.Equal(Pixels(Square(Color.Navy)), Pixels(Shown));
            Assert.Contains(strPath, form.Text);
            Assert.True(Item("Apply Edge &Detection Filter").Enabled);
            Assert.True(Item("&Apply Filter").Enabled);
            Assert.True(Item("&Edit").Enabled);
        }

        [Fact]
        public void OpenSequenceListsItsFramesInTheWindowMenu()
        {
            Bitmap[] frames = Frames();
            OpenSequence(frames);

            ToolStripMenuItem window = Item("&Window");
            Assert.True(window.Enabled);
            Assert.Equal(3, window.DropDownItems.Count);
            // Index 1 is the second frame, so the green square must be shown.
            Click((ToolStripMenuItem) window.DropDownItems[1]);
            Assert.Equal(Pixels(frames[1]), Pixels(Shown));

            // More than 100 files: a message, and the sequence stays as it was
            string[] strMany = Enumerable.Range(0, 101).Select(i => Write("many" + i + ".bmp", Square(Color.Olive))).ToArray();
            // The extra Press answers the message box that Form1 shows for 101 files.
            Click(Item("&File", "Open Se&quence"), Choose(strMany), Press("OK"));
            Assert.Equal(3, window.DropDownItems.Count);
            Assert.Equal(Pixels(frames[1]), Pixels(Shown));
        }

        [Fact]
        public void SaveAsAndSaveWriteTheShownPicture()
        {
            string strPath = Open(Square(Color.Navy));

            string strCopy = Path.Combine(strFolder, "copy.bmp");
            Click(Item("&File", "Save &As"), Choose(strCopy));
            Assert.Equal(Pixels(Square(Color.Navy)), PixelsOf(strCopy));

            // Filtering changes the shown picture, so the Save that follows has something
            // different to write.
            Click(Item("Apply Edge &Detection Filter", "&Horizontal Edge Detector"));
            Click(Item("&File", "&Save"));
            // Save goes to the file opened earlier rather than to the Save As copy.
            Assert.Equal(Pixels(Shown), PixelsOf(strPath));
            Assert.NotEqual(Pixels(Square(Color.Navy)), PixelsOf(strPath));
        }

        [Theory]
        [InlineData("&Apply Filter", "&Gray Scale", null)]
        [InlineData("&Apply Filter", "&Blur Image", "1")]
        [InlineData("&Apply Filter", "Microsoft &Sepia Tone", null)]
        [InlineData("Apply Edge &Detection Filter", "&Kirsh", "100")]
        [InlineData("Apply Edge &Detection Filter", "&Prewitt", "100")]
        [InlineData("Apply Edge &Detection Filter", "&Sobel", "100")]
        [InlineData("Apply Edge &Detection Filter", "&Horizontal Edge Detector", null)]
        [InlineData("Apply Edge &Detection Filter", "&Vertical Edge Detector", null)]
        public void EachFilterChangesTheShownPicture(string strMenu, string strItem, string strAnswer)
        {
            Open(Square(Color.Navy));

            // A null answer marks an item that opens no dialog; the others open one threshold
            // dialog, which gets this text.
            Click(Item(strMenu, strItem), strAnswer == null ? new Action<Form>[0] : new[] { Type(strAnswer) });

            Assert.NotEqual(Pixels(Square(Color.Navy)), Pixels(Shown));
            // The backup keeps the picture as it was before the filter, which is what Undo brings
            // back.
            Assert.Equal(Pixels(Square(Color.Navy)), Pixels((Bitmap) Field("bitmapBackup")));
        }

        [Fact]
        public void CustomMatrixHandsItsElevenValuesToTheEdgeDetector()
        {
            Open(Square(Color.FromArgb(64, 64, 64)));

            Action<Form> identity = f =>
            {
                GetCustomMatrix matrix = (GetCustomMatrix) f;
                matrix.maskedTextBox5.Text = "1";
                matrix.maskedTextBox11.Text = "-10";
                ((Button) f.AcceptButton).PerformClick();
            };
            // Two dialogs open in turn, the matrix first and then the threshold, and they are
            // answered in that order.
            Click(Item("Apply Edge &Detection Filter", "&Custom Matrix"), identity, Type("100"));

            // |gray - 10| is above 100 on white only
            Assert.Equal(Pixels(Square(Color.Black)), Pixels(Shown));
        }

        [Fact]
        public void CancelLeavesThePictureAndUndoAsTheyWere()
        {
            Open(Square(Color.Navy));

            Click(Item("Apply Edge &Detection Filter", "&Kirsh"), Cancel);
            // Pressing OK on the untouched matrix leads to a second dialog, which is cancelled.
            Click(Item("Apply Edge &Detection Filter", "&Custom Matrix"), Press("&OK"), Cancel);

            // Text that Form1 cannot convert keeps the dialog open with a message
            Click(Item("Apply Edge &Detection Filter", "&Kirsh"), Type("300"), Press("OK"), Cancel);
            Action<Form> letter = f =>
            {
                ((GetCustomMatrix) f).maskedTextBox1.Text = "x";
                ((Button) f.AcceptButton).PerformClick();
            };
            Click(Item("Apply Edge &Detection Filter", "&Custom Matrix"), letter, Press("OK"), Cancel);

            Assert.Equal(Pixels(Square(Color.Navy)), Pixels(Shown));
            // No backup and a disabled Undo show that none of these attempts applied a filter.
            Assert.Null(Field("bitmapBackup"));
            Assert.False(Item("&Edit", "&Undo").Enabled);
        }

        [Fact]
        public void UndoPutsThePictureBackAndASecondUndoReappliesTheChange()
        {
            Open(Square(Color.Navy));
            Click(Item("&Apply Filter", "&Gray Scale"));
            int[] gray = Pixels(Shown);

            Assert.True(Item("&Edit", "&Undo").Enabled);
            Click(Item("&Edit", "&Undo"));
            Assert.Equal(Pixels(Square(Color.Navy)), Pixels(Shown));
            // Undo swaps the picture with its backup, so a second Undo brings the gray picture
            // back.
            Click(Item("&Edit", "&Undo"));
            Assert.Equal(gray, Pixels(Shown));
        }

        [Fact]
        public void ZoomTakesAStepFitsTheWindowOrTakesACustomFactor()
        {
            Open(Square(Color.Navy));

            Click(Item("&Edit", "&Zoom", "&50%"));
            Assert.Equal(0.5, (double) Field("dZoom"));

            Click(Item("&Edit", "&Zoom", "&Fit To Window"));
            // Fitting scales to the form's width less 35; a form 435 wide, for example, gives a
            // zoom of 400 / 8.0 = 50.
            Assert.Equal((form.Width - 35) / 8.0, (double) Field("dZoom"));
            Assert.Equal(form.Width - 35, form.AutoScrollMinSize.Width);

            Click(Item("&Edit", "&Zoom", "&Custom"), Type("3"));
            Assert.Equal(3.0, (double) Field("dZoom"));
            // A custom factor ends fit-to-window mode, so later resizes keep the factor of 3.
            Assert.False((bool) Field("bFitToWindow"));
        }

        [Fact]
        public void EdgeVideoPlaysTheFramesAndStopPutsThePictureBack()
        {
            OpenSequence(Frames());
            Bitmap original = Shown;
            int[] before = Pixels(original);

            // The threshold dialog answer is 20; while the video plays, the Stop item takes the
            // Play item's place.
            Click(Item("&Play Edge Video With", "Sobel"), Type("20"));
            Assert.True(Item("&Stop Edge Video").Visible);

            // Each tick shows the next edge frame, black and white only
            HashSet<Bitmap> played = new HashSet<Bitmap>();
            Stopwatch watch = Stopwatch.StartNew();
            // Messages are pumped for up to five seconds so the video's ticks can run; Bitmap
            // compares by reference, so the set counts each distinct frame object once.
            while (played.Count < 3 && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                if (Shown != original)
                    played.Add(Shown);
            }
            Assert.Equal(3, played.Count);
            Assert.All(played.SelectMany(Pixels), p => Assert.True(p == 0 || p == 0xFFFFFF));

            Click(Item("&Stop Edge Video"));
            // Stop must bring back the pixels that were shown before playing began.
            Assert.Equal(before, Pixels(Shown));
            Assert.True(Item("&Play Edge Video With").Visible);
        }

        [Fact]
        public void ExitClosesTheForm()
        {
            // Exit disposes the form, which is why Pump checks IsDisposed before refreshing.
            Click(Item("&File", "E&xit"));

            Assert.True(form.IsDisposed);
        }
    }
}
