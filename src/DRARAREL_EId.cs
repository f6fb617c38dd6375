/*
 * Exposes the fields of a native identity document object to managed code, nearly all of them as
 * strings, plus a photo and a card authentication key returned as object wrappers. Each getter
 * makes a fresh native call with the held handle, stores nothing in managed fields and rethrows
 * any pending native exception before returning. Construction and disposal follow the same chain
 * as the other wrappers: the pointer is upcast for DRARAREL_XMLDoc, and this level deletes the
 * native object only when it owns it.
 */
namespace gallanix.selnedor.eid {
    using System;
    using System.Runtime.InteropServices;
    
    public class DRARAREL_EId : DRARAREL_XMLDoc {
      /// <summary>
      /// Handle to the native identity object, passed as the first argument of every getter.
      /// </summary>
      private HandleRef swigCPtr;
      
      internal DRARAREL_EId(IntPtr cPtr, bool cMemoryOwn) : base(cvmwlib_dotNetPINVOKE.DRARAREL_EId_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }
      
      /// <summary>
      /// Returns a zero handle for null, so a null identity can be passed to native calls without a
      /// managed null check.
      /// </summary>
      internal static HandleRef getCPtr(DRARAREL_EId obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }
      
      /// <summary>
      /// Ownership is dropped before the native delete and the handle is zeroed afterwards, so
      /// repeated Dispose calls delete at most once. A getter called after Dispose passes a zero
      /// handle to native code.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              cvmwlib_dotNetPINVOKE.delete_DRARAREL_EId(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          base.Dispose(disposing);
        }
      }
      
    /// <summary>
    /// Each string getter returns whatever the native call marshals back, with no caching, trimming
    /// or parsing here, so two calls mean two native round trips.
    /// </summary>
    public string getDocumentVersion()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getDocumentVersion(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getDocumentType()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getDocumentType(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getCountry()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getCountry(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getGivenName()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getGivenName(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getSurname()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getSurname(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getGender()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getGender(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Dates come back as unparsed strings, and nothing here checks their format, so callers must
    /// convert them to date types themselves.
    /// </summary>
    public string getDateOfBirth()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getDateOfBirth(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getNationality()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getNationality(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getDocumentPAN()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getDocumentPAN(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The begin and end of validity come back as separate strings, so comparing them needs parsing
    /// on the caller's side.
    /// </summary>
    public string getValidityBeginDate()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getValidityBeginDate(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getValidityEndDate()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getValidityEndDate(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returned as text, not as a number.
    /// </summary>
    public string getHeight()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getHeight(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The document number, the civilian id number and the PAN are separate native fields, each
    /// read by its own call.
    /// </summary>
    public string getDocumentNumber()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getDocumentNumber(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getCivilianIdNumber()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getCivilianIdNumber(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getKindOfTitle()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getKindOfTitle(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getPlaceOfBirth()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getPlaceOfBirth(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getResidence()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getResidence(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getIssuingEntity()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getIssuingEntity(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getLocalofRequest()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getLocalofRequest(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The parents' names come as four separate fields; getParents below is its own native call and
    /// is not built from these here.
    /// </summary>
    public string getGivenNameFather()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getGivenNameFather(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getSurnameFather()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getSurnameFather(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getGivenNameMother()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getGivenNameMother(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getSurnameMother()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getSurnameMother(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getParents()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getParents(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The photo wrapper gets false as its ownership flag, so it does not take over the native
    /// photo. The Dispose logic in these wrappers deletes only when that flag is set.
    /// </summary>
    public DRARAREL_Photo getPhotoObj()  {
      DRARAREL_Photo ret = new DRARAREL_Photo(cvmwlib_dotNetPINVOKE.DRARAREL_EId_getPhotoObj(swigCPtr), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The key comes back the same way, as a non-owning DRARAREL_PublicKey wrapper.
    /// </summary>
    public DRARAREL_PublicKey getCardAuthKeyObj()  {
      DRARAREL_PublicKey ret = new DRARAREL_PublicKey(cvmwlib_dotNetPINVOKE.DRARAREL_EId_getCardAuthKeyObj(swigCPtr), false);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returned as a string straight from native code, with nothing here interpreting it.
    /// </summary>
    public string getValidation()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getValidation(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each of the three MRZ lines takes its own call, so a caller that needs all of them makes
    /// three native round trips.
    /// </summary>
    public string getMRZ1()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getMRZ1(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getMRZ2()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getMRZ2(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getMRZ3()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getMRZ3(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Like the getters above, it throws the pending native exception instead of returning when the
    /// native call reported an error.
    /// </summary>
    public string getAccidentalIndications()  {
      string ret = cvmwlib_dotNetPINVOKE.DRARAREL_EId_getAccidentalIndications(swigCPtr);
      if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    }
}
