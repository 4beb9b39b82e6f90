/*
 * Lists the status codes a call can return, from OK at 0 through Unknown at 17, each pinned to an
 * explicit number.
 */
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;

namespace Proto
{
  public enum Result {
    OK = 0,
    IncompatibleVersion = 1,
    Error = 2,
    EmailExists = 3,
    WrongCredential = 4,
    EmailNotExists = 5,
    InvalidStartDate = 6,
    InvalidDeviceUId = 7,
    LicenseNotFound = 8,
    TooManyDevicesPerUser = 9,
    TooManyFreeTransactions = 10,
    InvalidLocale = 11,
    ShareBonusAlreadyTaken = 12,
    InvalidSessionKey = 13,
    GiftApplied = 14,
    GiftFraud = 15,
    GiftAlreadyApplied = 16,
    Unknown = 17,
    /// <summary>
    /// A second name for 0, so SUCCEED and OK compare equal.
    /// </summary>
    SUCCEED = OK,
  }

}
