/*
 * Eight payment value kinds, numbered 0 to 7. The numbers do not line up with OICFPPaymentType:
 * ofppvtCash is 0 but ofptCash is 8, so a cast between the two enums does not carry the name
 * across.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("D8007B29-C7BE-4385-A4CD-E4C8383E545F")]
    public enum OICFPPaymentValueType
    {
        ofppvtCash = 0,
        ofppvtCard = 1,
        ofppvtCheque = 2,
        ofppvtVoucher = 3,
        ofppvtTransfer = 4,
        ofppvtDepositIn = 5,
        ofppvtDepositOut = 6,
        ofppvtRest = 7
    }
}
