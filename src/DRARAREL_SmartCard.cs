using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

/// <summary>
/// Managed view of a native smart card; it gives access to the certificates that the card holds.
/// </summary>
public class DRARAREL_SmartCard : DRARAREL_Object {
  private HandleRef swigCPtr;

  internal DRARAREL_SmartCard(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_SmartCard_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_SmartCard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_SmartCard(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The collection belongs to the card, so the wrapper is not owned.
  /// </summary>
  public DRARAREL_Certificates getCertificates() {
    DRARAREL_Certificates ret = new DRARAREL_Certificates(cvmwlib_dotNetPINVOKE.DRARAREL_SmartCard_getCertificates(swigCPtr), false);
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
