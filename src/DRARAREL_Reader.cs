using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

/// <summary>
/// A card reader, opened by its name; it hands out the card inserted in it.
/// </summary>
public class DRARAREL_Reader : DRARAREL_Object {
  private HandleRef swigCPtr;

  internal DRARAREL_Reader(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_Reader_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_Reader obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_Reader(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public DRARAREL_Reader(string readerName) : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_Reader(cvmwlib_dotNetPINVOKE.ToUTF8(readerName)), true) {
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The card belongs to the reader, so the wrapper is not owned.
  /// </summary>
  public DRARAREL_EIDCard getEIDCard() {
    DRARAREL_EIDCard ret = new DRARAREL_EIDCard(cvmwlib_dotNetPINVOKE.DRARAREL_Reader_getEIDCard(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
