using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace EdgeDetectionMethods
{
    /// <summary>
    /// A simple Windows Forms form used to load images or image sequences,
    /// apply edge detection filters to them and display them accordingly
    /// </summary>
    public class Form1 : Form
    {
        // Images that will hold edge images to be compared, backup when we want
        // to toggle between old and newly changed
        Bitmap bitmapImage;
        /// <summary>
        /// Null until the first filter runs. OnPaint enables Undo only when it is set. Each filter
        /// overwrites it, so only one step back is kept, and Undo swaps it with the current image,
        /// so a second Undo reapplies the change.
        /// </summary>
        Bitmap bitmapBackup;

        // double to hold zoom value for picture
        double dZoom;
        /// <summary>
        /// When true, onScreenResize recomputes dZoom on every resize. Any fixed zoom, custom zoom
        /// or new open clears it.
        /// </summary>
        bool bFitToWindow;

        // A string array to hold file names
        string[] strFiles;

        // Path of the file the shown picture came from, where Save writes it back
        string strFilePath;

        // An Image array to hold images
        Bitmap[] bFiles;

        // Bitmap array to hold files to play
        Bitmap[] bPlayerFiles;

        // global iPlayerCounter and timer
        int iPlayerCounter;
        Timer timer;

        //
        // constructor method
        //
        public Form1()
        {
            // Standard Form method required when trying to initialize controls
            InitializeComponent();

            // Initialize string[] to be used to load file names
            strFiles = new string[100];
            // Both arrays have a fixed 100 slots, which is why openFile rejects more than 100
            // files. Slot j of bFiles holds the image loaded from slot j of strFiles, and the
            // first null slot marks the end of the sequence.
            bFiles = new Bitmap[100];

            bFitToWindow = false;

            // Initializes bitmapImage to a new 2x2 bitmap
            bitmapImage = new Bitmap(2, 2);

            // initializes dZoom to be 1.0
            dZoom = 1.0;
        }


        // This is the function that handles when the form "Paints"

        /// <summary>
        /// This is the function that handles when the form "Paints"
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Create graphics object
            Graphics g = e.Graphics;

            // Checks if we have a picture to undo, disables undo button appropriately
            if (bitmapBackup == null)
                undoToolStripMenuItem.Enabled = false;
            else
                undoToolStripMenuItem.Enabled = true;

            // Checks if we have opened up any bitmaps, disables window view and 
            // play edge detection video appropriately
            if (strFiles[0] == null)
            {
                // strFiles[0] is null after a single-file open too, because openFile clears it, so
                // these menus only work with a sequence. This state is refreshed on every paint.
                windowToolStripMenuItem.Enabled = false;
                playEdgeVideoToolStripMenuItem.Enabled = false;
            }
            else
            {
                windowToolStripMenuItem.Enabled = true;
                playEdgeVideoToolStripMenuItem.Enabled = true;
            }

            // Draws image at relevant zoom and autoScroll coordinates
            g.DrawImage(bitmapImage, this.AutoScrollPosition.X, this.AutoScrollPosition.Y + menuStrip1.Height, (int) (bitmapImage.Width * dZoom), (int) (bitmapImage.Height * dZoom));
        }


        // Handles "Load" event handler, loads a file to get parsed for edge
        /// <summary>
        /// Handles "Load" event handler, loads a file to get parsed for edge
        /// detector methods
        /// </summary>
        private void openFile(Object sender, EventArgs e)
        {
            // Initializes bFitToWindow to be false
            bFitToWindow = false;

            // Create openFileDialog object
            OpenFileDialog myOpenFileDialog = new OpenFileDialog();

            // Set before the dialog opens, so a new picture starts at 100% and the scroll size
            // below matches its natural size.
            dZoom = 1.0;
            
            // Initializes the myOpenFileDialog variables
            myOpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            myOpenFileDialog.Filter = "Bitmap files (*.bmp)|*.bmp|Jpeg files (*.jpg)|*.jpg|Tiff files (*.tiff)|*.tiff|All valid files (*.bmp/*.jpg)|*.bmp;*.jpg";
            // FilterIndex counts from 1, so 2 selects the Jpeg entry.
            myOpenFileDialog.FilterIndex = 2;
            // Puts the process's current directory back after the dialog closes.
            myOpenFileDialog.RestoreDirectory = true;

            // Sees if we want to load a sequence of images
            if (((ToolStripMenuItem)sender).Text == "Open Se&quence")
                myOpenFileDialog.Multiselect = true;
            else
                myOpenFileDialog.Multiselect = false;

            // If open button is pressed
            if (DialogResult.OK == myOpenFileDialog.ShowDialog())
            {
                // Check if open file dialog file names is at most length 100
                if ((myOpenFileDialog.Multiselect) && (myOpenFileDialog.FileNames.Length > 100))
                {
                    // Nothing is cleared or loaded on this path, so the current image and sequence
                    // stay as they were.
                    MessageBox.Show("Please select less than 100 files");
                }

                else
                {                    
                    // Clears the arrays of string[] and images

                    Array.Clear(strFiles, 0, strFiles.Length);
                    Array.Clear(myOpenFileDialog.FileNames, 0, myOpenFileDialog.FileNames.Length);
                    // Only the references are dropped here; the previous bitmaps are not disposed.
                    Array.Clear(bFiles, 0, bFiles.Length);

                    // Old sequence entries are removed on every open, so a single-file open leaves
                    // the Window menu empty.
                    windowToolStripMenuItem.DropDownItems.Clear();

                    // Loads our selected file path into bitmapImage
                    bitmapImage = (Bitmap) System.Drawing.Image.FromFile(myOpenFileDialog.FileName, false);

                    // Enables scrolling on form1, for images that are too large to fit in the window
                    this.AutoScroll = true;
                    // The menu strip height is added because OnPaint draws the picture below the
                    // menu. Example: an 800 x 600 image at zoom 1.0 with a 24-pixel menu gives 800
                    // x 624.
                    this.AutoScrollMinSize = new Size((int) (bitmapImage.Width * dZoom), menuStrip1.Height + (int) (bitmapImage.Height * dZoom));

                    // Sets text of form to the show the filename of the image
                    this.Text = "Edge Detector Methods - " + myOpenFileDialog.FileName;
                    strFilePath = myOpenFileDialog.FileName;

                    // Enables relevant filter dropdown buttons and the edit menu
                    applyEdgeDetectionFilterToolStripMenuItem.Enabled = true;
                    // The designer starts these menus disabled, so no filter can run on the 2 x 2
                    // placeholder before a picture is loaded.
                    applyFilterToolStripMenuItem.Enabled = true;
                    editToolStripMenuItem.Enabled = true;
                    saveToolStripMenuItem.Enabled = true;
                    saveAsToolStripMenuItem.Enabled = true;

                    // j follows FileNames in the same order as the foreach, so bFiles[j] lines up
                    // with strFiles[j] after the copy below.
                    int j = 0;

                    // Loads images for the sequence view
                    if (((ToolStripMenuItem)sender).Text == "Open Se&quence")
                    {

                        // Both the Multiselect choice and this branch compare the exact menu text,
                        // including its '&' mnemonic, so renaming the item turns a sequence open
                        // into a single open.
                        foreach (string strFileName in myOpenFileDialog.FileNames)
                        {
                            // Gets part of file name after the last string, i.e., a/b/c -> c
                            string strBuffer = strFileName.Substring(strFileName.LastIndexOf("\\") + 1);
                            
                            // Loads every part of the image into the window dropdown menu
                            ToolStripMenuItem tsmiBuffer = new ToolStripMenuItem(strBuffer);
                            // Click and hover both switch the displayed image, so hovering over an
                            // entry is enough to show it.
                            tsmiBuffer.Click += new EventHandler(changeWindow);
                            tsmiBuffer.MouseHover += new EventHandler(changeWindow);
                            windowToolStripMenuItem.DropDownItems.Add(tsmiBuffer);

                            // A separate Bitmap from bitmapImage, even for the first file.
                            // Image.FromFile keeps the file open for as long as the Bitmap is
                            // alive.
                            bFiles[j] = (Bitmap) System.Drawing.Image.FromFile(myOpenFileDialog.FileNames[j], false);
                            j++;
                        }

                        // Copied only after every frame has loaded, so strFiles[0] is non-null
                        // only once a whole sequence is in place; OnPaint uses that to enable the
                        // Window and play menus.
                        myOpenFileDialog.FileNames.CopyTo(strFiles, 0);
                    }

                    // Runs OnPaint with the new content
                    this.Invalidate();
                }
            }

        }

        // Close Event Handler

        /// <summary>
        /// Close Event Handler
        /// </summary>
        private void closeEdgeDetectionMethods(Object sender, EventArgs e)
        {
            this.Close();
        }

        // ApplyKirsh Event Handlers

        /// <summary>
        /// ApplyKirsh Event Handler
        /// </summary>
        private void ApplyKirsh(Object sender, EventArgs e)
        {
            // Create GetThreshold type object
            GetThreshold gt = new GetThreshold();

            // Initializes customMatrix to a placeholder, needed by BasicEdgeDetect
            int[] customMatrix = new int[1] {0};

            // Ok button on GetThreshold
            if (DialogResult.OK == gt.ShowDialog(this))
            {
                // Puts current image into backup bitmap, for later undo
                bitmapBackup = (Bitmap) bitmapImage.Clone();

                // Run BasicEdgeDetect and if it ran properly, run OnPaint
                if (EdgeDetectionMethods.BasicEdgeDetect(bitmapImage, Convert.ToByte(gt.txtBoxThreshold.Text), "KIRSH", customMatrix))
                {
                    // GetThreshold closes with OK only on a threshold from 0 to 255, so
                    // Convert.ToByte accepts its text.
                    this.Invalidate();
                }
            }
        }

        // ApplyPrewitt Event Handlers

        /// <summary>
        /// ApplyPrewitt Event Handler
        /// </summary>
        private void ApplyPrewitt(Object sender, EventArgs e)
        {

            // Create GetThreshold type object
            GetThreshold gt = new GetThreshold();

            // Initializes customMatrix to a placeholder, needed by BasicEdgeDetect
            int[] customMatrix = new int[1] { 0 };

            // Ok button on GetThreshold
            if (DialogResult.OK == gt.ShowDialog(this))
            {
                // Puts current image into backup bitmap, for later undo
                bitmapBackup = (Bitmap) bitmapImage.Clone();

                // Run BasicEdgeDetect and if it ran properly, run OnPaint
                if (EdgeDetectionMethods.BasicEdgeDetect(bitmapImage, Convert.ToByte(gt.txtBoxThreshold.Text), "PREWITT", customMatrix))
                {
                    this.Invalidate();
                }
            }
        }

        // ApplySobel Event Handlers

        /// <summary>
        /// ApplySobel Event Handler
        /// </summary>
        private void ApplySobel(Object sender, EventArgs e)
        {

            // Create GetThreshold type object
            GetThreshold gt = new GetThreshold();

            // Initializes customMatrix to a placeholder, needed by BasicEdgeDetect
            int[] customMatrix = new int[1] {0};

            // Ok button on GetThreshold
            if (DialogResult.OK == gt.ShowDialog(this))
            {
                // Puts current image into backup bitmap, for later undo
                bitmapBackup = (Bitmap) bitmapImage.Clone();

                // Run BasicEdgeDetect and if it ran properly, run OnPaint
                if (EdgeDetectionMethods.BasicEdgeDetect(bitmapImage, Convert.ToByte(gt.txtBoxThreshold.Text), "SOBEL", customMatrix))
                {
                    this.Invalidate();
                }
            }
        }

        // Custom matrix method

        /// <summary>
        /// Custom matrix method
        /// </summary>
        private void ApplyCustom(Object sender, EventArgs e)
        {
            // Custom matrix object
            GetCustomMatrix customMatrixForm = new GetCustomMatrix();

            // Ok button on GetThreshold
            if (DialogResult.OK == customMatrixForm.ShowDialog(this))
            {
                // An array of size 11, to be used to get information about the matrix
                int[] customMatrix = new int[11] {
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox1.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox2.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox3.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox4.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox5.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox6.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox7.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox8.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox9.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox10.Text),
                                                    Convert.ToInt32(customMatrixForm.maskedTextBox11.Text)
                                                };

                // Create GetThreshold type object
                GetThreshold gt = new GetThreshold();

                // Cancelling this second dialog discards the matrix values just entered and leaves
                // the image and backup untouched.
                if (DialogResult.OK == gt.ShowDialog(this))
                {
                    // Puts current image into backup bitmap, for later undo
                    bitmapBackup = (Bitmap) bitmapImage.Clone();

                    // Run BasicEdgeDetect and if it ran properly, run OnPaint
                    if (EdgeDetectionMethods.BasicEdgeDetect(bitmapImage, Convert.ToByte(gt.txtBoxThreshold.Text), "SOBEL", customMatrix))
                    {
                        this.Invalidate();
                    }
                }

            }

        }

        // ApplyHorizontal Event Handlers

        /// <summary>
        /// ApplyHorizontal Event Handler
        /// </summary>
        private void ApplyHorizontal(Object sender, EventArgs e)
        {
            // Puts current image into backup bitmap, for later undo
            bitmapBackup = (Bitmap) bitmapImage.Clone();

            // Run HorizontalEdgeDetection and if it ran properly, run OnPaint
            if (EdgeDetectionMethods.HorizontalEdgeDetection(bitmapImage))
            {
                // No dialog here, so the backup is always replaced before the filter runs.
                this.Invalidate();
            }
        }

        // ApplyVertical Event Handlers

        /// <summary>
        /// ApplyVertical Event Handler
        /// </summary>
        private void ApplyVertical(Object sender, EventArgs e)
        {
            // Puts current image into backup bitmap, for later undo
            bitmapBackup = (Bitmap) bitmapImage.Clone();

            // Run VerticalEdgeDetection and if it ran properly, run OnPaint
            if (EdgeDetectionMethods.VerticalEdgeDetection(bitmapImage))
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Undo Event Handler
        /// </summary>
        private void Undo(Object sender, EventArgs e)
        {
            // Create backup clone of current image
            Bitmap bitmapCloneHolder = (Bitmap) bitmapImage.Clone();

            // Set current image to preprocessed edge image
            bitmapImage = (Bitmap) bitmapBackup.Clone();

            // Set backup image to preprocessed non-edged image
            bitmapBackup = (Bitmap) bitmapCloneHolder.Clone();

            // Reruns OnPaint
            this.Invalidate();

        }

        // Save Event Handlers

        /// <summary>
        /// Save Event Handler
        /// </summary>
        private void saveAsFile(Object sender, EventArgs e)
        {
            // Create saveFileDialog object
            SaveFileDialog mySaveFileDialog = new SaveFileDialog();

            // Set inforamtion about the dialog
            mySaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            mySaveFileDialog.Filter = "Bitmap files (*.bmp)|*.bmp|Jpeg files (*.jpg)|*.jpg|All valid files (*.bmp/*.jpg)|*.bmp;*.jpg";
            // FilterIndex counts from 1, so 1 selects the Bitmap entry.
            mySaveFileDialog.FilterIndex = 1;
            mySaveFileDialog.RestoreDirectory = true;

            // If Ok button is pressed, save file
            if (DialogResult.OK == mySaveFileDialog.ShowDialog())
            {
                // The format follows the chosen name's extension: JPEG for .jpg or .jpeg, else bitmap.
                string strExtension = Path.GetExtension(mySaveFileDialog.FileName).ToLower();
                bitmapImage.Save(mySaveFileDialog.FileName, (strExtension == ".jpg" || strExtension == ".jpeg") ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Bmp);
            }
        }

        /// <summary>
        /// Save Event Handler
        /// </summary>
        private void SaveFile(Object sender, EventArgs e)
        {
            bitmapImage.Save(strFilePath);
        }

        /// <summary>
        /// GrayScale Event Handler
        /// </summary>
        private void GrayScale(Object sender, EventArgs e)
        {
            // Backup current image
            bitmapBackup = (Bitmap) bitmapImage.Clone();

            // Run Gray scale method, if ran properly then rerun OnPaint
            if (EdgeDetectionMethods.GrayScale(bitmapImage))
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// MicrosoftSepiaTone Event Handler
        /// </summary>
        private void MicrosoftSepiaTone(Object sender, EventArgs e)
        {
            // Backup current image
            bitmapBackup = (Bitmap) bitmapImage.Clone();

            // Run the microsoft sepia tone method, if ran correctly run OnPaint
            if (EdgeDetectionMethods.SepiaMicrosoft(bitmapImage))
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// Blur Image Event Handler
        /// </summary>
        private void BlurImage(Object sender, EventArgs e)
        {
            // Ask user for number to blur image by
            GetThreshold gt = new GetThreshold("Blur");
            // Cancelling leaves both the image and the backup untouched.
            if (DialogResult.OK == gt.ShowDialog(this))
            {
                // Backup current image
                bitmapBackup = (Bitmap) bitmapImage.Clone();

                // Run blur method, if ran correctly then rerun OnPaint
                if (EdgeDetectionMethods.blurImage(bitmapImage, Convert.ToInt32(gt.txtBoxThreshold.Text)))
                {
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Change the displayed image to the one chosen in the window menu
        /// </summary>
        private void changeWindow(Object sender, EventArgs e)
        {
            // Loop through file names list to find selected file, assign relevant image to bitmapImage
            for (int j = 0; j < strFiles.Length - 1; j++)
            {
                // The menu text is matched as a substring of each full path, so the first stored
                // path that contains the entry's name wins.
                if (strFiles[j].IndexOf(((ToolStripMenuItem)sender).Text) > -1)
                {
                    // This is the stored frame itself, not a copy, and the filters change
                    // bitmapImage in place, so filtering the shown frame also changes bFiles[j]
                    // and every later view of it.
                    bitmapImage = bFiles[j];
                    strFilePath = strFiles[j];
                    break;
                }
            }

            // Rerun OnPaint with new content
            this.Invalidate();
        }

        /// <summary>
        /// OnTimer event method for playing edge detection movie player
        /// </summary>
        private void onTimer(Object sender, EventArgs e)
        {
            // If we reach end of the images in the sequence, reset to the beginning
            if ((iPlayerCounter == bPlayerFiles.Length) || (bPlayerFiles[iPlayerCounter] == null))
                iPlayerCounter = 0;

            // Set bitmap image to the relevant image in the sequence array
            bitmapImage = bPlayerFiles[iPlayerCounter];

            // Increment iPlayerCounter for next tick
            iPlayerCounter++;

            // Run OnPaint
            this.Invalidate();
        }

        /// <summary>
        /// Starts the movie player timer
        /// </summary>
        private void playEdgeVideo(Object sender, EventArgs e)
        {
            // If the video is not currently playing
            if ((playEdgeVideoToolStripMenuItem.Text == "&Play Edge Video With") && (((ToolStripMenuItem)sender).Text != "&Play Edge Video With"))
            {
                // Create GetThreshold type object
                GetThreshold gt = new GetThreshold();

                // Initializes customMatrix to a placeholder, needed by BasicEdgeDetect
                int[] customMatrix = new int[1] { 0 };

                // Ok button on GetThreshold
                if (DialogResult.OK == gt.ShowDialog(this))
                {
                    // Set current count on the sequence of images to 0
                    int iCounterCount = 0;

                    // Hide the play and show the stop video buttons
                    playEdgeVideoToolStripMenuItem.Visible = false;
                    // Hiding the play menu keeps playEdgeVideo from running again and starting a
                    // second timer while one is active. The stop item is then the only way out.
                    stopEdgeVideoToolStripMenuItem.Visible = true;
                    
                    // Backup the current image
                    bitmapBackup = (Bitmap) bitmapImage.Clone();

                    // Initializes the bPlayerFiles to include all the left images in the sequence with their edges
                    bPlayerFiles = new Bitmap[bFiles.Length];
                    // Stops at the first null slot, which is where openFile stopped filling.
                    // bPlayerFiles keeps all 100 slots, with nulls after the last frame.
                    foreach (Bitmap bBuffer in bFiles)
                    {
                        if (bFiles[iCounterCount] != null)
                        {
                            // Puts the relevant image in the bitmap sequence files array into bitmapPlayerFiles
                            // subject to change based on filter
                            bPlayerFiles[iCounterCount] = (Bitmap) bFiles[iCounterCount].Clone();
                            // Each frame is cloned and gets gray scale and a blur of 4 before the
                            // chosen edge filter, whatever was applied to the displayed image. The
                            // stored frames themselves are not changed by playing.
                            EdgeDetectionMethods.GrayScale(bPlayerFiles[iCounterCount]);
                            EdgeDetectionMethods.blurImage(bPlayerFiles[iCounterCount], 4);

                            // Runs a relevant edge detector method on all the files in the bPlayerFiles arraystrin
                            switch (((ToolStripMenuItem)sender).Text)
                            {
                                // Case labels are the play submenu texts, which carry no '&'. A
                                // text that matches no case falls to default, and the frame keeps
                                // only gray scale and blur.
                                case "Kirsh":
                                    EdgeDetectionMethods.BasicEdgeDetect(bPlayerFiles[iCounterCount], Convert.ToByte(gt.txtBoxThreshold.Text), "KIRSH", customMatrix);
                                    break;

                                case "Prewitt":
                                    EdgeDetectionMethods.BasicEdgeDetect(bPlayerFiles[iCounterCount], Convert.ToByte(gt.txtBoxThreshold.Text), "PREWITT", customMatrix);
                                    break;

                                case "Sobel":
                                    EdgeDetectionMethods.BasicEdgeDetect(bPlayerFiles[iCounterCount], Convert.ToByte(gt.txtBoxThreshold.Text), "SOBEL", customMatrix);
                                    break;

                                case "Horizontal":
                                    EdgeDetectionMethods.HorizontalEdgeDetection(bPlayerFiles[iCounterCount]);
                                    break;

                                case "Vertical":
                                    EdgeDetectionMethods.VerticalEdgeDetection(bPlayerFiles[iCounterCount]);
                                    break;

                                default:
                                    break;

                            }

                            // Only advanced for non-null slots, so it always equals the number of
                            // frames processed so far.
                            iCounterCount++;
                        }

                        // to end the foreach loop
                        else 
                            break;
                    }

                    // Reset the counter to start the sequence at the beginning
                    iPlayerCounter = 0;

                    // Enable the timer, set the interval to 250 each #, and have it trigger the onTimer method
                    timer = new Timer();
                    // 250 ms per frame is 4 frames per second.
                    timer.Interval = 250;
                    timer.Enabled = true;
                    // A Windows Forms timer ticks on the UI thread, so subscribing after Enabled
                    // cannot miss a tick. onTimer wraps to frame 0 at the first null slot. For
                    // example, 12 frames play 0 to 11 and then repeat, 3 seconds per loop.
                    timer.Tick += new EventHandler(onTimer);
                }
            }
        }

        /// <summary>
        /// Stops the movie player timer, clears it 
        /// </summary>
        private void stopEdgeVideo(Object sender, EventArgs e)
        {
            // Clear player files array
            Array.Clear(bPlayerFiles, 0, bPlayerFiles.Length);

            // Stop and dispose the timer
            timer.Stop();
            // The timer is created anew on every play, so it is disposed here rather than kept.
            timer.Dispose();

            // Hide the stop button, and show the play button
            playEdgeVideoToolStripMenuItem.Visible = true;
            stopEdgeVideoToolStripMenuItem.Visible = false;

            // Set bitmapImage back to the backup, to put image back to normal
            bitmapImage = bitmapBackup;

            // Rerun OnPaint
            this.Invalidate();
        }

        /// <summary>
        /// Change the zoom based on the different zoom methods
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void takeZoom(Object sender, EventArgs e)
        {
            // Sets fit to window to false
            bFitToWindow = false;

            // Cases match the menu text exactly, including '&'. The 100%, 150% and 200% items have
            // no mnemonic. Text that matches no case leaves dZoom unchanged.
            switch (((ToolStripMenuItem)sender).Text)
            {
                case "&10%":
                    dZoom = 0.1;
                    break;

                case "&20%":
                    dZoom = 0.2;
                    break;

                case "&25%":
                    dZoom = 0.25;
                    break;

                case "&30%":
                    dZoom = 0.3;
                    break;

                case "&40%":
                    dZoom = 0.4;
                    break;

                case "&50%":
                    dZoom = 0.5;
                    break;

                case "&60%":
                    dZoom = 0.6;
                    break;

                case "&70%":
                    dZoom = 0.7;
                    break;

                case "&75%":
                    dZoom = 0.75;
                    break;

                case "&80%":
                    dZoom = 0.8;
                    break;

                case "&90%":
                    dZoom = 0.9;
                    break;

                case "100%":
                    dZoom = 1.0;
                    break;

                case "150%":
                    dZoom = 1.5;
                    break;

                case "200%":
                    dZoom = 2.0;
                    break;
 
                case "&Fit To Window":
                    // Scales by width only, so a tall picture can still scroll. Example: a form
                    // 935 wide and an image 450 wide give (935 - 35) / 450 = 2.0.
                    dZoom = (double) (this.Width - 35) / bitmapImage.Width;
                    bFitToWindow = true;
                    break;

                case "&Custom":
                    // The value is used as a factor, not a percent: 0.5 halves the picture.
                    // Cancelling keeps the previous zoom.
                    GetThreshold gt = new GetThreshold("Zoom");
                    if (DialogResult.OK == gt.ShowDialog(this))
                        dZoom = Convert.ToDouble(gt.txtBoxThreshold.Text);
                    break;
            }

            // Sets the autoscroll minimum screen size
            this.AutoScrollMinSize = new Size((int) (bitmapImage.Width * dZoom), menuStrip1.Height + (int) (bitmapImage.Height * dZoom));

            // Reruns OnPaint
            this.Invalidate();

        }

        /// <summary>
        /// Resize event, can only be applicable when in fitToWindow mode;
        /// </summary>
        private void onScreenResize(Object sender, EventArgs e)
        {
            // No need to resize if not in fit to window mode
            if (bFitToWindow == false)
                return;

            // Same formula as the Fit To Window case, so the picture keeps filling the form width
            // as it resizes.
            dZoom = (double) (this.Width - 35) / bitmapImage.Width;
            this.AutoScrollMinSize = new Size((int) (bitmapImage.Width * dZoom), menuStrip1.Height + (int) (bitmapImage.Height * dZoom));

            // Reruns OnPaint
            this.Invalidate();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.fitToWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grayScaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blurImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.microsoftSepiaToneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.applyEdgeDetectionFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kirsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prewittToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sobelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customMatrixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.playEdgeVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.horizontalEdgeDetectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalEdgeDetectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kirshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.prewittToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sobelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopEdgeVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.applyFilterToolStripMenuItem,
            this.applyEdgeDetectionFilterToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.playEdgeVideoToolStripMenuItem,
            this.stopEdgeVideoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(922, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadToolStripMenuItem,
            this.openSequenceToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.loadToolStripMenuItem.Text = "&Open Single File";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.openFile);
            // 
            // openSequenceToolStripMenuItem
            // 
            this.openSequenceToolStripMenuItem.Name = "openSequenceToolStripMenuItem";
            this.openSequenceToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.openSequenceToolStripMenuItem.Text = "Open Se&quence";
            this.openSequenceToolStripMenuItem.Click += new System.EventHandler(this.openFile);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.SaveFile);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Enabled = false;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsFile);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(156, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.closeEdgeDetectionMethods);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.zoomToolStripMenuItem});
            this.editToolStripMenuItem.Enabled = false;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.undoToolStripMenuItem.Text = "&Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.Undo);
            // 
            // redoToolStripMenuItem
            // 
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.redoToolStripMenuItem.Text = "&Redo";
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.toolStripMenuItem16,
            this.fitToWindowToolStripMenuItem,
            this.customToolStripMenuItem});
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            this.zoomToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.zoomToolStripMenuItem.Text = "&Zoom";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem3.Text = "&10%";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem4.Text = "&20%";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem5.Text = "&25%";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem6.Text = "&30%";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem7.Text = "&40%";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem8.Text = "&50%";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem9.Text = "&60%";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem10.Text = "&70%";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem11.Text = "&75%";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem12.Text = "&80%";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem13.Text = "&90%";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem14.Text = "100%";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem15.Text = "150%";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.takeZoom);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItem16.Text = "200%";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.takeZoom);
            // 
            // fitToWindowToolStripMenuItem
            // 
            this.fitToWindowToolStripMenuItem.Name = "fitToWindowToolStripMenuItem";
            this.fitToWindowToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.fitToWindowToolStripMenuItem.Text = "&Fit To Window";
            this.fitToWindowToolStripMenuItem.Click += new System.EventHandler(this.takeZoom);
            // 
            // customToolStripMenuItem
            // 
            this.customToolStripMenuItem.Name = "customToolStripMenuItem";
            this.customToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            this.customToolStripMenuItem.Text = "&Custom";
            this.customToolStripMenuItem.Click += new System.EventHandler(this.takeZoom);
            // 
            // applyFilterToolStripMenuItem
            // 
            this.applyFilterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grayScaleToolStripMenuItem,
            this.blurImageToolStripMenuItem,
            this.microsoftSepiaToneToolStripMenuItem});
            this.applyFilterToolStripMenuItem.Enabled = false;
            this.applyFilterToolStripMenuItem.Name = "applyFilterToolStripMenuItem";
            this.applyFilterToolStripMenuItem.Size = new System.Drawing.Size(79, 20);
            this.applyFilterToolStripMenuItem.Text = "&Apply Filter";
            // 
            // grayScaleToolStripMenuItem
            // 
            this.grayScaleToolStripMenuItem.Name = "grayScaleToolStripMenuItem";
            this.grayScaleToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.grayScaleToolStripMenuItem.Text = "&Gray Scale";
            this.grayScaleToolStripMenuItem.Click += new System.EventHandler(this.GrayScale);
            // 
            // blurImageToolStripMenuItem
            // 
            this.blurImageToolStripMenuItem.Name = "blurImageToolStripMenuItem";
            this.blurImageToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.blurImageToolStripMenuItem.Text = "&Blur Image";
            this.blurImageToolStripMenuItem.Click += new System.EventHandler(this.BlurImage);
            // 
            // microsoftSepiaToneToolStripMenuItem
            // 
            this.microsoftSepiaToneToolStripMenuItem.Name = "microsoftSepiaToneToolStripMenuItem";
            this.microsoftSepiaToneToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.microsoftSepiaToneToolStripMenuItem.Text = "Microsoft &Sepia Tone";
            this.microsoftSepiaToneToolStripMenuItem.Click += new System.EventHandler(this.MicrosoftSepiaTone);
            // 
            // applyEdgeDetectionFilterToolStripMenuItem
            // 
            this.applyEdgeDetectionFilterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kirsToolStripMenuItem,
            this.prewittToolStripMenuItem,
            this.sobelToolStripMenuItem,
            this.customMatrixToolStripMenuItem,
            this.toolStripMenuItem1,
            this.horizontalEdgeDetectorToolStripMenuItem,
            this.verticalEdgeDetectorToolStripMenuItem});
            this.applyEdgeDetectionFilterToolStripMenuItem.Enabled = false;
            this.applyEdgeDetectionFilterToolStripMenuItem.Name = "applyEdgeDetectionFilterToolStripMenuItem";
            this.applyEdgeDetectionFilterToolStripMenuItem.Size = new System.Drawing.Size(162, 20);
            this.applyEdgeDetectionFilterToolStripMenuItem.Text = "Apply Edge &Detection Filter";
            // 
            // kirsToolStripMenuItem
            // 
            this.kirsToolStripMenuItem.CheckOnClick = true;
            this.kirsToolStripMenuItem.Name = "kirsToolStripMenuItem";
            this.kirsToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.kirsToolStripMenuItem.Text = "&Kirsh";
            this.kirsToolStripMenuItem.Click += new System.EventHandler(this.ApplyKirsh);
            // 
            // prewittToolStripMenuItem
            // 
            this.prewittToolStripMenuItem.Name = "prewittToolStripMenuItem";
            this.prewittToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.prewittToolStripMenuItem.Text = "&Prewitt";
            this.prewittToolStripMenuItem.Click += new System.EventHandler(this.ApplyPrewitt);
            // 
            // sobelToolStripMenuItem
            // 
            this.sobelToolStripMenuItem.Name = "sobelToolStripMenuItem";
            this.sobelToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.sobelToolStripMenuItem.Text = "&Sobel";
            this.sobelToolStripMenuItem.Click += new System.EventHandler(this.ApplySobel);
            // 
            // customMatrixToolStripMenuItem
            // 
            this.customMatrixToolStripMenuItem.Name = "customMatrixToolStripMenuItem";
            this.customMatrixToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.customMatrixToolStripMenuItem.Text = "&Custom Matrix";
            this.customMatrixToolStripMenuItem.Click += new System.EventHandler(this.ApplyCustom);
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.Enabled = false;
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.windowToolStripMenuItem.Text = "&Window";
            // 
            // playEdgeVideoToolStripMenuItem
            // 
            this.playEdgeVideoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.kirshToolStripMenuItem,
            this.prewittToolStripMenuItem1,
            this.sobelToolStripMenuItem1,
            this.toolStripMenuItem17,
            this.horizontalToolStripMenuItem,
            this.verticalToolStripMenuItem});
            this.playEdgeVideoToolStripMenuItem.Enabled = false;
            this.playEdgeVideoToolStripMenuItem.Name = "playEdgeVideoToolStripMenuItem";
            this.playEdgeVideoToolStripMenuItem.Size = new System.Drawing.Size(131, 20);
            this.playEdgeVideoToolStripMenuItem.Text = "&Play Edge Video With";
            this.playEdgeVideoToolStripMenuItem.Click += new System.EventHandler(this.playEdgeVideo);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(203, 6);
            // 
            // horizontalEdgeDetectorToolStripMenuItem
            // 
            this.horizontalEdgeDetectorToolStripMenuItem.Name = "horizontalEdgeDetectorToolStripMenuItem";
            this.horizontalEdgeDetectorToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.horizontalEdgeDetectorToolStripMenuItem.Text = "&Horizontal Edge Detector";
            this.horizontalEdgeDetectorToolStripMenuItem.Click += new System.EventHandler(this.ApplyHorizontal);
            // 
            // verticalEdgeDetectorToolStripMenuItem
            // 
            this.verticalEdgeDetectorToolStripMenuItem.Name = "verticalEdgeDetectorToolStripMenuItem";
            this.verticalEdgeDetectorToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.verticalEdgeDetectorToolStripMenuItem.Text = "&Vertical Edge Detector";
            this.verticalEdgeDetectorToolStripMenuItem.Click += new System.EventHandler(this.ApplyVertical);
            // 
            // kirshToolStripMenuItem
            // 
            this.kirshToolStripMenuItem.Name = "kirshToolStripMenuItem";
            this.kirshToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.kirshToolStripMenuItem.Text = "Kirsh";
            this.kirshToolStripMenuItem.Click += new System.EventHandler(this.playEdgeVideo);
            // 
            // prewittToolStripMenuItem1
            // 
            this.prewittToolStripMenuItem1.Name = "prewittToolStripMenuItem1";
            this.prewittToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.prewittToolStripMenuItem1.Text = "Prewitt";
            this.prewittToolStripMenuItem1.Click += new System.EventHandler(this.playEdgeVideo);
            // 
            // sobelToolStripMenuItem1
            // 
            this.sobelToolStripMenuItem1.Name = "sobelToolStripMenuItem1";
            this.sobelToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.sobelToolStripMenuItem1.Text = "Sobel";
            this.sobelToolStripMenuItem1.Click += new System.EventHandler(this.playEdgeVideo);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(149, 6);
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.horizontalToolStripMenuItem.Text = "Horizontal";
            this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.playEdgeVideo);
            // 
            // verticalToolStripMenuItem
            // 
            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.verticalToolStripMenuItem.Text = "Vertical";
            this.verticalToolStripMenuItem.Click += new System.EventHandler(this.playEdgeVideo);
            // 
            // stopEdgeVideoToolStripMenuItem
            // 
            this.stopEdgeVideoToolStripMenuItem.Name = "stopEdgeVideoToolStripMenuItem";
            this.stopEdgeVideoToolStripMenuItem.Size = new System.Drawing.Size(105, 20);
            this.stopEdgeVideoToolStripMenuItem.Text = "&Stop Edge Video";
            this.stopEdgeVideoToolStripMenuItem.Visible = false;
            this.stopEdgeVideoToolStripMenuItem.Click += new System.EventHandler(this.stopEdgeVideo);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(922, 531);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Edge Detector Methods";
            this.Resize += new System.EventHandler(this.onScreenResize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem redoToolStripMenuItem;
        private ToolStripMenuItem zoomToolStripMenuItem;
        private ToolStripMenuItem applyEdgeDetectionFilterToolStripMenuItem;
        private ToolStripMenuItem prewittToolStripMenuItem;
        private ToolStripMenuItem kirsToolStripMenuItem;
        private ToolStripMenuItem sobelToolStripMenuItem;
        private ToolStripMenuItem applyFilterToolStripMenuItem;
        private ToolStripMenuItem grayScaleToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ToolStripMenuItem fitToWindowToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private ToolStripMenuItem customMatrixToolStripMenuItem;
        private ToolStripMenuItem blurImageToolStripMenuItem;
        private ToolStripMenuItem openSequenceToolStripMenuItem;
        private ToolStripMenuItem windowToolStripMenuItem;
        private ToolStripMenuItem microsoftSepiaToneToolStripMenuItem;
        private ToolStripMenuItem playEdgeVideoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem horizontalEdgeDetectorToolStripMenuItem;
        private ToolStripMenuItem verticalEdgeDetectorToolStripMenuItem;
        private ToolStripMenuItem kirshToolStripMenuItem;
        private ToolStripMenuItem prewittToolStripMenuItem1;
        private ToolStripMenuItem sobelToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem horizontalToolStripMenuItem;
        private ToolStripMenuItem verticalToolStripMenuItem;
        private ToolStripMenuItem stopEdgeVideoToolStripMenuItem;
        /// <summary>
        /// Stays null unless the designer adds components that need disposing, which is why Dispose
        /// checks it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
