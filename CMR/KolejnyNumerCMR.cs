using System;

namespace ZaldeVel.CMR
{
    /// <summary>
    /// Kolejny wolny numer listu przewozowego danego typu w tabeli "cmr".
    /// </summary>
    class KolejnyNumerCMR : KolejnyNumerWTabeli
    {
        public KolejnyNumerCMR(int typ, DateTime data) : base("cmr", "wyst_21", typ, data)
        {
        }
    }
}
