using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace EdgeDetectionMethods
{
    /// <summary>
    /// The filters and edge detectors that Form1 runs. Each changes the bitmap it is given in
    /// place and returns true when it did, so Form1 repaints only then.
    /// </summary>
    public static class EdgeDetectionMethods
    {
        // 3x3 kernels, row by row. Sobel's Gy is the horizontal edge kernel and its Gx the
        // vertical one.
        static readonly int[] iSobelX = { -1, 0, 1, -2, 0, 2, -1, 0, 1 };
        static readonly int[] iSobelY = { -1, -2, -1, 0, 0, 0, 1, 2, 1 };
        static readonly int[] iPrewittX = { -1, 0, 1, -1, 0, 1, -1, 0, 1 };
        static readonly int[] iPrewittY = { -1, -1, -1, 0, 0, 0, 1, 1, 1 };

        // The eight Kirsch compass kernels, each the first one turned by a further 45 degrees
        static readonly int[][] iKirsch = KirschKernels();

        /// <summary>
        /// Sets each pixel to its gray level
        /// </summary>
        public static bool GrayScale(Bitmap bitmap)
        {
            return Filter(bitmap, (pixels, iStride, iWidth, iHeight) =>
            {
                for (int y = 0; y < iHeight; y++)
                    for (int x = 0; x < iWidth; x++)
                    {
                        int i = y * iStride + x * 3;
                        pixels[i] = pixels[i + 1] = pixels[i + 2] = Gray(pixels, i);
                    }
            });
        }

        /// <summary>
        /// Microsoft's sepia tone, each channel capped at 255
        /// </summary>
        public static bool SepiaMicrosoft(Bitmap bitmap)
        {
            return Filter(bitmap, (pixels, iStride, iWidth, iHeight) =>
            {
                for (int y = 0; y < iHeight; y++)
                    for (int x = 0; x < iWidth; x++)
                    {
                        // Pixels are stored blue, green, red
                        int i = y * iStride + x * 3;
                        double b = pixels[i], g = pixels[i + 1], r = pixels[i + 2];
                        pixels[i + 2] = (byte) Math.Min(255, .393 * r + .769 * g + .189 * b);
                        pixels[i + 1] = (byte) Math.Min(255, .349 * r + .686 * g + .168 * b);
                        pixels[i] = (byte) Math.Min(255, .272 * r + .534 * g + .131 * b);
                    }
            });
        }

        /// <summary>
        /// Sets each channel to the mean of the (2n+1) x (2n+1) square around the pixel, cut to
        /// the picture's bounds. A negative n does nothing.
        /// </summary>
        public static bool blurImage(Bitmap bitmap, int n)
        {
            if (n < 0)
                return false;

            return Filter(bitmap, (pixels, iStride, iWidth, iHeight) =>
            {
                // Summed-area table of each channel, one row and column larger than the picture
                long[] lSums = new long[(iWidth + 1) * (iHeight + 1) * 3];
                for (int y = 0; y < iHeight; y++)
                    for (int x = 0; x < iWidth; x++)
                        for (int c = 0; c < 3; c++)
                            lSums[((y + 1) * (iWidth + 1) + x + 1) * 3 + c] = pixels[y * iStride + x * 3 + c]
                                + lSums[(y * (iWidth + 1) + x + 1) * 3 + c]
                                + lSums[((y + 1) * (iWidth + 1) + x) * 3 + c]
                                - lSums[(y * (iWidth + 1) + x) * 3 + c];

                for (int y = 0; y < iHeight; y++)
                    for (int x = 0; x < iWidth; x++)
                    {
                        int iTop = Math.Max(0, y - n), iBottom = Math.Min(iHeight, y + n + 1);
                        int iLeft = Math.Max(0, x - n), iRight = Math.Min(iWidth, x + n + 1);
                        long lCount = (iBottom - iTop) * (iRight - iLeft);
                        for (int c = 0; c < 3; c++)
                        {
                            long lSum = lSums[(iBottom * (iWidth + 1) + iRight) * 3 + c]
                                - lSums[(iTop * (iWidth + 1) + iRight) * 3 + c]
                                - lSums[(iBottom * (iWidth + 1) + iLeft) * 3 + c]
                                + lSums[(iTop * (iWidth + 1) + iLeft) * 3 + c];
                            pixels[y * iStride + x * 3 + c] = (byte) ((lSum + lCount / 2) / lCount);
                        }
                    }
            });
        }

        /// <summary>
        /// Makes each pixel white where the edge strength of its gray 3x3 neighbourhood is above
        /// the threshold, black elsewhere. type is "SOBEL", "PREWITT" or "KIRSH"; eleven values in
        /// customMatrix (a kernel row by row, a factor and an offset) are used instead of type.
        /// </summary>
        public static bool BasicEdgeDetect(Bitmap bitmap, byte threshold, string type, int[] customMatrix)
        {
            Func<int[], int, int, int, int, double> strength;

            if (customMatrix.Length == 11)
            {
                if (customMatrix[9] == 0)
                    return false;
                strength = (gray, iWidth, iHeight, x, y) =>
                    Math.Abs((double) Convolve(gray, iWidth, iHeight, x, y, customMatrix) / customMatrix[9] + customMatrix[10]);
            }
            else if (type == "SOBEL" || type == "PREWITT")
            {
                int[] iX = type == "SOBEL" ? iSobelX : iPrewittX;
                int[] iY = type == "SOBEL" ? iSobelY : iPrewittY;
                strength = (gray, iWidth, iHeight, x, y) =>
                {
                    double dX = Convolve(gray, iWidth, iHeight, x, y, iX);
                    double dY = Convolve(gray, iWidth, iHeight, x, y, iY);
                    return Math.Sqrt(dX * dX + dY * dY);
                };
            }
            else if (type == "KIRSH")
            {
                strength = (gray, iWidth, iHeight, x, y) =>
                {
                    int iMax = int.MinValue;
                    foreach (int[] kernel in iKirsch)
                        iMax = Math.Max(iMax, Convolve(gray, iWidth, iHeight, x, y, kernel));
                    return iMax;
                };
            }
            else
                return false;

            return GrayFilter(bitmap, (gray, iWidth, iHeight, x, y) =>
                strength(gray, iWidth, iHeight, x, y) > threshold ? 255 : 0);
        }

        /// <summary>
        /// Sets each pixel's gray level to the size of the horizontal edge kernel's response
        /// </summary>
        public static bool HorizontalEdgeDetection(Bitmap bitmap)
        {
            return GrayFilter(bitmap, (gray, iWidth, iHeight, x, y) =>
                Math.Min(255, Math.Abs(Convolve(gray, iWidth, iHeight, x, y, iSobelY))));
        }

        /// <summary>
        /// Sets each pixel's gray level to the size of the vertical edge kernel's response
        /// </summary>
        public static bool VerticalEdgeDetection(Bitmap bitmap)
        {
            return GrayFilter(bitmap, (gray, iWidth, iHeight, x, y) =>
                Math.Min(255, Math.Abs(Convolve(gray, iWidth, iHeight, x, y, iSobelX))));
        }

        /// <summary>
        /// Sets every pixel to the gray level that level(gray levels, width, height, x, y) gives
        /// </summary>
        private static bool GrayFilter(Bitmap bitmap, Func<int[], int, int, int, int, double> level)
        {
            return Filter(bitmap, (pixels, iStride, iWidth, iHeight) =>
            {
                int[] gray = new int[iWidth * iHeight];
                for (int y = 0; y < iHeight; y++)
                    for (int x = 0; x < iWidth; x++)
                        gray[y * iWidth + x] = Gray(pixels, y * iStride + x * 3);

                for (int y = 0; y < iHeight; y++)
                    for (int x = 0; x < iWidth; x++)
                    {
                        int i = y * iStride + x * 3;
                        pixels[i] = pixels[i + 1] = pixels[i + 2] = (byte) level(gray, iWidth, iHeight, x, y);
                    }
            });
        }

        /// <summary>
        /// Runs filter(pixels, stride, width, height) on the picture's pixels as 24-bit blue,
        /// green, red bytes and writes them back. An indexed picture can't be written as 24-bit,
        /// so it is left as it is and false returned.
        /// </summary>
        private static bool Filter(Bitmap bitmap, Action<byte[], int, int, int> filter)
        {
            if ((bitmap.PixelFormat & PixelFormat.Indexed) != 0)
                return false;

            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, bitmap.Width, bitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
            try
            {
                byte[] pixels = new byte[data.Stride * data.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                filter(pixels, data.Stride, data.Width, data.Height);
                Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
                return true;
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }

        /// <summary>
        /// Gray level of the pixel whose blue byte is at i
        /// </summary>
        private static byte Gray(byte[] pixels, int i)
        {
            return (byte) Math.Round(0.299 * pixels[i + 2] + 0.587 * pixels[i + 1] + 0.114 * pixels[i]);
        }

        /// <summary>
        /// Sum of a 3x3 kernel times the gray levels around (x, y); at the border the nearest
        /// pixels inside the picture stand in for those outside
        /// </summary>
        private static int Convolve(int[] gray, int iWidth, int iHeight, int x, int y, int[] kernel)
        {
            int iSum = 0;
            for (int j = 0; j < 3; j++)
                for (int i = 0; i < 3; i++)
                {
                    int iX = Math.Min(iWidth - 1, Math.Max(0, x + i - 1));
                    int iY = Math.Min(iHeight - 1, Math.Max(0, y + j - 1));
                    iSum += kernel[j * 3 + i] * gray[iY * iWidth + iX];
                }
            return iSum;
        }

        /// <summary>
        /// The kernel [5 5 5; -3 0 -3; -3 -3 -3] and its seven 45-degree rotations
        /// </summary>
        private static int[][] KirschKernels()
        {
            // Indexes of the outer ring of a 3x3 kernel, clockwise from the top left
            int[] iRing = { 0, 1, 2, 5, 8, 7, 6, 3 };
            int[] iFirst = { 5, 5, 5, -3, 0, -3, -3, -3, -3 };
            int[][] kernels = new int[8][];
            for (int r = 0; r < 8; r++)
            {
                kernels[r] = new int[9];
                for (int i = 0; i < 8; i++)
                    kernels[r][iRing[(i + r) % 8]] = iFirst[iRing[i]];
            }
            return kernels;
        }
    }
}
