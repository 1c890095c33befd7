/*
 * Stand-in for the Daruma printer framework (libDarumaFramework.so), a device driver that this
 * machine lacks. It is not the vendor's library: it only takes the text that ParkControl hands to
 * iImprimirTexto_DUAL_DarumaFramework (print mode 3) and appends it to the file
 * DarumaFramework.txt in the program's working directory.
 * Build: gcc -shared -fPIC -o libDarumaFramework.so DarumaFramework.c
 */
#include <stdio.h>
#include <string.h>

int iImprimirTexto_DUAL_DarumaFramework(const char *texto, int tamanho)
{
    FILE *saida = fopen("DarumaFramework.txt", "a");
    if (saida == NULL)
        return -1;
    fwrite(texto, 1, tamanho > 0 ? (size_t)tamanho : strlen(texto), saida);
    fclose(saida);
    return 1;
}
