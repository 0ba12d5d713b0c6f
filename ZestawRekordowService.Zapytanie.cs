namespace ZaldeVel
{
    partial class ZestawRekordowService
    {
        /// <summary>Wykonuje zapytanie w bieżącej bazie (MySQL albo mdb).</summary>
        public ZestawRekordowService(string zapytanie) : this(mDanePodstawowe.mDB.rs_datatabel(zapytanie))
        {
        }
    }
}
