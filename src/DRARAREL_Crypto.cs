/*
 * Forms one level of a native class chain between DRARAREL_XMLDoc and DRARAREL_Certificates and
 * adds only lifetime handling. It keeps its own view of the native pointer and, in Dispose,
 * deletes the object only if it owns it, then passes on to the base class.
 */
namespace gallanix.selnedor.eid {
    using System;
    using System.Runtime.InteropServices;
    
    public class DRARAREL_Crypto : DRARAREL_XMLDoc {
      private HandleRef swigCPtr;
      
      internal DRARAREL_Crypto(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_Crypto_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }
      
      internal static HandleRef getCPtr(DRARAREL_Crypto obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }
      
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              cvmwlib_dotNetPINVOKE.delete_DRARAREL_Crypto(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }
      
    }
}
