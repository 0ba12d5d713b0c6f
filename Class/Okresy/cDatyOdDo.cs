/*
 * Holds a period as two DateTime values, dataOd and dataDo, without checking their order.
 */
using System;

namespace ZaldeVel.Class.Okresy
{
    struct cDatyOdDo
    {
        public DateTime dataOd;
        public DateTime dataDo;

        public cDatyOdDo(DateTime dataOd, DateTime dataDo)
        {
            this.dataOd = dataOd;
            this.dataDo = dataDo;
        }
    }
}
