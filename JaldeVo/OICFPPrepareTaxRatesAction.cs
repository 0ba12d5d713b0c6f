/*
 * Two actions on prepared tax rates: activate is 0 and deactivate is 1.
 */
using System.Runtime.InteropServices;

namespace JaldeVo
{
    [GuidAttribute("21817E46-A806-495A-9ED0-9A9A0E23245B")]
    public enum OICFPPrepareTaxRatesAction
    {
        ofptrpActivate = 0,
        ofptrpDeactivate = 1
    }
}
