/* Zastępstwo natywnej biblioteki elzabdr.dll (sterownik drukarek Elzab), nie biblioteka producenta:
 * tylko funkcje, które program woła wprost przez DllImport (DeviceType, ReceiptCancel). Budowana gccem jako
 * libelzabdr.so, pod nazwą, pod którą Mono ją znajduje. Zastępcza drukarka przedstawia się jako
 * Elzab Zeta (kod 15); bez drukarki na łączu (zmienna ZALDEVEL_DRUKARKA_FISKALNA nieustawiona)
 * zwraca kod 1, brak odpowiedzi. */
#include <stdint.h>
#include <stdlib.h>

int DeviceType(int *Dev, int64_t *Prog)
{
    const char *plik = getenv("ZALDEVEL_DRUKARKA_FISKALNA");
    if (plik == NULL || plik[0] == '\0')
        return 1;
    *Dev = 15;
    *Prog = 0;
    return 0;
}

/* Anulowanie otwartego paragonu; bez drukarki na łączu kod 1, brak odpowiedzi. */
int ReceiptCancel(void)
{
    const char *plik = getenv("ZALDEVEL_DRUKARKA_FISKALNA");
    return plik == NULL || plik[0] == '\0' ? 1 : 0;
}
