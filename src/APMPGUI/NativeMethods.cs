/*
 * P/Invoke declarations into the LS library for creating, reference counting and destroying owners
 * and string lists.
 */
using System.Runtime.InteropServices;

namespace APMPGUI
{
    /// <summary>
    /// Empty, so it serves only as a pointer type; the test reads the int it points at as a count.
    /// </summary>
    public struct TLSOwner { }

    public struct TLSStringList { }

    public static unsafe class NativeMethods
    {
        [DllImport("LS")]
        public static extern TLSOwner* CreateLSOwner();
        [DllImport("LS")]
        public static extern void lsOwnerAddRef(TLSOwner* pLSOwner);
        [DllImport("LS")]
        public static extern void lsOwnerRelease(TLSOwner* pLSOwner);
        [DllImport("LS")]
        public static extern void DestroyLSOwner(TLSOwner* pLSOwner);
        [DllImport("LS")]
        public static extern TLSStringList* CreateLSStringList();
        [DllImport("LS")]
        public static extern void DestroyLSStringList(TLSStringList* pStringList);
    }
}
