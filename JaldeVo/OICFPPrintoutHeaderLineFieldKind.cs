/*
 * Header line field kinds, numbered 1 to 8: parts of a taxpayer's name and postal address, plus a
 * slot for other data.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("4C4B653C-88D9-408F-B11E-3CE8232F9D06")]
    public enum OICFPPrintoutHeaderLineFieldKind
    {
        ofpfkTaxPayerName = 1,
        ofpfkPostalCode = 2,
        ofpfkCity = 3,
        ofpfkBuildingNumber = 4,
        ofpfkFlatNumber = 5,
        ofpfkPostOfficeName = 6,
        ofpfkStreetName = 7,
        ofpfkOtherData = 8
    }
}
