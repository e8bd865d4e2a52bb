/// <summary>
/// Exposes the C runtime's malloc and free to managed code through P/Invoke, using cdecl, so native
/// buffers are allocated and released by one allocator.
/// </summary>
internal static class NativeMethods {
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "free", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void FreeBuffer(void* buffer);

    /// <summary>
    /// Size is pointer-width unsigned, matching size_t; a null return means the allocation failed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "malloc", SetLastError=true, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* AllocateBuffer(System.UIntPtr size);
}
