/*
 * Lists the status codes that a licence check returns, and the Guid attribute fixes the type's
 * identity for COM interop.
 */
using System;
using System.Runtime.InteropServices;

namespace LicProtector
{
    [Guid("9B8F3157-9E51-44F0-995D-3B4AA2CB26AE")]
    public enum LPStatusEXE410
    {
        /// <summary>
        /// Zero alone means success, and every other value stands for one distinct result.
        /// </summary>
        lpLicencePassed = 0,
        lpLicenceDemoMode = 1,
        lpLicFileNotRegistered = 2,
        lpLicenceExpired = 16,
        lpDemoLicenceExpired = 17,
        lpTooManyModuleUser = 32,
        lpUserIsDeactivated = 64,
        lpNoLicFileAccess = 128,
        lpModuleNotFound = 256,
        lpInvalidLicence = 512,
        lpInvalidInstCode = 1024,
        lpInvalidLicFile = 2048,
        lpNoUser = 4096,
        lpUnsupportedVersion = 8192,
        lpUnhandledError = 16384,
        /// <summary>
        /// Some codes lie just above a power of two and share its bits, so 257 means
        /// lpKeyAlreadyUsed and not lpModuleNotFound with lpLicenceDemoMode; compare whole values,
        /// never single bits.
        /// </summary>
        lpKeyAlreadyUsed = 257,
        lpKeyNotReadable = 258,
        lpNoItem = 4097,
        lpLicTampered = 16383,
        lpUnknownLanguage = 8193,
        lpSysdateChanged = 16382,
        lpEntryNotFound = 4098,
        lpInvalidType = 4099,
        lpModuleExists = 4100,
        lpInvalidParameter = 4101,
        lpInsufficientLicence = 4102,
        lpUserCancel = 5000,
        lpWebserviceError = 3001,
        lpModuleIsNo = 3,
        lpNoRegistryAccess = 129,
        lpNotImplemented = 8194,
        lpDoNotContinue = 4,
        lpResultPending = 5,
        lpEmptyInstcode = 2049,
        lpNoSerial = 4103,
        lpSerialIsNotAllowedHere = 4104
    }
}
