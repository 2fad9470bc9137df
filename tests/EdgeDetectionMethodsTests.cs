/*
 * xUnit tests that build small 24-bit pictures pixel by pixel, run an EdgeDetectionMethods filter
 * on them and read back single pixels or the whole picture. Every filter overwrites its input, so
 * each check uses a fresh bitmap or a clone, or starts from what the previous call left. The
 * expected numbers follow from the weights, kernels and rounding in EdgeDetectionMethods and are
 * traced beside each check.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Xunit;

namespace EdgeDetectionMethods.Tests
{
    public class EdgeDetectionMethodsTests
    {
        /// <summary>
        /// A 24-bit picture whose pixel (x, y) is color(x, y)
        /// </summary>
        internal static Bitmap Picture(int iWidth, int iHeight, Func<int, int, Color> color)
        {
            // A 24-bit format is not indexed, so Filter accepts these pictures, unlike the 8-bit
            // indexed one below.
            Bitmap bitmap = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb);
            for (int y = 0; y < iHeight; y++)
                for (int x = 0; x < iWidth; x++)
                    bitmap.SetPixel(x, y, color(x, y));
            return bitmap;
        }

        /// <summary>
        /// 8 x 8 white with a dark square from (2, 2) to (5, 5)
        /// </summary>
        internal static Bitmap Square(Color dark)
        {
            return Picture(8, 8, (x, y) => x >= 2 && x < 6 && y >= 2 && y < 6 ? dark : Color.White);
        }

        internal static int[] Pixels(Bitmap bitmap)
        {
            // Pixels are read row by row with the alpha byte masked off, so black compares as 0.
            return Enumerable.Range(0, bitmap.Width * bitmap.Height)
                .Select(i => bitmap.GetPixel(i % bitmap.Width, i / bitmap.Width).ToArgb() & 0xFFFFFF).ToArray();
        }

        static int Level(Bitmap bitmap, int x, int y)
        {
            // Gray filters write one value to all three channels, and the blur inputs are black,
            // white or gray, so red alone gives the level.
            return bitmap.GetPixel(x, y).R;
        }

        [Theory]
        [InlineData("KIRSH")]
        [InlineData("PREWITT")]
        [InlineData("SOBEL")]
        public void EdgeDetectorsWhitenTheSquaresBorderAboveTheThreshold(string type)
        {
            Bitmap square = Square(Color.Black);
            // An array of one value is not the eleven-value form, so type picks the detector. For
            // Sobel at corner (2, 2) the x response is -765, far above 100. Point (3, 3) sees only
            // black and (0, 0) only white, so both give 0.
            Assert.True(EdgeDetectionMethods.BasicEdgeDetect(square, 100, type, new int[1] { 0 }));
            Assert.Equal(255, Level(square, 2, 2));
            Assert.Equal(255, Level(square, 5, 3));
            Assert.Equal(0, Level(square, 0, 0));
            Assert.Equal(0, Level(square, 3, 3));

            Bitmap weakStep = Picture(6, 6, (x, y) => x < 3 ? Color.FromArgb(100, 100, 100) : Color.FromArgb(110, 110, 110));
            // A step of 10 levels gives Sobel at most 4 × 10 = 40, Prewitt 30 and Kirsch 150 at x
            // = 2. None of these exceeds 255, and the comparison is strict.
            Assert.True(EdgeDetectionMethods.BasicEdgeDetect(weakStep, 255, type, new int[1] { 0 }));
            Assert.All(Pixels(weakStep), p => Assert.Equal(0, p));
        }

        [Fact]
        public void ElevenValuesWinOverTheTypeAndFactorZeroChangesNothing()
        {
            // Identity kernel, factor 1, offset 0: the threshold alone decides
            int[] identity = { 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0 };
            Bitmap square = Square(Color.FromArgb(64, 64, 64));
            // The identity kernel makes the strength equal the gray level itself: white 255 is
            // above 100 and dark 64 is not, so the result equals a black square on white.
            Assert.True(EdgeDetectionMethods.BasicEdgeDetect(square, 100, "NONE", identity));
            Assert.Equal(Pixels(Square(Color.Black)), Pixels(square));

            // Offset 200 lifts the dark square above the threshold too
            int[] lifted = { 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 200 };
            // This runs on the black-and-white result above. The offset makes black 0 + 200 and
            // white 255 + 200, both above 100, so every pixel turns white. SOBEL is ignored
            // because eleven values are given.
            Assert.True(EdgeDetectionMethods.BasicEdgeDetect(square, 100, "SOBEL", lifted));
            Assert.Equal(Pixels(Square(Color.White)), Pixels(square));

            Bitmap untouched = Square(Color.FromArgb(64, 64, 64));
            int[] before = Pixels(untouched);
            // The factor at index 9 is 0, and the unknown type with one value reaches no detector.
            // Both calls return false before the pixels are touched.
            Assert.False(EdgeDetectionMethods.BasicEdgeDetect(untouched, 100, "SOBEL", new int[11] { 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0 }));
            Assert.False(EdgeDetectionMethods.BasicEdgeDetect(untouched, 100, "NONE", new int[1] { 0 }));
            Assert.Equal(before, Pixels(untouched));
        }

        [Fact]
        public void AnIndexedPictureIsLeftUnchanged()
        {
            Bitmap indexed = new Bitmap(4, 4, PixelFormat.Format8bppIndexed);
            int[] before = Pixels(indexed);
            // Blur with n = 1 and BasicEdgeDetect with SOBEL both pass their own argument checks,
            // so each false here comes from Filter's indexed-format test.
            Assert.False(EdgeDetectionMethods.GrayScale(indexed));
            Assert.False(EdgeDetectionMethods.SepiaMicrosoft(indexed));
            Assert.False(EdgeDetectionMethods.blurImage(indexed, 1));
            Assert.False(EdgeDetectionMethods.BasicEdgeDetect(indexed, 100, "SOBEL", new int[1] { 0 }));
            Assert.False(EdgeDetectionMethods.HorizontalEdgeDetection(indexed));
            Assert.False(EdgeDetectionMethods.VerticalEdgeDetection(indexed));
            Assert.Equal(PixelFormat.Format8bppIndexed, indexed.PixelFormat);
            Assert.Equal(before, Pixels(indexed));
        }

        [Fact]
        public void GrayScaleAndSepiaUseTheirWeights()
        {
            Bitmap red = Picture(1, 1, (x, y) => Color.FromArgb(255, 0, 0));
            Assert.True(EdgeDetectionMethods.GrayScale(red));
            // 0.299 × 255 = 76.245, which rounds to 76.
            Assert.Equal(Color.FromArgb(76, 76, 76).ToArgb(), red.GetPixel(0, 0).ToArgb());

            // Red and green go past 255 and are capped
            Bitmap white = Picture(1, 1, (x, y) => Color.White);
            Assert.True(EdgeDetectionMethods.SepiaMicrosoft(white));
            // The weights give red 344.5 and green 306.8, both capped at 255. Blue is 0.937 × 255
            // = 238.9, and the byte cast truncates it to 238.
            Assert.Equal(Color.FromArgb(255, 255, 238).ToArgb(), white.GetPixel(0, 0).ToArgb());
        }

        [Fact]
        public void BlurKeepsAFlatPictureFlatAndSpreadsAStep()
        {
            Color flat = Color.FromArgb(10, 20, 30);
            Bitmap flatPicture = Picture(5, 5, (x, y) => flat);
            Assert.True(EdgeDetectionMethods.blurImage(flatPicture, 2));
            Assert.All(Pixels(flatPicture), p => Assert.Equal(flat.ToArgb() & 0xFFFFFF, p));

            // Black columns 0-2, white 3-5: with n = 1 the pixels beside the step take a third
            // of the other side, and those two away stay as they were
            Bitmap step = Picture(6, 3, (x, y) => x < 3 ? Color.Black : Color.White);
            Assert.True(EdgeDetectionMethods.blurImage(step, 1));
            // On row 1 the 3x3 window lies fully inside the picture vertically. At x = 2 it holds
            // one white column of three: (765 + 4) / 9 = 85. At x = 3 it holds two: (1530 + 4) / 9
            // = 170. Windows at the sides are clipped but still one-coloured.
            Assert.Equal(new[] { 0, 0, 85, 170, 255, 255 }, Enumerable.Range(0, 6).Select(x => Level(step, x, 1)));

            Assert.False(EdgeDetectionMethods.blurImage(step, -1));
        }

        [Fact]
        public void HorizontalAndVerticalAnswerOnlyTheirOwnEdges()
        {
            Bitmap horizontalStep = Picture(5, 5, (x, y) => y < 2 ? Color.Black : Color.White);
            Bitmap verticalStep = Picture(5, 5, (x, y) => x < 2 ? Color.Black : Color.White);
            Bitmap horizontalStep2 = (Bitmap) horizontalStep.Clone();
            Bitmap verticalStep2 = (Bitmap) verticalStep.Clone();

            // At (2, 1) the row above is black and the row below white, so the response is 4 × 255
            // = 1020, capped at 255. At (2, 4) the clamped rows are all white and cancel to 0.
            Assert.True(EdgeDetectionMethods.HorizontalEdgeDetection(horizontalStep));
            Assert.True(EdgeDetectionMethods.VerticalEdgeDetection(verticalStep));
            Assert.Equal(255, Level(horizontalStep, 2, 1));
            Assert.Equal(255, Level(verticalStep, 1, 2));
            Assert.Equal(0, Level(horizontalStep, 2, 4));
            Assert.Equal(0, Level(verticalStep, 4, 2));

            // Each row of a horizontal step is uniform, so the -1 and +1 columns of the vertical
            // kernel cancel everywhere. The transposed case cancels the same way.
            Assert.True(EdgeDetectionMethods.VerticalEdgeDetection(horizontalStep2));
            Assert.True(EdgeDetectionMethods.HorizontalEdgeDetection(verticalStep2));
            Assert.All(Pixels(horizontalStep2), p => Assert.Equal(0, p));
            Assert.All(Pixels(verticalStep2), p => Assert.Equal(0, p));
        }
    }
}
