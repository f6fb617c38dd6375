namespace gallanix.selnedor.eid {

/// <summary>
/// Kinds of the card's certificates, numbered as the native side reads them.
/// </summary>
public enum DRARAREL_CertifType {
  DRARAREL_CERTIF_TYPE_ROOT,
  DRARAREL_CERTIF_TYPE_CA,
  DRARAREL_CERTIF_TYPE_SIGNATURE,
  DRARAREL_CERTIF_TYPE_AUTHENTICATION
}

}
