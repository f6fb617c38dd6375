using System;

namespace gallanix.selnedor.eid {

/// <summary>
/// The request that getXmlEIDDoc answers with the holder's identity as XML.
/// </summary>
public class DRARAREL_XmlUserRequestedInfo : DRARAREL_Object {
  internal DRARAREL_XmlUserRequestedInfo(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) {
  }

  public DRARAREL_XmlUserRequestedInfo() : this(cvmwlib_dotNetPINVOKE.new_DRARAREL_XmlUserRequestedInfo(), true) {
    if (cvmwlib_dotNetPINVOKE.SWIGPendingException.Pending) throw cvmwlib_dotNetPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
