/*
 * Each print flag is a distinct power of two from 1 to 0x4000, so flags can be combined with OR
 * and tested with AND; for example, ofpfLimit | ofpfReimbursement is 5. The enum has no Flags
 * attribute, so ToString on such a combination prints the number 5.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("BF2B75A0-5353-4534-B3AD-0B42ADAEA7CB")]
    public enum OICFPPrintFlags
    {
        ofpfLimit = 1,
        ofpfOverLimit = 2,
        ofpfReimbursement = 4,
        ofpfBasicCharge = 8,
        ofpfExtraCharge = 0x10,
        ofpfProfit = 0x20,
        ofpfTaxaLaborum = 0x40,
        ofpfPatient = 0x80,
        ofpfDoctor = 0x100,
        ofpfReimburser = 0x200,
        ofpfTaker = 0x400,
        ofpfMaker = 0x800,
        ofpfSeller = 0x1000,
        ofpfProvince = 0x2000,
        ofpfAdvance = 0x4000
    }
}
