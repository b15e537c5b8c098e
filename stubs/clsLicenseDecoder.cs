/*
 * STAND-IN for the licence key decoder. The real decoder's key format is not part of this code and
 * is not reproduced here: this stand-in decodes every key, and no key, to an expiry long past, so
 * the launcher always reports the licence as expired and keeps the tool buttons disabled.
 */
using System;

namespace SNAP_WIN
{
    class clsLicenseDecoder
    {
        public DateTime decode(string licenseKey)
        {
            return new DateTime(2000, 1, 1);
        }
    }
}
