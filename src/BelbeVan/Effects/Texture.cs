/*
 * Uploads System.Drawing bitmaps into OpenGL 2D textures. Each loader mirrors its bitmaps
 * horizontally, binds the texture name stored at textureIndex in the caller's array, uploads the
 * pixels with linear filtering, and then disposes the bitmaps it was given, so callers must not
 * use them afterwards. The colour-only loader hands the locked 24-bit rows straight to OpenGL. The
 * alpha loader first interleaves a second bitmap into a packed 32-bit BGRA buffer in unmanaged
 * memory.
 */
using System;
using Tao.OpenGl;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace SolarSystem.BelbeVan.Effects
{
    class Texture
    {
        public static void LoadGLColorTexture(Bitmap image, ref int[] textures, int textureIndex)
        {
            // Mirrors the caller's bitmap in place before the upload.
            image.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, textures[textureIndex]);

            // Locking as 24bpp gives GDI+ rows in blue, green, red byte order, padded to a 4-byte
            // stride. This matches GL_BGR and OpenGL's default unpack alignment of 4.
            BitmapData data = image.LockBits
            (
                new Rectangle(0, 0, image.Width, image.Height),
                ImageLockMode.ReadOnly,
                System.Drawing.Imaging.PixelFormat.Format24bppRgb
            );

            // Upload the pixels
            Gl.glTexImage2D( Gl.GL_TEXTURE_2D, 0, Gl.GL_RGB8, image.Width, image.Height, 0, Gl.GL_BGR, Gl.GL_UNSIGNED_BYTE, data.Scan0 );
            Gl.glTexParameteri( Gl.GL_TEXTURE_2D,  Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR );
            Gl.glTexParameteri( Gl.GL_TEXTURE_2D,  Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR );

            //  Unlock the pixels.
            image.UnlockBits(data);
            // The bitmap is disposed here, so ownership passes to this method.
            image.Dispose();
        }

        public static void LoadGLTextureWithAlphaComponent(Bitmap colorImage, Bitmap alphaImage, ref int[] textures, int textureIndex)
        {
            colorImage.RotateFlip( System.Drawing.RotateFlipType.RotateNoneFlipX);
            alphaImage.RotateFlip(System.Drawing.RotateFlipType.RotateNoneFlipX);
            //  Indicate the current texture.
            Gl.glBindTexture(Gl.GL_TEXTURE_2D, textures[textureIndex]);

            //  Lock the pixels.
            System.Drawing.Imaging.BitmapData colordata = colorImage.LockBits
            (
               new Rectangle(0, 0, colorImage.Width, colorImage.Height),
               ImageLockMode.ReadOnly,
               PixelFormat.Format24bppRgb
            );

            // The alpha bitmap is locked using the colour bitmap's width and height, so it must be
            // at least that large.
            System.Drawing.Imaging.BitmapData alphadata = alphaImage.LockBits
            (
                new Rectangle(0, 0, colorImage.Width, colorImage.Height),
                ImageLockMode.ReadOnly,
                PixelFormat.Format24bppRgb
            );

            IntPtr colorPtr = colordata.Scan0;
            IntPtr alphaPtr = alphadata.Scan0;

            // These counts include each row's padding. For example, width 5 gives 15 pixel bytes
            // per row, padded to a stride of 16.
            int colorBytes = colordata.Stride * colorImage.Height;
            int alphaBytes = alphadata.Stride * colorImage.Height;

            byte[] colorData = new byte[colorBytes];
            byte[] alphaData = new byte[alphaBytes];

            Marshal.Copy(colorPtr, colorData, 0, colorBytes);
            Marshal.Copy(alphaPtr, alphaData, 0, alphaBytes);

            // The buffer holds 3 colour bytes plus 1 alpha byte per pixel, without the rows'
            // stride padding, so a 4x2 image gives 8 pixels of 4 bytes, 32 bytes.
            int rowBytes = colorImage.Width * 4;
            byte[] fullImage = new byte[rowBytes * colorImage.Height];

            IntPtr ptr = Marshal.AllocHGlobal(fullImage.Length);

            int alphaIndex = 0;
            int colorIndex = 0;

            for (int i = 0; i < fullImage.Length; i++)
            {
                // Every fourth output byte is alpha, taken from the first (blue) byte of the
                // matching alpha pixel, and stepping by 3 moves to the next 24-bit pixel. For
                // width 2, the first row reads colour bytes 0, 1, 2, alpha byte 0, colour bytes 3,
                // 4, 5, then alpha byte 3.
                if ((i + 1) % 4 == 0)
                {
                    fullImage[i] = alphaData[alphaIndex];
                    alphaIndex += 3;
                }
                else
                {
                    fullImage[i] = colorData[colorIndex];
                    colorIndex++;
                }
                // At the end of a row both indexes move past the stride padding to the next row.
                if ((i + 1) % rowBytes == 0)
                {
                    // For width 2, a row holds 6 pixel bytes padded to a stride of 8. After the
                    // first 8 output bytes, both indexes therefore jump to 8.
                    colorIndex = (i + 1) / rowBytes * colordata.Stride;
                    alphaIndex = (i + 1) / rowBytes * alphadata.Stride;
                }
            }

            Marshal.Copy(fullImage, 0, ptr, fullImage.Length);

            //  Upload the pixels
            Gl.glTexImage2D(Gl.GL_TEXTURE_2D, 0, Gl.GL_RGBA8, colorImage.Width, colorImage.Height, 0, Gl.GL_BGRA, Gl.GL_UNSIGNED_BYTE, ptr);
            // glTexImage2D has already read the pixels by the time it returns, so the unmanaged
            // buffer can be freed before the filter parameters are set.
            Marshal.FreeHGlobal(ptr);
            Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
            Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);

            //  Unlock the pixels.
            colorImage.UnlockBits(colordata);
            // Both bitmaps are unlocked and disposed only after the upload, because their locked
            // memory was still needed until then.
            colorImage.Dispose();

            alphaImage.UnlockBits(alphadata);
            alphaImage.Dispose();
        }
    }
}
