/*
 * Wraps a native exception object derived from DRARAREL_Exception; its parameterless constructor
 * creates and owns a native instance. Dispose frees it through delete_DRARAREL_ExCertNoIssuer.
 */
using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

public class DRARAREL_ExCertNoIssuer : DRARAREL_Exception {
  private HandleRef swigCPtr;

  internal DRARAREL_ExCertNoIssuer(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_ExCertNoIssuer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_ExCertNoIssuer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The shared ownership flag is set to false before the delete, so base.Dispose only zeroes its
  /// own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_ExCertNoIssuer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public DRARAREL_ExCertNoIssuer() : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_ExCertNoIssuer(), true) {
  }
}

}
