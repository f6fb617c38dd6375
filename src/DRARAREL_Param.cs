namespace gallanix.selnedor.eid {

/// <summary>
/// Middleware settings known to the native side, numbered as it reads them.
/// </summary>
public enum DRARAREL_Param {
  DRARAREL_PARAM_GENERAL_LANGUAGE,
  DRARAREL_PARAM_GENERAL_TESTMODE,
  DRARAREL_PARAM_LOGGING_LEVEL
}

}
