/*
 * Tests check DRARAREL_Config settings and the DRARAREL_Exception family against state shared
 * across the whole process. Configs with the same name and set see each other's writes, whatever
 * default each was built with. A config built from a param reflects SetTestMode. Each error type
 * has its own code and a non-empty message. An invalid param surfaces as the typed
 * DRARAREL_ExBadUsage.
 */
using System.Linq;
using gallanix.selnedor.eid;
using Xunit;

// The stand-in keeps process-wide state (settings, opened cards), as the middleware does.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsAndErrorsTests {
  [Fact]
  public void ConfigReadsItsDefaultThenWhatAnotherConfigOfTheSameSettingSet() {
    using var text = new DRARAREL_Config("owner", "tests", "nobody");
    Assert.Equal("nobody", text.getString());
    // This config's default "other" does not matter here; its write lands in the shared setting,
    // so the first config now reads "ana".
    new DRARAREL_Config("owner", "tests", "other").setString("ana");
    Assert.Equal("ana", text.getString());

    using var number = new DRARAREL_Config("retries", "tests", 3);
    Assert.Equal(3, number.getLong());
    new DRARAREL_Config("retries", "tests", 0).setLong(42);
    Assert.Equal(42, number.getLong());

    // A null set and null default are expected to read back as an empty string, not null.
    using var wide = new DRARAREL_Config("wide", (SWIGTYPE_p_wchar_t)null, null);
    Assert.Equal("", wide.getString());
  }

  [Fact]
  public void ConfigOfAParamReadsTheTestModeThatWasSet() {
    using var testMode = new DRARAREL_Config(DRARAREL_Param.DRARAREL_PARAM_GENERAL_TESTMODE);
    DRARAREL_Config.SetTestMode(true);
    Assert.Equal(1, testMode.getLong());
    DRARAREL_Config.SetTestMode(false);
    Assert.Equal(0, testMode.getLong());
  }

  [Fact]
  public void ErrorsCarryTheirCodesAndMessages() {
    DRARAREL_Exception[] errors = {
      new DRARAREL_ExBadTransaction(), new DRARAREL_ExBadUsage(), new DRARAREL_ExCardChanged(),
      new DRARAREL_ExCardTypeUnknown(), new DRARAREL_ExCertNoIssuer(), new DRARAREL_ExCertNoRoot(),
      new DRARAREL_ExCmdNotAllowed(), new DRARAREL_ExCmdNotSupported(),
    };
    // If the number of distinct codes equals the array length, no two error types share a code.
    Assert.Equal(errors.Length, errors.Select(e => e.GetError()).Distinct().Count());
    Assert.All(errors, e => Assert.NotEmpty(e.GetMessage()));
    Assert.Equal(77, new DRARAREL_Exception(77).GetError());
  }

  [Fact]
  public void NativeErrorIsThrownAsItsTypedExceptionOnce() {
    // The value 99 is cast to DRARAREL_Param outside its named members, and the native failure
    // must arrive as the typed exception.
    Assert.Throws<DRARAREL_ExBadUsage>(() => new DRARAREL_Config((DRARAREL_Param)99));
    // Building a valid config right afterwards must not throw again, so the earlier error has to
    // be cleared once it has been raised.
    using var language = new DRARAREL_Config(DRARAREL_Param.DRARAREL_PARAM_GENERAL_LANGUAGE);
    Assert.NotNull(language.getString());
  }
}
