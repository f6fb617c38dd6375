/*
 * Declares the native library's functions in managed form and turns native errors into managed
 * exceptions. The wrappers shown call an entry point, check SWIGPendingException.Pending, and
 * throw what Retrieve returns. The native side fills that slot by calling
 * SetPendingNativeException through the delegate that the static constructor registers. The class
 * has an explicit static constructor, so it runs before any static member is first used, and
 * registration comes before every entry point called through this class. String arguments travel
 * as byte arrays built by ToUTF8, and native objects come back as raw pointers that the wrapper
 * classes take over.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace gallanix.selnedor.eid {

/// <summary>
/// Entry points of the native middleware library. Native errors reach managed code through the
/// callback registered in the static constructor, which leaves them pending for the caller's check.
/// Strings come back as malloc'd UTF-8, which the marshaller converts and frees.
/// </summary>
internal class cvmwlib_dotNetPINVOKE {

  /// <summary>
  /// Holds the error raised by the native side during the current call on this thread, until the
  /// calling wrapper retrieves and throws it.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, which starts null. An error raised during one
    /// thread's native call is seen only by that thread's Pending check.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException;

    /// <summary>
    /// True from the moment the callback stores an error until Retrieve clears it. The shown
    /// wrappers test it right after each native call or constructor.
    /// </summary>
    public static bool Pending {
      get { return pendingException != null; }
    }

    /// <summary>
    /// Keeps only the first error. If the native side reports twice before the wrapper retrieves,
    /// the second exception is dropped and the first one is thrown.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException == null) pendingException = e;
    }

    /// <summary>
    /// Returns the stored exception and empties the slot, so the next call's Pending check starts
    /// clear. With nothing stored it returns null, which is why wrappers call it only after Pending
    /// is true.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  /// <summary>
  /// Null-terminated UTF-8 bytes of a string for a native char* argument; null stays null.
  /// </summary>
  public static byte[] ToUTF8(string s) {
    // The terminator is appended before encoding, so the native side gets a zero-ended char
    // string. For example, "ab" becomes the three bytes 0x61 0x62 0x00, and "é" gives its two
    // UTF-8 bytes plus the zero.
    return (s == null) ? null : Encoding.UTF8.GetBytes(s + "\0");
  }

  /// <summary>
  /// The native side calls this with its new error object and that object's class: 0 for
  /// DRARAREL_Exception, then the DRARAREL_Ex* classes in the order of the switch below.
  /// </summary>
  public delegate void SWIGExceptionCallback(IntPtr cPtr, int errorClass);

  // Kept in a static field so the delegate outlives every native call that may invoke it.
  private static readonly SWIGExceptionCallback exceptionCallback = SetPendingNativeException;

  /// <summary>
  /// Wraps the native error pointer in the managed class that errorClass selects and leaves it
  /// pending. It throws nothing itself; the throw happens in the wrapper's check after the native
  /// call has returned.
  /// </summary>
  private static void SetPendingNativeException(IntPtr cPtr, int errorClass) {
    DRARAREL_Exception e;
    // Codes 1 to 8 pick a subclass, and 0 or any other value builds the base DRARAREL_Exception.
    // Assert.Throws matches exact types, so a test that expects the base class rules out all eight
    // subclasses.
    switch (errorClass) {
      case 1: e = new DRARAREL_ExCardTypeUnknown(cPtr, true); break;
      case 2: e = new DRARAREL_ExCardChanged(cPtr, true); break;
      case 3: e = new DRARAREL_ExCmdNotSupported(cPtr, true); break;
      case 4: e = new DRARAREL_ExBadTransaction(cPtr, true); break;
      case 5: e = new DRARAREL_ExCmdNotAllowed(cPtr, true); break;
      case 6: e = new DRARAREL_ExCertNoRoot(cPtr, true); break;
      case 7: e = new DRARAREL_ExCertNoIssuer(cPtr, true); break;
      case 8: e = new DRARAREL_ExBadUsage(cPtr, true); break;
      default: e = new DRARAREL_Exception(cPtr, true); break;
    }
    // Has no effect if an earlier exception is still pending on this thread.
    SWIGPendingException.Set(e);
  }

  /// <summary>
  /// Gives the native library a function pointer, marshalled from the delegate, that it calls to
  /// report each error.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern void SWIGRegisterExceptionCallback_cvmwlib_dotNet(SWIGExceptionCallback callback);

  /// <summary>
  /// Static field initializers run before this body, so exceptionCallback is already assigned when
  /// it is registered. Registration happens once, on first use of the class.
  /// </summary>
  static cvmwlib_dotNetPINVOKE() {
    SWIGRegisterExceptionCallback_cvmwlib_dotNet(exceptionCallback);
  }

  /// <summary>
  /// Builds a native error from an integer code. GetError reads a code back as an int, and the test
  /// for an absent reader expects 1101.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_Exception(int jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_Exception(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern int DRARAREL_Exception_GetError(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_Exception_GetMessage(HandleRef jarg1);

  /// <summary>
  /// Each error subclass has a parameterless constructor, a delete entry and an upcast entry. The
  /// upcast turns the subclass pointer into its base pointer; the Reader and SmartCard wrappers
  /// pass that base pointer to their base constructor and keep the original pointer for their own
  /// calls.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_ExBadTransaction();

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_ExBadTransaction(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_ExBadTransaction_SWIGUpcast(IntPtr jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_ExBadUsage();

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_ExBadUsage(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_ExBadUsage_SWIGUpcast(IntPtr jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_ExCardChanged();

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_ExCardChanged(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_ExCardChanged_SWIGUpcast(IntPtr jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_ExCardTypeUnknown();

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_ExCardTypeUnknown(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_ExCardTypeUnknown_SWIGUpcast(IntPtr jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_ExCertNoIssuer();

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_ExCertNoIssuer(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_ExCertNoIssuer_SWIGUpcast(IntPtr jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_ExCertNoRoot();

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_ExCertNoRoot(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_ExCertNoRoot_SWIGUpcast(IntPtr jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_ExCmdNotAllowed();

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_ExCmdNotAllowed(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_ExCmdNotAllowed_SWIGUpcast(IntPtr jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_ExCmdNotSupported();

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_ExCmdNotSupported(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_ExCmdNotSupported_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// DRARAREL_Object.Dispose calls this only while the handle is non-zero and swigCMemOwn is true.
  /// It clears the flag first, so a later Dispose or the finalizer does not free the object again.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_Object(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_SmartCard_SWIGUpcast(IntPtr jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_SmartCard(HandleRef jarg1);

  /// <summary>
  /// getCertificates wraps the returned pointer with ownership false, so disposing that wrapper
  /// does not call delete_DRARAREL_Certificates.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_SmartCard_getCertificates(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Crypto_SWIGUpcast(IntPtr jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_Crypto(HandleRef jarg1);

  /// <summary>
  /// The byte count travels separately because the marshalled array reaches native code as a bare
  /// pointer. The ByteArray constructor passes data.Length, so "blood type: A+" goes in as 14
  /// bytes.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_ByteArray(byte[] jarg1, uint jarg2);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_XmlUserRequestedInfo();

  /// <summary>
  /// A byte[] parameter here carries either a ToUTF8 string, as for the PDF path and the reader
  /// name, or raw data, as for new_DRARAREL_ByteArray. The signature alone does not tell which.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_PDFSignature(byte[] jarg1);

  /// <summary>
  /// The reader wrapper passes ToUTF8(readerName). A null name stays null and reaches native code
  /// as a null pointer.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_Reader(byte[] jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_Reader(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Reader_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// getEIDCard wraps the result with ownership false, so disposing the card wrapper never calls
  /// delete_DRARAREL_EIDCard for it.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Reader_getEIDCard(HandleRef jarg1);

  /// <summary>
  /// Four native constructors are told apart by their suffix, each with its own argument list: an
  /// int; three byte arrays; a byte array and two handles; or two byte arrays and an int.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_Config__SWIG_0(int jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_Config__SWIG_1(byte[] jarg1, byte[] jarg2, byte[] jarg3);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_Config__SWIG_2(byte[] jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr new_DRARAREL_Config__SWIG_3(byte[] jarg1, byte[] jarg2, int jarg3);

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_Config(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Config_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// getString returns a managed string and getLong a 32-bit C# int. setString takes the value as
  /// bytes, and setLong takes it as an int.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_Config_getString(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern int DRARAREL_Config_getLong(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern void DRARAREL_Config_setString(HandleRef jarg1, byte[] jarg2);

  [DllImport("cvmwlib_dotNet")]
  public static extern void DRARAREL_Config_setLong(HandleRef jarg1, int jarg2);

  /// <summary>
  /// Unlike the other Config entries it takes no object handle, only the flag.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern void DRARAREL_Config_SetTestMode(bool jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_EId(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EId_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Each identity field is a separate call that takes only the identity handle and returns a
  /// string. The identity test expects 29 string getters on the wrapper.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getDocumentVersion(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getDocumentType(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getCountry(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getGivenName(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getSurname(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getGender(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getDateOfBirth(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getNationality(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getDocumentPAN(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getValidityBeginDate(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getValidityEndDate(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getHeight(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getDocumentNumber(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getCivilianIdNumber(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getKindOfTitle(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getPlaceOfBirth(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getResidence(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getIssuingEntity(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getLocalofRequest(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getGivenNameFather(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getSurnameFather(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getGivenNameMother(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getSurnameMother(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getParents(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getValidation(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getMRZ1(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getMRZ2(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getMRZ3(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EId_getAccidentalIndications(HandleRef jarg1);

  /// <summary>
  /// The photo and the card authentication key come back as pointers, not strings. The test checks
  /// only that the wrappers built from them are not null.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EId_getPhotoObj(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EId_getCardAuthKeyObj(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_EIDCard(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// Takes the card handle and the request's handle. A null request wrapper would go through the
  /// inherited getCPtr and arrive as a zero handle.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getXmlEIDDoc(HandleRef jarg1, HandleRef jarg2);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getID(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getSod(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getVersionInfo(HandleRef jarg1);

  /// <summary>
  /// The notes enum travels as its int value, so DRARAREL_NOTES_PERSONAL is 0. Writing and clearing
  /// report success as bool, and reading returns the text.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern bool DRARAREL_EIDCard_writePersonalNotes(HandleRef jarg1, HandleRef jarg2, int jarg3);

  [DllImport("cvmwlib_dotNet")]
  public static extern bool DRARAREL_EIDCard_clearPersonalNotes(HandleRef jarg1, int jarg2);

  [DllImport("cvmwlib_dotNet")]
  public static extern string DRARAREL_EIDCard_readPersonalNotes(HandleRef jarg1, int jarg2);

  /// <summary>
  /// The kind travels as the enum's int value, 0 for ROOT through 3 for AUTHENTICATION. The tests
  /// expect 4 to raise DRARAREL_ExBadUsage.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getCert(HandleRef jarg1, int jarg2);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getRootCert(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getCACert(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getSignatureCert(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getAuthenticationCert(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getRootCAPubKey(HandleRef jarg1);

  /// <summary>
  /// Turns SOD checking on or off for later reads. While it is on and no matching SOD CA has been
  /// added, the tests expect getID to fail with DRARAREL_ExCertNoIssuer.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern void DRARAREL_EIDCard_doSODCheck(HandleRef jarg1, bool jarg2);

  /// <summary>
  /// The PIN travels as bytes, and the tests expect a wrong PIN to raise DRARAREL_ExCmdNotAllowed.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_getFingerprintInfo(HandleRef jarg1, byte[] jarg2);

  /// <summary>
  /// Each Xades entry takes a byte array, an array of native pointers and that array's length as a
  /// separate count, since native code cannot learn the length from the array. The plain, T and A
  /// variants return a pointer; the Individual variants return nothing.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_SignXades(HandleRef jarg1, byte[] jarg2, IntPtr[] jarg3, uint jarg4);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_SignXadesT(HandleRef jarg1, byte[] jarg2, IntPtr[] jarg3, uint jarg4);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_EIDCard_SignXadesA(HandleRef jarg1, byte[] jarg2, IntPtr[] jarg3, uint jarg4);

  [DllImport("cvmwlib_dotNet")]
  public static extern void DRARAREL_EIDCard_SignXadesIndividual(HandleRef jarg1, byte[] jarg2, IntPtr[] jarg3, uint jarg4);

  [DllImport("cvmwlib_dotNet")]
  public static extern void DRARAREL_EIDCard_SignXadesTIndividual(HandleRef jarg1, byte[] jarg2, IntPtr[] jarg3, uint jarg4);

  [DllImport("cvmwlib_dotNet")]
  public static extern void DRARAREL_EIDCard_SignXadesAIndividual(HandleRef jarg1, byte[] jarg2, IntPtr[] jarg3, uint jarg4);

  /// <summary>
  /// The two SignPDF overloads differ in their fourth and fifth arguments: an int and a bool in
  /// this one, two doubles in the other. Both take the DRARAREL_PDFSignature handle second and
  /// return an int.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern int DRARAREL_EIDCard_SignPDF__SWIG_0(HandleRef jarg1, HandleRef jarg2, int jarg3, int jarg4, bool jarg5, byte[] jarg6, byte[] jarg7, byte[] jarg8);

  [DllImport("cvmwlib_dotNet")]
  public static extern int DRARAREL_EIDCard_SignPDF__SWIG_1(HandleRef jarg1, HandleRef jarg2, int jarg3, double jarg4, double jarg5, byte[] jarg6, byte[] jarg7, byte[] jarg8);

  [DllImport("cvmwlib_dotNet")]
  public static extern void delete_DRARAREL_Certificates(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Certificates_SWIGUpcast(IntPtr jarg1);

  /// <summary>
  /// countFromCard counts only the card's own certificates, while countAll also counts added ones.
  /// In the tests, two card files plus one added certificate give 2 and 3.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern uint DRARAREL_Certificates_countFromCard(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern uint DRARAREL_Certificates_countAll(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Certificates_getCertFromCard(HandleRef jarg1, uint jarg2);

  /// <summary>
  /// getCert has two forms, one by uint index and one by kind as an int. The tests expect indexes 0
  /// to countAll minus 1, so with three certificates index 3 raises DRARAREL_ExBadUsage.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Certificates_getCert__SWIG_0(HandleRef jarg1, uint jarg2);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Certificates_getCert__SWIG_1(HandleRef jarg1, int jarg2);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Certificates_getRootCert(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Certificates_getCACert(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Certificates_getSignatureCert(HandleRef jarg1);

  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Certificates_getAuthenticationCert(HandleRef jarg1);

  /// <summary>
  /// Adds a certificate from a ByteArray handle and returns a pointer that the tests expect to be
  /// non-null. The card count stays the same afterwards.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern IntPtr DRARAREL_Certificates_addCertificate(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// addToSODCAs widens the set of CAs the SOD check accepts, and resetSODCAs empties it. The tests
  /// expect reads to fail again after a reset while the check is on.
  /// </summary>
  [DllImport("cvmwlib_dotNet")]
  public static extern void DRARAREL_Certificates_addToSODCAs(HandleRef jarg1, HandleRef jarg2);

  [DllImport("cvmwlib_dotNet")]
  public static extern void DRARAREL_Certificates_resetSODCAs(HandleRef jarg1);
}

}
