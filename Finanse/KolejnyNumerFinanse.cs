using System;

namespace ZaldeVel.Finanse
{
    /// <summary>
    /// Kolejny wolny numer dokumentu finansowego danego typu w tabeli "finanse".
    /// </summary>
    class KolejnyNumerFinanse : KolejnyNumerWTabeli
    {
        public KolejnyNumerFinanse(int typ, DateTime data) : base("finanse", "data", typ, data)
        {
        }
    }
}
