// Plain stand-in for the MiviTro CAD library (MiviTro.Actions): the render an action draws its rubber-band
// figures and tooltips with. Here it draws into an off-screen bitmap of the view's size.
using System.Drawing;

namespace MiviTro.Actions
{
    public partial class ActionWrapperRender
    {
        Bitmap mBitmap;
        Graphics mGraphics;
        bool mLocked;

        /// <summary>The view's upper-left corner and size in pixels.</summary>
        public Point UpperLeft { get; set; }
        public int Width { get; set; } = 1;
        public int Height { get; set; } = 1;

        /// <summary>True between StartDraw and EndDraw.</summary>
        public bool Started { get { return mGraphics != null; } }

        /// <summary>The bitmap drawn into; null before the first StartDraw.</summary>
        public Bitmap MemoryBitmap { get { return mBitmap; } }

        /// <summary>The graphics of the bitmap while drawing has started.</summary>
        public Graphics BitmapGraphics { get { return mGraphics; } }

        /// <summary>Starts drawing on a bitmap of the view's size; clear empties it first.</summary>
        public void StartDraw(bool clear)
        {
            if (Started) return;
            int w = System.Math.Max(1, UpperLeft.X + Width), h = System.Math.Max(1, UpperLeft.Y + Height);
            if (mBitmap == null || mBitmap.Width != w || mBitmap.Height != h)
            {
                mBitmap?.Dispose();
                mBitmap = new Bitmap(w, h);
            }
            mGraphics = Graphics.FromImage(mBitmap);
            if (clear) mGraphics.Clear(Color.Transparent);
            mLocked = true;
        }

        public void EndDraw()
        {
            mGraphics?.Dispose();
            mGraphics = null;
        }

        /// <summary>While locked the bitmap is not shown on screen; UnLock lets drawing reach it.</summary>
        public bool IsLocked { get { return mLocked; } }
        public void Lock() { mLocked = true; }
        public void UnLock(bool refresh) { mLocked = false; }
    }
}
