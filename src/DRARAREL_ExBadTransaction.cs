/*
 * Wraps a native exception object on top of DRARAREL_Exception; the public constructor creates a
 * new native object and marks it as owned. Dispose deletes it through its own delete call and
 * clears the shared ownership flag first.
 */
using System;
using System.Runtime.InteropServices;

namespace gallanix.selnedor.eid {

public class DRARAREL_ExBadTransaction : DRARAREL_Exception {
  private HandleRef swigCPtr;

  internal DRARAREL_ExBadTransaction(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_ExBadTransaction_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DRARAREL_ExBadTransaction obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Because the flag is already false when base.Dispose runs, the base only zeroes its handle and
  /// does not delete a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          cvmwlib_dotNetPINVOKE.delete_DRARAREL_ExBadTransaction(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public DRARAREL_ExBadTransaction() : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_ExBadTransaction(), true) {
  }
}

}
