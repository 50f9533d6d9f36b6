// Stand-in for the licensing component's provider, which is not part of this repository.
// It always refuses: no key is made and nothing passes the check.
using System;
using System.ComponentModel;

namespace E74JqdVLEKLdGdWHRv
{
    /// <summary>
    /// Launcher validates typeof(LicenseKeyProvider), and LicenseManager reads the provider from
    /// this type's own attribute.
    /// </summary>
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public class LicenseKeyProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            // The (type, instance) constructor throws NullReferenceException under Mono when the
            // instance is null, so the type alone is passed.
            if (allowExceptions)
            {
                throw new LicenseException(type);
            }
            return null;
        }
    }
}
