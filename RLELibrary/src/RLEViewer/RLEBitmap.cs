/*
 * Holds an image and its mask as GDI+ bitmaps along with two native buffers, and releases all four
 * on Dispose. The internal constructor takes ownership of the buffers; ReleaseResources passes
 * them to the C runtime's free, so they must come from AllocateBuffer.
 */
namespace RLEViewer {
    public sealed class RLEBitmap : System.IDisposable {
        private System.Drawing.Bitmap _Bitmap;

        private System.Drawing.Bitmap _Mask;

        private System.IntPtr _BitmapBuffer;

        private System.IntPtr _MaskBuffer;

        internal RLEBitmap(System.Drawing.Bitmap image, System.Drawing.Bitmap mask, System.IntPtr bitmapBuffer, System.IntPtr maskBuffer) {
            this._Bitmap = image;
            this._Mask = mask;
            this._BitmapBuffer = bitmapBuffer;
            this._MaskBuffer = maskBuffer;
        }

        private unsafe void ReleaseResources() {
            if (this._Bitmap != null) {
                this._Bitmap.Dispose();
            }
            if (this._Mask != null) {
                this._Mask.Dispose();
            }
            NativeMethods.FreeBuffer(this._BitmapBuffer.ToPointer());
            NativeMethods.FreeBuffer(this._MaskBuffer.ToPointer());
            // Zeroing the fields makes a repeated call pass null to free, which does nothing,
            // instead of freeing the same block twice.
            this._BitmapBuffer = System.IntPtr.Zero;
            this._MaskBuffer = System.IntPtr.Zero;
        }

        public System.Drawing.Bitmap Image {
            get {
                return this._Bitmap;
            }
        }

        public System.Drawing.Bitmap Mask {
            get {
                return this._Mask;
            }
        }

        /// <summary>
        /// Only the disposing path releases anything; with false, nothing happens.
        /// </summary>
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if(disposing) {
                this.ReleaseResources();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
