/*
 * Wraps a native exception object derived from DRARAREL_Exception, with a public constructor that
 * creates and owns a native instance. Dispose frees it once through delete_DRARAREL_ExCertNoRoot.
 */
using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

public class DRARAREL_ExCertNoRoot : DRARAREL_Exception {
  private HandleRef swigCPtr;

  internal DRARAREL_ExCertNoRoot(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_ExCertNoRoot_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_ExCertNoRoot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before deleting, so the base class's Dispose only resets its
  /// handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_ExCertNoRoot(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public DRARAREL_ExCertNoRoot() : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_ExCertNoRoot(), true) {
  }
}

}
