/* Zastępstwo natywnej biblioteki elzabdr.dll (sterownik drukarek Elzab), nie biblioteka producenta:
 * tylko funkcja, którą program woła wprost przez DllImport (DeviceType). Budowana gccem jako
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
