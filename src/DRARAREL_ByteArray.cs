using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// A block of bytes handed to the card (notes, certificates) or returned by it (signatures).
/// </summary>
public class DRARAREL_ByteArray : DRARAREL_Object {
  internal DRARAREL_ByteArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  /// <summary>
  /// Copies the bytes into an owned native array.
  /// </summary>
  public DRARAREL_ByteArray(byte[] data) : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_ByteArray(data, (uint)data.Length), true) {
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
