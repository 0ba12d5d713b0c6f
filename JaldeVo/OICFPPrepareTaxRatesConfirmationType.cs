/*
 * How prepared tax rates are confirmed: by keyboard (0) or without confirmation (1).
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("E3F6A5E6-842F-46A3-8C2C-5C2346EE8EED")]
    public enum OICFPPrepareTaxRatesConfirmationType
    {
        ofpctUseKeyboard = 0,
        ofpctWithoutConfirmation = 1
    }
}
