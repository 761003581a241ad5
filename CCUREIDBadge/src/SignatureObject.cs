/*
 * Creates a badge signature element: it stores the given badge header and tags the element with
 * the Signature control type, inheriting everything else.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Resources;

using CCUREIDBadgeData;
using CCUREIDCommons;

namespace CCUREIDBadge
{
    public class SignatureObject : ImageObject
    {
        public SignatureObject(BadgeHeader badge)
        {
            this.BadgeHeader = badge;
            this.Type = CCureIDControlTypes.Signature;
        }
    }
}
