/*
 * Eleven payment types, numbered 1 to 11. No member is 0, so a default-initialized value of this
 * type matches none of the named members.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("FB2CC916-0D0F-418E-A983-520C227312CB")]
    public enum OICFPPaymentType
    {
        ofptCard = 1,
        ofptCheque = 2,
        ofptVoucher = 3,
        ofptCredit = 4,
        ofptTransfer = 5,
        ofptAccount = 6,
        ofptEuro = 7,
        ofptCash = 8,
        ofptForeignCash = 9,
        ofptOther = 10,
        ofptMobile = 11
    }
}
